/*
 * Declares a trigger that holds a target object list and the BodyType to give them. BodyType is
 * the same enum that IObject reads and sets.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectChangeBodyTypeTrigger : IObjectTrigger {
        public abstract IObject[] GetTargetObjects();
        public abstract void SetTargetObjects(IEnumerable<IObject> targetObjects);
        public abstract void AddTargetObject(IObject targetObject);
        public abstract void RemoveTargetObject(IObject targetObject);

        public abstract BodyType GetTargetBodyType();
        public abstract void SetTargetBodyType(BodyType bodyType);
    }
}
