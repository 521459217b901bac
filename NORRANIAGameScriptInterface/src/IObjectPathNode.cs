/*
 * Declares a map object that holds one PathNodeType value.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPathNode : IObject {
        public abstract PathNodeType GetPathNodeType();
        public abstract void SetPathNodeType(PathNodeType value);
    }
}
