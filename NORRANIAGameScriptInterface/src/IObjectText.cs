/*
 * Declares a text map object whose string content, Color, float scale and TextAlignment are each
 * read and written through its own Get/Set pair.
 */
namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a text map object.
    /// </summary>
    public abstract class IObjectText : IObject
    {
        public abstract string GetText();
        public abstract void SetText(string text);
        public abstract Color GetTextColor();
        public abstract void SetTextColor(Color textColor);
        public abstract float GetTextScale();
        public abstract void SetTextScale(float value);
        public abstract TextAlignment GetTextAlignment();
        public abstract void SetTextAlignment(TextAlignment value);
    }
}
