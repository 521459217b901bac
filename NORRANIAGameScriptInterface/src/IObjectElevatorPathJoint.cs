/*
 * Declares one node of an elevator path: it points to a next node and holds an integer delay, a
 * line visual, a list of on-elevator triggers and an on-elevator method name.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class that represents an elevator path joint tile object.
    /// </summary>
    public abstract class IObjectElevatorPathJoint : IObject
    {
        /// <summary>
        /// Nodes chain through this single forward reference; no previous-node getter exists on
        /// this type.
        /// </summary>
        public abstract IObjectElevatorPathJoint GetNextPathJoint();
        public abstract void SetNextPathJoint(IObjectElevatorPathJoint nextPathJoint);
        public abstract int GetDelay();
        public abstract void SetDelay(int value);
        public abstract LineVisual GetLineVisual();
        public abstract void SetLineVisual(LineVisual value);
        public abstract IObjectTrigger[] GetActivateTriggersOnElevator();
        /// <summary>
        /// Replaces the on-elevator trigger list from any IEnumerable, while the getter returns an
        /// array.
        /// </summary>
        public abstract void SetActivateTriggersOnElevator(IEnumerable<IObjectTrigger> triggers);
        public abstract void AddActivateTriggerOnElevator(IObjectTrigger trigger);
        public abstract void RemoveActivateTriggerOnElevator(IObjectTrigger trigger);
        public abstract string GetOnElevatorReachedMethod();
        public abstract void SetOnElevatorReachedMethod(string method);
    }
}
