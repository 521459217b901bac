namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Unified is 0 and the default.
    /// </summary>
    public enum WeldJointPlatformCollision
    {
        /// <summary>
        /// All bodies connected with weld joint with unified platform collision type stays the same.
        /// Above actor stepping up on a platform triggers collision data for all objects
        /// and player able to step up on the same platform.
        /// </summary>
        Unified = 0,
        /// <summary>
        /// Weld bodies provide false platform collision even if actors can normally
        /// step platform collision if all weld joint objects have per-object type.
        /// </summary>
        PerObject = 1
    }
}
