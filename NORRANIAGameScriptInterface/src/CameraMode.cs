/*
 * Bit flags for camera modes; allowed sets combine Dynamic and Static.
 */
using System;

namespace NORRANIAGameScriptInterface
{
    [Flags]
    public enum CameraMode
    {
        NONE = 0,
        Dynamic = 1 << 0,
        Static = 1 << 1
    }
}
