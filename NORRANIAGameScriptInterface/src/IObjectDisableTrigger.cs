using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that disables triggers.
    /// </summary>
    public abstract class IObjectDisableTrigger : IObjectTrigger
    {
        /// <summary>
        /// Triggers are referenced here, not plain objects, so only triggers can be disabled.
        /// </summary>
        public abstract IObjectTrigger[] GetTriggersToDisable();
        public abstract void SetTriggersToDisable(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddTriggerToDisable(IObjectTrigger trigger);
        public abstract void RemoveTriggerToDisable(IObjectTrigger trigger);
    }
}
