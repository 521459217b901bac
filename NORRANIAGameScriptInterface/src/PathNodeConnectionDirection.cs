namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Path node connection directional type.
    /// </summary>
    public enum PathNodeConnectionDirection
    {
        /// <summary>
        /// Connection connects both ways so actors can go both directions.
        /// </summary>
        TwoWay = 0,

        /// <summary>
        /// Connection is only navigatable from source node towards target node. Actors can't
        /// navigate towards source node from the target note and thus are stuck.
        /// </summary>
        OneWay = 1
    }
}
