/*
 * Declares a trigger that holds a target elevator attachment joint, motor speed and torque, and an
 * int acceleration distance. The target is returned typed but is set as a plain IObject.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectElevatorAttachmentJointValueTrigger : IObjectTrigger {
        public abstract IObjectElevatorAttachmentJoint GetElevatorAttachmentJointTarget();
        public abstract void SetElevatorAttachmentJointTarget(IObject targetObject);

        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);

        public abstract int GetAccelerationDistance();
        public abstract void SetAccelerationDistance(int value);
    }
}
