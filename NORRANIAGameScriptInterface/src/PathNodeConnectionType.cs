namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Path node connection special type.
    /// </summary>
    public enum PathNodeConnectionType
    {
        /// <summary>
        /// Default behaviour.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Connection can only be navigated by jumping and must therefore have upper height.
        /// Actors can navigate either direction if the movement is to the jump direction.
        /// </summary>
        Jump = 1,

        /// <summary>
        /// Suggested to have connection to be navigatable by diving or
        /// performing a drop attack (NPCs only). Ignores auto-jump and auto-drop-attack.
        /// </summary>
        Dive = 2,

        /// <summary>
        /// Suggested to have connection to be navigatable by rolling.
        /// Ignores auto-jump and auto-drop-attack.
        /// </summary>
        Roll = 3
    }
}
