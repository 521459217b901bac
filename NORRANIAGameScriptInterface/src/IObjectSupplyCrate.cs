/*
 * Declares a map object that holds a WeaponItem and a SupplyCategoryType.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectSupplyCrate : IObject {
        public abstract WeaponItem GetWeaponItem();
        public abstract void SetWeaponItem(WeaponItem value);

        public abstract SupplyCategoryType GetSupplyCategoryType();
        public abstract void SetSupplyCategoryType(SupplyCategoryType value);
    }
}
