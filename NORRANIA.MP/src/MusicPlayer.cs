/*
 * Plays MP3 files on numbered channels through NAudio, which is loaded by reflection from
 * NAudio.dll once Init has run. Channel hands out one MusicPlayer per byte key. Play, Stop, Pause,
 * Resume and the Volume, Pan and looping setters only update fields and enqueue a Command. A
 * per-channel background thread drains that queue, creates and closes Track objects and steps
 * crossfades between an active and a fading track. Each Track chains an MP3 reader, a looping
 * stream compiled at runtime, a volume and pan stage and a DirectSound output, all reached through
 * small reflection wrappers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Threading;
using System.Security.Cryptography;



namespace NORRANIA.MP
{

    /// <summary>
    /// Wraps a LoopStream object whose class is compiled at runtime from m_script against the
    /// loaded NAudio assembly, and reaches its members by reflection.
    /// </summary>
    public class LoopStreamWrapper
    {
        /// <summary>
        /// Runtime type of the compiled LoopStream class, used to look up EnableLooping and
        /// Dispose; set to null once disposed.
        /// </summary>
        Type m_type;
        object m_instance;
        /// <summary>
        /// Shared across all wrappers and raised with Interlocked, so wrappers built on different
        /// channel threads get distinct IDs; the first wrapper gets 1.
        /// </summary>
        static int m_instanceIDCounter = 0;
        /// <summary>
        /// Holds the compiled assembly after the first GetLoopStream call, so the script is
        /// compiled at most once per process and later calls only create instances.
        /// </summary>
        static Assembly m_loopStreamAssembly = null;
        /// <summary>
        /// C# source of a WaveStream that forwards format, length and position to its source
        /// stream. Its Read keeps filling the buffer and rewinds the source to position 0 whenever
        /// a read returns 0 bytes, unless looping is off or the source is already at 0; that second
        /// check stops an empty source from spinning forever. Its Dispose also disposes the source
        /// stream it wraps.
        /// </summary>
        static string m_script =
        @"using System;
using NAudio.Wave;

namespace NORRANIA.MP
{
    public class LoopStream : NAudio.Wave.WaveStream
    {
        NAudio.Wave.WaveStream sourceStream;
        public LoopStream(NAudio.Wave.WaveStream sourceStream)
        {
            this.sourceStream = sourceStream;
            this.EnableLooping = true;
        }
        
        /// <summary>
        /// Use this to turn looping on or off
        /// </summary>
        public bool EnableLooping { get; set; }
        
        /// <summary>
        /// Return source stream's wave format
        /// </summary>
        public override NAudio.Wave.WaveFormat WaveFormat
        {
            get { return sourceStream.WaveFormat; }
        }
        
        /// <summary>
        /// LoopStream simply returns
        /// </summary>
        public override long Length
        {
            get { return sourceStream.Length; }
        }
        
        /// <summary>
        /// LoopStream simply passes on positioning to source stream
        /// </summary>
        public override long Position
        {
            get { return sourceStream.Position; }
            set { sourceStream.Position = value; }
        }
        
        public override int Read(byte[] buffer, int offset, int count)
        {
            int totalBytesRead = 0;
        
            while (totalBytesRead < count && sourceStream != null)
            {
                int bytesRead = sourceStream.Read(buffer, offset + totalBytesRead, count - totalBytesRead);
                if (bytesRead == 0)
                {
                    if (sourceStream.Position == 0 || !EnableLooping)
                    {
                        // something wrong with the source stream
                        break;
                    }
                    // loop
                    sourceStream.Position = 0;
                }
                totalBytesRead += bytesRead;
            }
            return totalBytesRead;
        }
        
        protected override void Dispose(bool disposing)
        {
            if (sourceStream != null)
            {
                sourceStream.Dispose();
                sourceStream = null;
            }
            base.Dispose(disposing);
        }
    }
}
";
        /// <summary>
        /// The LoopStream object itself; callers pass this on to wrappers that expect a WaveStream.
        /// </summary>
        public object Instance { get { return m_instance; } }
        public int InstanceID { get; private set; }

        /// <summary>
        /// Compiles m_script in memory on the first call, with the NAudio assembly's file location
        /// as its only added reference, then caches the result. Each call creates a new LoopStream
        /// around sourceStreamInstance through Activator and wraps it; the type is looked up by its
        /// full name, which must match the namespace and class in the script.
        /// </summary>
        public static LoopStreamWrapper GetLoopStream(Assembly NAudioAssembly, object sourceStreamInstance)
        {
            if (m_loopStreamAssembly == null)
            {
                // Asks the CodeDom provider to compile with the v4.0 compiler.
                Dictionary<string, string> providerOptions = new Dictionary<string, string> { {"CompilerVersion", "v4.0" } };

                Microsoft.CSharp.CSharpCodeProvider provider = new Microsoft.CSharp.CSharpCodeProvider(providerOptions);
                var cp = new System.CodeDom.Compiler.CompilerParameters();
                // The assembly is built in memory as a library, so no file is written to disk.
                cp.GenerateInMemory = true;
                cp.GenerateExecutable = false;
                cp.ReferencedAssemblies.Add(NAudioAssembly.Location);
                var cr = provider.CompileAssemblyFromSource(cp, m_script);
                provider.Dispose();
                m_loopStreamAssembly = cr.CompiledAssembly;
            }
            
            Type type = m_loopStreamAssembly.GetType("NORRANIA.MP.LoopStream");
            return new LoopStreamWrapper(type, Activator.CreateInstance(type, sourceStreamInstance));
        }

        /// <summary>
        /// Private so that instances are only made by GetLoopStream, which supplies a matching type
        /// and instance.
        /// </summary>
        LoopStreamWrapper(Type t, object loopStreamInstance)
        {
            m_type = t;
            m_instance = loopStreamInstance;
            InstanceID = Interlocked.Increment(ref LoopStreamWrapper.m_instanceIDCounter);
        }

        /// <summary>
        /// Reads or writes the script's EnableLooping through reflection on every access; setting
        /// it false makes the next read that hits the end of the source return short instead of
        /// rewinding.
        /// </summary>
        public bool EnableLooping
        {
            get {
                PropertyInfo info = m_type.GetProperty("EnableLooping");
                return (bool)info.GetValue(m_instance, null);
            }
            set
            {
                PropertyInfo info = m_type.GetProperty("EnableLooping");
                info.SetValue(m_instance, value, null);
            }
        }



        /// <summary>
        /// Calls the script's Dispose by reflection and clears both fields, so a second call finds
        /// m_instance null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_instance != null)
            {
                MethodInfo method = m_type.GetMethod("Dispose");
                method.Invoke(m_instance, null);
                m_instance = null;
                m_type = null;
            }
        }

    }



    /// <summary>
    /// Plays one channel; each instance owns a command queue and at most one worker thread, plus up
    /// to two tracks: m_trackActive, which is the current track, and m_trackFading, which is fading
    /// out during a crossfade or a faded stop.
    /// </summary>
    public class MusicPlayer
    {
        /// <summary>
        /// Expected Base64 MD5 of NAudio.dll, compared with the output of MD5CalcFile in Init.
        /// </summary>
        const string NAudioMD5Hash = "23heNan0sM/vpZFBQe6fKA==";

        /// <summary>
        /// Set once by Init and shared by all channels; while it is null, startCommandThread throws
        /// queued commands away instead of starting a worker.
        /// </summary>
        static Assembly NAudioAssembly = null;
        
        string m_currentFile;
        /// <summary>
        /// Written both by the public calls, which set the queued states, and by the worker thread,
        /// which sets the final states.
        /// </summary>
        ChannelState m_channelState;
        /// <summary>
        /// Guards creating and clearing m_commandThread, so only one worker runs per channel and a
        /// worker that is ending hands over cleanly to a new one.
        /// </summary>
        object m_startCommandThreadLockObject;
        /// <summary>
        /// Held by the worker for the whole time it runs commands and fades, and taken by Dispose
        /// before it closes the tracks.
        /// </summary>
        object m_trackLockObject;

        Thread m_commandThread;
        /// <summary>
        /// Made synchronized in the constructor, because public calls enqueue on the caller's
        /// thread while the worker dequeues.
        /// </summary>
        Queue m_commandQueue;

        int m_channel;
        float m_volume;
        float m_pan;
        bool m_looping;

        /// <summary>
        /// Created on first use by Channel and set back to null by DisposeAllChannels.
        /// </summary>
        static Dictionary<byte, MusicPlayer> m_channels = null;

        Track m_trackActive;
        Track m_trackFading;

        /// <summary>
        /// Returns the Base64 form of the file's MD5 hash, which is 24 characters for the 16-byte
        /// digest. If the file cannot be opened or read, it writes the error to the console and
        /// returns an empty string instead of throwing.
        /// </summary>
        public static string MD5CalcFile(string filepath)
        {
            string result = "";
            try
            {
                using (FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (MD5CryptoServiceProvider csp = new MD5CryptoServiceProvider())
                    {
                        byte[] byteHash = csp.ComputeHash(fs);
                        result = Convert.ToBase64String(byteHash);
                    }
                    fs.Flush();
                    fs.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Calculating MD5 hash failed.");
                Console.WriteLine(e.ToString());
                return "";
            }
            return result;
        }

        /// <summary>
        /// Set by Init; Track reports playback and cleanup exceptions here, and writes to the
        /// console instead when no handler is set.
        /// </summary>
        static event HandleExceptionDelegate HandleExceptionEvent;

        public delegate void HandleExceptionDelegate(string information, Exception exception);

        /// <summary>
        /// Replaces the exception handler on every call, even after the library is loaded, so
        /// passing null later removes a handler. The library is loaded only once: later calls
        /// return right after storing the handler. NAudio.dll is looked for relative to the current
        /// working directory, and a missing file throws FileNotFoundException.
        /// </summary>
        public static void Init(HandleExceptionDelegate handleExceptionEvent = null)
        {
            HandleExceptionEvent = handleExceptionEvent;

            if (NAudioAssembly != null)
            {
                return;
            }

            string NAudioPath = Path.GetFullPath("NAudio.dll");

            if (File.Exists(NAudioPath))
            {
                string result = MD5CalcFile(NAudioPath);

                // The file's hash is compared with NAudioMD5Hash before the assembly is loaded; a
                // different hash throws and leaves NAudioAssembly null.
                if (String.IsNullOrEmpty(result) || result == NAudioMD5Hash)
                {
                    NAudioAssembly = Assembly.UnsafeLoadFrom(NAudioPath);
                }
                else
                {
                    throw new Exception("MD5Hash checksum of NAudio.dll failed for " + NAudioPath + ". Expected " + NAudioMD5Hash);
                }
                return;
            }

            throw new System.IO.FileNotFoundException("Unable to locate NAudio.dll at " + NAudioPath);
        }





        #region MusicPlayer Public Static Functions


        /// <summary>
        /// Returns the player for a channel number, creating and registering it on first request,
        /// so every call with the same byte returns the same instance until it is disposed. Byte
        /// keys allow up to 256 channels.
        /// </summary>
        public static MusicPlayer Channel(Byte channel)
        {
            if (m_channels == null)
            {
                m_channels = new Dictionary<Byte, MusicPlayer>();
            }

            MusicPlayer mp = null;

            if (m_channels.TryGetValue(channel, out mp))
            {
                return mp;
            }
            else
            {
                mp = new MusicPlayer(channel);
                m_channels.Add(channel, mp);
            }

            return mp;
        }

        /// <summary>
        /// Stops the channel's tracks and removes it from the map, so a later Channel call with the
        /// same number builds a fresh player. Unknown channels are ignored.
        /// </summary>
        public static void DisposeChannel(Byte channel)
        {
            MusicPlayer mp;

            if (m_channels != null)
            {
                if (m_channels.TryGetValue(channel, out mp))
                {
                    mp.Dispose();
                    m_channels.Remove(channel);
                }
            }
        }

        /// <summary>
        /// Disposes every player and then drops the map itself, so the next Channel call starts
        /// from an empty map.
        /// </summary>
        public static void DisposeAllChannels()
        {
            if (m_channels != null)
            {
                foreach (KeyValuePair<Byte, MusicPlayer> kvp in m_channels)
                {
                    kvp.Value.Dispose();
                }
                m_channels.Clear();
                m_channels = null;
            }
        }

        /// <summary>
        /// Queues a one-second (1000 ms) faded stop on each channel; channels already Stopped are
        /// skipped inside Stop.
        /// </summary>
        public static void FadeOutAllChannels()
        {
            if (m_channels != null)
            {
                foreach (MusicPlayer mp in m_channels.Values)
                {
                    mp.Stop(1000f);
                }
            }
        }

        #endregion



        #region Constructor 


        /// <summary>
        /// Starts with full volume, centred pan and looping on. No thread is created here; the
        /// worker starts with the first queued command.
        /// </summary>
        MusicPlayer(int channel)
        {
            m_trackActive = null;
            m_trackFading = null;
            m_channel = channel;
            m_looping = true;
            m_volume = 1f;
            m_pan = 0f;

            m_currentFile = "";
            m_channelState = MusicPlayer.ChannelState.Stopped;

            m_commandQueue = Queue.Synchronized(new Queue());

            m_startCommandThreadLockObject = new object();
            m_trackLockObject = new object();
        }
        #endregion



        #region Property Getters/Setters


        public ChannelState CurrentChannelState
        {
            get
            {
                return m_channelState;
            }
        }

        public string CurrentFile
        {
            get
            {
                return m_currentFile;
            }
        }

        /// <summary>
        /// Setting goes through SetVolume, which clamps the value and queues an update only when
        /// the value changes.
        /// </summary>
        public float Volume
        {
            get
            {
                return m_volume;
            }
            set
            {
                SetVolume(value);
            }
        }

        public float Pan
        {
            get
            {
                return m_pan;
            }
            set
            {
                SetPan(value);
            }
        }

        /// <summary>
        /// Applies to the active track through a queued command and is passed to each new track
        /// that Play starts.
        /// </summary>
        public bool EnableLooping
        {
            get
            {
                return m_looping;
            }
            set
            {
                SetLooping(value);
            }
        }

        #endregion



        #region Property Setters Actual


        /// <summary>
        /// Clamps to 0..1 before comparing, so setting 1.5 while already at 1 stores nothing and
        /// queues nothing. The worker reads m_volume when it handles the command, so several quick
        /// changes all apply the latest value.
        /// </summary>
        void SetVolume(float value)
        {
            //volume can between 0 to 1, which 1 == 100% volume 0 == 0% volume
            if (value < 0f)
            {
                value = 0f;
            }
            if (value > 1f)
            {
                value = 1f;
            }

            if (m_volume != value)
            {
                m_volume = value;
                StoreCommand(new Command(CommandType.VolumeUpdated));
            }
        }

        /// <summary>
        /// Clamps to -1..1; for example -3 becomes -1. A command is queued only when the stored
        /// value actually changes.
        /// </summary>
        void SetPan(float value)
        {
            //pan can between -1.0 to 1.0 which 0 = centre balance  -1 = left   1 = right
            if (value < -1f)
            {
                value = -1f;
            }
            if (value > 1f)
            {
                value = 1f;
            }

            if (m_pan != value)
            {
                m_pan = value;
                StoreCommand(new Command(CommandType.PanUpdated));
            }
        }

        void SetLooping(bool value)
        {

            if (m_looping != value)
            {
                m_looping = value;
                // The worker sets it on the active track's LoopStream; later tracks get it
                // through PlayFile.
                StoreCommand(new Command(CommandType.LoopingUpdated));
            }
        }

        #endregion


        #region Command Reading and Storing


        /// <summary>
        /// Returns null when the queue is empty; the worker loop treats null as having no more
        /// commands.
        /// </summary>
        Command ReadCommand()
        {
            if (m_commandQueue.Count > 0)
            {
                return (Command)m_commandQueue.Dequeue();
            }
            return null;
        }

        /// <summary>
        /// Enqueues first and then makes sure a worker exists, so the worker either sees the
        /// command or is started after it is queued.
        /// </summary>
        void StoreCommand(Command cmd)
        {
            m_commandQueue.Enqueue(cmd);
            startCommandThread();
        }

        #endregion


        #region Public Functions : Play, Pause, Resume, Stop


        /// <summary>
        /// Marks the channel PlayQueued at once on the caller's thread, and the worker later sets
        /// Playing or Stopped. A crossfadeTime in milliseconds above 1 fades the current track out
        /// while the new one fades in; 1 or less switches at once.
        /// </summary>
        public void Play(string file, float crossfadeTime = 0f)
        {     
            m_channelState = MusicPlayer.ChannelState.PlayQueued;
            MusicPlayer.Command cmd = new Command(CommandType.Play);
            cmd.File = file;
            cmd.CrossfadeTime = crossfadeTime;
            StoreCommand(cmd);
        }

        /// <summary>
        /// The worker sets Paused only if the active track is actually playing.
        /// </summary>
        public void Pause()
        {
            m_channelState = MusicPlayer.ChannelState.PauseQueued;
            StoreCommand(new Command(CommandType.Pause));
        }

        public void Resume()
        {
            m_channelState = MusicPlayer.ChannelState.PlayQueued;
            StoreCommand(new Command(CommandType.Resume));
        }

        /// <summary>
        /// Does nothing when the channel is already Stopped, so calling it twice or on an idle
        /// channel queues nothing. A crossfadeTime above 1 fades the track out over that many
        /// milliseconds.
        /// </summary>
        public void Stop(float crossfadeTime = 0f)
        {
            if (m_channelState != MusicPlayer.ChannelState.Stopped)
            {
                m_channelState = MusicPlayer.ChannelState.StopQueued;
                MusicPlayer.Command cmd = new Command(CommandType.Stop);
                cmd.CrossfadeTime = crossfadeTime;
                StoreCommand(cmd);
            }
        }

        #endregion


        #region Background thread, processing loop


        /// <summary>
        /// Starts a worker only when commands are waiting and none is running. Before Init has
        /// loaded NAudio, queued commands are thrown away here, so calls made before Init have no
        /// effect.
        /// </summary>
        void startCommandThread()
        {
            lock (m_startCommandThreadLockObject)
            {
                if (m_commandQueue.Count > 0)
                {
                    if (NAudioAssembly == null)
                    {
                        m_commandQueue.Clear();
                        return;
                    }

                    if (m_commandThread == null)
                    {
                        m_commandThread = new Thread(processCommandThread);
                        m_commandThread.IsBackground = true;
                        // The worker uses the multithreaded apartment, and its name carries the
                        // channel number so it can be told apart from the other workers.
                        m_commandThread.TrySetApartmentState(ApartmentState.MTA);
                        m_commandThread.Name = String.Format("musicPlayer ({0})", m_channel);

                        m_commandThread.Start();
                    }
                }
            }
        }




        /// <summary>
        /// Runs queued commands one at a time and keeps looping while any track is still
        /// crossfading, even with an empty queue. When both are finished it exits and clears
        /// m_commandThread.
        /// </summary>
        void processCommandThread()
        {
            Command currentCommand;
            bool trackCrossfading = false;

            // The worker holds the track lock while it runs commands and steps fades, so Dispose
            // cannot close the tracks while a command is half done.
            Monitor.Enter(m_trackLockObject);
            currentCommand = ReadCommand();

            // Keeps running after the queue is empty as long as a fade is in progress, so fades
            // finish without further calls.
            while (currentCommand != null || trackCrossfading)
            {
                if (currentCommand != null)
                {
                    switch (currentCommand.CmdType)
                    {
                        case CommandType.Play:
                            #region CommandType.Play

                            // Crossfade path for values above 1 ms. The fading slot can hold only
                            // one track, so any track still fading from an earlier crossfade is
                            // closed at once before the current active track takes its place.
                            if (currentCommand.CrossfadeTime > 1f)
                            {
                                //playing or fading track has not yet been disposed
                                if (m_trackFading != null)
                                {
                                    m_trackFading.TrackCloseWaveOut();
                                    m_trackFading = null;
                                }

                                //move the active track to become the fading track
                                if (m_trackActive != null)
                                {
                                    m_trackFading = m_trackActive;

                                    m_trackFading.Status = TrackStatus.Crossfading;
                                    if (m_trackFading.WaveChannel != null)
                                    {
                                        // The old track fades from its current real volume, which
                                        // may still be partway through its own fade-in, rather
                                        // than from m_volume.
                                        m_trackFading.TargetVolume = m_trackFading.WaveChannel.Volume;
                                    }
                                    m_trackFading.CrossfadeTime = currentCommand.CrossfadeTime;

                                    m_trackFading.CrossfadeWatch.Reset();
                                    m_trackFading.CrossfadeWatch.Start();
                                }

                                if (!System.IO.File.Exists(currentCommand.File))
                                {
                                    // The missing file leaves no active track, but an old track
                                    // may still be fading out. In that case the state stays as it
                                    // was until UpdateFadingCrossfading ends the fade and sets
                                    // Stopped.
                                    m_trackActive = null;
                                    // With no track fading, no fade end will set Stopped.
                                    if (m_trackFading == null)
                                    {
                                        m_channelState = MusicPlayer.ChannelState.Stopped;
                                        m_currentFile = "";
                                    }
                                    break;
                                }

                                m_trackActive = new Track();
                                // The new track starts at volume 0 with TargetVolume set to the
                                // channel volume; UpdateActiveCrossfading raises it over
                                // CrossfadeTime.
                                if (m_trackActive.PlayFile(currentCommand.File, EnableLooping, 0f, m_pan))
                                {
                                    m_trackActive.TargetVolume = m_volume;
                                    m_trackActive.Status = TrackStatus.Crossfading;
                                    m_trackActive.CrossfadeTime = currentCommand.CrossfadeTime;

                                    m_trackActive.CrossfadeWatch.Reset();
                                    m_trackActive.CrossfadeWatch.Start();

                                    m_channelState = MusicPlayer.ChannelState.Playing;
                                    m_currentFile = currentCommand.File;
                                }
                                //failed
                                else
                                {
                                    m_trackActive = null;
                                    m_currentFile = "";
                                    if (m_trackFading == null)
                                    {
                                        m_channelState = MusicPlayer.ChannelState.Stopped;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                #region Normal code
                                // A Play without a crossfade closes both the active and the fading
                                // track at once before starting the new file at full channel
                                // volume.
                                CloseWaveOut();

                                if (System.IO.File.Exists(currentCommand.File))
                                {
                                    m_trackActive = new Track();
                                    if (m_trackActive.PlayFile(currentCommand.File, EnableLooping, m_volume, m_pan))
                                    {
                                        m_channelState = MusicPlayer.ChannelState.Playing;
                                        m_currentFile = currentCommand.File;
                                    }
                                    //failed
                                    else
                                    {
                                        m_trackActive = null;
                                        m_channelState = MusicPlayer.ChannelState.Stopped;
                                        m_currentFile = "";
                                    }
                                }
                                else
                                {
                                    m_channelState = MusicPlayer.ChannelState.Stopped;
                                    m_currentFile = "";
                                }
                                #endregion
                            }
                            break;
                            #endregion

                        case CommandType.Stop:
                            #region CommandType.Stop

                            // A faded stop needs an active track; with no active track, or with a
                            // time of 1 ms or less, the else branch closes everything at once.
                            if (m_trackActive != null && currentCommand.CrossfadeTime > 1f)
                            {
                                //playing or fading track has not yet been disposed
                                if (m_trackFading != null)
                                {
                                    m_trackFading.TrackCloseWaveOut();
                                    m_trackFading = null;
                                }

                                //move the active track to become the fading track
                                if (m_trackActive != null)
                                {
                                    m_trackFading = m_trackActive;

                                    m_trackFading.Status = TrackStatus.Crossfading;
                                    if (m_trackFading.WaveChannel != null)
                                    {
                                        m_trackFading.TargetVolume = m_trackFading.WaveChannel.Volume;
                                    }
                                    m_trackFading.CrossfadeTime = currentCommand.CrossfadeTime;

                                    m_trackFading.CrossfadeWatch.Reset();
                                    m_trackFading.CrossfadeWatch.Start();
                                }

                                // With no active track left, the end of the fade-out in
                                // UpdateFadingCrossfading sets the channel to Stopped.
                                m_trackActive = null;
                            }
                            else
                            {
                                CloseWaveOut();
                                m_channelState = MusicPlayer.ChannelState.Stopped;
                                m_currentFile = "";
                            }
                            break;
                        #endregion

                        case CommandType.Pause:
                            #region CommandType.Pause

                            // Track.Pause succeeds only when the output is playing. Every other
                            // case, including no active track, leaves the channel marked Stopped.
                            if (m_trackActive != null && m_trackActive.Pause())
                            {
                                m_channelState = MusicPlayer.ChannelState.Paused;
                            }
                            else
                            {
                                m_channelState = MusicPlayer.ChannelState.Stopped;
                                m_currentFile = "";
                            }
                            break;
                        #endregion

                        case CommandType.Resume:
                            #region CommandType.Resume

                            // Track.Resume succeeds only when the output is paused; otherwise the
                            // channel is marked Stopped.
                            if (m_trackActive != null && m_trackActive.Resume())
                            {
                                m_channelState = MusicPlayer.ChannelState.Playing;
                            }
                            else
                            {
                                m_channelState = MusicPlayer.ChannelState.Stopped;
                                m_currentFile = "";
                            }
                            break;
                        #endregion

                        case CommandType.VolumeUpdated:
                            #region CommandType.VolumeUpdated

                            if (m_trackActive != null && m_trackActive.WaveChannel != null)
                            {
                                // The volume is read when the command runs, not when it was
                                // queued. During a fade-in only TargetVolume changes, and the fade
                                // step multiplies it in on the next pass; a Ready track gets the
                                // new volume directly.
                                m_trackActive.TargetVolume = this.Volume;

                                if (m_trackActive.Status == TrackStatus.Ready)
                                {
                                    m_trackActive.WaveChannel.Volume = this.Volume;
                                }
                            }
                            break;
                        #endregion

                        case CommandType.PanUpdated:
                            #region CommandType.PanUpdated

                            if (m_trackActive != null && m_trackActive.WaveChannel != null)
                            {
                                // Pan is applied only to the active track; a track fading out
                                // keeps the pan it had.
                                m_trackActive.WaveChannel.Pan = this.Pan;
                            }
                            break;
                        #endregion

                        case CommandType.LoopingUpdated:
                            #region CommandType.LoopingUpdated

                            if (m_trackActive != null && m_trackActive.LoopStream != null)
                            {
                                // Turning looping off here lets the current file play to its end
                                // once instead of rewinding.
                                m_trackActive.LoopStream.EnableLooping = this.EnableLooping;
                            }
                            break;
                        #endregion

                        default:
                            break;
                    }
                }


                // The next command is read before the fade step, so the wait below happens only
                // when the queue is empty.
                currentCommand = ReadCommand();

                // Uses the non-short-circuit | so that both the fade-in and the fade-out are
                // stepped on every pass; with || the fade-out would be skipped while the active
                // track is still fading in.
                trackCrossfading = (UpdateActiveCrossfading() | UpdateFadingCrossfading());

                if (trackCrossfading && currentCommand == null)
                {
                    // A 1 ms wait between fade steps when no command is waiting, so the loop does
                    // not spin a core for the length of the fade. The wait lets Dispose take the
                    // track lock.
                    Monitor.Wait(m_trackLockObject, 1);
                }
            }
            // The track lock is released before the start lock is taken, so this thread never
            // holds both at once.
            Monitor.Exit(m_trackLockObject);


            lock (m_startCommandThreadLockObject)
            {
                // Clearing the thread and restarting under the same lock catches commands queued
                // after the last ReadCommand returned null: startCommandThread sees a non-empty
                // queue and starts a new worker.
                m_commandThread = null;
                startCommandThread();
            }
        }



        /// <summary>
        /// Steps the fade-in of the active track. Volume is TargetVolume times elapsed over
        /// CrossfadeTime; for example 500 ms into a 2000 ms fade with target 0.8, the volume is 0.8
        /// × 0.25 = 0.2. It returns true for any track that was crossfading, including on the pass
        /// that finishes it, which costs one more loop pass.
        /// </summary>
        bool UpdateActiveCrossfading()
        {
            if (m_trackActive != null && m_trackActive.Status == TrackStatus.Crossfading)
            {
                bool finished = false;

                if (m_trackActive.CrossfadeTime >= 1)
                {
                    // ElapsedMilliseconds is a long divided by a float, so this is floating-point
                    // division and gives fractional steps.
                    float pos = m_trackActive.CrossfadeWatch.ElapsedMilliseconds / m_trackActive.CrossfadeTime;
                    if (pos > 1f)
                    {
                        pos = 1f;
                        finished = true;
                    }
                    if (m_trackActive.WaveChannel != null)
                    {
                        m_trackActive.WaveChannel.Volume = m_trackActive.TargetVolume * pos;
                    }
                }
                else
                {
                    // A CrossfadeTime under 1 ms cannot be stepped, so the fade ends on this pass
                    // at full target volume.
                    finished = true;
                }


                if (finished == true)
                {
                    if (m_trackActive.WaveChannel != null)
                    {
                        // Setting the exact target at the end removes any shortfall from the last
                        // step.
                        m_trackActive.WaveChannel.Volume = m_trackActive.TargetVolume;
                    }

                    m_trackActive.CrossfadeWatch.Stop();
                    m_trackActive.CrossfadeWatch.Reset();
                    m_trackActive.CrossfadeTime = 0f;
                    // Ready stops the fade steps, and from then on VolumeUpdated writes the volume
                    // directly.
                    m_trackActive.Status = TrackStatus.Ready;
                }

                return true;
            }
            return false;
        }


        /// <summary>
        /// Steps the fade-out of the fading track, from TargetVolume down to 0. For example 1500 ms
        /// into a 2000 ms fade with target 0.8, pos is 0.25 and the volume is 0.2. Once the elapsed
        /// time passes CrossfadeTime the track is silenced and closed, and the slot is cleared.
        /// </summary>
        bool UpdateFadingCrossfading()
        {
            if (m_trackFading != null && m_trackFading.Status == TrackStatus.Crossfading)
            {
                bool finished = false;

                if (m_trackFading.CrossfadeTime >= 1)
                {
                    float pos = 1f - (m_trackFading.CrossfadeWatch.ElapsedMilliseconds / m_trackFading.CrossfadeTime);

                    if (pos < 0)
                    {
                        pos = 0f;
                        finished = true;
                    }
                    if (m_trackFading.WaveChannel != null)
                    {
                        m_trackFading.WaveChannel.Volume = m_trackFading.TargetVolume * pos;
                    }
                }
                else
                {
                    finished = true;
                }


                if (finished == true)
                {
                    if (m_trackFading.WaveChannel != null)
                    {
                        m_trackFading.WaveChannel.Volume = 0f;
                    }

                    m_trackFading.CrossfadeWatch.Stop();
                    m_trackFading.CrossfadeWatch.Reset();
                    m_trackFading.CrossfadeTime = 0f;
                    m_trackFading.Status = TrackStatus.Ready;
                    // Closing starts the track's background cleanup; the slot is cleared at once
                    // so a new crossfade can use it.
                    m_trackFading.TrackCloseWaveOut();
                    m_trackFading = null;

                    // When no track is active, for example after a faded Stop, the end of the
                    // fade-out is what marks the channel Stopped.
                    if (m_trackActive == null)
                    {
                        m_channelState = MusicPlayer.ChannelState.Stopped;
                    }
                }
                return true;
            }
            return false;
        }


        #endregion


        #region WaveOut Controls : Close, Dispose


        /// <summary>
        /// Closes both tracks at once without any fade and empties both slots. The audio objects
        /// are released later on each track's own cleanup thread.
        /// </summary>
        void CloseWaveOut()
        {
            if (m_trackActive != null)
            {
                m_trackActive.TrackCloseWaveOut();
                m_trackActive = null;
            }

            if (m_trackFading != null)
            {
                m_trackFading.TrackCloseWaveOut();
                m_trackFading = null;
            }
        }


        /// <summary>
        /// Takes the start lock first so that no new worker can start, and clears the queue so that
        /// pending commands never run. It then waits on the track lock for the worker to finish its
        /// current pass before closing the tracks. The player stays usable: a later call queues
        /// commands and starts a new worker.
        /// </summary>
        public void Dispose()
        {
            lock (m_startCommandThreadLockObject)
            {
                m_commandQueue.Clear();  
                // Waits for the worker to finish its current command, so no track it creates is
                // left playing.
                lock (m_trackLockObject)
                {
                    CloseWaveOut();
                }
                m_channelState = MusicPlayer.ChannelState.Stopped;
            }
        }

        #endregion



        /// <summary>
        /// Creates NAudio's Mp3FileReader for a file path through reflection; the constructor
        /// throws if the file cannot be opened or decoded, which PlayFile catches.
        /// </summary>
        class Mp3FileReaderWrapper
        {
            Type m_type;
            object m_instance;
            public object Instance { get { return m_instance; } }

            public Mp3FileReaderWrapper(string file)
            {
                m_type = NAudioAssembly.GetType("NAudio.Wave.Mp3FileReader");
                m_instance = Activator.CreateInstance(m_type, file);
            }

            public void Dispose()
            {
                if (m_instance != null)
                {
                    MethodInfo method = m_type.GetMethod("Dispose");
                    method.Invoke(m_instance, null);
                    m_instance = null;
                    m_type = null;
                }
            }
        }

        /// <summary>
        /// Drives an NAudio DirectSoundOut through reflection. Each call looks up its method or
        /// property by name, so it must be made before Dispose clears m_type.
        /// </summary>
        class DirectSoundOutWrapper
        {
            Type m_type;
            object m_instance;
            public object Instance { get { return m_instance; } }

            public DirectSoundOutWrapper()
            {
                m_type = NAudioAssembly.GetType("NAudio.Wave.DirectSoundOut");
                m_instance = Activator.CreateInstance(m_type);
            }

            public void Init(object waveProvider)
            {
                MethodInfo method = m_type.GetMethod("Init");
                method.Invoke(m_instance, new object[]{waveProvider});
            }

            /// <summary>
            /// The enum value is cast to its underlying int; Track compares it with 1 for playing
            /// and 2 for paused.
            /// </summary>
            public int PlaybackState
            {
                get
                {
                    PropertyInfo info = m_type.GetProperty("PlaybackState");
                    return (int)info.GetValue(m_instance, null);
                }
            }

            public void Play()
            {
                MethodInfo method = m_type.GetMethod("Play");
                method.Invoke(m_instance, null);
            }

            public void Pause()
            {
                MethodInfo method = m_type.GetMethod("Pause");
                method.Invoke(m_instance, null);
            }

            public void Stop()
            {
                MethodInfo method = m_type.GetMethod("Stop");
                method.Invoke(m_instance, null);
            }

            public void Dispose()
            {
                if (m_instance != null)
                {
                    MethodInfo method = m_type.GetMethod("Dispose");
                    method.Invoke(m_instance, null);
                    m_instance = null;
                    m_type = null;
                }
            }
        }

        /// <summary>
        /// Wraps NAudio's WaveChannel32 around a wave stream. It is the stage where Volume and Pan
        /// are applied, and the fade steps write Volume on every loop pass.
        /// </summary>
        class WaveChannel32Wrapper
        {
            Type m_type;
            object m_instance;
            public object Instance { get { return m_instance; } }
            public WaveChannel32Wrapper(object waveStreamInstance)
            {
                m_type = NAudioAssembly.GetType("NAudio.Wave.WaveChannel32");
                m_instance = Activator.CreateInstance(m_type, waveStreamInstance);
            }

            public float Volume
            {
                get {
                    PropertyInfo info = m_type.GetProperty("Volume");
                    return (float)info.GetValue(m_instance, null);
                    }
                set
                {
                    PropertyInfo info = m_type.GetProperty("Volume");
                    info.SetValue(m_instance, value, null);
                }
            }

            public float Pan
            {
                get
                {
                    PropertyInfo info = m_type.GetProperty("Pan");
                    return (float)info.GetValue(m_instance, null);
                }
                set
                {
                    PropertyInfo info = m_type.GetProperty("Pan");
                    info.SetValue(m_instance, value, null);
                }
            }

            public void Dispose()
            {
                if (m_instance != null)
                {
                    MethodInfo method = m_type.GetMethod("Dispose");
                    method.Invoke(m_instance, null);
                    m_instance = null;
                    m_type = null;
                }
            }
        }

        class WaveStreamWrapper
        {
            Type m_type;
            object m_instance;
            public object Instance { get { return m_instance; } }

            public WaveStreamWrapper()
            {
                m_type = NAudioAssembly.GetType("NAudio.Wave.WaveStream");
                m_instance = Activator.CreateInstance(m_type);
            }

            public void Dispose()
            {
                if (m_instance != null)
                {
                    MethodInfo method = m_type.GetMethod("Dispose");
                    method.Invoke(m_instance, null);
                    m_instance = null;
                    m_type = null;
                }
            }
        }



        /// <summary>
        /// The queued states are set at once by the public calls on the caller's thread; the worker
        /// replaces them with Stopped, Playing or Paused when it runs the command.
        /// </summary>
        public enum ChannelState
        {
            Stopped,
            StopQueued,
            Playing,
            PlayQueued,
            Paused,
            PauseQueued

        }

        enum CommandType
        {
            Stop,
            Play,
            Pause,
            Resume,
            VolumeUpdated,
            PanUpdated,
            LoopingUpdated
        }
        /// <summary>
        /// File is read only by Play; CrossfadeTime, in milliseconds, is read by Play and Stop.
        /// </summary>
        class Command
        {
            public CommandType CmdType;
            public string File;
            public float CrossfadeTime;
            public Command(CommandType cmdType)
            {
                this.CmdType = cmdType;
            }
        }
        
        /// <summary>
        /// One playing file and its chain of NAudio objects, plus the fade bookkeeping that the
        /// channel worker steps. PlayFile must be called before TrackCloseWaveOut, because PlayFile
        /// creates the lock object that the close uses.
        /// </summary>
        class Track
        {
            static int m_instanceIDCounter = 0;
            int m_instanceID;

            object m_disposeObject;


            #region Track Stuff


            #region Track Properties


            /// <summary>
            /// Crossfading means the worker's update methods set the volume on every pass; Ready
            /// means the volume is left alone.
            /// </summary>
            public TrackStatus Status { get; set; }
            /// <summary>
            /// Volume that a fade-in rises to, or that a fade-out starts from.
            /// </summary>
            public float TargetVolume { get; set; }
            public float CrossfadeTime { get; set; }
            public Stopwatch CrossfadeWatch { get; set; }

            public Mp3FileReaderWrapper WaveReader { get; set; }
            public WaveChannel32Wrapper WaveChannel { get; set; }
            public LoopStreamWrapper LoopStream { get; set; }
            public DirectSoundOutWrapper SoundOutput { get; set; }
            /// <summary>
            /// Set by the first TrackCloseWaveOut; later calls see it and return, so a track closed
            /// from several places is torn down only once.
            /// </summary>
            public bool IsDisposed { get; private set; }
            #endregion


            #region Public Track Functions : Play, Pause, Resume, Cleanup

            /// <summary>
            /// Plays an MP3 file, sets the track status to TrackStatus.Ready, and dispose on exceptions.
            /// </summary>
            public bool PlayFile(string file, bool enableLooping, float volume = 1f, float pan = 0f)
            {
                // Each PlayFile call resets the dispose flag and creates a fresh lock object for
                // TrackCloseWaveOut.
                m_instanceID = Interlocked.Increment(ref Track.m_instanceIDCounter);
                IsDisposed = false;
                m_disposeObject = new object();

                try
                {
                    Status = TrackStatus.Ready;
                    TargetVolume = volume;
                    CrossfadeTime = 0f;
                    CrossfadeWatch = new Stopwatch();

                    // The chain is built in order: the MP3 reader feeds the loop stream, which
                    // feeds WaveChannel32 for volume and pan, which DirectSoundOut plays. Any
                    // exception jumps to the catch block with the chain partly built.
                    WaveReader = new Mp3FileReaderWrapper(file);

                    LoopStream = LoopStreamWrapper.GetLoopStream(NAudioAssembly, WaveReader.Instance);
                    LoopStream.EnableLooping = enableLooping;

                    WaveChannel = new WaveChannel32Wrapper(LoopStream.Instance);
                    WaveChannel.Volume = volume;
                    WaveChannel.Pan = pan;

                    SoundOutput = new DirectSoundOutWrapper();
                    SoundOutput.Init(WaveChannel.Instance);

                    SoundOutput.Play();
                    return true;
                }
                catch (Exception e)
                {
                    if (HandleExceptionEvent != null)
                    {
                        HandleExceptionEvent("Failed to play file " + file, e);
                    }
                    else
                    {
                        Console.WriteLine("Failed to play file " + file);
                        Console.WriteLine(e.Message);
                        Console.WriteLine(e.ToString());
                    }
                    
                    // Closes whatever part of the chain was built before the failure, then the
                    // method returns false.
                    TrackCloseWaveOut();
                }
                return false;
            }

            /// <summary>
            /// Pauses only when the output reports playing, so it returns false on a track that is
            /// already paused or stopped.
            /// </summary>
            public bool Pause()
            {
                if (SoundOutput != null)
                {
                    if (SoundOutput.PlaybackState == 1/*playing*/)
                    {
                        SoundOutput.Pause();
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Restarts only a paused output; any other state returns false.
            /// </summary>
            public bool Resume()
            {
                if (SoundOutput != null)
                {
                    if (SoundOutput.PlaybackState == 2/*paused*/)
                    {
                        SoundOutput.Play();
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Stops output and looping at once under the track's lock, then releases the NAudio
            /// objects on a separate thread so the caller, usually the channel worker, does not
            /// wait for the device to stop.
            /// </summary>
            public void TrackCloseWaveOut()
            {
                lock (m_disposeObject)
                {
                    Track currentTrack = this;
                    if (IsDisposed)
                    {
                        return;
                    }
                    IsDisposed = true;

                    if (SoundOutput != null)
                    {
                        SoundOutput.Stop();
                        if (LoopStream != null)
                        {
                            // With looping off, the loop stream stops rewinding, so the output can
                            // run out of data instead of reading forever.
                            LoopStream.EnableLooping = false;
                        }
                    }

                    if (CrossfadeWatch != null)
                    {
                        CrossfadeWatch.Stop();
                        CrossfadeWatch.Reset();
                    }


                    Thread cleanUpThread = new Thread(() =>
                    {
                        try
                        {
                            // The cleanup thread first waits 250 ms, then polls up to three more
                            // times at 100 ms while PlaybackState is not 0. It gives up after at
                            // most 250 + 3 × 100 = 550 ms and disposes the objects anyway.
                            Thread.Sleep(250);

                            if (SoundOutput != null)
                            {
                                for (int tries = 3; SoundOutput.PlaybackState != 0 && tries > 0; tries--)
                                {
                                    Thread.Sleep(100);
                                }
                            }

                            if (currentTrack != null)
                            {
                                // The loop stream is disposed first; its script disposes the MP3
                                // reader it wraps as well.
                                if (currentTrack.LoopStream != null)
                                {
                                    currentTrack.LoopStream.Dispose();
                                    currentTrack.LoopStream = null;
                                }

                                if (currentTrack.WaveReader != null)
                                {
                                    currentTrack.WaveReader.Dispose();
                                    currentTrack.WaveReader = null;
                                }

                                if (currentTrack.WaveChannel != null)
                                {
                                    currentTrack.WaveChannel.Dispose();
                                    currentTrack.WaveChannel = null;
                                }

                                if (currentTrack.SoundOutput != null)
                                {
                                    currentTrack.SoundOutput.Dispose();
                                    currentTrack.SoundOutput = null;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            if (HandleExceptionEvent != null)
                            {
                                HandleExceptionEvent("Failed dispose Track.TrackCloseWaveOut()", e);
                            }
                            else
                            {
                                Console.WriteLine("Failed dispose Track.TrackCloseWaveOut()");
                                Console.WriteLine(e.Message);
                                Console.WriteLine(e.ToString());
                            }
                        }
                    });
                    cleanUpThread.TrySetApartmentState(ApartmentState.MTA);
                    cleanUpThread.Start();
                }
            }
            #endregion

            #endregion
        }

        enum TrackStatus
        {
            Crossfading,
            Ready
        }
    }
}
