/*
 * Unchanged is 0 and the default; Play is 1, Pause is 2.
 */
namespace NORRANIAGameScriptInterface
{
    public enum SetFrameTriggerPlayPauseAction
    {
        Unchanged = 0,
        Play,
        Pause
    }
}
