namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Path node type.
    /// </summary>
    public enum PathNodeType
    {
        /// <summary>
        /// Node represents ground node where actors can walk and most attacks won't work unless
        /// there is special connection type to be navigated to.
        /// </summary>
        Ground = 0,

        /// <summary>
        /// Node represents a platform node where actors can walk and reach platforms using attacks.
        /// Also connection type to drop below platform in the game.
        /// </summary>
        Platform = 1,

        /// <summary>
        /// Node represents a climb node such as ladder where actors can walk and go up down.
        /// </summary>
        Ladder = 2,

        /// <summary>
        /// Node represents a left ledge grab node to grab on that is used to climb up platform or
        /// pull up yourself from the ground as intended in the game.
        /// </summary>
        LeftLedgeGrab = 3,

        /// <summary>
        /// Node represents a right ledge grab node to grab on that is used to climb up platform or
        /// pull up yourself from the ground as intended in the game.
        /// </summary>
        RightLedgeGrab = 4
    }
}
