namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// AllAlive and AnyDead are complements, and so are AnyAlive and AllDead.
    /// </summary>
    public enum CheckAliveType
    {
        /// <summary>
        /// Check if all are alive.
        /// </summary>
        AllAlive,

        /// <summary>
        /// Check if any are alive.
        /// </summary>
        AnyAlive,

        /// <summary>
        /// Check if all are dead.
        /// </summary>
        AllDead,

        /// <summary>
        /// Check if any are dead.
        /// </summary>
        AnyDead
    }
}
