namespace NORRANIAGameScriptInterface {
    /// <summary>
    /// Represents a Group Marker object.
    /// </summary>
    public abstract class IObjectGroupMarker : IObjectTrigger {
        /// <summary>
        /// Spawns the content of this group marker.
        /// </summary>
        public abstract void Spawn();

        /// <summary>
        /// Gets whether the group marker spawns when the map is loaded.
        /// </summary>
        public abstract bool SpawnOnLoad { get; }
    }
}
