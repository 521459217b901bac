namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Determines what type trigger actions are supposed to be run on.
    /// </summary>
    public enum SpawnTargetSpawnType
    {
        /// <summary>
        /// Trigger actions are run with a certain delay.
        /// </summary>
        Delayed,

        /// <summary>
        /// Trigger actions are run after each following interval with a total sum of windup time.
        /// </summary>
        Interval
    }
}
