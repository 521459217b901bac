/*
 * Declares a trigger that holds an int value and a CheckConditionType, plus separate trigger lists
 * for a true outcome and a false outcome.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectCheckMapWaveTrigger : IObjectTrigger {
        public abstract int GetCheckMapWaveValue();
        public abstract void SetCheckMapWaveValue(int value);

        /// <summary>
        /// Uses the same CheckConditionType enum as the team-alive trigger, under a different
        /// accessor name.
        /// </summary>
        public abstract CheckConditionType GetCheckMapWaveCondition();
        public abstract void SetCheckMapWaveCondition(CheckConditionType value);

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
