/*
 * Declares a map object, derived straight from IObject rather than IObjectTrigger, that holds a
 * list of target objects and the collision settings applied to them.
 */
using System.Collections.Generic;

namespace NORRANIAGameScriptInterface {
    public abstract class IObjectAlterCollisionTile : IObject {
        /// <summary>
        /// The target list can be read as an array, replaced from any enumerable, or changed one
        /// object at a time.
        /// </summary>
        public abstract IObject[] GetTargetObjects();
        public abstract void SetTargetObjects(IEnumerable<IObject> targetObjects);
        public abstract void AddTargetObject(IObject targetObject);
        public abstract void RemoveTargetObject(IObject targetObject);

        public abstract bool GetDisableCollisionTargetObjects();
        public abstract void SetDisableCollisionTargetObjects(bool value);
        public abstract bool GetDisablePlayerMelee();
        public abstract void SetDisablePlayerMelee(bool value);
        public abstract bool GetDisableProjectileHit();
        public abstract void SetDisableProjectileHit(bool value);

        /// <summary>
        /// Each of the three bit settings is a 16-bit ushort, so it holds at most 16 flags.
        /// </summary>
        public abstract ushort GetDisabledCategoryBits();
        public abstract void SetDisabledCategoryBits(ushort value);
        public abstract ushort GetDisabledMaskBits();
        public abstract void SetDisabledMaskBits(ushort value);
        public abstract ushort GetDisabledAboveBits();
        public abstract void SetDisabledAboveBits(ushort value);
    }
}
