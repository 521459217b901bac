/*
 * Declares a map object that holds one float spawn frequency modifier.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectSpawnWeaponArea : IObject {
        public abstract float GetSpawnFrequencyModifier();
        public abstract void SetSpawnFrequencyModifier(float value);
    }
}
