namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that spawn a fire node if the trigger is triggered.
    /// </summary>
    public abstract class IObjectSpawnFireNodeTrigger : IObjectTrigger
    {
        /// <summary>
        /// Kind of fire node spawned when the trigger fires.
        /// </summary>
        public abstract FireNodeType GetFireNodeType();
        public abstract void SetFireNodeType(FireNodeType fireNodeType);
        /// <summary>
        /// Base launch speed of the spawned node.
        /// </summary>
        public abstract float GetFireNodeSpeed();
        public abstract void SetFireNodeSpeed(float speed);
        /// <summary>
        /// Random extra speed added on top of the base speed.
        /// </summary>
        public abstract float GetRandomFireNodeSpeed();
        public abstract void SetRandomFireNodeSpeed(float speed);
    }
}
