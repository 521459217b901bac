namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Define an object that defines a player profile.
    /// </summary>
    public abstract class IObjectPlayerProfileInfo : IObject
    {
        /// <summary>
        /// Gets a copy of the stored profile.
        /// </summary>
        /// <returns>A copy of the <see cref="IProfile"/> object defining the player.</returns>
        public abstract IProfile GetProfile();
    }
}
