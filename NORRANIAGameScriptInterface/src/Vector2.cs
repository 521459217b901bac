using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// A world position, velocity or direction; compared field by field with == and !=.
    /// </summary>
    [Serializable]
    public struct Vector2
    {
        public static readonly Vector2 Zero = new Vector2(0f, 0f);

        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }
    }
}
