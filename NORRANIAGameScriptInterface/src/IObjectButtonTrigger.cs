namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that changes a tile objects frame value.
    /// </summary>
    public abstract class IObjectButtonTrigger : IObjectTrigger
    {
        /// <summary>
        /// Delay in milliseconds between activation and the trigger firing.
        /// </summary>
        public abstract int GetDelay();
        public abstract void SetDelay(int ms);
    }
}
