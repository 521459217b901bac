// A stand-in for the game, not the game: it does the game's part for the script API in
// NORRANIAGameScriptInterface (objects by custom ID, console, sounds as lines, callbacks on each
// tick) and throws NotSupportedException for everything else.
using System;
using System.Collections.Generic;
using NORRANIAGameScriptInterface;

namespace GameStandIn
{
    /// <summary>
    /// The running match: a list of map objects and the callbacks that scripts registered.
    /// </summary>
    public class StandInGame : IGame
    {
        private readonly List<IObject> m_objects = new List<IObject>();
        private readonly StandInGameInternal m_gameInternal = new StandInGameInternal();

        public void AddObject(IObject obj)
        {
            m_objects.Add(obj);
        }

        /// <summary>
        /// Advances the game: runs the update callbacks that are due, then moves every elevator
        /// car whose path joint leads on to a next one while its motor runs. Returns the path
        /// joints the cars reached, which the map's triggers would report to the script.
        /// </summary>
        public List<IObjectElevatorPathJoint> Tick(float elapsedMilliseconds)
        {
            m_gameInternal.Update(elapsedMilliseconds);

            List<IObjectElevatorPathJoint> reached = new List<IObjectElevatorPathJoint>();
            foreach (IObject obj in m_objects)
            {
                IObjectElevatorAttachmentJoint car = obj as IObjectElevatorAttachmentJoint;
                // In this stub, a car with any nonzero motor speed jumps a whole path joint per
                // tick, however many milliseconds passed. In the game, a moving car travels along
                // its path at its motor speed.
                if (car != null && car.GetMotorSpeed() != 0f && car.GetElevatorPathJoint() != null && car.GetElevatorPathJoint().GetNextPathJoint() != null)
                {
                    IObjectElevatorPathJoint next = car.GetElevatorPathJoint().GetNextPathJoint();
                    car.SetElevatorPathJoint(next);
                    reached.Add(next);
                }
            }
            return reached;
        }

        public override IGameInternal GameInternal
        {
            get { return m_gameInternal; }
        }

        public override IObject[] GetObjectsByCustomID(string customID)
        {
            // Only objects handed to AddObject are searched, while the game searches the objects
            // of its map.
            return m_objects.FindAll(o => o.CustomID == customID).ToArray();
        }

        public override void WriteToConsole(string text)
        {
            // This stub writes to the process's standard output, whereas the game shows the text
            // in its own script console.
            Console.WriteLine(text);
        }

        public override void PlaySound(string soundID, Vector2 worldPosition, float volume)
        {
            // The stub only prints a line describing the sound, while the game plays it.
            Console.WriteLine(string.Format("Sound {0} at ({1}, {2}), volume {3}", soundID, worldPosition.X, worldPosition.Y, volume));
        }

        #region Not used by the project
        public override string Data { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override float TotalElapsedGameTime { get { throw new NotSupportedException(); } }
        public override bool IsFirstUpdate { get { throw new NotSupportedException(); } }
        public override Guid MapGUID { get { throw new NotSupportedException(); } }
        public override string MapName { get { throw new NotSupportedException(); } }
        public override string MapAuthor { get { throw new NotSupportedException(); } }
        public override int MapTotalPlayers { get { throw new NotSupportedException(); } }
        public override float CurrentDifficulty { get { throw new NotSupportedException(); } }
        public override int MapRound { get { throw new NotSupportedException(); } }
        public override int SurvivalWave { get { throw new NotSupportedException(); } }
        public override int SurvivalExtraLives { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override bool SurvivalWaveCompleted { get { throw new NotSupportedException(); } }
        public override bool StatsToKeepEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void SetStatsToKeep(StatsToKeep statsToKeep) { throw new NotSupportedException(); }
        public override StatsToKeep GetStatsToKeep() { throw new NotSupportedException(); }
        public override bool StartupSequenceEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override bool DeathSequenceEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override bool SuddenDeathEnabled { get { throw new NotSupportedException(); } }
        public override bool SuddenDeathActive { get { throw new NotSupportedException(); } }
        public override bool TimeLimitActive { get { throw new NotSupportedException(); } }
        public override TimeSpan GetRemainingTimeLimit() { throw new NotSupportedException(); }
        public override MapType GetMapType() { throw new NotSupportedException(); }
        public override void SetMapType(MapType gameType) { throw new NotSupportedException(); }
        public override bool AutoVictoryConditionEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override bool IsGameOver { get { throw new NotSupportedException(); } }
        public override void SetGameOver(string gameOverText) { throw new NotSupportedException(); }
        public override void SetGameOver() { throw new NotSupportedException(); }
        public override IUser[] GetActiveUsers() { throw new NotSupportedException(); }
        public override IUser GetActiveUser(int userIdentifier) { throw new NotSupportedException(); }
        public override IPlayer[] GetPlayers() { throw new NotSupportedException(); }
        public override IPlayer GetPlayer(int uniqueID) { throw new NotSupportedException(); }
        public override T[] GetObjectsByCustomID<T>(string customID) { throw new NotSupportedException(); }
        public override IObject[] GetObjectsByCustomId(string customId) { throw new NotSupportedException(); }
        public override IObject[] GetObjectsByCustomID(string[] customIDs) { throw new NotSupportedException(); }
        public override T[] GetObjectsByCustomID<T>(string[] customIDs) { throw new NotSupportedException(); }
        public override IObject[] GetObjectsByCustomId(string[] customIds) { throw new NotSupportedException(); }
        public override IObject GetSingleObjectByCustomID(string customID) { throw new NotSupportedException(); }
        public override T GetSingleObjectByCustomID<T>(string customID) { throw new NotSupportedException(); }
        public override IObject GetSingleObjectByCustomId(string customId) { throw new NotSupportedException(); }
        public override IObject[] GetObjectsByName(string name) { throw new NotSupportedException(); }
        public override IObject[] GetObjectsByName(string[] names) { throw new NotSupportedException(); }
        public override IObject[] GetObjectsByArea(Area area) { throw new NotSupportedException(); }
        public override T[] GetObjectsByArea<T>(Area area) { throw new NotSupportedException(); }
        public override IObject GetSingleObjectByArea(Area area) { throw new NotSupportedException(); }
        public override T GetSingleObjectByArea<T>(Area area) { throw new NotSupportedException(); }
        public override IObject[] GetObjects(string customID) { throw new NotSupportedException(); }
        public override T[] GetObjects<T>(string customID) { throw new NotSupportedException(); }
        public override IObject[] GetObjects(Area area) { throw new NotSupportedException(); }
        public override T[] GetObjects<T>(Area area) { throw new NotSupportedException(); }
        public override IObject GetFirstObject(string customID) { throw new NotSupportedException(); }
        public override T GetFirstObject<T>(string customID) { throw new NotSupportedException(); }
        public override IObject GetFirstObject(Area area) { throw new NotSupportedException(); }
        public override T GetFirstObject<T>(Area area) { throw new NotSupportedException(); }
        public override IObject GetObject(int uniqueID) { throw new NotSupportedException(); }
        public override IObject[] GetMissileObjects() { throw new NotSupportedException(); }
        public override IObject CreateObject(string objectID) { throw new NotSupportedException(); }
        public override IObject CreateObject(string objectID, Vector2 worldPosition) { throw new NotSupportedException(); }
        public override IObject CreateObject(string objectID, Vector2 worldPosition, float angle) { throw new NotSupportedException(); }
        public override IObject CreateObject(string objectID, Vector2 worldPosition, float angle, Vector2 linearVelocity, float angularVelocity) { throw new NotSupportedException(); }
        public override IObjectSupplyCrate SpawnSupplyCrate(bool forceSpawn) { throw new NotSupportedException(); }
        public override bool AutoSpawnSupplyCratesEnabled { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override System.Collections.Generic.Dictionary<Int16, int> GetWeaponSpawnChances() { throw new NotSupportedException(); }
        public override void UpdateWeaponSpawnChances(System.Collections.Generic.Dictionary<Int16, int> values) { throw new NotSupportedException(); }
        public override WeaponItem GetRandomWeaponItem() { throw new NotSupportedException(); }
        public override IObjectWeaponItem SpawnWeaponItem(WeaponItem weaponItem, Vector2 worldPosition) { throw new NotSupportedException(); }
        public override IObjectWeaponItem SpawnWeaponItem(WeaponItem weaponItem, Vector2 worldPosition, bool enablePhysics) { throw new NotSupportedException(); }
        public override IObjectWeaponItem SpawnWeaponItem(WeaponItem weaponItem, Vector2 worldPosition, bool enablePhysics, float despawnTime) { throw new NotSupportedException(); }
        public override void SpawnProjectile(ProjectileItem projectileID, Vector2 worldPosition, Vector2 direction) { throw new NotSupportedException(); }
        public override IPlayer CreatePlayer(Vector2 worldPosition) { throw new NotSupportedException(); }
        public override CameraMode GetAllowedCameraModes() { throw new NotSupportedException(); }
        public override void SetAllowedCameraModes(CameraMode cameraModes) { throw new NotSupportedException(); }
        public override void SetCurrentCameraMode(CameraMode cameraMode) { throw new NotSupportedException(); }
        public override Area GetCameraArea() { throw new NotSupportedException(); }
        public override Area GetCameraMaxArea() { throw new NotSupportedException(); }
        public override void SetCameraArea(Area area) { throw new NotSupportedException(); }
        public override void SetCameraArea(int top, int left, int bottom, int right) { throw new NotSupportedException(); }
        public override int GetWorldBottom() { throw new NotSupportedException(); }
        public override void SetWorldBottom(int height) { throw new NotSupportedException(); }
        public override void ResetScore() { throw new NotSupportedException(); }
        public override int TotalScore { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override void TriggerExplosion(Vector2 worldPosition) { throw new NotSupportedException(); }
        public override void TriggerFireplosion(Vector2 worldPosition, float worldRadius) { throw new NotSupportedException(); }
        public override void SpawnFireNode(Vector2 worldPosition, Vector2 velocity, FireNodeType fireNodeType) { throw new NotSupportedException(); }
        public override void SpawnFireNodes(Vector2 worldPosition, int totalNodeCount, Vector2 baseVelocity, float expandVelocity, float randomVelocity, FireNodeType fireNodeType) { throw new NotSupportedException(); }
        public override void SpawnFireNodes(Vector2 worldPosition, int totalNodeCount, float expandVelocity, FireNodeType fireNodeType) { throw new NotSupportedException(); }
        public override BaseObject[] GetFocusedCameraObjects() { throw new NotSupportedException(); }
        public override IDialogue CreateDialogue(string text, Vector2 worldPosition, string name, float duration) { throw new NotSupportedException(); }
        public override IDialogue CreateDialogue(string text, IObject targetObject, string name, float duration) { throw new NotSupportedException(); }
        public override IDialogue[] GetDialogues() { throw new NotSupportedException(); }
        public override void PlayEffect(string effectID, Vector2 worldPosition) { throw new NotSupportedException(); }
        public override void PlayEffect(string effectID, Vector2 worldPosition, params object[] args) { throw new NotSupportedException(); }
        public override void ShowPopupMessage(string message) { throw new NotSupportedException(); }
        public override void ShowPopupMessage(string message, Color color) { throw new NotSupportedException(); }
        public override void HidePopupMessage() { throw new NotSupportedException(); }
        public override ColorPackage GetColorPackage(string colorPackageName) { throw new NotSupportedException(); }
        public override ColorPalette GetColorPalette(string colorPaletteName) { throw new NotSupportedException(); }
        public override string GetClothingItemColorPaletteName(string clothingItemName) { throw new NotSupportedException(); }
        public override void RunCommand(string command) { throw new NotSupportedException(); }
        public override IGameHelpers Helpers { get { throw new NotSupportedException(); } }
        public override bool IsDisposed { get { throw new NotSupportedException(); } }
        public override void Dispose() { throw new NotSupportedException(); }
        #endregion
    }

    /// <summary>
    /// Keeps the callbacks that Events' Start methods hand in, and on each tick invokes every
    /// UpdateCallback whose interval has passed since its last call.
    /// </summary>
    public class StandInGameInternal : IGameInternal
    {
        /// <summary>
        /// Each callback with the milliseconds gone by since it was last invoked.
        /// </summary>
        private readonly Dictionary<Events.CallbackDelegate, float> m_callbacks = new Dictionary<Events.CallbackDelegate, float>();

        public override void AddCallback(Events.CallbackDelegate func)
        {
            m_callbacks[func] = 0f;
        }

        public override bool RemoveCallback(Events.CallbackDelegate func)
        {
            return m_callbacks.Remove(func);
        }

        public void Update(float elapsedMilliseconds)
        {
            foreach (Events.CallbackDelegate callback in new List<Events.CallbackDelegate>(m_callbacks.Keys))
            {
                // Only UpdateCallback entries are ever invoked here. Other callbacks that Start
                // methods register are kept but never fire, unlike in the game, which raises them
                // on their events.
                Events.UpdateCallback update = callback as Events.UpdateCallback;
                // A callback stopped by an earlier one during this tick is skipped.
                if (update == null || !m_callbacks.ContainsKey(callback))
                {
                    continue;
                }
                float elapsed = m_callbacks[callback] + elapsedMilliseconds;
                if (elapsed >= update.Interval)
                {
                    m_callbacks[callback] = 0f;
                    update.Invoke(elapsed);
                }
                else
                {
                    m_callbacks[callback] = elapsed;
                }
            }
        }

        #region Not used by the project
        public override void Dispose() { throw new NotSupportedException(); }
        #endregion
    }
}
