/*
 * Declares a joint object that holds a target-object joint, an end joint of type
 * IObjectPulleyEndJoint, a float ratio and a LineVisual.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPulleyJoint : IObject {
        public abstract IObjectTargetObjectJoint GetTargetObjectJoint();
        public abstract void SetTargetObjectJoint(IObjectTargetObjectJoint targetObjectJoint);

        public abstract IObjectPulleyEndJoint GetPulleyEndJoint();
        public abstract void SetPulleyEndJoint(IObjectPulleyEndJoint pulleyEndJoint);

        public abstract float GetPulleyRatio();
        public abstract void SetPulleyRatio(float value);

        public abstract LineVisual GetLineVisual();
        public abstract void SetLineVisual(LineVisual value);
    }
}
