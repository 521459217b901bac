/*
 * Declares a trigger that holds conveyor belt targets and motor values for them.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectConveyorBeltValueTrigger : IObjectTrigger {
        /// <summary>
        /// Targets are read back typed as IObjectConveyorBelt but are accepted as plain IObject
        /// when set, added or removed.
        /// </summary>
        public abstract IObjectConveyorBelt[] GetConveyorBeltTargets();
        public abstract void SetConveyorBeltTargets(IEnumerable<IObject> objectsToAdd);
        public abstract void AddConveyorBeltTarget(IObject objectToAdd);
        public abstract void RemoveConveyorBeltTarget(IObject objectToRemove);

        public abstract float GetMotorSpeed();
        public abstract void SetMotorSpeed(float value);

        public abstract float GetMaxMotorTorque();
        public abstract void SetMaxMotorTorque(float value);
    }
}
