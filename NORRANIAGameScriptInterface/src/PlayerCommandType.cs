namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// The order of members sets their implicit numbers; inserting a member shifts all the values
    /// after it.
    /// </summary>
    public enum PlayerCommandType
    {
        /// <summary>
        /// Nothing.
        /// </summary>
        None,

        /// <summary>
        /// Start moving to a position.
        /// </summary>
        StartMoveToPosition,

        /// <summary>
        /// Wait for player to reach destination.
        /// </summary>
        WaitDestinationReached,

        /// <summary>
        /// Start walking.
        /// </summary>
        Walk,

        /// <summary>
        /// Start running.
        /// </summary>
        Run,

        /// <summary>
        /// Start sprinting.
        /// </summary>
        Sprint,

        /// <summary>
        /// Jump. (Jump, double jump or wall jump).
        /// </summary>
        Jump,

        /// <summary>
        /// Wait for reaching land.
        /// </summary>
        WaitLand,

        /// <summary>
        /// Roll.
        /// </summary>
        Roll,

        /// <summary>
        /// Dive.
        /// </summary>
        Dive,

        /// <summary>
        /// Stop moving.
        /// </summary>
        StopMove,

        /// <summary>
        /// Start crouching.
        /// </summary>
        StartCrouch,

        /// <summary>
        /// Stop crouching.
        /// </summary>
        StopCrouch,

        /// <summary>
        /// Face at direction.
        /// </summary>
        FaceAt,

        /// <summary>
        /// Grab. (When inputting to crouch near a ledge for example).
        /// </summary>
        Grab,

        /// <summary>
        /// Draw handgun.
        /// </summary>
        DrawHandgun,

        /// <summary>
        /// Draw rifle.
        /// </summary>
        DrawRifle,

        /// <summary>
        /// Draw melee.
        /// </summary>
        DrawMelee,

        /// <summary>
        /// Draw thrown.
        /// </summary>
        DrawThrowable,

        /// <summary>
        /// Draw special.
        /// </summary>
        DrawPowerup,

        /// <summary>
        /// Sheath.
        /// </summary>
        Sheath,

        /// <summary>
        /// Activate powerup for example.
        /// </summary>
        Activate,

        /// <summary>
        /// Drop item.
        /// </summary>
        Drop,

        /// <summary>
        /// Enter throwing mode.
        /// </summary>
        EnterThrowingMode,

        /// <summary>
        /// Exit throwing mode.
        /// </summary>
        ExitThrowingMode,

        /// <summary>
        /// Throw things. Use PlayerCommand.Angle as throwing angle in throwing mode.
        /// </summary>
        PrepareThrow,

        /// <summary>
        /// Throw. Use PlayerCommand.Angle as throwing angle.
        /// </summary>
        Throw,

        /// <summary>
        /// Reload.
        /// </summary>
        Reload,

        /// <summary>
        /// Kick.
        /// </summary>
        Kick,

        /// <summary>
        /// Start aim at direction.
        /// </summary>
        StartAimAt,

        /// <summary>
        /// Stop aiming.
        /// </summary>
        StopAim,

        /// <summary>
        /// Attack once.
        /// </summary>
        AttackOnce,

        /// <summary>
        /// Start repeated attacking continuously.
        /// </summary>
        StartAttackRepeat,

        /// <summary>
        /// Stop repeat attacking.
        /// </summary>
        StopAttackRepeat,

        /// <summary>
        /// Block for melee and thrown.
        /// </summary>
        Block,

        /// <summary>
        /// Take cover.
        /// </summary>
        StartTakeCover,

        /// <summary>
        /// Drop a platform.
        /// </summary>
        DropPlatform,

        /// <summary>
        /// Start grab.
        /// </summary>
        GrabInfinite,

        /// <summary>
        /// Start aim at direction precisely towards the target position.
        /// </summary>
        StartAimAtPrecise,

        /// <summary>
        /// Kneel and stay until death.
        /// </summary>
        DeathKneel,

        /// <summary>
        /// Kneel for the rest of the actors existence.
        /// </summary>
        DeathKneelInfinite,

        /// <summary>
        /// Stop kneeling.
        /// </summary>
        StopDeathKneel,

        /// <summary>
        /// Start free fall.
        /// </summary>
        Fall,

        /// <summary>
        /// Stagger for a moment.
        /// </summary>
        Stagger,

        /// <summary>
        /// Stgaer for the rest of the actors existence.
        /// </summary>
        StaggerInfinite,

        /// <summary>
        /// Stop staggering.
        /// </summary>
        StopStagger,

        /// <summary>
        /// Do the same as when player releasing all controls.
        /// </summary>
        StopAll,

        /// <summary>
        /// Start climbing up.
        /// </summary>
        StartClimbUp,

        /// <summary>
        /// Start climbing down.
        /// </summary>
        StartClimbDown,

        /// <summary>
        /// Wait for climbing to reach end.
        /// </summary>
        WaitClimbReachedEnd,

        /// <summary>
        /// Stop climbing.
        /// </summary>
        StopClimb,

        /// <summary>
        /// Climb release.
        /// </summary>
        ClimbRelease,

        /// <summary>
        /// Wait for equipped firearm to no longer have any ammo to use.
        /// </summary>
        WaitEmptyAmmo
    }
}
