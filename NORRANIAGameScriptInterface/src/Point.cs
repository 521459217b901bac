using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// A whole-number pair, such as an object's size or size factor.
    /// </summary>
    [Serializable]
    public struct Point
    {
        public int X;
        public int Y;

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
