/*
 * Declares a map object that holds one PlayerModifiers value.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerModifierInfo : IObject {
        public abstract PlayerModifiers GetModifiers();
        public abstract void SetModifiers(PlayerModifiers value);
    }
}
