/*
 * Declares a trigger that holds a PlayerTeam, a member count and a CheckConditionType, with
 * separate trigger lists for a true outcome and a false outcome.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectCheckTeamAliveTrigger : IObjectTrigger {
        public abstract PlayerTeam GetTeam();
        public abstract void SetTeam(PlayerTeam value);

        /// <summary>
        /// A plain int, with no range enforced at this level.
        /// </summary>
        public abstract int GetTeamMemberCount();
        public abstract void SetTeamMemberCount(int value);

        public abstract CheckConditionType GetCheckConditionType();
        public abstract void SetCheckConditionType(CheckConditionType value);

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
