using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines a powerup weapon item instance.
    /// </summary>
    [Serializable]
    public struct PowerupWeaponItem
    {
        /// <summary>
        /// Gets the <see cref="WeaponItemType"/> of the item.
        /// </summary>
        public readonly WeaponItemType WeaponItemType;

        /// <summary>
        /// Gets the <see cref="WeaponItem"/> type.
        /// </summary>
        public readonly WeaponItem WeaponItem;

        /// <summary>
        /// Captures which powerup is held; the type falls back to NONE for an empty slot.
        /// </summary>
        public PowerupWeaponItem(WeaponItem weaponItem)
        {
            // A NONE item yields type NONE, so an empty slot never reports itself as a powerup.
            this.WeaponItemType = ((weaponItem != WeaponItem.NONE) ? WeaponItemType.Powerup : WeaponItemType.NONE);
            this.WeaponItem = weaponItem;
        }
    }
}
