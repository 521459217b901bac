namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// NONE is -1 and the categories start at 1, so 0 is not a named value.
    /// </summary>
    public enum WeaponItemType
    {
        NONE = -1,
        Handgun = 1,
        Rifle = 2,
        Thrown = 3,
        Melee = 4,
        Powerup = 5,

        /// <summary>
        /// Instant powerup pickups, not available in inventory.
        /// </summary>
        InstantPickup = 6
    }
}
