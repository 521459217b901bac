using System;

namespace NORRANIAGameScriptInterface
{
    /// <summary>
    /// Script-facing contract for the running match. Deriving from MarshalByRefObject lets scripts
    /// reach it by reference across an application domain boundary instead of receiving a
    /// serialized copy.
    /// </summary>
    public abstract class IGame : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// A free-form string slot that is readable and writable by scripts; this contract puts no
        /// format on it.
        /// </summary>
        public abstract string Data { get; set; }
        public abstract IGameInternal GameInternal { get; }

        /// <summary>
        /// Gets the total elapsed game time in seconds.
        /// </summary>
        public abstract float TotalElapsedGameTime { get; }

        /// <summary>
        /// Gets whether the first cycle of GameScript.Initialize() has just been executed.
        /// </summary>
        public abstract bool IsFirstUpdate { get; }

        #region Map data
        /// <summary>
        /// Map metadata is read-only here; scripts can read it but not change it.
        /// </summary>
        public abstract Guid MapGUID { get; }
        public abstract string MapName { get; }
        public abstract string MapAuthor { get; }
        /// <summary>
        /// This is the player count declared by the map, which may differ from the number currently
        /// spawned that GetPlayers returns.
        /// </summary>
        public abstract int MapTotalPlayers { get; }

        /// <summary>
        /// Gets the current map difficulty.</summary>
        public abstract float CurrentDifficulty { get; }

        /// <summary>
        /// Gets the current round in multiround game modes.
        /// </summary>
        public abstract int MapRound { get; }

        /// <summary>
        /// Gets the current custom survival wave.
        /// </summary>
        public abstract int SurvivalWave { get; }

        /// <summary>
        /// Gets or sets the amount of extra lives for a survival custom game.
        /// </summary>
        public abstract int SurvivalExtraLives { get; set; }

        /// <summary>
        /// Gets whether the current wave is finished. Setting a new map type resets this value.
        /// </summary>
        public abstract bool SurvivalWaveCompleted { get; }
        #endregion

        #region StatsToKeep
        /// <summary>
        /// Gets or sets whether or not the stats to keep feature is enabled.
        /// Any players to be spawned after this will have their stats go between rounds.
        /// </summary>
        public abstract bool StatsToKeepEnabled { get; set; }


        /// <summary>
        /// Sets the stats to keep to the specified data. 
        /// This effects anyone spawned after this has been called, not before. 
        /// Respawned or revived players are not affected.
        /// </summary>
        /// <param name="statsToKeep">The stats to keep settings.</param>
        public abstract void SetStatsToKeep(StatsToKeep statsToKeep);


        /// <summary>
        /// Gets the current stats to keep setting.
        /// </summary>
        public abstract StatsToKeep GetStatsToKeep();
        #endregion

        /// <summary>
        /// Gets or sets whether the session startup sequence is enabled or not.
        /// </summary>
        public abstract bool StartupSequenceEnabled { get; set; }

        /// <summary>
        /// Gets or sets whether death sequences are enabled for players that die.
        /// </summary>
        public abstract bool DeathSequenceEnabled { get; set; }

        /// <summary>
        /// Gets whether SuddenDeath can happen.
        /// </summary>
        public abstract bool SuddenDeathEnabled { get; }

        /// <summary>
        /// Gets whether SuddenDeath has been invoked.
        /// </summary>
        public abstract bool SuddenDeathActive { get; }

        /// <summary>
        /// Gets whether there is a time limit or not and wether there is time remaining.
        /// </summary>
        public abstract bool TimeLimitActive { get; }

        /// <summary>
        /// Gets the remaining time limit.
        /// </summary>
        public abstract TimeSpan GetRemainingTimeLimit();

        /// <summary>
        /// Gets map gamemode type.
        /// </summary>
        public abstract MapType GetMapType();

        /// <summary>
        /// Sets map gametype. This will not affect triggered events, objects or 
        /// weapon spawners, if code is necessary to emulate the shift.
        /// </summary>
        /// <param name="gameType">The game mode type.</param>
        public abstract void SetMapType(MapType gameType);

        /// <summary>
        /// Gets or sets whether the built-in VictoryCondition should be running.
        /// </summary>
        public abstract bool AutoVictoryConditionEnabled { get; set; }

        /// <summary>
        /// Determines whether the built-in VictoryCondition already called GameOver().
        /// </summary>
        public abstract bool IsGameOver { get; }


        /// <summary>
        /// Ends the game and displays the given text.
        /// </summary>
        /// <param name="gameOverText">Message to display instead of the standard game over text.</param>
        public abstract void SetGameOver(string gameOverText);


        /// <summary>
        /// Ends the game without displaying any text.
        /// </summary>
        public abstract void SetGameOver();

        #region IUsers
        /// <summary>
        /// Gets all active controlling users.
        /// </summary>
        /// <returns></returns>
        public abstract IUser[] GetActiveUsers();

        /// <summary>
        /// Gets active controlling user by identifier.
        /// </summary>
        /// <returns></returns>
        /// <param name="userIdentifier">User identifier.</param>
        public abstract IUser GetActiveUser(int userIdentifier);
        #endregion
        #region IPlayer
        /// <summary>
        /// Gets all spawned players.
        /// </summary>
        /// <returns></returns>
        public abstract IPlayer[] GetPlayers();

        /// <summary>
        /// Gets the player with the desired unique id.
        /// </summary>
        /// <returns>The player.</returns>
        /// <param name="uniqueID">Unique identifier.</param>
        public abstract IPlayer GetPlayer(int uniqueID);
        #endregion
        #region IObject
        /// <summary>
        /// Gets all spawned objects that have this custom id.
        /// </summary>
        public abstract IObject[] GetObjectsByCustomID(string customID);


        /// <summary>
        /// Gets all spawned objects of type T that have this custom id.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        public abstract T[] GetObjectsByCustomID<T>(string customID) where T : IObject;


        /// <summary>
        /// Gets all spawned objects that have this custom id.
        /// </summary>
        public abstract IObject[] GetObjectsByCustomId(string customId);


        /// <summary>
        /// Gets all spawned objects that have one out of multiple custom ids.
        /// </summary>
        public abstract IObject[] GetObjectsByCustomID(string[] customIDs);


        /// <summary>
        /// Gets all spawned objects of type T that have one out of multiple custom ids.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        public abstract T[] GetObjectsByCustomID<T>(string[] customIDs) where T : IObject;


        /// <summary>
        /// Gets all spawned objects that have one out of multiple custom ids.
        /// </summary>
        public abstract IObject[] GetObjectsByCustomId(string[] customIds);


        /// <summary>
        /// Gets the first spawned object that has the custom id.
        /// </summary>
        public abstract IObject GetSingleObjectByCustomID(string customID);


        /// <summary>
        /// Gets the first spawned object of type T that has the custom id.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        public abstract T GetSingleObjectByCustomID<T>(string customID) where T : IObject;


        /// <summary>
        /// Gets the first spawned object that has the custom id.
        /// </summary>
        public abstract IObject GetSingleObjectByCustomId(string customId);


        /// <summary>
        /// Gets all objects spawned with this name.
        /// </summary>
        public abstract IObject[] GetObjectsByName(string name);


        /// <summary>
        /// Gets all objects that match one of the names.
        /// </summary>
        public abstract IObject[] GetObjectsByName(string[] names);


        /// <summary>
        /// Gets all BaseObjects that were spawned inside the area.
        /// </summary>
        public abstract IObject[] GetObjectsByArea(Area area);


        /// <summary>
        /// Gets all objects of type T that were spawned inside the area.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        public abstract T[] GetObjectsByArea<T>(Area area) where T : IObject;


        /// <summary>
        /// Gets the first object that were spawned inside the area.
        /// </summary>
        public abstract IObject GetSingleObjectByArea(Area area);


        /// <summary>
        /// Gets the first object of type T that were spawned inside the area.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        public abstract T GetSingleObjectByArea<T>(Area area) where T : IObject;


        /// <summary>
        /// Gets all spawned objects that have the custom id.
        /// </summary>
        /// <param name="customID">Custom identifier.</param>
        public abstract IObject[] GetObjects(string customID);


        /// <summary>
        /// Gets all spawned objects of type T that have the custom id.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        /// <param name="customID">Custom identifier.</param>
        public abstract T[] GetObjects<T>(string customID) where T : IObject;


        /// <summary>
        /// Gets all objects spawned in that area.
        /// </summary>
        /// <param name="area"></param>
        public abstract IObject[] GetObjects(Area area);


        /// <summary>
        /// Gets all objects of type T spawned in that area.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        /// <param name="area"></param>
        public abstract T[] GetObjects<T>(Area area) where T : IObject;


        /// <summary>
        /// Gets the first spawned object that has the custom id.
        /// </summary>
        /// <param name="customID">Custom identifier.</param>
        public abstract IObject GetFirstObject(string customID);


        /// <summary>
        /// Gets the first spawned object of type T that has the custom id.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        /// <param name="customID">Custom identifier.</param>
        public abstract T GetFirstObject<T>(string customID) where T : IObject;


        /// <summary>
        /// Gets the first object spawned in that area.
        /// </summary>
        /// <param name="area"></param>
        public abstract IObject GetFirstObject(Area area);


        /// <summary>
        /// Gets the first object of type T spawned in that area.
        /// </summary>
        /// <typeparam name="T">The object type.</typeparam>
        /// <param name="area"></param>
        public abstract T GetFirstObject<T>(Area area) where T : IObject;


        /// <summary>
        /// Gets the object based on its unique id.
        /// </summary>
        /// <param name="uniqueID">Unique identifier.</param>
        public abstract IObject GetObject(int uniqueID);


        #endregion
        #region IObjectMissile
        /// <summary>
        /// Gets any spawned missiles.
        /// </summary>
        public abstract IObject[] GetMissileObjects();
        #endregion
        #region CreateObject
        /// <summary>
        /// The shorter overloads exist for convenience; the full overload also takes linear and
        /// angular velocity.
        /// </summary>
        public abstract IObject CreateObject(string objectID);
        public abstract IObject CreateObject(string objectID, Vector2 worldPosition);
        public abstract IObject CreateObject(string objectID, Vector2 worldPosition, float angle);

        /// <summary>
        /// Creates an object.
        /// </summary>
        /// <param name="objectID"></param>
        /// <param name="worldPosition"></param>
        /// <param name="angle"></param>
        /// <param name="linearVelocity"></param>
        /// <param name="angularVelocity"></param>
        public abstract IObject CreateObject(string objectID, Vector2 worldPosition, float angle, Vector2 linearVelocity, float angularVelocity);
        #endregion

        #region Supply crates
        /// <summary>
        /// Spawns a supply crate and tries to assign weapons even if the maximum number of crates are spawned.
        /// SpawnSupplyCrate() will always return an object of specified forceSpwan was assigned true.
        /// </summary>
        /// <param name="forceSpawn">Assign weapons even if maximum number of crates are spawned.</param>
        /// <returns>The created supply crate object if a crate was spawned or always if the forceSpawn parameter was true.</returns>
        public abstract IObjectSupplyCrate SpawnSupplyCrate(bool forceSpawn = false);

        /// <summary>
        /// Get or set whether the game should spawn crates dynamically.
        /// </summary>
        public abstract bool AutoSpawnSupplyCratesEnabled { get; set; }

        /// <summary>
        /// Get weapon spawn chances.
        /// </summary>
        public abstract System.Collections.Generic.Dictionary<Int16, int> GetWeaponSpawnChances();

        /// <summary>
        /// Update weapon spawn chances.
        /// The dictionary keys matching NORRANIAGameScriptInterface.WeaponItem are preserved by NORRANIAGameScriptInterface.WeaponItemHelper.Convert,
        /// but recommended practice to determine all the spawn chances.
        /// </summary>
        public abstract void UpdateWeaponSpawnChances(System.Collections.Generic.Dictionary<Int16, int> values);

        /// <summary>
        /// Gets a random NORRANIAGameScriptInterface.WeaponItem based on spawn chances.
        /// </summary>
        public abstract WeaponItem GetRandomWeaponItem();

        /// <summary>
        /// Spawns a weapon item.
        /// </summary>
        public abstract IObjectWeaponItem SpawnWeaponItem(WeaponItem weaponItem, Vector2 worldPosition);

        /// <summary>
        /// Spawns a weapon item.
        /// </summary>
        public abstract IObjectWeaponItem SpawnWeaponItem(WeaponItem weaponItem, Vector2 worldPosition, bool enablePhysics);

        /// <summary>
        /// Spawns a weapon item.
        /// </summary>
        /// <param name="despawnTime">Seconds for the weapon item be to despawned after on the ground.</param>
        public abstract IObjectWeaponItem SpawnWeaponItem(WeaponItem weaponItem, Vector2 worldPosition, bool enablePhysics, float despawnTime);
        #endregion

        #region Projectiles
        /// <summary>
        /// Spawns a projectile.
        /// </summary>
        /// <param name="projectileID">Supports all NORRANIAGameScriptInterface.ProjectileItem values, but not NORRANIAGameScriptInterface.ProjectileItem.NONE.
        /// ProjectileItem has a 1:1 mapping with weapon ids, and uses the weapon id number order.</param>
        /// <param name="worldPosition">Projectile starting position.</param>
        /// <param name="direction">Directional vector towards the default collision or targeted destination.
        /// A magnitude of 1 is assumed to indicate that the projectile will travel unhindered along the vector being normalized.</param>
        public abstract void SpawnProjectile(ProjectileItem projectileID, Vector2 worldPosition, Vector2 direction);
        #endregion

        #region Create player

        /// <summary>
        /// Spawns a random player at a specified location.
        /// </summary>
        public abstract IPlayer CreatePlayer(Vector2 worldPosition);
        #endregion

        #region Camera mode and area

        /// <summary>
        /// Gets the allowed camera modes. Default returns CameraMode.Dynamic.
        /// </summary>
        public abstract CameraMode GetAllowedCameraModes();

        /// <summary>
        /// Sets the allowed camera modes. Overwrites the allowed modes given.
        /// </summary>
        public abstract void SetAllowedCameraModes(CameraMode cameraModes);

        /// <summary>
        /// Sets the current camera mode. Does not update allowed modes.
        /// </summary>
        public abstract void SetCurrentCameraMode(CameraMode cameraMode);

        /// <summary>
        /// Gets the current camera area.
        /// </summary>
        public abstract Area GetCameraArea();

        /// <summary>
        /// Gets the camera max area.
        /// </summary>
        public abstract Area GetCameraMaxArea();

        /// <summary>
        /// Sets the camera area.
        /// </summary>
        /// <param name="area">The new camera area.</param>
        public abstract void SetCameraArea(Area area);

        /// <summary>
        /// Sets the camera area.
        /// </summary>
        /// <param name="top">Top world coordinate of the camera area.</param>
        /// <param name="left">Left world coordinate of the camera area.</param>
        /// <param name="bottom">Bottom world coordinate of the camera area.</param>
        /// <param name="right">Right world coordinate of the camera area.</param>
        public abstract void SetCameraArea(int top, int left, int bottom, int right);
        #endregion

        #region World bottom
        /// <summary>
        /// Gets the world bottom height coordinate where BaseObjects and BaseActors are despawned if they reach it.
        /// </summary>
        public abstract int GetWorldBottom();
        /// <summary>
        /// Sets the world bottom height coordinate.
        /// </summary>
        /// <param name="height">Defines what world bottom should be. -1 means infinitely deep.</param>
        public abstract void SetWorldBottom(int height);
        #endregion

        #region User score
        /// <summary>
        /// Resets current score as if calling a new game.
        /// </summary>
        public abstract void ResetScore();

        /// <summary>
        /// Gets or sets the total score.
        /// </summary>
        public abstract int TotalScore { get; set; }
        #endregion

        #region Effects, particles, sounds
        /// <summary>
        /// Triggers an explosion effect setting happening at a location with the game's physics world.
        /// </summary>
        /// <param name="worldPosition">The position of the effect.</param>
        public abstract void TriggerExplosion(Vector2 worldPosition);

        /// <summary>
        /// Triggers an explosion effect setting happening at a location with the game's physics world.
        /// Any damage is based on using the explosion ProjectileItem, not fire damage.
        /// </summary>
        /// <param name="worldPosition">The origin of the fire.</param>
        /// <param name="worldRadius">The effect range.</param>
        public abstract void TriggerFireplosion(Vector2 worldPosition, float worldRadius = 10.0f);

        /// <summary>
        /// Spawns a fire node at a specific position with a set velocity.
        /// </summary>
        /// <param name="worldPosition">World position.</param>
        /// <param name="velocity">Node velocity.</param>
        /// <param name="fireNodeType">Defines which fire node to spawn.</param>
        public abstract void SpawnFireNode(Vector2 worldPosition, Vector2 velocity, FireNodeType fireNodeType = FireNodeType.Default);

        /// <summary>
        /// Spawns multiple fire nodes.
        /// </summary>
        /// <param name="worldPosition">World position.</param>
        /// <param name="totalNodeCount">Total number of nodes to spawn around the world position.</param>
        /// <param name="baseVelocity">Default velocity of each node.</param>
        /// <param name="expandVelocity">Add a velocity in every direction to expand the fire radius.</param>
        /// <param name="randomVelocity">Add a random velocity to each node. Suggested value is around 24.</param>
        /// <param name="fireNodeType">Defines which fire node to spawn.</param>
        public abstract void SpawnFireNodes(Vector2 worldPosition, int totalNodeCount, Vector2 baseVelocity, float expandVelocity,
            float randomVelocity, FireNodeType fireNodeType = FireNodeType.Default);

        /// <summary>
        /// Spawns multiple fire nodes.
        /// </summary>
        /// <param name="worldPosition">World position.</param>
        /// <param name="totalNodeCount">Total number of nodes to spawn around the world position.</param>
        /// <param name="expandVelocity">Each node is given this velocity in the direction they are spawn.
        /// For example. a value of 10 can be used to make a node travel 10 meters if there weren't any friction.</param>
        /// <param name="fireNodeType">Defines which fire node to spawn.</param>
        public abstract void SpawnFireNodes(Vector2 worldPosition, int totalNodeCount, float expandVelocity,
            FireNodeType fireNodeType = FireNodeType.Default);
        #endregion

        #region BaseObjects and Dialogues
        /// <summary>
        /// Gets all BaseObjects the camera is focusing. Objects in a dialogue is not considered either.
        /// </summary>
        public abstract BaseObject[] GetFocusedCameraObjects();

        /// <summary>
        /// Creates a dialogue.
        /// <param name="text">The text to display in the dialogue.</param>
        /// <param name="duration">The duration.</param>
        /// </summary>
        public abstract IDialogue CreateDialogue(string text, Vector2 worldPosition, string name = "", float duration = -1.0f);
        /// <summary>
        /// Same as the position overload, except the dialogue is attached to an object rather than
        /// a fixed world point. A duration of -1 is the default, as in the overload above.
        /// </summary>
        public abstract IDialogue CreateDialogue(string text, IObject targetObject, string name = "", float duration = -1.0f);

        /// <summary>
        /// Gets all dialogues that are currently spawned.
        /// </summary>
        public abstract IDialogue[] GetDialogues();
        #endregion

        #region Effects, particles, sounds
        /// <summary>
        /// The params overload passes extra arguments to the effect, for example the text for
        /// EffectName.CustomFloatText.
        /// </summary>
        public abstract void PlayEffect(string effectID, Vector2 worldPosition);
        public abstract void PlayEffect(string effectID, Vector2 worldPosition, params object[] args);
        /// <summary>
        /// Volume is given explicitly; this overload has no default for it.
        /// </summary>
        public abstract void PlaySound(string soundID, Vector2 worldPosition, float volume);
        #endregion
        #region Popup system
        /// <summary>
        /// Shows a popup with the desired message.
        /// </summary>
        /// <param name="message">The message.</param>
        public abstract void ShowPopupMessage(string message);


        /// <summary>
        /// Shows a popup with the desired message and color.
        /// </summary>
        public abstract void ShowPopupMessage(string message, Color color);


        /// <summary>
        /// Hide the popup message if any is displaying.
        /// </summary>
        public abstract void HidePopupMessage();
        #endregion

        #region ColorPackages and ColorPalettes
        /// <summary>
        /// Gets the color package.
        /// </summary>
        public abstract ColorPackage GetColorPackage(string colorPackageName);

        /// <summary>
        /// Gets the color palette.
        /// </summary>
        public abstract ColorPalette GetColorPalette(string colorPaletteName);
        #endregion


        #region Utility
        /// <summary>
        /// Gets the color palette name OF the clothing item. Not the color palette assigned to it.
        /// </summary>
        public abstract string GetClothingItemColorPaletteName(string clothingItemName);

        /// <summary>
        /// Runs a console command.
        /// </summary>
        /// <param name="command">Command to run.</param>
        public abstract void RunCommand(string command);


        /// <summary>
        /// Writes to the output console.
        /// </summary>
        /// <param name="text">Text to write.</param>
        public abstract void WriteToConsole(string text);

        /// <summary>
        /// Gets the helper class for creating maths objects etc.
        /// </summary>
        public abstract IGameHelpers Helpers { get; }
        #endregion
        #region Dispose
        /// <summary>
        /// Callers should check IsDisposed before using an instance they kept from an earlier call.
        /// </summary>
        public abstract bool IsDisposed { get; }
        public abstract void Dispose();
        #endregion

        /// <summary>
        /// Returning null gives the remoting proxy an infinite lease. Without this, the default
        /// lease could expire and cut off scripts that hold this object for a long time.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
