/*
 * Weapon and item ids, as used by IGame spawning and random weapon calls; values skip 7, 22 and
 * 45.
 */
namespace NORRANIAGameScriptInterface
{
    public enum WeaponItem
    {
        /// <summary>
        /// NONE is -1; default(WeaponItem) is 0, which names no member.
        /// </summary>
        NONE = -1,
        /// <summary>
        /// PISTOL takes 24 despite being listed first, matching ProjectileItem.PISTOL.
        /// </summary>
        PISTOL = 24,
        MAGNUM = 1,
        SHOTGUN = 2,
        KATANA = 3,
        PIPE = 4,
        TOMMYGUN = 5,
        M60 = 6,
        MACHETE = 8,
        SNIPER = 9,
        SAWED_OFF = 10,
        BAT = 11,
        UZI = 12,
        PILLS = 13,
        MEDKIT = 14,
        SLOWMO_5 = 15,
        SLOWMO_10 = 16,
        BAZOOKA = 17,
        AXE = 18,
        ASSAULT = 19, //Commando server side
        GRENADES = 20,
        LAZER = 21,
        CARBINE = 23,
        MOLOTOVS = 25,
        FLAMETHROWER = 26,
        FLAREGUN = 27,
        REVOLVER = 28,
        GRENADE_LAUNCHER = 29,
        /// <summary>
        /// SMG and SUB_MACHINEGUN both equal 30, so they compare equal and a switch cannot list
        /// both as cases.
        /// </summary>
        SMG = 30, //Sub Machine gun
        SUB_MACHINEGUN = 30, //Sub machine gun server-side
        HAMMER = 31,
        CHAIR = 32,
        CHAIR_LEG = 33,
        BOTTLE = 34,
        BROKEN_BOTTLE = 35,
        CUESTICK = 36,
        CUESTICK_SHAFT = 37,
        SUITCASE = 38,
        SILENCEDPISTOL = 39,
        SILENCEDUZI = 40,
        BATON = 41,
        C4 = 42,
        C4DETONATOR = 43,
        MINES = 44,
        CHAIN = 46,
        PILLOW = 47,
        FLAGPOLE = 48,
        KNIFE = 49,
        TEAPOT = 50,
        TRASHCAN_LID = 51,
        TRASH_BAG = 52
    }
}
