/*
 * Declares the base trigger for player commands. It holds a player source, a command type, a
 * target object, an int facing direction and an int delay time.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPlayerBaseCommandTrigger : IObjectTrigger {
        public abstract IPlayer GetPlayerSource();
        public abstract void SetPlayerSource(IPlayer playerTarget);

        public abstract PlayerCommandType GetPlayerCommandType();
        public abstract void SetPlayerCommandType(PlayerCommandType value);

        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject target);

        /// <summary>
        /// The direction is a plain int, with no range enforced here.
        /// </summary>
        public abstract int GetPlayerFaceDirection();
        public abstract void SetPlayerFaceDirection(int direction);

        public abstract int GetDelayTime();
        public abstract void SetDelayTime(int delayTime);
    }
}
