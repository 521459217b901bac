/*
 * Declares an object type that adds no members to IObject.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerSpawnArea : IObject {
    }
}
