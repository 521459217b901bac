/*
 * Declares a trigger that is tied to one IPlayer source, which can be read and set.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectOnPlayerDamageTrigger : IObjectTrigger {
        public abstract IPlayer GetPlayerSource();
        public abstract void SetPlayerSource(IPlayer playerTarget);
    }
}
