/*
 * Declares a trigger that holds a filter object list, which can be read, replaced or edited one
 * object at a time.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectRallyPointTrigger : IObjectTrigger {
        public abstract IObject[] GetFilterObjects();
        public abstract void SetFilterObjects(IEnumerable<IObject> filterObjects);
        public abstract void AddFilterObject(IObject filterObject);
        public abstract void RemoveFilterObject(IObject filterObject);
    }
}
