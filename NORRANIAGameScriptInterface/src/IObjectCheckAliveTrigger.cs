/*
 * Declares a trigger that holds a CheckAliveType, a list of main target objects, and two trigger
 * lists, one for a true outcome and one for a false outcome.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectCheckAliveTrigger : IObjectTrigger {
        public abstract CheckAliveType GetCheckAliveType();
        public abstract void SetCheckAliveType(CheckAliveType value);

        public abstract IObject[] GetMainTargetObjects();
        public abstract void SetMainTargetObjects(IEnumerable<IObject> mainTargetObjects);
        public abstract void AddMainTargetObject(IObject mainTargetObject);
        public abstract void RemoveMainTargetObject(IObject mainTargetObject);

        /// <summary>
        /// Each outcome list has its own get, replace, add and remove methods.
        /// </summary>
        public abstract IObjectTrigger[] GetActivateTriggersOnTrue();
        public abstract void SetActivateTriggersOnTrue(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnTrue(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnTrue(IObjectTrigger trigger);
        public abstract IObjectTrigger[] GetActivateTriggersOnFalse();
        public abstract void SetActivateTriggersOnFalse(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnFalse(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnFalse(IObjectTrigger trigger);
    }
}
