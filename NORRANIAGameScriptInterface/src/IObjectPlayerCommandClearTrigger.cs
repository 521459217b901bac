/*
 * Declares a trigger that is tied to one IPlayer source.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerCommandClearTrigger : IObjectTrigger {
        public abstract IPlayer GetPlayerSource();
        public abstract void SetPlayerSource(IPlayer playerTarget);
    }
}
