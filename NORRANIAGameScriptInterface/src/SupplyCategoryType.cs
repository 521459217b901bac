namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// All values are negative, presumably so they never overlap the non-negative WeaponItem ids.
    /// </summary>
    public enum SupplyCategoryType
    {
        /// <summary>
        /// NONE is -1, matching the NONE value in WeaponItem and WeaponItemType.
        /// </summary>
        NONE = -1,

        /// <summary>
        /// Equivalent to SupplyCategoryType.Any in most cases, but Thrown and Powerup if game session has custom powerups enabled.
        /// </summary>
        Default = -2,

        /// <summary>
        /// Any type with equal chance for each.
        /// </summary>
        Any = -3,

        /// <summary>
        /// Primary weapon including handguns and rifles.
        /// </summary>
        Primary = -4,

        /// <summary>
        /// Secondary weapon including handguns and melee.
        /// </summary>
        Secondary = -5,

        /// <summary>
        /// Melee.
        /// </summary>
        Melee = -6,

        /// <summary>
        /// Supplies including pistols, uzi and silenced pistol.
        /// </summary>
        Supplies = -7,

        /// <summary>
        /// Thrown weapon.
        /// </summary>
        Thrown = -8,

        /// <summary>
        /// Powerup.
        /// </summary>
        Powerup = -9,

        /// <summary>
        /// Pills and medkit.
        /// </summary>
        Health = -10
    }
}
