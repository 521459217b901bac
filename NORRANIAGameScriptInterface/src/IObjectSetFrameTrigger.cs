using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a tile object trigger that performs a set frame event on objects.
    /// </summary>
    public abstract class IObjectSetFrameTrigger : IObjectTrigger
    {
        /// <summary>
        /// Returns the objects whose frame this trigger sets when it fires.
        /// </summary>
        public abstract IObject[] GetObjectsToUpdate();
        /// <summary>
        /// Replaces the whole target list with the given objects.
        /// </summary>
        public abstract void SetObjectsToUpdate(IEnumerable<IObject> objectsToUpdate);
        public abstract void AddObjectToUpdate(IObject objectToUpdate);
        public abstract void RemoveObjectToUpdate(IObject objectToUpdate);
        /// <summary>
        /// Frame index that every target object is set to.
        /// </summary>
        public abstract int GetNewFrameIndex();
        public abstract void SetNewFrameIndex(int frameIndex);
        /// <summary>
        /// Decides whether target animations play or pause after the frame is set.
        /// </summary>
        public abstract SetFrameTriggerPlayPauseAction GetPlayPauseAction();
        public abstract void SetPlayPauseAction(SetFrameTriggerPlayPauseAction playPauseAction);
    }
}
