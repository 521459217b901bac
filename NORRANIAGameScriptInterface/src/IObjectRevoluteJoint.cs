/*
 * Declares a revolute joint between two target objects, A and B, with a motor (speed, max torque,
 * enabled flag) and upper and lower limits switched by a limit flag.
 */
namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a revolute joint tile object.
    /// </summary>
    public abstract class IObjectRevoluteJoint : IObject
    {
        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
        public abstract bool GetMotorEnabled();
        public abstract void SetMotorEnabled(bool enabled);
        /// <summary>
        /// The limit flag and the limit values are set through separate members.
        /// </summary>
        public abstract bool GetLimitEnabled();
        public abstract void SetLimitEnabled(bool enabled);
        public abstract float GetJointUpperLimit();
        public abstract void SetJointUpperLimit(float value);
        public abstract float GetJointLowerLimit();
        public abstract void SetJointLowerLimit(float value);
        /// <summary>
        /// Unlike the single-target joints, this one names two targets, each set independently.
        /// </summary>
        public abstract IObject GetTargetObjectA();
        public abstract void SetTargetObjectA(IObject objectA);
        public abstract IObject GetTargetObjectB();
        public abstract void SetTargetObjectB(IObject objectB);
    }
}
