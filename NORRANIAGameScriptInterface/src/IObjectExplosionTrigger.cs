namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that is executed on a explosion event.
    /// </summary>
    public abstract class IObjectExplosionTrigger : IObjectTrigger
    {
    }
}
