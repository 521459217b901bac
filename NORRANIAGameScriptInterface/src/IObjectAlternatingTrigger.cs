/*
 * Declares a trigger that extends IObjectTrigger with a list of other triggers, which can be read
 * as an array, replaced as a whole, or edited one trigger at a time.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectAlternatingTrigger : IObjectTrigger {
        public abstract IObjectTrigger[] GetAlternatingTriggers();
        public abstract void SetAlternatingTriggers(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddAlternatingTrigger(IObjectTrigger trigger);
        public abstract void RemoveAlternatingTrigger(IObjectTrigger trigger);
    }
}
