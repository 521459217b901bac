namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Destroy allows the object to be restored later, while Remove does not.
    /// </summary>
    public enum ObjectTerminateType
    {
        /// <summary>
        /// Nothing will be done.
        /// </summary>
        None,

        /// <summary>
        /// Object will be destroyed allowing it being restored later.
        /// </summary>
        Destroy,

        /// <summary>
        /// Object will be removed.
        /// </summary>
        Remove
    }
}
