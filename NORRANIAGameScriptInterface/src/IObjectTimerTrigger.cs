namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object that triggers repeatedly after an interval time.
    /// </summary>
    public abstract class IObjectTimerTrigger : IObjectTrigger
    {
        /// <summary>
        /// Time in milliseconds between two firings.
        /// </summary>
        public abstract int GetIntervalTime();
        public abstract void SetIntervalTime(int ms);
        /// <summary>
        /// Number of times the timer fires.
        /// </summary>
        public abstract int GetRepeatCount();
        public abstract void SetRepeatCount(int repeatCount);
    }
}
