namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines which type of fire node should be spawned.
    /// </summary>
    public enum FireNodeType
    {
        /// <summary>
        /// Values start at 1, so default(FireNodeType) is not a named member.
        /// </summary>
        Default = 1,
        Flamethrower = 2
    }
}
