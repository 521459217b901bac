namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that is executed every script update.
    /// </summary>
    public abstract class IObjectOnUpdateTrigger : IObjectTrigger
    {
    }
}
