namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a propelling conveyor belt tile object.
    /// </summary>
    public abstract class IObjectConveyorBelt : IObject
    {
        /// <summary>
        /// Speed at which the belt moves objects resting on it.
        /// </summary>
        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        /// <summary>
        /// Upper bound on the force the belt applies to move objects.
        /// </summary>
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
    }
}
