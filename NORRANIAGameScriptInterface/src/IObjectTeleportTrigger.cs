/*
 * Declares a trigger that holds a target object list, which can be read, replaced or edited one
 * object at a time.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectTeleportTrigger : IObjectTrigger {
        public abstract IObject[] GetTargetObjects();
        public abstract void SetTargetObjects(IEnumerable<IObject> filterObjects);
        public abstract void AddTargetObject(IObject filterObject);
        public abstract void RemoveTargetObject(IObject filterObject);
    }
}
