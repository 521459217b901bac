/*
 * Holds a color as four byte channels, red, green, blue and alpha, each ranging from 0 to 255.
 */
using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// An RGBA color, one byte a channel.
    /// </summary>
    [Serializable]
    public struct Color
    {
        /// <summary>
        /// Every channel is zero, alpha included.
        /// </summary>
        public static readonly Color Transparent = new Color(0, 0, 0, 0);

        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Takes the channels in R, G, B, A order.
        /// </summary>
        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }
    }
}
