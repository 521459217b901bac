using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a tile object trigger that set the sticky feet value on objects.
    /// </summary>
    public abstract class IObjectSetStickyFeetTrigger : IObjectTrigger
    {
        /// <summary>
        /// Returns the objects whose sticky feet value this trigger sets when it fires.
        /// </summary>
        public abstract IObject[] GetObjectsToUpdate();
        public abstract void SetObjectsToUpdate(IEnumerable<IObject> objectsToUpdate);
        public abstract void AddObjectToUpdate(IObject objectToUpdate);
        public abstract void RemoveObjectToUpdate(IObject objectToUpdate);
        /// <summary>
        /// Value written to every target object when the trigger fires.
        /// </summary>
        public abstract bool GetStickyFeetUpdateValue();
        public abstract void SetStickyFeetUpdateValue(bool value);
    }
}
