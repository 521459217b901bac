/*
 * Declares a trigger that adds nothing to IObjectPlayerBaseCommandTrigger.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerCommandTrigger : IObjectPlayerBaseCommandTrigger {
    }
}
