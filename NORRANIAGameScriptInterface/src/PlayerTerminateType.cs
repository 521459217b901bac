namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Only Kill performs the full death effects; Gib is described as the alternative that breaks
    /// the body apart without them.
    /// </summary>
    public enum PlayerTerminateType
    {
        /// <summary>
        /// Nothing will be done.
        /// </summary>
        None,

        /// <summary>
        /// Web shadow will be removed leaving no corpses or section fixtures for some appearance types.
        /// </summary>
        Remove,

        /// <summary>
        /// Web shadow will be made into active player to simulate falling into pieces, using Kill not performing this action.
        /// </summary>
        Gib,

        /// <summary>
        /// Actual player will be killed with all death effects being performed.
        /// </summary>
        Kill
    }
}
