using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines a thrown weapon item instance.
    /// </summary>
    [Serializable]
    public struct ThrownWeaponItem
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
        /// Gets the current ammo amount.
        /// </summary>
        public readonly int CurrentAmmo;

        /// <summary>
        /// Captures a thrown weapon and the number of throws left.
        /// </summary>
        public ThrownWeaponItem(WeaponItem weaponItem, int currentAmmo)
        {
            // A NONE item yields type NONE, so an empty slot never reports itself as a thrown
            // weapon.
            this.WeaponItemType = ((weaponItem != WeaponItem.NONE) ? WeaponItemType.Thrown : WeaponItemType.NONE);
            this.WeaponItem = weaponItem;
            this.CurrentAmmo = currentAmmo;
        }
    }
}
