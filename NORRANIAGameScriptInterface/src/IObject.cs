/*
 * Abstract base for the map objects that scripts handle. It declares identity, transform and
 * velocity, body type, health, fire, removal and destruction, sizing, animation, missile tracking,
 * sticky feet, mass and colour palette, and every member is left for a subclass to implement.
 */
namespace NORRANIAGameScriptInterface {
    public abstract class IObject : BaseObject {
        public abstract string Name { get; }

        /// <summary>
        /// ElevatorHandlerHelper compares CustomID against the IDs it builds for buttons and path
        /// joints. Both spellings here are separate abstract members.
        /// </summary>
        public abstract string CustomID { get; set; }
        public abstract string CustomId { get; set; }

        /// <summary>
        /// Read-only, with two spellings declared as separate members.
        /// </summary>
        public abstract int UniqueID { get; }
        public abstract int UniqueId { get; }

        public abstract Vector2 GetWorldPosition();
        public abstract void SetWorldPosition(Vector2 worldPosition);
        /// <summary>
        /// Position, angle and velocity each have a setter overload that takes an extra
        /// updateConnectedObjects flag.
        /// </summary>
        public abstract void SetWorldPosition(Vector2 worldPosition, bool updateConnectedObjects);

        public abstract float GetAngle();
        public abstract void SetAngle(float value);
        public abstract void SetAngle(float value, bool updateConnectedObjects);

        public abstract Vector2 GetLinearVelocity();
        public abstract void SetLinearVelocity(Vector2 value);
        public abstract void SetLinearVelocity(Vector2 value, bool updateConnectedObjects);

        public abstract float GetAngularVelocity();
        public abstract void SetAngularVelocity(float value);
        public abstract void SetAngularVelocity(float value, bool updateConnectedObjects);

        public abstract Area GetAABB();

        public abstract BodyType GetBodyType();
        public abstract void SetBodyType(BodyType type);

        public abstract float GetHealth();
        public abstract void SetHealth(float value);
        public abstract float GetMaxHealth();

        public abstract bool IsBurning { get; }
        public abstract bool CanBurn { get; }
        public abstract void SetMaxFire();
        public abstract void ClearFire();

        /// <summary>
        /// Removal and destruction each have a read-only initiated flag next to the call that
        /// starts them.
        /// </summary>
        public abstract bool IsRemoved { get; }
        public abstract bool RemovalInitiated { get; }
        public abstract void Remove();

        public abstract bool DestructionInitiated { get; }
        public abstract void Destroy();

        /// <summary>
        /// Sizes are given as Point values, while position and velocity use Vector2.
        /// </summary>
        public abstract SizeableType Sizeable { get; }
        public abstract Point GetSizeFactor();
        public abstract void SetSizeFactor(Point size);
        public abstract Point GetBaseSize();
        public abstract Point GetSize();

        public abstract int GetAnimationFrame();
        public abstract int GetTotalAnimationFrames();
        public abstract void SetAnimationFrame(int frame);
        public abstract void SetAnimationFrame(int frame, bool paused);
        public abstract bool IsAnimationPaused();
        public abstract void PauseAnimation();
        public abstract void PlayAnimation();

        /// <summary>
        /// Missile tracking is set through TrackAsMissile and read back through IsMissile.
        /// </summary>
        public abstract void TrackAsMissile(bool value);
        public abstract bool IsMissile { get; }
        public abstract void SetStickyFeet(bool value);
        public abstract bool GetStickyFeet();

        public abstract float GetMass();
        public abstract void SetMass(float mass);

        public abstract string GetColorPaletteName();

        public abstract void Dispose();
    }
}
