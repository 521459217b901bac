/*
 * Independent is 0; Team1 through Team4 take values 1 to 4.
 */
namespace NORRANIAGameScriptInterface
{
    public enum PlayerTeam
    {
        Independent = 0,
        Team1,
        Team2,
        Team3,
        Team4
    }
}
