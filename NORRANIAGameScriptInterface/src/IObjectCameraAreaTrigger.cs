/*
 * Declares a trigger that holds camera settings: one primary target, lists of secondary and info
 * targets, and a snapping flag.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectCameraAreaTrigger : IObjectTrigger {
        public abstract IObject GetCameraPrimaryTarget();
        public abstract void SetCameraPrimaryTarget(IObject primaryTarget);
        /// <summary>
        /// The secondary and info lists can only be replaced as a whole. Unlike other lists here,
        /// they have no add or remove methods.
        /// </summary>
        public abstract IObject[] GetCameraSecondaryTargets();
        public abstract void SetCameraSecondaryTargets(IEnumerable<IObject> secondaryTargets);
        public abstract IObject[] GetCameraInfoTargets();
        public abstract void SetCameraInfoTargets(IEnumerable<IObject> infoTargets);
        public abstract bool GetCameraSnapping();
        public abstract void SetCameraSnapping(bool value);
    }
}
