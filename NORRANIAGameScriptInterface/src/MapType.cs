/*
 * Game mode types numbered from 1, so no member equals 0.
 */
namespace NORRANIAGameScriptInterface
{
    public enum MapType
    {
        Versus = 1,
        Custom = 2,
        Campaign = 3,
        Survival = 4,
    }
}
