using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Diagonal is 3, which equals Vertical | Horizontal.
    /// </summary>
    [Flags]
    public enum SizeableType
    {
        /// <summary>
        /// Size never changes.
        /// </summary>
        None = 0,

        /// <summary>
        /// Size can only increase in height with the same width.
        /// </summary>
        Vertical = 1,

        /// <summary>
        /// Size can only increase in width with the same height.
        /// </summary>
        Horizontal = 2,

        /// <summary>
        /// Size can increase in both dimensions.
        /// </summary>
        Diagonal = 3
    }
}
