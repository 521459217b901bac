/*
 * Declares a rail attachment joint: a target object, a linked IObjectRailJoint, a motor with
 * speed, torque and an enabled flag, and destination triggers plus a destination method name.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents a rail attachment joint tile object.
    /// </summary>
    public abstract class IObjectRailAttachmentJoint : IObject
    {
        public abstract IObject GetTargetObject();
        public abstract void SetTargetObject(IObject targetObject);
        public abstract IObjectRailJoint GetRailJoint();
        public abstract void SetRailJoint(IObjectRailJoint railJoint);
        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);
        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
        /// <summary>
        /// Unlike the elevator attachment joint, this motor has an explicit enabled flag and no
        /// acceleration distance.
        /// </summary>
        public abstract bool GetMotorEnabled();
        public abstract void SetMotorEnabled(bool enabled);
        public abstract IObjectTrigger[] GetActivateTriggersOnDestination();
        /// <summary>
        /// Replaces the destination trigger list from any IEnumerable; the Add and Remove methods
        /// below change one entry at a time.
        /// </summary>
        public abstract void SetActivateTriggersOnDestination(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnDestination(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnDestination(IObjectTrigger trigger);
        public abstract string GetOnDestinationReachedMethod();
        public abstract void SetOnDestinationReachedMethod(string method);
    }
}
