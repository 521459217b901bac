/*
 * Declares a map object, derived from IObject, that holds two object lists, a trigger count, and a
 * delay whose parameter is named in milliseconds.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectDestroyTargets : IObject {
        public abstract IObject[] GetTriggerDestroyObjects();
        public abstract void SetTriggerDestroyObjects(IEnumerable<IObject> objectsToDestroy);
        public abstract void AddTriggerDestroyObject(IObject objectToDestroy);
        public abstract void RemoveTriggerDestroyObject(IObject objectToDestroy);

        public abstract int GetTriggerDestroyCount();
        public abstract void SetTriggerDestroyCount(int value);

        public abstract IObject[] GetObjectsToDestroy();
        public abstract void SetObjectsToDestroy(IEnumerable<IObject> objectsToDestroy);
        public abstract void AddObjectToDestroy(IObject objectToDestroy);
        public abstract void RemoveObjectToDestroy(IObject objectToDestroy);

        public abstract int GetDelay();
        public abstract void SetDelay(int ms);
    }
}
