/*
 * Declares a trigger for a revolute joint target, which is returned typed but set as IObject. It
 * holds motor speed, torque and enable flags, a limit flag, and upper and lower limits.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectRevoluteJointValueTrigger : IObjectTrigger {
        public abstract IObjectRevoluteJoint GetRevoluteJointTarget();
        public abstract void SetRevoluteJointTarget(IObject targetObject);

        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
        public abstract bool GetMotorEnabled();
        public abstract void SetMotorEnabled(bool enabled);
        public abstract bool GetLimitEnabled();
        public abstract void SetLimitEnabled(bool enabled);
        /// <summary>
        /// The upper and lower limits are separate floats, and nothing declared here keeps one
        /// above the other.
        /// </summary>
        public abstract float GetJointUpperLimit();
        public abstract void SetJointUpperLimit(float value);
        public abstract float GetJointLowerLimit();
        public abstract void SetJointLowerLimit(float value);
    }
}
