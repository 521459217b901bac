namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a player object.
    /// </summary>
    public abstract class IPlayer : IObject
    {
        /// <summary>
        /// Gets a boolean indicating if the player is dead.
        /// </summary>
        public abstract bool IsDead { get; }

        /// <summary>
        /// Kills the player.
        /// </summary>
        public abstract void Kill();

        /// <summary>
        /// Gibs (dismembers) the player.
        /// </summary>
        public abstract void Gib();

        /// <summary>
        /// Gets the player team color.
        /// </summary>
        /// <returns>The player team color.</returns>
        public abstract PlayerTeam GetTeam();

        /// <summary>
        /// Sets the player team color.
        /// </summary>
        /// <param name="team"><see cref="PlayerTeam"/> - The player team color.</param>
        public abstract void SetTeam(PlayerTeam team);

        /// <summary>
        /// Gets a boolean indicating if the player is controlled by the AI.
        /// </summary>
        public abstract bool IsAIControlled { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is a bot.
        /// </summary>
        public abstract bool IsBot { get; }

        /// <summary>
        /// Gets the player bot behavior object.
        /// </summary>
        /// <returns>The bot behavior object.</returns>
        public abstract BotBehavior GetBotBehavior();

        /// <summary>
        /// Sets the player bot behavior object.
        /// </summary>
        /// <param name="botBehavior">The bot behavior object.</param>
        public abstract void SetBotBehavior(BotBehavior botBehavior);

        /// <summary>
        /// Gets a boolean indicating if the player should react to the game and other players or not.
        /// </summary>
        /// <returns>True for active or false for inactive.</returns>
        public abstract bool GetBotBehaviorActive();

        /// <summary>
        /// Gets a boolean indicating if the player should react to the game and other players or not
        /// </summary>
        /// <returns>True for active or false for inactive.</returns>
        public abstract bool GetBotBehaivorActive();

        /// <summary>
        /// Sets a boolean indicating if the player should react to the game and other players or not.
        /// </summary>
        /// <param name="value">True for active or false for inactive.</param>
        public abstract void SetBotBehaviorActive(bool value);

        /// <summary>
        /// Sets a boolean indicating if the player should react to the game and other players or not.
        /// </summary>
        /// <param name="value">True for active or false for inactive.</param>
        public abstract void SetBotBehaivorActive(bool value);

        /// <summary>
        /// Gets a boolean indicating if the player is a user.
        /// </summary>
        public abstract bool IsUser { get; }

        /// <summary>
        /// Gets the unique identifier of the user associated with this player object.
        /// </summary>
        public abstract int UserIdentifier { get; }

        /// <summary>
        /// Gets the user associated with this player object.
        /// </summary>
        /// <returns>The user object associated with this player object.</returns>
        public abstract IUser GetUser();

        /// <summary>
        /// Selects the user that will control the player object.
        /// </summary>
        /// <param name="user">The <see cref="IUser"/> object associated with the player object.</param>
        public abstract void SetUser(IUser user);

        /// <summary>
        /// Gets the player profile for the player.
        /// </summary>
        /// <returns>The player profile for the player.</returns>
        public abstract IProfile GetProfile();

        /// <summary>
        /// Sets the player profile for the player.
        /// </summary>
        /// <param name="profile">The <see cref="IProfile"/> for the player.</param>
        public abstract void SetProfile(IProfile profile);

        /// <summary>
        /// Gets a boolean indicating if the nametag is visible above the player.
        /// </summary>
        public abstract bool GetNametagVisible();

        /// <summary>
        /// Sets a boolean indicating if the nametag is visible above the player.
        /// </summary>
        /// <param name="value">True to make visible or false to hide.</param>
        public abstract void SetNametagVisible(bool value);

        /// <summary>
        /// Gets a boolean indicating if the status bars are always visible above the player.
        /// </summary>
        public abstract bool GetStatusBarsVisible();

        /// <summary>
        /// Sets a boolean indicating if the status bars are always visible above the player.
        /// </summary>
        /// <param name="value">True to make visible or false to hide.</param>
        public abstract void SetStatusBarsVisible(bool value);

        /// <summary>
        /// Gets a positive or negative value indicating the facing direction.
        /// </summary>
        public abstract int FacingDirection { get; }
        
        /// <summary>
        /// Gets a boolean indicating if the player is in mid air.
        /// </summary>
        public abstract bool IsInMidAir { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is standing on ground.
        /// </summary>
        public abstract bool IsOnGround { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is running but not sprinting, walking or crouching.
        /// </summary>
        public abstract bool IsRunning { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is sprinting.
        /// </summary>
        public abstract bool IsSprinting { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is walking.
        /// </summary>
        public abstract bool IsWalking { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is falling.
        /// </summary>
        public abstract bool IsFalling { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is crouching.
        /// </summary>
        public abstract bool IsCrouching { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is rolling.
        /// </summary>
        public abstract bool IsRolling { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is diving.
        /// </summary>
        public abstract bool IsDiving { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is staggering.
        /// </summary>
        public abstract bool IsStaggering { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is taking cover.
        /// </summary>
        public abstract bool IsTakingCover { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is climbing.
        /// </summary>
        public abstract bool IsClimbing { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is reloading.
        /// </summary>
        public abstract bool IsReloading { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is idle.
        /// </summary>
        public abstract bool IsIdle { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is drawing a weapon.
        /// </summary>
        public abstract bool IsDrawingWeapon { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is in hip fire mode (not aiming).
        /// </summary>
        public abstract bool IsHipFiring { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is aiming with a weapon.
        /// </summary>
        public abstract bool IsManualAiming { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is performing a kick attack.
        /// </summary>
        public abstract bool IsKicking { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is blocking incoming attacks.
        /// </summary>
        public abstract bool IsBlocking { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is throwing an item.
        /// </summary>
        public abstract bool IsThrowing { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is performing a jump kick.
        /// </summary>
        public abstract bool IsJumpKicking { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is performing a jump attack.
        /// </summary>
        public abstract bool IsJumpAttacking { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is performing a melee attack.
        /// </summary>
        public abstract bool IsMeleeAttacking { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is holding on to a ledge.
        /// </summary>
        public abstract bool IsLedgeGrabbing { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is in knee death mode.
        /// </summary>
        public abstract bool IsDeathKneeling { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is laying on the ground.
        /// </summary>
        public abstract bool IsLayingOnGround { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is stunned.
        /// </summary>
        public abstract bool IsStunned { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is performing a grab on another player from behind.
        /// </summary>
        public abstract bool IsGrabbing { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is caught by another player in a diving attempt.
        /// </summary>
        public abstract bool IsCaughtByPlayerInDive { get; }

        /// <summary>
        /// Gets the identifier of the other player that caught this player in a diving attempt. -1 for N/A.
        /// </summary>
        public abstract int CaughtByPlayerInDiveID { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is holding another player in a diving attempt.
        /// </summary>
        public abstract bool IsHoldingPlayerInDive { get; }

        /// <summary>
        /// Gets the identifier of the other player that was caught. -1 for N/A.
        /// </summary>
        public abstract int HoldingPlayerInDiveID { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is caught by a grab.
        /// </summary>
        public abstract bool IsCaughtByPlayerInGrab { get; }

        /// <summary>
        /// Gets the identifier of the player that caught this player in a grab. -1 for N/A.
        /// </summary>
        public abstract int CaughtByPlayerInGrabID { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is grabbing another player.
        /// </summary>
        public abstract bool IsHoldingPlayerInGrab { get; }

        /// <summary>
        /// Gets the identifier of the player that was caught by the player in a grab.
        /// </summary>
        public abstract int HoldingPlayerInGrabID { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is riding a rocket.
        /// </summary>
        public abstract bool IsRocketRiding { get; }

        /// <summary>
        /// Gets a boolean indicating if the player is disabled and unable to take damage or perform actions.
        /// </summary>
        public abstract bool IsDisabled { get; }

        /// <summary>
        /// Gives a weapon item to the player. Overwrites possible existing weapons of the same weapon type.
        /// </summary>
        /// <param name="weaponItemToGive">The weapon item to give.</param>
        /// <returns>True if the weapon item was given successfully. False otherwise.</returns>
        public abstract bool GiveWeaponItem(WeaponItem weaponItemToGive);

        /// <summary>
        /// Removes a weapon item from the player.
        /// </summary>
        /// <param name="weaponItemTypeToRemove">The weapon item type to remove.</param>
        public abstract void RemoveWeaponItemType(WeaponItemType weaponItemTypeToRemove);

        /// <summary>
        /// Gets the users currently drawn weapon item type.
        /// </summary>
        public abstract WeaponItemType CurrentWeaponDrawn { get; }

        /// <summary>
        /// Gets the currently own <see cref="MeleeWeaponItem"/> instance representing the property data of the weapon.
        /// </summary>
        public abstract MeleeWeaponItem CurrentMeleeWeapon { get; }

        /// <summary>
        /// Gets the currently own <see cref="MeleeWeaponItem"/> instance representing the property data of the weapon.
        /// </summary>
        public abstract MeleeWeaponItem CurrentMeleeMakeshiftWeapon { get; }

        /// <summary>
        /// Gets the currently own <see cref="RifleWeaponItem"/> instance representing the property data of the weapon.
        /// </summary>
        public abstract RifleWeaponItem CurrentPrimaryWeapon { get; }

        /// <summary>
        /// Gets the currently own <see cref="HandgunWeaponItem"/> instance representing the property data of the weapon.
        /// </summary>
        public abstract HandgunWeaponItem CurrentSecondaryWeapon { get; }

        /// <summary>
        /// Gets the currently own <see cref="PowerupWeaponItem"/> instance representing the property data of the weapon.
        /// </summary>
        public abstract PowerupWeaponItem CurrentPowerupItem { get; }

        /// <summary>
        /// Gets the currently own <see cref="ThrownWeaponItem"/> instance representing the property data of the weapon.
        /// </summary>
        public abstract ThrownWeaponItem CurrentThrownItem { get; }

        /// <summary>
        /// Gets the statistics for the player.
        /// </summary>
        public abstract IPlayerStatistics Statistics { get; }

        /// <summary>
        /// Gets a boolean indicating if the player input is enabled or not.
        /// </summary>
        public abstract bool IsInputEnabled { get; }

        /// <summary>
        /// Sets a boolean indicating if the player input is enabled or not.
        /// </summary>
        /// <param name="value">True to enable player input or false to disable.</param>
        public abstract void SetInputEnabled(bool value);

        /// <summary>
        /// Adds a command to the player controls emulation system.
        /// </summary>
        /// <param name="command"><see cref="PlayerCommand"/>.</param>
        /// <returns>The id of the command.</returns>
        public abstract int AddCommand(PlayerCommand command);

        /// <summary>
        /// Clear the whole command queue (pending and executing commands).
        /// </summary>
        public abstract void ClearCommandQueue();

        public abstract int PerformedCommandCount { get; }
        /// <summary>
        /// Gets the amount of commands pending and being processed.
        /// </summary>
        public abstract int CurrentCommandIndex { get; }

        /// <summary>
        /// Gets the amount of commands that were performed.
        /// </summary>
        public abstract int TotalCommandCount { get; }

        /// <summary>
        /// Gets the players <see cref="PlayerModifiers"/> for the current player.
        /// </summary>
        /// <returns>The <see cref="PlayerModifiers"/> for the current player.</returns>
        public abstract PlayerModifiers GetModifiers();

        /// <summary>
        /// Sets the players <see cref="PlayerModifiers"/>.
        /// </summary>
        /// <param name="value">The <see cref="PlayerModifiers"/> to set for the player.</param>
        public abstract void SetModifiers(PlayerModifiers value);

        /// <summary>
        /// Clear the players <see cref="PlayerModifiers"/>.
        /// </summary>
        public abstract void ClearModifiers();
    }
}
