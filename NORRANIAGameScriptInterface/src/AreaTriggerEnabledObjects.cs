using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// This is a bit flag set, so PlayersAndObjects equals Players | Objects.
    /// </summary>
    [Flags]
    public enum AreaTriggerEnabledObjects
    {
        /// <summary>
        /// With no flags set, the trigger reacts to nothing.
        /// </summary>
        None = 0,

        /// <summary>
        /// Trigger works only for players.
        /// </summary>
        Players = 1 << 0,

        /// <summary>
        /// Trigger works only for objects.
        /// </summary>
        Objects = 1 << 1,

        /// <summary>
        /// Trigger works for both players and objects.
        /// </summary>
        PlayersAndObjects = Players | Objects
    }
}
