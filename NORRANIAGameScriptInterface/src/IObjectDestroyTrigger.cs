/*
 * Declares a destroy trigger holding a terminate type and a list of target objects, replaced
 * wholesale by SetObjectsToDestroy or edited singly through Add and Remove.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a tile object trigger that destroys objects.
    /// </summary>
    public abstract class IObjectDestroyTrigger : IObjectTrigger
    {
        public abstract ObjectTerminateType GetObjectTerminateType();
        public abstract void SetObjectTerminateType(ObjectTerminateType value);
        public abstract IObject[] GetObjectsToDestroy();
        public abstract void SetObjectsToDestroy(IEnumerable<IObject> objectsToDestroy);
        public abstract void AddObjectToDestroy(IObject objectToDestroy);
        public abstract void RemoveObjectToDestroy(IObject objectToDestroy);
    }
}
