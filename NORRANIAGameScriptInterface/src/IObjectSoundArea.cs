/*
 * Declares a map object that holds an ambient sound name, a volume, fade-in distance and time as
 * ints, and an object to follow.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectSoundArea : IObject {
        /// <summary>
        /// A read-only array of names, separate from the single current sound that can be read and
        /// set below.
        /// </summary>
        public abstract string[] AmbientSounds { get; }

        public abstract string GetAmbientSound();
        public abstract void SetAmbientSound(string value);

        public abstract float GetVolume();
        public abstract void SetVolume(float value);

        public abstract int GetFadeInDistance();
        public abstract void SetFadeInDistance(int value);
        public abstract int GetFadeInTime();
        public abstract void SetFadeInTime(int value);

        public abstract IObject GetFollowObject();
        public abstract void SetFollowObject(IObject followObject);
    }
}
