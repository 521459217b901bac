using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// A world rectangle, its edges in the order IGame.SetCameraArea takes them.
    /// </summary>
    [Serializable]
    public struct Area
    {
        public float Top;
        public float Left;
        public float Bottom;
        public float Right;

        public Area(float top, float left, float bottom, float right)
        {
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
        }
    }
}
