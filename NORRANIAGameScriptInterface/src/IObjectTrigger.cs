/*
 * Base for every trigger type in this set. It declares an enabled flag, a startup-activation flag,
 * a Trigger call that returns a bool, a script method name, and a list of linked triggers.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectTrigger : IObject {
        public abstract bool IsEnabled { get; }
        /// <summary>
        /// ElevatorHandlerHelper turns its buttons off with this during a trip and back on when the
        /// car arrives.
        /// </summary>
        public abstract void SetEnabled(bool enabled);

        public abstract bool ActivateOnStartup { get; }
        public abstract void SetActivateOnStartup(bool value);

        public abstract bool Trigger();

        /// <summary>
        /// The script method is named by a string, so nothing at compile time ties it to a real
        /// method.
        /// </summary>
        public abstract string GetScriptMethod();
        public abstract void SetScriptMethod(string method);

        public abstract IObjectTrigger[] GetTriggerObjects();
        public abstract void SetTriggerObjects(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddTriggerObject(IObjectTrigger trigger);
        public abstract void RemoveTriggerObject(IObjectTrigger trigger);
    }
}
