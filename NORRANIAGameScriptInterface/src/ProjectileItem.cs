namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// The numbers follow the WeaponItem ids. SMG and SUB_MACHINEGUN share 30, so converting
    /// either to a string can give back the other name.
    /// </summary>
    public enum ProjectileItem
    {
        /// <summary>
        /// SpawnProjectile does not accept NONE.
        /// </summary>
        NONE = -1, //Is NOT supposed to spawn
        PISTOL = 24,
        MAGNUM = 1,
        SHOTGUN = 2,
        TOMMYGUN = 5,
        /// <summary>
        /// SUB_MACHINEGUN has the value 30, the same id as WeaponItem.SUB_MACHINEGUN.
        /// </summary>
        SUB_MACHINEGUN = 30, //Sub machinegun server-side
        M60 = 6,
        SNIPER = 9,
        SAWED_OFF = 10,
        UZI = 12,
        BAZOOKA = 17,
        ASSAULT = 19, //Commando server side
        CARBINE = 23,
        FLAREGUN = 27,
        REVOLVER = 28,
        GRENADE_LAUNCHER = 29,
        SMG = 30,
        SILENCEDPISTOL = 39,
        SILENCEDUZI = 40
    }
}
