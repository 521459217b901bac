/*
 * AI presets numbered implicitly from 0, with None as the default.
 */
namespace NORRANIAGameScriptInterface
{
    public enum PredefinedAIType
    {
        None,
        TutorialMeleeA,
        ZombieA,
        ZombieB
    }
}
