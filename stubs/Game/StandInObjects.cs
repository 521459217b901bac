// Stand-ins for the game's map objects that the elevator helper uses: buttons (triggers), the
// elevator car (attachment joint) and the floors' path joints. Members the project does not call
// throw NotSupportedException.
using System;
using System.Collections.Generic;
using NORRANIAGameScriptInterface;

namespace GameStandIn
{
    /// <summary>
    /// A button: a trigger that can be enabled and disabled.
    /// </summary>
    public class StandInTrigger : IObjectTrigger
    {
        private bool m_enabled = true;

        public StandInTrigger(string customID)
        {
            CustomID = customID;
        }

        public override string CustomID { get; set; }

        public override bool IsEnabled
        {
            get { return m_enabled; }
        }

        public override void SetEnabled(bool enabled)
        {
            m_enabled = enabled;
        }

        #region Not used by the project
        public override string Name { get { throw new NotSupportedException(); } }
        public override string CustomId { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int UniqueID { get { throw new NotSupportedException(); } }
        public override int UniqueId { get { throw new NotSupportedException(); } }
        public override Vector2 GetWorldPosition() { throw new NotSupportedException(); }
        public override void SetWorldPosition(Vector2 worldPosition) { throw new NotSupportedException(); }
        public override void SetWorldPosition(Vector2 worldPosition, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override float GetAngle() { throw new NotSupportedException(); }
        public override void SetAngle(float value) { throw new NotSupportedException(); }
        public override void SetAngle(float value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override Vector2 GetLinearVelocity() { throw new NotSupportedException(); }
        public override void SetLinearVelocity(Vector2 value) { throw new NotSupportedException(); }
        public override void SetLinearVelocity(Vector2 value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override float GetAngularVelocity() { throw new NotSupportedException(); }
        public override void SetAngularVelocity(float value) { throw new NotSupportedException(); }
        public override void SetAngularVelocity(float value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override Area GetAABB() { throw new NotSupportedException(); }
        public override BodyType GetBodyType() { throw new NotSupportedException(); }
        public override void SetBodyType(BodyType type) { throw new NotSupportedException(); }
        public override float GetHealth() { throw new NotSupportedException(); }
        public override void SetHealth(float value) { throw new NotSupportedException(); }
        public override float GetMaxHealth() { throw new NotSupportedException(); }
        public override bool IsBurning { get { throw new NotSupportedException(); } }
        public override bool CanBurn { get { throw new NotSupportedException(); } }
        public override void SetMaxFire() { throw new NotSupportedException(); }
        public override void ClearFire() { throw new NotSupportedException(); }
        public override bool IsRemoved { get { throw new NotSupportedException(); } }
        public override bool RemovalInitiated { get { throw new NotSupportedException(); } }
        public override void Remove() { throw new NotSupportedException(); }
        public override bool DestructionInitiated { get { throw new NotSupportedException(); } }
        public override void Destroy() { throw new NotSupportedException(); }
        public override SizeableType Sizeable { get { throw new NotSupportedException(); } }
        public override Point GetSizeFactor() { throw new NotSupportedException(); }
        public override void SetSizeFactor(Point size) { throw new NotSupportedException(); }
        public override Point GetBaseSize() { throw new NotSupportedException(); }
        public override Point GetSize() { throw new NotSupportedException(); }
        public override int GetAnimationFrame() { throw new NotSupportedException(); }
        public override int GetTotalAnimationFrames() { throw new NotSupportedException(); }
        public override void SetAnimationFrame(int frame) { throw new NotSupportedException(); }
        public override void SetAnimationFrame(int frame, bool paused) { throw new NotSupportedException(); }
        public override bool IsAnimationPaused() { throw new NotSupportedException(); }
        public override void PauseAnimation() { throw new NotSupportedException(); }
        public override void PlayAnimation() { throw new NotSupportedException(); }
        public override void TrackAsMissile(bool value) { throw new NotSupportedException(); }
        public override bool IsMissile { get { throw new NotSupportedException(); } }
        public override void SetStickyFeet(bool value) { throw new NotSupportedException(); }
        public override bool GetStickyFeet() { throw new NotSupportedException(); }
        public override float GetMass() { throw new NotSupportedException(); }
        public override void SetMass(float mass) { throw new NotSupportedException(); }
        public override string GetColorPaletteName() { throw new NotSupportedException(); }
        public override void Dispose() { throw new NotSupportedException(); }
        public override bool ActivateOnStartup { get { throw new NotSupportedException(); } }
        public override void SetActivateOnStartup(bool value) { throw new NotSupportedException(); }
        public override bool Trigger() { throw new NotSupportedException(); }
        public override string GetScriptMethod() { throw new NotSupportedException(); }
        public override void SetScriptMethod(string method) { throw new NotSupportedException(); }
        public override IObjectTrigger[] GetTriggerObjects() { throw new NotSupportedException(); }
        public override void SetTriggerObjects(IEnumerable<IObjectTrigger> triggers) { throw new NotSupportedException(); }
        public override void AddTriggerObject(IObjectTrigger trigger) { throw new NotSupportedException(); }
        public override void RemoveTriggerObject(IObjectTrigger trigger) { throw new NotSupportedException(); }
        #endregion
    }

    /// <summary>
    /// The elevator car. It stands where its current path joint is.
    /// </summary>
    public class StandInElevatorAttachmentJoint : IObjectElevatorAttachmentJoint
    {
        private float m_motorSpeed;
        private IObjectElevatorPathJoint m_elevatorPathJoint;

        public StandInElevatorAttachmentJoint(string customID, float motorSpeed, IObjectElevatorPathJoint elevatorPathJoint)
        {
            CustomID = customID;
            m_motorSpeed = motorSpeed;
            m_elevatorPathJoint = elevatorPathJoint;
        }

        public override string CustomID { get; set; }

        public override float GetMotorSpeed()
        {
            return m_motorSpeed;
        }

        public override void SetMotorSpeed(float value)
        {
            m_motorSpeed = value;
        }

        public override IObjectElevatorPathJoint GetElevatorPathJoint()
        {
            return m_elevatorPathJoint;
        }

        public override void SetElevatorPathJoint(IObjectElevatorPathJoint elevatorPathJoint)
        {
            m_elevatorPathJoint = elevatorPathJoint;
        }

        public override Vector2 GetWorldPosition()
        {
            // The stub puts the car exactly on its current path joint, or at Vector2.Zero when
            // there is none. In the game, the car has its own body position, which moves between
            // joints.
            return m_elevatorPathJoint != null ? m_elevatorPathJoint.GetWorldPosition() : Vector2.Zero;
        }

        #region Not used by the project
        public override string Name { get { throw new NotSupportedException(); } }
        public override string CustomId { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int UniqueID { get { throw new NotSupportedException(); } }
        public override int UniqueId { get { throw new NotSupportedException(); } }
        public override void SetWorldPosition(Vector2 worldPosition) { throw new NotSupportedException(); }
        public override void SetWorldPosition(Vector2 worldPosition, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override float GetAngle() { throw new NotSupportedException(); }
        public override void SetAngle(float value) { throw new NotSupportedException(); }
        public override void SetAngle(float value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override Vector2 GetLinearVelocity() { throw new NotSupportedException(); }
        public override void SetLinearVelocity(Vector2 value) { throw new NotSupportedException(); }
        public override void SetLinearVelocity(Vector2 value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override float GetAngularVelocity() { throw new NotSupportedException(); }
        public override void SetAngularVelocity(float value) { throw new NotSupportedException(); }
        public override void SetAngularVelocity(float value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override Area GetAABB() { throw new NotSupportedException(); }
        public override BodyType GetBodyType() { throw new NotSupportedException(); }
        public override void SetBodyType(BodyType type) { throw new NotSupportedException(); }
        public override float GetHealth() { throw new NotSupportedException(); }
        public override void SetHealth(float value) { throw new NotSupportedException(); }
        public override float GetMaxHealth() { throw new NotSupportedException(); }
        public override bool IsBurning { get { throw new NotSupportedException(); } }
        public override bool CanBurn { get { throw new NotSupportedException(); } }
        public override void SetMaxFire() { throw new NotSupportedException(); }
        public override void ClearFire() { throw new NotSupportedException(); }
        public override bool IsRemoved { get { throw new NotSupportedException(); } }
        public override bool RemovalInitiated { get { throw new NotSupportedException(); } }
        public override void Remove() { throw new NotSupportedException(); }
        public override bool DestructionInitiated { get { throw new NotSupportedException(); } }
        public override void Destroy() { throw new NotSupportedException(); }
        public override SizeableType Sizeable { get { throw new NotSupportedException(); } }
        public override Point GetSizeFactor() { throw new NotSupportedException(); }
        public override void SetSizeFactor(Point size) { throw new NotSupportedException(); }
        public override Point GetBaseSize() { throw new NotSupportedException(); }
        public override Point GetSize() { throw new NotSupportedException(); }
        public override int GetAnimationFrame() { throw new NotSupportedException(); }
        public override int GetTotalAnimationFrames() { throw new NotSupportedException(); }
        public override void SetAnimationFrame(int frame) { throw new NotSupportedException(); }
        public override void SetAnimationFrame(int frame, bool paused) { throw new NotSupportedException(); }
        public override bool IsAnimationPaused() { throw new NotSupportedException(); }
        public override void PauseAnimation() { throw new NotSupportedException(); }
        public override void PlayAnimation() { throw new NotSupportedException(); }
        public override void TrackAsMissile(bool value) { throw new NotSupportedException(); }
        public override bool IsMissile { get { throw new NotSupportedException(); } }
        public override void SetStickyFeet(bool value) { throw new NotSupportedException(); }
        public override bool GetStickyFeet() { throw new NotSupportedException(); }
        public override float GetMass() { throw new NotSupportedException(); }
        public override void SetMass(float mass) { throw new NotSupportedException(); }
        public override string GetColorPaletteName() { throw new NotSupportedException(); }
        public override void Dispose() { throw new NotSupportedException(); }
        public override IObject GetTargetObject() { throw new NotSupportedException(); }
        public override void SetTargetObject(IObject targetObject) { throw new NotSupportedException(); }
        public override float GetMaxMotorTorque() { throw new NotSupportedException(); }
        public override void SetMaxMotorTorque(float value) { throw new NotSupportedException(); }
        public override int GetAccelerationDistance() { throw new NotSupportedException(); }
        public override void SetAccelerationDistance(int value) { throw new NotSupportedException(); }
        public override IObjectTrigger[] GetActivateTriggersOnDestination() { throw new NotSupportedException(); }
        public override void SetActivateTriggersOnDestination(IEnumerable<IObjectTrigger> triggers) { throw new NotSupportedException(); }
        public override void AddActivateTriggerOnDestination(IObjectTrigger trigger) { throw new NotSupportedException(); }
        public override void RemoveActivateTriggerOnDestination(IObjectTrigger trigger) { throw new NotSupportedException(); }
        public override string GetOnDestinationReachedMethod() { throw new NotSupportedException(); }
        public override void SetOnDestinationReachedMethod(string method) { throw new NotSupportedException(); }
        #endregion
    }

    /// <summary>
    /// One floor's stop on the elevator's path, linked to the next stop the car goes to.
    /// </summary>
    public class StandInElevatorPathJoint : IObjectElevatorPathJoint
    {
        private readonly Vector2 m_worldPosition;
        private IObjectElevatorPathJoint m_nextPathJoint;

        public StandInElevatorPathJoint(string customID, Vector2 worldPosition)
        {
            CustomID = customID;
            m_worldPosition = worldPosition;
        }

        public override string CustomID { get; set; }

        public override Vector2 GetWorldPosition()
        {
            return m_worldPosition;
        }

        public override IObjectElevatorPathJoint GetNextPathJoint()
        {
            return m_nextPathJoint;
        }

        public override void SetNextPathJoint(IObjectElevatorPathJoint nextPathJoint)
        {
            m_nextPathJoint = nextPathJoint;
        }

        #region Not used by the project
        public override string Name { get { throw new NotSupportedException(); } }
        public override string CustomId { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int UniqueID { get { throw new NotSupportedException(); } }
        public override int UniqueId { get { throw new NotSupportedException(); } }
        public override void SetWorldPosition(Vector2 worldPosition) { throw new NotSupportedException(); }
        public override void SetWorldPosition(Vector2 worldPosition, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override float GetAngle() { throw new NotSupportedException(); }
        public override void SetAngle(float value) { throw new NotSupportedException(); }
        public override void SetAngle(float value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override Vector2 GetLinearVelocity() { throw new NotSupportedException(); }
        public override void SetLinearVelocity(Vector2 value) { throw new NotSupportedException(); }
        public override void SetLinearVelocity(Vector2 value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override float GetAngularVelocity() { throw new NotSupportedException(); }
        public override void SetAngularVelocity(float value) { throw new NotSupportedException(); }
        public override void SetAngularVelocity(float value, bool updateConnectedObjects) { throw new NotSupportedException(); }
        public override Area GetAABB() { throw new NotSupportedException(); }
        public override BodyType GetBodyType() { throw new NotSupportedException(); }
        public override void SetBodyType(BodyType type) { throw new NotSupportedException(); }
        public override float GetHealth() { throw new NotSupportedException(); }
        public override void SetHealth(float value) { throw new NotSupportedException(); }
        public override float GetMaxHealth() { throw new NotSupportedException(); }
        public override bool IsBurning { get { throw new NotSupportedException(); } }
        public override bool CanBurn { get { throw new NotSupportedException(); } }
        public override void SetMaxFire() { throw new NotSupportedException(); }
        public override void ClearFire() { throw new NotSupportedException(); }
        public override bool IsRemoved { get { throw new NotSupportedException(); } }
        public override bool RemovalInitiated { get { throw new NotSupportedException(); } }
        public override void Remove() { throw new NotSupportedException(); }
        public override bool DestructionInitiated { get { throw new NotSupportedException(); } }
        public override void Destroy() { throw new NotSupportedException(); }
        public override SizeableType Sizeable { get { throw new NotSupportedException(); } }
        public override Point GetSizeFactor() { throw new NotSupportedException(); }
        public override void SetSizeFactor(Point size) { throw new NotSupportedException(); }
        public override Point GetBaseSize() { throw new NotSupportedException(); }
        public override Point GetSize() { throw new NotSupportedException(); }
        public override int GetAnimationFrame() { throw new NotSupportedException(); }
        public override int GetTotalAnimationFrames() { throw new NotSupportedException(); }
        public override void SetAnimationFrame(int frame) { throw new NotSupportedException(); }
        public override void SetAnimationFrame(int frame, bool paused) { throw new NotSupportedException(); }
        public override bool IsAnimationPaused() { throw new NotSupportedException(); }
        public override void PauseAnimation() { throw new NotSupportedException(); }
        public override void PlayAnimation() { throw new NotSupportedException(); }
        public override void TrackAsMissile(bool value) { throw new NotSupportedException(); }
        public override bool IsMissile { get { throw new NotSupportedException(); } }
        public override void SetStickyFeet(bool value) { throw new NotSupportedException(); }
        public override bool GetStickyFeet() { throw new NotSupportedException(); }
        public override float GetMass() { throw new NotSupportedException(); }
        public override void SetMass(float mass) { throw new NotSupportedException(); }
        public override string GetColorPaletteName() { throw new NotSupportedException(); }
        public override void Dispose() { throw new NotSupportedException(); }
        public override int GetDelay() { throw new NotSupportedException(); }
        public override void SetDelay(int value) { throw new NotSupportedException(); }
        public override LineVisual GetLineVisual() { throw new NotSupportedException(); }
        public override void SetLineVisual(LineVisual value) { throw new NotSupportedException(); }
        public override IObjectTrigger[] GetActivateTriggersOnElevator() { throw new NotSupportedException(); }
        public override void SetActivateTriggersOnElevator(IEnumerable<IObjectTrigger> triggers) { throw new NotSupportedException(); }
        public override void AddActivateTriggerOnElevator(IObjectTrigger trigger) { throw new NotSupportedException(); }
        public override void RemoveActivateTriggerOnElevator(IObjectTrigger trigger) { throw new NotSupportedException(); }
        public override string GetOnElevatorReachedMethod() { throw new NotSupportedException(); }
        public override void SetOnElevatorReachedMethod(string method) { throw new NotSupportedException(); }
        #endregion
    }
}
