namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Modes that define the resitution of the rope.
    /// </summary>
    public enum DistanceJointLengthType
    {
        /// <summary>
        /// Rope length is kept the same during gameplay.
        /// </summary>
        Fixed,

        /// <summary>
        /// Rope length can vary during following the spring distances below.
        /// Behaviour is same as with fixed length until the rope is very taut.
        /// </summary>
        Elastic
    }
}
