namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that spawn a fire circle if the trigger is triggered.
    /// </summary>
    public abstract class IObjectSpawnFireCircleTrigger : IObjectTrigger
    {
        public abstract FireNodeType GetFireNodeType();
        public abstract void SetFireNodeType(FireNodeType fireNodeType);
        public abstract float GetFireNodeSpeed();
        public abstract void SetFireNodeSpeed(float speed);
        public abstract float GetRandomFireNodeSpeed();
        public abstract void SetRandomFireNodeSpeed(float speed);
        /// <summary>
        /// Number of nodes spawned around the circle each time the trigger fires.
        /// </summary>
        public abstract int GetFireNodesToSpawn();
        public abstract void SetFireNodesToSpawn(int fireNodeCount);
        /// <summary>
        /// Radius within which the circle ignites nearby objects.
        /// </summary>
        public abstract float GetIgniteRadius();
        public abstract void SetIgniteRadius(float igniteRadius);
    }
}
