/*
 * Declares an elevator attachment joint: a target object, a linked path joint, motor speed and
 * torque, an integer acceleration distance, and destination triggers plus a destination method
 * name.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents an elevator attachment joint tile object.
    /// </summary>
    public abstract class IObjectElevatorAttachmentJoint : IObject
    {
        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject targetObject);
        /// <summary>
        /// Links to an IObjectElevatorPathJoint, whose own GetNextPathJoint chains on to further
        /// path joints.
        /// </summary>
        public abstract IObjectElevatorPathJoint GetElevatorPathJoint();
        public abstract void SetElevatorPathJoint(IObjectElevatorPathJoint elevatorPathJoint);
        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
        public abstract int GetAccelerationDistance();
        public abstract void SetAccelerationDistance(int value);
        public abstract IObjectTrigger[] GetActivateTriggersOnDestination();
        /// <summary>
        /// Replaces the whole destination trigger list from any IEnumerable; the Add and Remove
        /// methods below edit one entry.
        /// </summary>
        public abstract void SetActivateTriggersOnDestination(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnDestination(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnDestination(IObjectTrigger trigger);
        /// <summary>
        /// The method is held only as a name string, not as a delegate.
        /// </summary>
        public abstract string GetOnDestinationReachedMethod();
        public abstract void SetOnDestinationReachedMethod(string method);
    }
}
