/*
 * Gender values, fixed explicitly as Male 0 and Female 1.
 */
namespace NORRANIAGameScriptInterface
{
    public enum Gender
    {
        Male = 0,
        Female = 1
    }
}
