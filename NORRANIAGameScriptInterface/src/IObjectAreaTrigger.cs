/*
 * Declares a trigger that holds a filter object list, an enabled-objects setting, and two hooks,
 * one on enter and one on leave. Each hook is a trigger list plus a method name.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectAreaTrigger : IObjectTrigger {
        public abstract AreaTriggerEnabledObjects GetEnabledObjects();
        public abstract void SetEnabledObjects(AreaTriggerEnabledObjects areaTriggerEnabledObjects);

        /// <summary>
        /// The filter, enter and leave lists each offer the same get, replace, add and remove
        /// methods.
        /// </summary>
        public abstract IObject[] GetFilterObjects();
        public abstract void SetFilterObjects(IEnumerable<IObject> filterObjects);
        public abstract void AddFilterObject(IObject filterObject);
        public abstract void RemoveFilterObject(IObject filterObject);

        public abstract IObjectTrigger[] GetActivateTriggersOnEnter();
        public abstract void SetActivateTriggersOnEnter(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnEnter(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnEnter(IObjectTrigger trigger);

        /// <summary>
        /// The method is named by a string, so nothing at compile time ties it to an existing
        /// method.
        /// </summary>
        public abstract string GetOnEnterMethod();
        public abstract void SetOnEnterMethod(string method);

        public abstract IObjectTrigger[] GetActivateTriggersOnLeave();
        public abstract void SetActivateTriggersOnLeave(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnLeave(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnLeave(IObjectTrigger trigger);

        public abstract string GetOnLeaveMethod();
        public abstract void SetOnLeaveMethod(string method);
    }
}
