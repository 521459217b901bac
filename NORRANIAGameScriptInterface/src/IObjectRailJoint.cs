/*
 * Declares a joint object that holds a target-object joint and a limit-enabled flag.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectRailJoint : IObject {
        public abstract IObjectTargetObjectJoint GetTargetObjectJoint();
        public abstract void SetTargetObjectJoint(IObjectTargetObjectJoint targetObjectJoint);

        public abstract bool GetLimitEnabled();
        public abstract void SetLimitEnabled(bool enabled);
    }
}
