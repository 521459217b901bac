namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a tile object trigger that is executed on script startup.
    /// </summary>
    public abstract class IObjectStartupTrigger : IObjectTrigger
    {
        /// <summary>
        /// Gets a boolean indicating that the attached objects will be activated after startup (table tops etc.).
        /// </summary>
        public abstract bool ActivateAfterStartup { get; }

        /// <summary>
        /// Sets a boolean indicating that the attached objects will be activated after startup (table tops etc.).
        /// </summary>
        public abstract void SetActivateAfterStartup(bool value);
    }
}
