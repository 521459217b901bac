namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that spawns a dialogue bubble on the target object.
    /// </summary>
    public abstract class IObjectDialogueTrigger : IObjectTrigger
    {
        /// <summary>
        /// Text shown in the bubble.
        /// </summary>
        public abstract string GetDialogueText();
        public abstract void SetDialogueText(string text);
        /// <summary>
        /// Speaker name shown with the bubble.
        /// </summary>
        public abstract string GetDialogueName();
        public abstract void SetDialogueName(string name);
        /// <summary>
        /// Time in milliseconds the bubble stays visible.
        /// </summary>
        public abstract int GetDialogueDisplayTime();
        public abstract void SetDialogueDisplayTime(int ms);
        /// <summary>
        /// Time in milliseconds the dialogue event lasts.
        /// </summary>
        public abstract int GetDialogueEventDuration();
        public abstract void SetDialogueEventDuration(int ms);
        /// <summary>
        /// Object the bubble is attached to.
        /// </summary>
        public abstract IObject GetDialogueTargetObject();
        public abstract void SetDialogueTargetObject(IObject objectTarget);
    }
}
