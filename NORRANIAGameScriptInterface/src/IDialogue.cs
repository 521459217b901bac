/*
 * Declares the remotable dialogue-bubble surface: read-only text, timing, visibility and target
 * data, with Close as its sole operation.
 */
namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a dialogue object.
    /// </summary>
    public abstract class IDialogue : System.MarshalByRefObject
    {
        /// <summary>
        /// A null lease means .NET Remoting never expires this object, so proxies held by scripts
        /// stay connected.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        public abstract int ID { get; }
        public abstract string Text { get; }
        public abstract string Name { get; }
        public abstract bool IsVisible { get; }
        public abstract float DisplayDuration { get; }
        public abstract float ElapsedTime { get; }
        public abstract int TargetObjectID { get; }
        public abstract Vector2 TargetWorldPosition { get; }

        public abstract void Close();
    }
}
