/*
 * Declares a trigger that holds its own list of other triggers, which can be read, replaced or
 * edited one trigger at a time.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectRandomTrigger : IObjectTrigger {
        public abstract IObjectTrigger[] GetRandomTriggers();
        public abstract void SetRandomTriggers(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddRandomTrigger(IObjectTrigger trigger);
        public abstract void RemoveRandomTrigger(IObjectTrigger trigger);
    }
}
