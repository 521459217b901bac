/*
 * Declares a trigger that holds one int map part index.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectSetMapPartTrigger : IObjectTrigger {
        public abstract int GetMapPartIndex();
        public abstract void SetMapPartIndex(int mapPartIndex);
    }
}
