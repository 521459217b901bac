namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that shows that an tile object is highlighted for a player.
    /// </summary>
    public abstract class IObjectActivateTrigger : IObjectTrigger
    {
        /// <summary>
        /// Object that is shown as highlighted to a player who can activate this trigger.
        /// </summary>
        public abstract IObject GetHighlightObject();
        public abstract void SetHighlightObject(IObject targetObject);
    }
}
