/*
 * Text alignment values Left 0, Middle 1, Right 2; Left is the default.
 */
namespace NORRANIAGameScriptInterface
{
    public enum TextAlignment
    {
        Left = 0,
        Middle = 1,
        Right = 2
    }
}
