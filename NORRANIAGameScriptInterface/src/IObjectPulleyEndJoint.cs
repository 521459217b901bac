namespace NORRANIAGameScriptInterface {
    /// <summary>
    /// Declares an object that holds one target-object joint.
    /// </summary>
    public abstract class IObjectPulleyEndJoint : IObject {
        public abstract IObjectTargetObjectJoint GetTargetObjectJoint();
        public abstract void SetTargetObjectJoint(IObjectTargetObjectJoint targetObjectJoint);
    }
}
