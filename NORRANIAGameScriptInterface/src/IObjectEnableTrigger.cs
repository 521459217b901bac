using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that enables triggers.
    /// </summary>
    public abstract class IObjectEnableTrigger : IObjectTrigger
    {
        /// <summary>
        /// Triggers are referenced here, not plain objects, so only triggers can be enabled.
        /// </summary>
        public abstract IObjectTrigger[] GetTriggersToEnable();
        public abstract void SetTriggersToEnable(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddTriggerToEnable(IObjectTrigger trigger);
        public abstract void RemoveTriggerToEnable(IObjectTrigger trigger);
    }
}
