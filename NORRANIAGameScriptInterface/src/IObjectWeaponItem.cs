namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Represents a weapon item tile object.
    /// </summary>
    public abstract class IObjectWeaponItem : IObject
    {
        /// <summary>
        /// Gets the weapon item.
        /// </summary>
        public abstract WeaponItem WeaponItem { get; }

        /// <summary>
        /// Gets the weapon item type.
        /// </summary>
        public abstract WeaponItemType WeaponItemType { get; }
    }
}
