/*
 * Declares a trigger for a rail attachment joint target, which is returned typed but set as
 * IObject. It holds motor speed, torque and an enabled flag.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObjectRailAttachmentJointValueTrigger : IObjectTrigger {
        public abstract IObjectRailAttachmentJoint GetRailAttachmentJointTarget();
        public abstract void SetRailAttachmentJointTarget(IObject targetObject);

        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
        public abstract bool GetMotorEnabled();
        public abstract void SetMotorEnabled(bool enabled);
    }
}
