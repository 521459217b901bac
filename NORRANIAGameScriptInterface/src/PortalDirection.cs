/*
 * Direction as a sign, -1 left, 1 right; no zero member.
 */
namespace NORRANIAGameScriptInterface
{
    public enum PortalDirection
    {
        Left = -1,
        Right = 1
    }
}
