using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines a handgun weapon item instance.
    /// </summary>
    [Serializable]
    public struct HandgunWeaponItem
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
        /// Captures a handgun's ammo state and derives the total ammo count.
        /// </summary>
        public HandgunWeaponItem(WeaponItem weaponItem, int currentAmmo, int spareMags, int magSize)
        {
            // A NONE item yields type NONE, so an empty slot never reports itself as a secondary
            // weapon.
            this.WeaponItemType = ((weaponItem != WeaponItem.NONE) ? WeaponItemType.Handgun : WeaponItemType.NONE);
            this.WeaponItem = weaponItem;
            this.CurrentAmmo = currentAmmo;
            this.SpareMags = spareMags;
            this.MagSize = magSize;
            // Loaded rounds plus full spare magazines: 3 loaded, 1 mag of 9 gives 3 + 1 * 9 = 12.
            // Very large inputs can overflow int.
            this.TotalAmmo = this.CurrentAmmo + this.SpareMags * this.MagSize;
        }
    }
}
