/*
 * Bit flags for item categories to keep; All equals 31, every category bit set.
 */
using System;

namespace NORRANIAGameScriptInterface
{

    [Flags]
    public enum ItemsToKeep
    {
        None = 0,
        Melee = 1 << 0,
        Handgun = 1 << 1,
        Rifle = 1 << 2,
        Throwable = 1 << 3,
        Powerup = 1 << 4,
        All = Melee | Handgun | Rifle | Throwable | Powerup,
    }
}
