using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines a melee weapon item instance.
    /// </summary>
    [Serializable]
    public struct MeleeWeaponItem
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
        /// Gets the current durability level of the melee weapon item.
        /// </summary>
        public readonly float Durability;

        /// <summary>
        /// Gets if the melee weapon item is makeshift.
        /// </summary>
        public readonly bool IsMakeshift;

        /// <summary>
        /// Captures a melee weapon's state; the type falls back to NONE when no weapon is held.
        /// </summary>
        public MeleeWeaponItem(WeaponItem weaponItem, float durability, bool isMakeshift)
        {
            // A NONE item yields type NONE, so an empty slot never reports itself as a melee
            // weapon.
            this.WeaponItemType = ((weaponItem != WeaponItem.NONE) ? WeaponItemType.Melee : WeaponItemType.NONE);
            this.WeaponItem = weaponItem;
            this.Durability = durability;
            this.IsMakeshift = isMakeshift;
        }
    }
}
