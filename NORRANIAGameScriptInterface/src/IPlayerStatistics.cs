namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a player statistics object.
    /// </summary>
    public abstract class IPlayerStatistics : BaseObject
    {
        /// <summary>
        /// Gets the total amount of items the player has thrown.
        /// </summary>
        public abstract int TotalItemsThrown { get; }

        /// <summary>
        /// Gets the total amount of players the player has thrown.
        /// </summary>
        public abstract int TotalPlayersThrown { get; }

        /// <summary>
        /// Gets the total amount of shots fired.
        /// </summary>
        public abstract int TotalShotsFired { get; }

        public abstract int TotalEmptyGunsFireAttemts { get; }
        /// <summary>
        /// Gets the total amount of shots attempts with an empty gun.
        /// </summary>
        public abstract int TotalEmptyGunsFireAttempts { get; }

        /// <summary>
        /// Gets the total amount of reloads performed.
        /// </summary>
        public abstract int TotalReloads { get; }

        /// <summary>
        /// Gets the total amount of kick hits done.
        /// </summary>
        public abstract int TotalKickHits { get; }

        /// <summary>
        /// Gets the total amount of kick attempts done.
        /// </summary>
        public abstract int TotalKickSwings { get; }

        /// <summary>
        /// Gets the total amount of weapon hits done.
        /// </summary>
        public abstract int TotalMeleeAttackHits { get; }

        /// <summary>
        /// Gets the total amount of weapon swings done.
        /// </summary>
        public abstract int TotalMeleeAttackSwings { get; }

        /// <summary>
        /// Gets the total amount of performed grabs from behind.
        /// </summary>
        public abstract int TotalGrabCharges { get; }

        /// <summary>
        /// Gets the total amount of players grabber from behind.
        /// </summary>
        public abstract int TotalGrabbedPlayers { get; }

        /// <summary>
        /// Gets the total amount of jumps performed.
        /// </summary>
        public abstract int TotalJumps { get; }

        /// <summary>
        /// Gets the total amount of dives performed.
        /// </summary>
        public abstract int TotalDives { get; }

        /// <summary>
        /// Gets the total amount of rolls performed.
        /// </summary>
        public abstract int TotalRolls { get; }

        /// <summary>
        /// Gets the total amount of attacks blocked.
        /// </summary>
        public abstract int TotalBlockedAttacks { get; }

        /// <summary>
        /// Gets the total amount of hit bullets took.
        /// </summary>
        public abstract int TotalProjectilesHitBy { get; }

        /// <summary>
        /// Gets the total amount of damage from projectile took.
        /// </summary>
        public abstract float TotalProjectileDamageTaken { get; }

        /// <summary>
        /// Gets the total amount of damage from falling took.
        /// </summary>
        public abstract float TotalFallDamageTaken { get; }

        /// <summary>
        /// Gets the total amount of damage from explosions took.
        /// </summary>
        public abstract float TotalExplosionDamageTaken { get; }

        /// <summary>
        /// Gets the total amount of damage from fire took.
        /// </summary>
        public abstract float TotalFireDamageTaken { get; }

        /// <summary>
        /// Gets the total amount of damage from melee attacks took.
        /// </summary>
        public abstract float TotalMeleeDamageTaken { get; }

        /// <summary>
        /// Gets the total amount of damage of all types took.
        /// </summary>
        public abstract float TotalDamageTaken { get; }
    }
}
