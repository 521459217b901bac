/*
 * Declares a trigger that holds a message string and a Color.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectPopupMessageTrigger : IObjectTrigger {
        public abstract string GetPopupMessage();
        public abstract void SetPopupMessage(string message);

        public abstract Color GetColor();
        public abstract void SetColor(Color color);
    }
}
