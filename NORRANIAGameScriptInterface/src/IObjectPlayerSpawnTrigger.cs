/*
 * Declares a trigger that creates players: CreatePlayer returns the new IPlayer and
 * GetLastCreatedPlayer exposes the latest one, while the other pairs set profile infos, spawn
 * areas, modifier info, predefined AI, team and one weapon per slot.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that spawns a player on triggers.
    /// </summary>
    public abstract class IObjectPlayerSpawnTrigger : IObjectTrigger
    {
        /// <summary>
        /// This overload takes an explicit world position; the parameterless overload below has no
        /// position argument.
        /// </summary>
        public abstract IPlayer CreatePlayer(Vector2 worldPosition);

        public abstract IPlayer CreatePlayer();

        public abstract IPlayer GetLastCreatedPlayer();

        /// <summary>
        /// Single-profile accessors sit alongside the profile list accessors below; they are
        /// separate members.
        /// </summary>
        public abstract void SetProfileInfo(IObjectPlayerProfileInfo profileInfo);

        public abstract IObjectPlayerProfileInfo GetProfileInfo();

        public abstract IObjectPlayerProfileInfo[] GetProfileInfos();

        /// <summary>
        /// Replaces the profile list from any IEnumerable; AddProfileInfo and RemoveProfileInfo
        /// edit it entry by entry, and GetProfileInfos returns an array.
        /// </summary>
        public abstract void SetProfileInfos(IEnumerable<IObjectPlayerProfileInfo> profileInfos);

        public abstract void AddProfileInfo(IObjectPlayerProfileInfo profileInfo);

        public abstract void RemoveProfileInfo(IObjectPlayerProfileInfo profileInfo);

        public abstract IObjectPlayerSpawnArea[] GetSpawnAreas();

        /// <summary>
        /// Same replace-or-edit pattern as the profile list, here for spawn areas.
        /// </summary>
        public abstract void SetSpawnAreas(IEnumerable<IObjectPlayerSpawnArea> spawnAreas);

        public abstract void AddSpawnArea(IObjectPlayerSpawnArea spawnArea);

        public abstract void RemoveSpawnArea(IObjectPlayerSpawnArea spawnArea);

        public abstract void SetModifierInfo(IObjectPlayerModifierInfo modifierInfo);

        public abstract IObjectPlayerModifierInfo GetModifierInfo();

        public abstract void SetPredefinedAI(PredefinedAIType value);

        public abstract PredefinedAIType GetPredefinedAI();

        public abstract void SetSpawnTeam(PlayerTeam team);

        public abstract PlayerTeam GetSpawnTeam();

        /// <summary>
        /// Each of the five weapon slots takes a WeaponItem, matching the Rifle, Handgun, Melee,
        /// Thrown and Powerup categories the weapon item structs use.
        /// </summary>
        public abstract void SetSpawnWeaponItemRifle(WeaponItem item);

        public abstract WeaponItem GetSpawnWeaponItemRifle();

        public abstract void SetSpawnWeaponItemHandgun(WeaponItem item);

        public abstract WeaponItem GetSpawnWeaponItemHandgun();

        public abstract void SetSpawnWeaponItemMelee(WeaponItem item);

        public abstract WeaponItem GetSpawnWeaponItemMelee();

        public abstract void SetSpawnWeaponItemThrown(WeaponItem item);

        public abstract WeaponItem GetSpawnWeaponItemThrown();

        public abstract void SetSpawnWeaponItemPowerup(WeaponItem item);

        public abstract WeaponItem GetSpawnWeaponItemPowerup();
    }
}
