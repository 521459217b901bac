using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Defines clothing colors for <see cref="IProfile"/>.
    /// </summary>
    [Serializable]
    public class IProfileClothingItem
    {
        /// <summary>
        /// The name of the clothing item.
        /// </summary>
        public string Name;

        /// <summary>
        /// The first palette color.
        /// </summary>
        public string Color1;

        /// <summary>
        /// The second palette color.
        /// </summary>
        public string Color2;

        /// <summary>
        /// The third palette color.
        /// </summary>
        public string Color3;

        /// <summary>
        /// The color palette name.
        /// </summary>
        public string ColorPalette;

        /// <summary>
        /// Creates a new instance of a <see cref="IProfileClothingItem"/>.
        /// </summary>
        public IProfileClothingItem()
        {
            // Every field starts as an empty string, so no field is null after this constructor.
            this.Name = "";
            this.Color1 = "";
            this.Color2 = "";
            this.Color3 = "";
            this.ColorPalette = "";
        }

        /// <summary>
        /// Creates a new instance of a <see cref="IProfileClothingItem"/>.
        /// </summary>
        /// <param name="name">The name of the clothing item.</param>
        /// <param name="color1">The color of the first clothing item.</param>
        /// <param name="color2">The color of the second clothing item.</param>
        /// <param name="color3">The color of the third clothing item.</param>
        public IProfileClothingItem(string name, string color1 = "", string color2 = "", string color3 = "")
        {
            // Colors default to empty strings when left out, and the palette name is always reset
            // to empty.
            this.Name = name;
            this.Color1 = color1;
            this.Color2 = color2;
            this.Color3 = color3;
            this.ColorPalette = "";
        }

        /// <summary>
        /// Creates a new instance of a <see cref="IProfileClothingItem"/>.
        /// </summary>
        /// <param name="name">The name of the clothing item.</param>
        /// <param name="clothingColors">The clothing item colors.</param>
        public IProfileClothingItem(string name, IProfileClothingItem clothingColors = null)
        {
            // Fields start empty so they are never null when no color source is given.
            this.Name = name;
            this.Color1 = "";
            this.Color2 = "";
            this.Color3 = "";
            this.ColorPalette = "";
            // Only the three colors are copied from the source; ColorPalette stays empty even if
            // the source has one.
            if (clothingColors != null)
            {
                this.Color1 = clothingColors.Color1;
                this.Color2 = clothingColors.Color2;
                this.Color3 = clothingColors.Color3;
            }
        }
    }
}
