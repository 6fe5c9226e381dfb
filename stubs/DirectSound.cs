// Stand-in for Managed DirectX 1.1 DirectSound (Microsoft.DirectX.DirectSound.dll), which Mono does
// not have. It is a stand-in: there is one capture device, a microphone that hears silence. A capture
// buffer's position advances with elapsed time at its format's rate, Read gives zero bytes (silence),
// and notification events are signalled as the position passes their offsets. Playback plays no
// sound but keeps time: a SecondaryBuffer made from a WAV file is Playing until the length of its
// data has elapsed.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
    public enum WaveFormatTag
    {
        Pcm = 1
    }

    public enum LockFlag
    {
        None = 0
    }

    public enum BufferPlayFlags
    {
        Default = 0
    }

    public enum CooperativeLevel
    {
        Normal = 1
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels;
        public int SamplesPerSecond;
        public int AverageBytesPerSecond;
        public short BlockAlign;
        public short BitsPerSample;
    }

    public struct BufferPositionNotify
    {
        public int Offset;
        public IntPtr EventNotifyHandle;
    }

    public struct BufferStatus
    {
        public bool Playing;
    }

    //==================================================================
    // Capture
    //==================================================================
    public class DeviceInformation
    {
        public Guid DriverGuid;
    }

    /// <summary>
    /// One device: the default capture device (Guid.Empty).
    /// </summary>
    public class CaptureDevicesCollection
    {
        private DeviceInformation[] devices = { new DeviceInformation() };

        public DeviceInformation this[int index]
        {
            get { return devices[index]; }
        }
    }

    public class Capture : IDisposable
    {
        public Capture(Guid driverGuid)
        {
        }

        public void Dispose()
        {
        }
    }

    public class CaptureBufferDescription
    {
        public int BufferBytes;
        public WaveFormat Format;
    }

    /// <summary>
    /// A circular buffer of BufferBytes. While started, the capture position is the number of
    /// whole sample frames of elapsed time (at AverageBytesPerSecond) modulo the buffer size; the
    /// read position is the same, as the silence needs no processing. Callers poll it from another
    /// thread, so the position is kept under a lock.
    /// </summary>
    public class CaptureBuffer : IDisposable
    {
        private CaptureBufferDescription description;
        private Stopwatch clock = new Stopwatch();
        private System.Threading.Timer notifyTimer;
        private long notifiedBytes;
        private BufferPositionNotify[] notifyPositions = new BufferPositionNotify[0];
        private EventWaitHandle[] notifyEvents = new EventWaitHandle[0];
        private object positionLock = new object();

        public CaptureBuffer(CaptureBufferDescription description, Capture device)
        {
            this.description = description;
        }

        internal void SetNotificationPositions(BufferPositionNotify[] positions, EventWaitHandle[] events)
        {
            lock (positionLock)
            {
                notifyPositions = positions;
                notifyEvents = events;
            }
        }

        /// <summary>
        /// Bytes captured since Start, in whole sample frames.
        /// </summary>
        private long CapturedBytes
        {
            get
            {
                long frames = (long)(clock.Elapsed.TotalSeconds * description.Format.SamplesPerSecond);
                return frames * description.Format.BlockAlign;
            }
        }

        public void Start(bool looping)
        {
            lock (positionLock)
            {
                clock.Reset();
                clock.Start();
                notifiedBytes = 0;
            }
            notifyTimer = new System.Threading.Timer(new TimerCallback(SignalPassedPositions), null, 10, 10);
        }

        public void Stop()
        {
            lock (positionLock)
            {
                clock.Stop();
            }
            if (notifyTimer != null)
            {
                notifyTimer.Dispose();
                notifyTimer = null;
            }
            SignalPassedPositions(null);
        }

        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            lock (positionLock)
            {
                capturePosition = (int)(CapturedBytes % description.BufferBytes);
                readPosition = capturePosition;
            }
        }

        /// <summary>
        /// The captured bytes from bufferStartingLocation, wrapping round the buffer end: silence.
        /// </summary>
        public Array Read(int bufferStartingLocation, Type returnedDataType, LockFlag flag, params int[] ranks)
        {
            return Array.CreateInstance(returnedDataType, ranks[0]);
        }

        /// <summary>
        /// Signals the event of every notification offset that the capture position passed since
        /// the last call.
        /// </summary>
        private void SignalPassedPositions(object state)
        {
            lock (positionLock)
            {
                long captured = CapturedBytes;
                long bufferBytes = description.BufferBytes;
                for (int i = 0; i < notifyPositions.Length; i++)
                {
                    // The first byte count from notifiedBytes on that lies on this offset.
                    long next = notifiedBytes + ((notifyPositions[i].Offset - notifiedBytes % bufferBytes) + bufferBytes) % bufferBytes;
                    if (next < captured)
                    {
                        notifyEvents[i].Set();
                    }
                }
                notifiedBytes = captured;
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }

    public class Notify : IDisposable
    {
        private CaptureBuffer buffer;

        public Notify(CaptureBuffer buffer)
        {
            this.buffer = buffer;
        }

        /// <summary>
        /// The events are the callers' own, given by handle.
        /// </summary>
        public void SetNotificationPositions(BufferPositionNotify[] positions, int numberOfNotifications)
        {
            BufferPositionNotify[] used = new BufferPositionNotify[numberOfNotifications];
            EventWaitHandle[] events = new EventWaitHandle[numberOfNotifications];
            Array.Copy(positions, used, numberOfNotifications);
            for (int i = 0; i < numberOfNotifications; i++)
            {
                events[i] = new EventWaitHandle(false, EventResetMode.AutoReset);
                events[i].SafeWaitHandle = new SafeWaitHandle(used[i].EventNotifyHandle, false);
            }
            buffer.SetNotificationPositions(used, events);
        }

        public void Dispose()
        {
            buffer.SetNotificationPositions(new BufferPositionNotify[0], new EventWaitHandle[0]);
        }
    }

    //==================================================================
    // Playback
    //==================================================================
    public class Device : IDisposable
    {
        public void SetCooperativeLevel(System.Windows.Forms.Control owner, CooperativeLevel level)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Holds a WAV file's data length and rate from its header; the play position advances with
    /// elapsed time while playing and playing ends at the end of the data.
    /// </summary>
    public class SecondaryBuffer : IDisposable
    {
        private int dataBytes;
        private int bytesPerSecond;
        private int startPosition;
        private Stopwatch clock = new Stopwatch();

        public SecondaryBuffer(string fileName, Device device)
        {
            if (!ReadWaveHeader(fileName, out bytesPerSecond, out dataBytes))
            {
                throw new ArgumentException("Not a WAV file: " + fileName);
            }
        }

        /// <summary>
        /// Reads a WAV file's header: the bytes per second of its fmt chunk and the size of its data
        /// chunk. False when the file is not a WAV file. The media player stand-in takes its lengths
        /// from it too.
        /// </summary>
        internal static bool ReadWaveHeader(string fileName, out int bytesPerSecond, out int dataBytes)
        {
            bytesPerSecond = 0;
            dataBytes = 0;
            using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
            {
                if (new string(reader.ReadChars(4)) != "RIFF")
                {
                    return false;
                }
                reader.ReadInt32();
                if (new string(reader.ReadChars(4)) != "WAVE")
                {
                    return false;
                }
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string chunkName = new string(reader.ReadChars(4));
                    int chunkSize = reader.ReadInt32();
                    if (chunkName == "fmt ")
                    {
                        reader.ReadInt16();     // format tag
                        reader.ReadInt16();     // channels
                        reader.ReadInt32();     // samples per second
                        bytesPerSecond = reader.ReadInt32();
                        reader.BaseStream.Seek(chunkSize - 12, SeekOrigin.Current);
                    }
                    else if (chunkName == "data")
                    {
                        dataBytes = chunkSize;
                        break;
                    }
                    else
                    {
                        reader.BaseStream.Seek(chunkSize + (chunkSize & 1), SeekOrigin.Current);
                    }
                }
            }
            return true;
        }

        private int PlayPosition
        {
            get
            {
                long position = startPosition + (long)(clock.Elapsed.TotalSeconds * bytesPerSecond);
                if (position >= dataBytes)
                {
                    clock.Reset();
                    startPosition = dataBytes;
                    return dataBytes;
                }
                return (int)position;
            }
        }

        public BufferStatus Status
        {
            get
            {
                BufferStatus status;
                status.Playing = clock.IsRunning && PlayPosition < dataBytes;
                return status;
            }
        }

        public void GetCurrentPosition(out int playPosition, out int writePosition)
        {
            playPosition = PlayPosition;
            writePosition = playPosition;
        }

        public void SetCurrentPosition(int newPosition)
        {
            bool playing = clock.IsRunning;
            startPosition = newPosition;
            clock.Reset();
            if (playing)
            {
                clock.Start();
            }
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            if (PlayPosition >= dataBytes)
            {
                startPosition = 0;
            }
            clock.Start();
        }

        public void Stop()
        {
            startPosition = PlayPosition;
            clock.Reset();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
