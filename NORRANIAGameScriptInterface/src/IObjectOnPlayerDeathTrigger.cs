namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that is executed when a player dies.
    /// </summary>
    public abstract class IObjectOnPlayerDeathTrigger : IObjectTrigger
    {
        /// <summary>
        /// Player this trigger is bound to when it reacts to a death.
        /// </summary>
        public abstract IPlayer GetPlayerSource();

        public abstract void SetPlayerSource(IPlayer playerTarget);
    }
}
