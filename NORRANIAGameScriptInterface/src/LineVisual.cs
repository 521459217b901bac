/*
 * Line visual values numbered 0 to 9; None is 0, so default(LineVisual) is None.
 */
namespace NORRANIAGameScriptInterface
{
    public enum LineVisual
    {
        None = 0,
        DJRope = 1,
        DJCarnivalLights = 2,
        DJElevatorWire = 3,
        DJWire = 4,
        DJSteelWire = 5,
        DJChain = 6,
        DJVine = 7,
        DJRail = 8,
        DJWireBlack = 9
    }
}
