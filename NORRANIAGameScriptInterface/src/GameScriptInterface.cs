namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class of game scripts. The game sets Game before a script runs, and the callbacks in
    /// Events reach the running game through it.
    /// </summary>
    public abstract class GameScriptInterface
    {
        public static IGame Game;
    }
}
