namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Values start at 1, so default(BodyType), which is 0, is not a named member.
    /// </summary>
    public enum BodyType
    {
        /// <summary>
        /// Body will be immobile; still be affected by explosions if not sensor.
        /// </summary>
        Static = 1, //Box2d bodytype static
        
        /// <summary>
        /// Body will be sensor for other active bodies though if not in collision filtering.
        /// </summary>
        Dynamic = 2
    }
}
