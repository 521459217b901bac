/*
 * Declares a trigger that holds one PlayerTerminateType value.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerTerminateTrigger : IObjectTrigger {
        public abstract PlayerTerminateType GetPlayerTerminateType();
        public abstract void SetPlayerTerminateType(PlayerTerminateType terminateType);
    }
}
