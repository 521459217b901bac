/*
 * Declares a trigger that holds a player source and a boolean input-enabled value.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerInputEnableTrigger : IObjectTrigger {
        public abstract IPlayer GetPlayerSource();
        public abstract void SetPlayerSource(IPlayer playerTarget);

        public abstract bool GetPlayerInputEnabled();
        public abstract void SetPlayerInputEnabled(bool enabled);
    }
}
