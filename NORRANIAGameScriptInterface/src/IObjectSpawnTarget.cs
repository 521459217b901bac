/*
 * Declares a map object that holds a target object, a time whose parameter is named in
 * milliseconds, and a SpawnTargetSpawnType.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectSpawnTarget : IObject {
        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject targetObject);

        public abstract int GetTime();
        public abstract void SetTime(int ms);

        public abstract SpawnTargetSpawnType GetSpawnType();
        public abstract void SetSpawnType(SpawnTargetSpawnType spawnType);
    }
}
