/*
 * Tests MusicPlayer channels, fetched by index, on short tone files from the Music folder beside
 * the tests. Play, fades and stops finish later on a worker, so tests poll CurrentChannelState
 * instead of checking it right away. Init routes player errors into m_errors, which tests check
 * where no error is expected. Each test uses its own channel indices, so a channel left in some
 * state by one test does not affect another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using NORRANIA.MP;
using Xunit;

namespace NORRANIA.Tests
{
    /// <summary>
    /// The music player over the stand-in NAudio.dll that the build places beside the tests, the
    /// working folder, as PlayNAudioTest finds it beside itself.
    /// </summary>
    public class MusicPlayerTests
    {
        static readonly string Music = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Music");
        static readonly string Low = Path.Combine(Music, "tone-330hz.mp3");
        static readonly string Mid = Path.Combine(Music, "tone-440hz.mp3");
        static readonly string High = Path.Combine(Music, "tone-550hz.mp3");
        /// <summary>
        /// No file by this name is written, so every Play of it meets a missing file.
        /// </summary>
        static readonly string Missing = Path.Combine(Music, "missing.mp3");

        readonly List<string> m_errors = new List<string>();

        public MusicPlayerTests()
        {
            // The lock guards the list because the callback may run on another thread than the
            // test.
            MusicPlayer.Init(delegate(string information, Exception e)
            {
                lock (m_errors)
                {
                    m_errors.Add(information + ": " + e);
                }
            });
        }

        /// <summary>
        /// Polls every 10 ms for up to 10 seconds and returns quietly on timeout. The overload
        /// below then asserts, so a timeout fails with the state actually reached.
        /// </summary>
        static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                Thread.Sleep(10);
            }
        }

        static void WaitFor(MusicPlayer player, MusicPlayer.ChannelState state)
        {
            WaitFor(() => player.CurrentChannelState == state);
            Assert.Equal(state, player.CurrentChannelState);
        }

        [Fact]
        public void PlaysSwitchesWithACrossfadeAndFadesOut()
        {
            MusicPlayer channel = MusicPlayer.Channel(0);
            channel.Volume = 0.6f;
            // Volume is set before play, and 500 is the fade in milliseconds.
            channel.Play(Low, 500);
            WaitFor(channel, MusicPlayer.ChannelState.Playing);
            Assert.Equal(Low, channel.CurrentFile);

            // During the 1000 ms crossfade the state stays Playing, and CurrentFile changes to
            // Mid.
            channel.Play(Mid, 1000);
            WaitFor(() => channel.CurrentFile == Mid);
            Assert.Equal(MusicPlayer.ChannelState.Playing, channel.CurrentChannelState);

            channel.Stop(500);
            // A faded Stop reports StopQueued at once. It becomes Stopped only after the 500 ms
            // fade.
            Assert.Equal(MusicPlayer.ChannelState.StopQueued, channel.CurrentChannelState);
            WaitFor(channel, MusicPlayer.ChannelState.Stopped);
            Assert.Empty(m_errors);
        }

        [Fact]
        public void PausesAndResumes()
        {
            MusicPlayer channel = MusicPlayer.Channel(1);
            channel.Play(Low);
            WaitFor(channel, MusicPlayer.ChannelState.Playing);
            channel.Pause();
            WaitFor(channel, MusicPlayer.ChannelState.Paused);
            channel.Resume();
            WaitFor(channel, MusicPlayer.ChannelState.Playing);
            channel.Stop();
            WaitFor(channel, MusicPlayer.ChannelState.Stopped);
            // A stopped channel reports an empty CurrentFile.
            Assert.Equal("", channel.CurrentFile);
        }

        [Fact]
        public void TurningLoopingOffLetsThePlayingTrackEnd()
        {
            MusicPlayer channel = MusicPlayer.Channel(2);
            channel.Play(Low);
            WaitFor(channel, MusicPlayer.ChannelState.Playing);
            // Looping is turned off while the track plays, so the current pass is its last.
            channel.EnableLooping = false;

            // The track lasts three seconds; once it has ended, the output no longer plays and
            // Pause finds nothing to pause.
            Thread.Sleep(4500);
            channel.Pause();
            WaitFor(channel, MusicPlayer.ChannelState.Stopped);
        }

        [Fact]
        public void VolumeAndPanAreClamped()
        {
            MusicPlayer channel = MusicPlayer.Channel(3);
            channel.Volume = 2f;
            // Volume is clamped to 0 through 1 and pan to -1 through 1.
            Assert.Equal(1f, channel.Volume);
            channel.Volume = -1f;
            Assert.Equal(0f, channel.Volume);
            channel.Pan = -3f;
            Assert.Equal(-1f, channel.Pan);
            channel.Pan = 3f;
            Assert.Equal(1f, channel.Pan);
        }

        [Fact]
        public void FadeOutAllChannelsStopsThePlayingOnesAndLeavesTheStoppedOnes()
        {
            MusicPlayer first = MusicPlayer.Channel(4);
            MusicPlayer second = MusicPlayer.Channel(5);
            MusicPlayer idle = MusicPlayer.Channel(6);
            first.Play(Low);
            second.Play(High);
            WaitFor(first, MusicPlayer.ChannelState.Playing);
            WaitFor(second, MusicPlayer.ChannelState.Playing);

            MusicPlayer.FadeOutAllChannels();
            Assert.Equal(MusicPlayer.ChannelState.StopQueued, first.CurrentChannelState);
            // FadeOutAllChannels queues a stop only on playing channels. Channel 6 never played
            // and stays Stopped.
            Assert.Equal(MusicPlayer.ChannelState.Stopped, idle.CurrentChannelState);
            WaitFor(first, MusicPlayer.ChannelState.Stopped);
            WaitFor(second, MusicPlayer.ChannelState.Stopped);
        }

        [Fact]
        public void DisposedChannelsStopAndAreMadeAnew()
        {
            MusicPlayer channel = MusicPlayer.Channel(7);
            channel.Play(Low);
            WaitFor(channel, MusicPlayer.ChannelState.Playing);
            MusicPlayer.DisposeChannel(7);
            // Dispose leaves the old instance Stopped, and Channel(7) then builds a new one.
            Assert.Equal(MusicPlayer.ChannelState.Stopped, channel.CurrentChannelState);
            Assert.NotSame(channel, MusicPlayer.Channel(7));

            // Disposed while the worker may be starting the track, no channel is left playing.
            List<MusicPlayer> starting = new List<MusicPlayer>();
            for (int step = 0; step < 100; step++)
            {
                starting.Add(MusicPlayer.Channel(10));
                starting[step].Play(Low);
                // A busy wait of step times 0.01 ms, from 0 up to 0.99 ms, makes each dispose land
                // at a different moment of the worker's start. Thread.Sleep cannot wait this
                // briefly.
                for (Stopwatch delay = Stopwatch.StartNew(); delay.Elapsed.TotalMilliseconds < step * 0.01; )
                {
                }
                MusicPlayer.DisposeChannel(10);
            }
            // The half second lets any late worker step finish before the states are checked.
            Thread.Sleep(500);
            Assert.All(starting, player => Assert.Equal(MusicPlayer.ChannelState.Stopped, player.CurrentChannelState));

            MusicPlayer other = MusicPlayer.Channel(8);
            // DisposeAllChannels also replaces channels that were never played.
            MusicPlayer.DisposeAllChannels();
            Assert.NotSame(other, MusicPlayer.Channel(8));
        }

        [Fact]
        public void AMissingFileStopsTheChannelWithOrWithoutACrossfade()
        {
            MusicPlayer channel = MusicPlayer.Channel(9);
            channel.Play(Missing);
            // A missing file leaves the channel Stopped with an empty CurrentFile.
            WaitFor(channel, MusicPlayer.ChannelState.Stopped);
            Assert.Equal("", channel.CurrentFile);

            // On an idle channel no fade-out ends to set Stopped.
            channel.Play(Missing, 500);
            WaitFor(channel, MusicPlayer.ChannelState.Stopped);
            Assert.Equal("", channel.CurrentFile);

            channel.Play(Low);
            WaitFor(channel, MusicPlayer.ChannelState.Playing);
            // Crossfading from a playing track to a missing file also ends in Stopped.
            channel.Play(Missing, 500);
            WaitFor(channel, MusicPlayer.ChannelState.Stopped);

            // A file that cannot be read hashes to an empty string.
            Assert.Equal("", MusicPlayer.MD5CalcFile(Missing));
        }
    }
}
