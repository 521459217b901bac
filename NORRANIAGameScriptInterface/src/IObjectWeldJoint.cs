using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a weld joint tile object between two or more tile object.
    /// </summary>
    public abstract class IObjectWeldJoint : IObject
    {
        /// <summary>
        /// Returns every object held together by this weld.
        /// </summary>
        public abstract IObject[] GetTargetObjects();
        /// <summary>
        /// Replaces the whole welded set with the given objects.
        /// </summary>
        public abstract void SetTargetObjects(IEnumerable<IObject> targetObjects);
        public abstract void AddTargetObject(IObject targetObject);
        public abstract void RemoveTargetObject(IObject targetObject);
        /// <summary>
        /// Controls how the welded group collides with platforms.
        /// </summary>
        public abstract WeldJointPlatformCollision GetPlatformCollision();
        public abstract void SetPlatformCollision(WeldJointPlatformCollision value);
    }
}
