// A stand-in for the NAudio library, not NAudio itself: only the types and members that the music
// player (NORRANIA.MP) and its LoopStream script call. Mp3FileReader decodes for real through
// NLayer; DirectSoundOut is a stand-in sound device that consumes the samples in real time and
// drops them.
using System;
using System.IO;
using System.Threading;
using NLayer;

namespace NAudio.Wave
{
    /// <summary>
    /// The format of a stream of 32-bit IEEE float samples, channels interleaved.
    /// </summary>
    public class WaveFormat
    {
        public WaveFormat(int sampleRate, int channels)
        {
            SampleRate = sampleRate;
            Channels = channels;
        }

        public int SampleRate { get; private set; }

        public int Channels { get; private set; }

        /// <summary>
        /// Bytes of one sample frame, one float a channel.
        /// </summary>
        public int BlockAlign
        {
            get { return Channels * sizeof(float); }
        }

        public int AverageBytesPerSecond
        {
            get { return SampleRate * BlockAlign; }
        }
    }

    /// <summary>
    /// A readable, seekable stream of samples in a WaveFormat; Length and Position are in bytes.
    /// </summary>
    public abstract class WaveStream : Stream
    {
        public abstract WaveFormat WaveFormat { get; }

        public override bool CanRead
        {
            get { return true; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            if (origin == SeekOrigin.Current)
            {
                offset += Position;
            }
            else if (origin == SeekOrigin.End)
            {
                offset += Length;
            }
            Position = offset;
            return Position;
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Decodes an MP3 file into float samples.
    /// </summary>
    public class Mp3FileReader : WaveStream
    {
        private MpegFile m_file;
        private readonly WaveFormat m_waveFormat;

        public Mp3FileReader(string mp3FileName)
        {
            m_file = new MpegFile(mp3FileName);
            m_waveFormat = new WaveFormat(m_file.SampleRate, m_file.Channels);
        }

        public override WaveFormat WaveFormat
        {
            get { return m_waveFormat; }
        }

        public override long Length
        {
            get { return m_file.Length; }
        }

        public override long Position
        {
            get { return m_file.Position; }
            set { m_file.Position = value; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return m_file.ReadSamples(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            if (m_file != null)
            {
                m_file.Dispose();
                m_file = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Turns a source into stereo float samples, with Volume (0 to 1) and Pan (-1 left to 1 right)
    /// applied to what it reads.
    /// </summary>
    public class WaveChannel32 : WaveStream
    {
        private WaveStream m_source;
        private readonly WaveFormat m_waveFormat;
        private byte[] m_sourceBuffer = new byte[0];

        public WaveChannel32(WaveStream sourceStream)
        {
            m_source = sourceStream;
            m_waveFormat = new WaveFormat(sourceStream.WaveFormat.SampleRate, 2);
            Volume = 1f;
        }

        public float Volume { get; set; }

        public float Pan { get; set; }

        public override WaveFormat WaveFormat
        {
            get { return m_waveFormat; }
        }

        public override long Length
        {
            get { return m_source.Length / m_source.WaveFormat.Channels * 2; }
        }

        public override long Position
        {
            get { return m_source.Position / m_source.WaveFormat.Channels * 2; }
            set { m_source.Position = value / 2 * m_source.WaveFormat.Channels; }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int sourceChannels = m_source.WaveFormat.Channels;
            int sourceCount = count / m_waveFormat.BlockAlign * m_source.WaveFormat.BlockAlign;
            if (m_sourceBuffer.Length < sourceCount)
            {
                m_sourceBuffer = new byte[sourceCount];
            }
            int frames = m_source.Read(m_sourceBuffer, 0, sourceCount) / m_source.WaveFormat.BlockAlign;
            float[] source = new float[frames * sourceChannels];
            Buffer.BlockCopy(m_sourceBuffer, 0, source, 0, frames * m_source.WaveFormat.BlockAlign);

            float left = Volume * (Pan > 0f ? 1f - Pan : 1f);
            float right = Volume * (Pan < 0f ? 1f + Pan : 1f);
            float[] stereo = new float[frames * 2];
            for (int frame = 0; frame < frames; frame++)
            {
                // A mono source gives its one sample to both sides.
                stereo[frame * 2] = source[frame * sourceChannels] * left;
                stereo[frame * 2 + 1] = source[frame * sourceChannels + (sourceChannels > 1 ? 1 : 0)] * right;
            }
            Buffer.BlockCopy(stereo, 0, buffer, offset, frames * m_waveFormat.BlockAlign);
            return frames * m_waveFormat.BlockAlign;
        }

        protected override void Dispose(bool disposing)
        {
            if (m_source != null)
            {
                m_source.Dispose();
                m_source = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Numbered as the music player compares them.
    /// </summary>
    public enum PlaybackState
    {
        Stopped = 0,
        Playing = 1,
        Paused = 2
    }

    /// <summary>
    /// A stand-in sound device: while playing, a background thread reads the provider at the
    /// format's real-time rate and drops the samples. It stops when the provider ends.
    /// </summary>
    public class DirectSoundOut : IDisposable
    {
        private const int BufferMilliseconds = 50;

        private readonly object m_lock = new object();
        private WaveStream m_provider;
        private Thread m_thread;
        private PlaybackState m_playbackState = PlaybackState.Stopped;

        public PlaybackState PlaybackState
        {
            get { lock (m_lock) { return m_playbackState; } }
        }

        public void Init(WaveStream waveProvider)
        {
            m_provider = waveProvider;
        }

        public void Play()
        {
            lock (m_lock)
            {
                m_playbackState = PlaybackState.Playing;
                if (m_thread == null)
                {
                    m_thread = new Thread(PlaybackThread);
                    m_thread.IsBackground = true;
                    m_thread.Start();
                }
            }
        }

        public void Pause()
        {
            lock (m_lock)
            {
                if (m_playbackState == PlaybackState.Playing)
                {
                    m_playbackState = PlaybackState.Paused;
                }
            }
        }

        public void Stop()
        {
            lock (m_lock)
            {
                m_playbackState = PlaybackState.Stopped;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        private void PlaybackThread()
        {
            WaveFormat format = m_provider.WaveFormat;
            byte[] buffer = new byte[format.AverageBytesPerSecond * BufferMilliseconds / 1000 / format.BlockAlign * format.BlockAlign];
            while (true)
            {
                lock (m_lock)
                {
                    if (m_playbackState == PlaybackState.Stopped)
                    {
                        m_thread = null;
                        return;
                    }
                    if (m_playbackState == PlaybackState.Playing && m_provider.Read(buffer, 0, buffer.Length) == 0)
                    {
                        m_playbackState = PlaybackState.Stopped;
                    }
                }
                Thread.Sleep(BufferMilliseconds);
            }
        }
    }
}
