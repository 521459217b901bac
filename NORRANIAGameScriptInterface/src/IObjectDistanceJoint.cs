/*
 * Declares a distance joint tile object with a target object, a length type, a line visual and a
 * linked target-object joint.
 */
namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a distance joint tile object.
    /// </summary>
    public abstract class IObjectDistanceJoint : IObject
    {
        public abstract DistanceJointLengthType GetLengthType();
        public abstract void SetLengthType(DistanceJointLengthType value);
        public abstract LineVisual GetLineVisual();
        public abstract void SetLineVisual(LineVisual value);
        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject targetObject);
        /// <summary>
        /// Returns a joint object typed IObjectTargetObjectJoint, not the linked IObject that
        /// GetTargetObject returns.
        /// </summary>
        public abstract IObjectTargetObjectJoint GetTargetObjectJoint();
        public abstract void SetTargetObjectJoint(IObjectTargetObjectJoint targetObjectJoint);
    }
}
