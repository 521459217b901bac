namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a target object joint that is a part of another tile object and is showing an object target.
    /// </summary>
    public abstract class IObjectTargetObjectJoint : IObject
    {
        /// <summary>
        /// Object this helper joint points at.
        /// </summary>
        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject obj);
    }
}
