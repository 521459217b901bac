/*
 * String constant naming an effect, for use as a PlayEffect effectID.
 */
namespace NORRANIAGameScriptInterface
{
    public static class EffectName
    {
        public const string CustomFloatText = "CFTXT";
    }
}
