/*
 * Declares a joint object that holds a target object and a target-object joint, force and
 * force-per-distance floats, and a LineVisual.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPullJoint : IObject {
        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject targetObject);
        public abstract IObjectTargetObjectJoint GetTargetObjectJoint();
        public abstract void SetTargetObjectJoint(IObjectTargetObjectJoint targetObjectJoint);

        public abstract float GetForce();
        public abstract void SetForce(float value);
        public abstract float GetForcePerDistance();
        public abstract void SetForcePerDistance(float value);

        public abstract LineVisual GetLineVisual();
        public abstract void SetLineVisual(LineVisual value);
    }
}
