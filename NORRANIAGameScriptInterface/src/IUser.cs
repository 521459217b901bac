using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Base class for a user object.
    /// </summary>
    public abstract class IUser : System.MarshalByRefObject
    {
        /// <summary>
        /// Returning null gives the remoting lease no expiry, so the user proxy stays valid for the
        /// whole app domain lifetime.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>
        /// Gets the users name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the users GameScript Service id.
        /// </summary>
        public abstract long UserID { get; }

        /// <summary>
        /// Gets the users GameScript Service id.
        /// </summary>
        public abstract long UserId { get; }

        /// <summary>
        /// Gets the users unique identifier within a session.
        /// 
        /// This identifier will exist between sessions if the host of the game is the same. 
        /// Otherwise this value should never be relied on for identifying the user/player. 
        /// Any two Users/Players or more can share the exact same UserIdentifier within a single session of a game.
        /// </summary>
        public abstract int UserIdentifier { get; }

        /// <summary>
        /// Gets if the user is the host of the multiplayer game.
        /// </summary>
        public abstract bool IsHost { get; }

        /// <summary>
        /// Gets if the user is a spectator.
        /// </summary>
        public abstract bool IsSpectator { get; }

        /// <summary>
        /// Gets if the user is spectating.
        /// </summary>
        public abstract bool Spectating { get; }

        /// <summary>
        /// Gets the users connection latency. -1 if N/A.
        /// </summary>
        public abstract int Ping { get; }

        /// <summary>
        /// Gets the amount of online games the user has participated in.
        /// </summary>
        public abstract int TotalGames { get; }

        /// <summary>
        /// Gets the amount of online games the user has won.
        /// </summary>
        public abstract int TotalWins { get; }

        /// <summary>
        /// Gets the amount of online games the user has lost.
        /// </summary>
        public abstract int TotalLosses { get; }

        /// <summary>
        /// Gets the player object from the user.
        /// </summary>
        /// <returns>The player object from the user.</returns>
        public abstract IPlayer GetPlayer();

        /// <summary>
        /// Sets the player object for the user.
        /// </summary>
        /// <param name="player"><see cref="IPlayer"/> object to associate with the user.</param>
        public abstract void SetPlayer(IPlayer player);

        /// <summary>
        /// Gets the users current profile.
        /// </summary>
        /// <returns>The users current profile.</returns>
        public abstract IProfile GetProfile();

        /// <summary>
        /// Gets the users gender.
        /// </summary>
        public abstract Gender Gender { get; }

        /// <summary>
        /// Gets a boolean indicating that the file was removed (GameID has been disposed of).
        /// </summary>
        public abstract bool IsRemoved { get; }
    }
}
