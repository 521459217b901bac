namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// There is no strict less-than or greater-than comparison; both ordering checks include
    /// equality.
    /// </summary>
    public enum CheckConditionType
    {
        /// <summary>
        /// Check for equal.
        /// </summary>
        Equal,

        /// <summary>
        /// Check for lesser and equal.
        /// </summary>
        LesserOrEqual,

        /// <summary>
        /// Check for greater and equal.
        /// </summary>
        GreaterOrEqual
    }
}
