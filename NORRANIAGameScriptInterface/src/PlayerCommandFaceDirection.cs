/*
 * Facing direction as a sign: -1 left, 1 right, 0 none.
 */
namespace NORRANIAGameScriptInterface
{
    public enum PlayerCommandFaceDirection
    {
        Left = -1,
        None = 0,
        Right = 1
    }
}
