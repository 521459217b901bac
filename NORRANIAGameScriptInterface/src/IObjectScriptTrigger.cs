namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that is executed on script trigger calls from within the script code.
    /// </summary>
    public abstract class IObjectScriptTrigger : IObjectTrigger
    {
    }
}
