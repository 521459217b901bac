using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines a rifle weapon item instance.
    /// </summary>
    [Serializable]
    public struct RifleWeaponItem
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
        /// Gets the total amount of ammo available.
        /// </summary>
        public readonly int TotalAmmo;

        /// <summary>
        /// Gets the amount of ammo currently loaded in the gun.
        /// </summary>
        public readonly int CurrentAmmo;
        
        /// <summary>
        /// Gets the number of spare magazines.
        /// </summary>
        public readonly int SpareMags;

        /// <summary>
        /// Gets the gun magazine size.
        /// </summary>
        public readonly int MagSize;

        /// <summary>
        /// Captures a rifle's ammo state and derives the total ammo count.
        /// </summary>
        public RifleWeaponItem(WeaponItem weaponItem, int currentAmmo, int spareMags, int magSize)
        {
            // A NONE item yields type NONE, so an empty slot never reports itself as a primary
            // weapon.
            this.WeaponItemType = ((weaponItem != WeaponItem.NONE) ? WeaponItemType.Rifle : WeaponItemType.NONE);
            this.WeaponItem = weaponItem;
            this.CurrentAmmo = currentAmmo;
            this.SpareMags = spareMags;
            this.MagSize = magSize;
            // Loaded rounds plus full spare magazines: 5 loaded, 2 mags of 12 gives 5 + 2 * 12 =
            // 29. Very large inputs can overflow int.
            this.TotalAmmo = this.CurrentAmmo + this.SpareMags * this.MagSize;
        }
    }
}
