using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines a player profile.
    /// </summary>
    [Serializable]
    public class IProfile
    {
        /// <summary>
        /// Gets and sets the name of the gallery item.
        /// </summary>
        public string Name;

        /// <summary>
        /// The <see cref="NORRANIAGameScriptInterface.Gender"/> of the profile.
        /// </summary>
        public Gender Gender;

        /// <summary>
        /// Defines skin colors.
        /// </summary>
        public IProfileClothingItem Skin;

        /// <summary>
        /// Defines chest under colors.
        /// </summary>
        public IProfileClothingItem ChestUnder;

        /// <summary>
        /// Defines leg colors.
        /// </summary>
        public IProfileClothingItem Legs;

        /// <summary>
        /// Defines waist band colors.
        /// </summary>
        public IProfileClothingItem Waist;

        /// <summary>
        /// Defines feet colors.
        /// </summary>
        public IProfileClothingItem Feet;

        /// <summary>
        /// Defines chest over colors.
        /// </summary>
        public IProfileClothingItem ChestOver;

        /// <summary>
        /// Defines accessory colors.
        /// </summary>
        public IProfileClothingItem Accesory;

        /// <summary>
        /// Defines hand colors.
        /// </summary>
        public IProfileClothingItem Hands;

        /// <summary>
        /// Defines head colors.
        /// </summary>
        public IProfileClothingItem Head;

        /// <summary>
        /// Creates a new instance of a <see cref="IProfile"/>.
        /// </summary>
        public IProfile()
        {
            // Starts as Female with every clothing slot null, so callers must check each slot for
            // null before reading its colors.
            this.Name = "";
            this.Gender = Gender.Female;
            this.Skin = null;
            this.ChestUnder = null;
            this.Legs = null;
            this.Waist = null;
            this.Feet = null;
            this.ChestOver = null;
            this.Accesory = null;
            this.Hands = null;
            this.Head = null;
        }
    }
}
