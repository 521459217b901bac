using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a tile object trigger that checks if a number of objects are destroyed.
    /// </summary>
    public abstract class IObjectOnDestroyedTrigger : IObjectTrigger
    {
        /// <summary>
        /// Returns the objects this trigger watches for destruction.
        /// </summary>
        public abstract IObject[] GetTriggerDestroyObjects();
        public abstract void SetTriggerDestroyObjects(IEnumerable<IObject> objectsToDestroy);
        public abstract void AddTriggerDestroyObject(IObject objectToDestroy);
        public abstract void RemoveTriggerDestroyObject(IObject objectToDestroy);
        /// <summary>
        /// Number of watched objects that must be destroyed before the trigger fires.
        /// </summary>
        public abstract int GetTriggerDestroyCount();
        public abstract void SetTriggerDestroyCount(int value);
        /// <summary>
        /// Clears the destruction progress so the count starts again.
        /// </summary>
        public abstract void Reset();
    }
}
