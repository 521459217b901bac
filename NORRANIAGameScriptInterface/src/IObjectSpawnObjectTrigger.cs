namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a tile object trigger that spawns a tile object at a location.
    /// </summary>
    public abstract class IObjectSpawnObjectTrigger : IObjectTrigger
    {
        /// <summary>
        /// Tile ID of the object spawned at this trigger's location.
        /// </summary>
        public abstract string GetSpawnTileID();
        public abstract void SetSpawnTileID(string tileID);
    }
}
