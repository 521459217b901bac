/*
 * Declares a trigger type that adds no members to IObjectTrigger.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectDoOnceTrigger : IObjectTrigger {
    }
}
