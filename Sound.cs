/*
 * Records audio from a DirectSound capture device into a PCM .wav file, and plays a sound file
 * back through a DirectSound secondary buffer. SetWaveFormat fills the format. StartRecord then
 * writes a 44-byte RIFF header with zero sizes, sizes a circular capture buffer and starts a
 * thread that keeps copying newly captured bytes to the file. StopRecord ends that thread, drains
 * the last bytes and writes the real sizes into the header, after which SoundFileIsReady is true.
 * OpenFileForPlay must succeed before Play, Stop, PlayStatus or PlayBytePosition are used, and
 * CriticalError reports errors in a message box without rethrowing them.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using System.IO;
using System.Threading;
namespace Fennoro
{
  public class Sound
  {


    /// <summary>
    /// The capture buffer is split into this many equal segments of soundNotifySize bytes each.
    /// </summary>
    private const int NUMBER_RECORD_NOTIFICATIONS = 16;
    Guid mguidCaptureDevice = Guid.Empty;

    /// <summary>
    /// Sized with two spare entries; InitNotifications fills entries 0 through
    /// NUMBER_RECORD_NOTIFICATIONS and passes only the first NUMBER_RECORD_NOTIFICATIONS of them to
    /// DirectSound.
    /// </summary>
    private BufferPositionNotify[] mdsPositionNotify =
                new BufferPositionNotify[NUMBER_RECORD_NOTIFICATIONS + 2];
    private CaptureDevicesCollection mdsCaptureDevices = new CaptureDevicesCollection();
    public CaptureDevicesCollection CaptureDevices { get { return mdsCaptureDevices; } }

    /// <summary>
    /// Shared with the polling thread: while true, WaitThread keeps copying data, and StopRecord
    /// clears it to end that loop.
    /// </summary>
    private bool soundCapturing;
    private int soundNotifySize;
    private int soundCaptureBufferSize;
    /// <summary>
    /// Offset in the circular capture buffer of the first byte not yet written to the file; it
    /// wraps modulo soundCaptureBufferSize.
    /// </summary>
    private int soundNextCaptureOffset;
    /// <summary>
    /// Running count of bytes written to the data chunk, which StopRecord uses for both header
    /// sizes.
    /// </summary>
    private int soundSampleCount;
    private string waveFileName;

    // Захват записи
    private Thread captureSoundNotifyThread;
    /// <summary>
    /// Its handle is attached to every notification position; it is created once, together with the
    /// polling thread.
    /// </summary>
    private System.Threading.AutoResetEvent captureSoundNotificationEvent;
    private BinaryWriter mbwWriter;
    private FileStream mfsWaveFile;

    // DirectX переменные
    private Notify soundNotify = null;
    private CaptureBuffer soundBuffer = null;
    private WaveFormat mwvfInputFormat;
    private Microsoft.DirectX.DirectSound.Capture soundCaptureDevice;
    private Microsoft.DirectX.DirectSound.Device playDevice = null;
    private Microsoft.DirectX.DirectSound.SecondaryBuffer soundPlayBuffer = null;
    /// <summary>
    /// False from StartRecord until StopRecord has patched the header and closed the file.
    /// </summary>
    private bool soundFileIsReady = false;
    /// <summary>
    /// Byte offset of the play cursor; soundPlayBuffer must already exist from OpenFileForPlay.
    /// </summary>
    public int PlayBytePosition
    {
      get
      {
        int playCur, writeCur;
        soundPlayBuffer.GetCurrentPosition(out playCur, out writeCur);
        return playCur;
      }
    }
    public bool SoundCapturing
    {
      get
      {
        return soundCapturing;
      }
    }
    public bool SoundFileIsReady
    {
      get
      {
        return soundFileIsReady;
      }
    }
    public Microsoft.DirectX.DirectSound.BufferStatus PlayStatus
    {
      get
      {
        return soundPlayBuffer.Status;
      }
    }
 
    /// <summary>
    /// Opens a capture device for the empty Guid held in mguidCaptureDevice; a failure is only
    /// reported, which leaves soundCaptureDevice null.
    /// </summary>
    public Sound()
    {
      try
      {

        soundCaptureDevice =
                  new Microsoft.DirectX.DirectSound.Capture(mguidCaptureDevice);
      }
      catch (Exception err)
      {
        CriticalError(ref err, "Sound Constructor");
      }
    }
    /// <summary>
    /// Call before StartRecord, because a zero channel count makes CreateCaptureBuffer return
    /// without a buffer. Example: 44100, 16, 2 gives BlockAlign 2 * (16 / 8) = 4 and
    /// AverageBytesPerSecond 4 * 44100 = 176400.
    /// </summary>
    public void SetWaveFormat(int samplesPerSecond, byte bitsPerSample, byte channels)
    {
      mwvfInputFormat.SamplesPerSecond = samplesPerSecond;
      mwvfInputFormat.BitsPerSample = (short)bitsPerSample;
      mwvfInputFormat.Channels = (short)channels;
      mwvfInputFormat.BlockAlign = Convert.ToInt16(mwvfInputFormat.Channels *
              (mwvfInputFormat.BitsPerSample / 8));
      mwvfInputFormat.AverageBytesPerSecond = mwvfInputFormat.BlockAlign *
              mwvfInputFormat.SamplesPerSecond;
    }
    /// <summary>
    /// Switches capture to the device at this index of CaptureDevices, disposing the previous
    /// device first. It has no try block, so its exceptions reach the caller; call it before
    /// StartRecord, since the capture buffer is built on soundCaptureDevice.
    /// </summary>
    public void SelectDevice(int deviceNumber)
    {
      mguidCaptureDevice = mdsCaptureDevices[deviceNumber].DriverGuid;
      if (soundCaptureDevice != null)
      {
        soundCaptureDevice.Dispose();
        soundCaptureDevice = null;
      }
      soundCaptureDevice =
                new Microsoft.DirectX.DirectSound.Capture(mguidCaptureDevice);
    } // SelectDevice
    public void StartRecord(string fileName)
    {
      try
      {

        soundFileIsReady = false;
        waveFileName = fileName;
        CreateSoundFile();
        // CreateSoundFile leaves the writer null when the name is empty or the file could not be
        // created, so recording stops here.
        if (mbwWriter == null)
          return;
        CreateCaptureBuffer();
        // True starts looping capture, so the buffer refills circularly until StopRecord.
        soundBuffer.Start(true);
      }
      catch (Exception err)
      {
        CriticalError(ref err, "StartRecord");
      }
    }
    // StartRecord
    public void StopRecord()
    {
      try
      {
        // Clearing the flag lets WaitThread leave its loop, and the join ensures it has stopped
        // writing before the final drain and the header patch below.
        soundCapturing = false;
        Thread pollThread = captureSoundNotifyThread;
        if (pollThread != null)
          pollThread.Join();
        soundBuffer.Stop();
        RecordCapturedData();
        // Offset 4 holds the RIFF chunk size, which is the data size plus the 36 header bytes that
        // follow that field; offset 40 holds the data size. Example: 176400 data bytes give 176436
        // and 176400.
        mbwWriter.Seek(4, SeekOrigin.Begin);
        mbwWriter.Write(Convert.ToInt32(soundSampleCount + 36));
        mbwWriter.Seek(40, SeekOrigin.Begin);
        mbwWriter.Write(soundSampleCount);
        mbwWriter.Close();
        mbwWriter = null;
        mfsWaveFile = null;
        soundFileIsReady = true;
      }
      catch (Exception err)
      {
        CriticalError(ref err, "StopRecord");
      }
    }
    // StopRecord
    private void CreateSoundFile()
    {
      // An empty name leaves no file open, and capture then does not start.
      if (waveFileName.Length == 0)
      {
        return;
      }
      if (File.Exists(waveFileName))
      {
        File.Delete(waveFileName);
      }
      try
      {
        CreateRIFF();
      }
      catch (Exception err)
      {
        CriticalError(ref err, "CreateSoundFile");
      }
    }
    /// <summary>
    /// Writes the 44-byte PCM header: 'RIFF', size, 'WAVE', a 16-byte 'fmt ' chunk, then 'data' and
    /// its size. Both sizes stay 0 until StopRecord seeks back to offsets 4 and 40, and each char
    /// array is written as four bytes by the writer's default UTF-8 encoding.
    /// </summary>
    private void CreateRIFF()
    {
      char[] ChunkRiff = { 'R', 'I', 'F', 'F' };
      char[] ChunkType = { 'W', 'A', 'V', 'E' };
      char[] ChunkFmt = { 'f', 'm', 't', ' ' };
      char[] ChunkData = { 'd', 'a', 't', 'a' };
      // shPad is the block align written to the header: 1 for 8-bit mono, 2 for 8-bit stereo or
      // 16-bit mono, and 4 for 16-bit stereo; any other format leaves 0.
      short shPad = 0;
      short FormatTag = 1;
      int Subchunk1Size = 16;
      int ChunkSize = 0;
      try
      {
        mfsWaveFile = new FileStream(waveFileName,
                FileMode.Create);
        ///Create a binary writer to simply write out the bytes for the .wav file.
        mbwWriter = new BinaryWriter(mfsWaveFile);
        //Calculate the BlockAlign, if there
        //input data is mono/stereo and 8/16 bit;
        if ((mwvfInputFormat.BitsPerSample == 8) &
                  (mwvfInputFormat.Channels == 1))
        {
          shPad = 1;
        }
        else if ((mwvfInputFormat.BitsPerSample == 8) &
             (mwvfInputFormat.Channels == 2) |
             ((mwvfInputFormat.BitsPerSample == 16) &
              (mwvfInputFormat.Channels == 1)))
        {
          shPad = 2;
        }
        else if ((mwvfInputFormat.BitsPerSample == 16) &
                  (mwvfInputFormat.Channels == 2))
        {
          shPad = 4;
        }
        ///Write out to the binary file all the components to create the RIFF header.
        ///Write out the RIFF char array.
        mbwWriter.Write(ChunkRiff);
        //Write the dummy 0 for now, but we will come back and put the size in later.
        mbwWriter.Write(ChunkSize);
        //Write out the Wave and Fmt type for the wave file.
        mbwWriter.Write(ChunkType);
        mbwWriter.Write(ChunkFmt);
        mbwWriter.Write(Subchunk1Size);
        mbwWriter.Write(FormatTag);
        mbwWriter.Write(mwvfInputFormat.Channels);
        mbwWriter.Write(mwvfInputFormat.SamplesPerSecond);
        mbwWriter.Write(mwvfInputFormat.AverageBytesPerSecond);
        mbwWriter.Write(shPad);
        mbwWriter.Write(mwvfInputFormat.BitsPerSample);
        // Write the audio data chunk (dummy value at this stage).
        mbwWriter.Write(ChunkData);
        // Data chunk size, patched at offset 40 by StopRecord.
        mbwWriter.Write(Convert.ToInt32(0));
      }
      catch (Exception err)
      {
        CriticalError(ref err, "CreateRIFF");
      }
    }
    /// <summary>
    /// Rebuilds the capture buffer for the current format after disposing any previous notify
    /// object and buffer, then resets the read offset and the byte count.
    /// </summary>
    private void CreateCaptureBuffer()
    {
      try
      {
        CaptureBufferDescription sound_capture_buf_desc = new CaptureBufferDescription();
        {
          if (soundNotify != null)
          {
            soundNotify.Dispose();
            soundNotify = null;
          }
          if (soundBuffer != null)
          {
            soundBuffer.Dispose();
            soundBuffer = null;
          }
          if (mwvfInputFormat.Channels == 0) return;
          // Each segment holds an eighth of a second of audio but at least 1024 bytes, rounded
          // down to whole sample frames. Example: 176400 / 8 = 22050, less 22050 % 4 = 2, gives
          // 22048, so the buffer is 16 * 22048 = 352768 bytes; 8000 Hz 8-bit mono gives 1000,
          // which is raised to 1024, for a buffer of 16384.
          if (1024 > (mwvfInputFormat.AverageBytesPerSecond / 8))
          {
            soundNotifySize = 1024;
          }
          else
          {
            soundNotifySize = mwvfInputFormat.AverageBytesPerSecond / 8;
          }
          soundNotifySize -= soundNotifySize % mwvfInputFormat.BlockAlign;
          soundCaptureBufferSize = soundNotifySize * NUMBER_RECORD_NOTIFICATIONS;
        }
        sound_capture_buf_desc.BufferBytes = soundCaptureBufferSize;
        // The tag is set here, so callers of SetWaveFormat need not set it.
        mwvfInputFormat.FormatTag = WaveFormatTag.Pcm;
        sound_capture_buf_desc.Format = mwvfInputFormat;
        soundBuffer = new CaptureBuffer(sound_capture_buf_desc, soundCaptureDevice);
        soundNextCaptureOffset = 0;
        soundSampleCount = 0;
        InitNotifications();
      }
      catch (Exception err)
      {
        CriticalError(ref err, "CreateCaptureBuffer");
      }
    }
    /// <summary>
    /// Starts the polling thread if none is running, then marks the last byte of each segment as a
    /// notification point.
    /// </summary>
    private void InitNotifications()
    {
      int i = 0;
      try
      {
        if (soundBuffer == null)
          throw new NullReferenceException();
        /*
        *
        * Create a thread to monitor the position of the Capture 
        * cursor.
        * 
        * Initialize the Capture Buffer for receiving the sound.
        * 
        */
        if (captureSoundNotifyThread == null)
        {
          // soundCapturing is set before Start so that WaitThread's loop runs from its first
          // check.
          captureSoundNotifyThread =
                    new Thread(
                    new ThreadStart(WaitThread));
          soundCapturing = true;
          captureSoundNotifyThread.Start();
          captureSoundNotificationEvent =
                    new System.Threading.AutoResetEvent(false);
        }
        for (i = 0; i <= NUMBER_RECORD_NOTIFICATIONS; i++)
        {
          // Last byte of segment i: with 1024-byte segments, the offsets are 1023, 2047 and so on.
          mdsPositionNotify[i].Offset =
                    (soundNotifySize * i) + soundNotifySize - 1;
          mdsPositionNotify[i].EventNotifyHandle =
                    captureSoundNotificationEvent.SafeWaitHandle.DangerousGetHandle();
        }
        soundNotify = new Notify(soundBuffer);
        soundNotify.SetNotificationPositions(mdsPositionNotify, 
                  NUMBER_RECORD_NOTIFICATIONS);
        soundCapturing = true;
      }
      catch (Exception err)
      {
        CriticalError(ref err, "InitNotifications");
      }
    }
    /// <summary>
    /// Polling loop on the worker thread. On exit it clears captureSoundNotifyThread, so the next
    /// recording starts a new thread.
    /// </summary>
    private void WaitThread()
    {
      try
      {
        // while полное прослушивание
        while (soundCapturing)
        {
          RecordCapturedData();
        }
        captureSoundNotifyThread = null;
      }
      catch (Exception err)
      {
        CriticalError(ref err, "WaitThread");
      }
    }
    /// <summary>
    /// Copies captured bytes from soundNextCaptureOffset up to the read cursor; both the polling
    /// thread and StopRecord's final drain use it.
    /// </summary>
    private void RecordCapturedData()
    {
      byte[] CaptureData = null;
      int ReadPos = 0;
      int CapturePos = 0;
      int LockSize = 0;
      try
      {
        soundBuffer.GetCurrentPosition(out CapturePos, out ReadPos);
        LockSize = ReadPos - soundNextCaptureOffset;
        // A negative span means the read cursor has wrapped; adding the buffer size gives the
        // distance, which is then rounded down to whole segments. Example: buffer 16384, segments
        // 1024, offset 15360, cursor 2100: -13260 + 16384 = 3124, less 52, so 3072 bytes are read
        // and the offset becomes (15360 + 3072) % 16384 = 2048.
        if (LockSize < 0)
        {
          LockSize += soundCaptureBufferSize;
          LockSize -= (LockSize % soundNotifySize);
        }
        // Nothing new has been captured since the last call.
        if (LockSize == 0)
          return;
        CaptureData = 
            (byte[])soundBuffer.Read(soundNextCaptureOffset, typeof(byte), 
                          LockFlag.None, LockSize);
        mbwWriter.Write(CaptureData, 0, CaptureData.Length);
        soundSampleCount += CaptureData.Length; 
        soundNextCaptureOffset += CaptureData.Length;
        soundNextCaptureOffset %= soundCaptureBufferSize;
      }
      catch (Exception err)
      {
        CriticalError(ref err, "RecordCapturedData");
      }
    }

    //---------------- Disc   Playing ----------------------
    public void Stop()
    {
      try
      {
        soundPlayBuffer.Stop();
      }
      catch (Exception err)
      {
        CriticalError(ref err, "PlayFile");
      }
    }
    /// <summary>
    /// Plays from the current position with priority 0; Default flags do not loop.
    /// </summary>
    public void Play()
    {
      try
      {
        soundPlayBuffer.Play(0, BufferPlayFlags.Default);
      }
      catch (Exception err)
      {
        CriticalError(ref err, "PlayFile");
      }
    }
    /// <summary>
    /// Returns false for a missing or empty file. Otherwise it creates a new playback device at
    /// Normal cooperative level for ctrl, loads the file into a secondary buffer and rewinds it.
    /// </summary>
    public bool OpenFileForPlay(Control ctrl, string fileName)
    {
      try
      {
        if (!File.Exists(fileName))
        {
          return false;
        }

        FileStream soundRead = File.OpenRead(fileName);
        long fileLength = soundRead.Length;
        soundRead.Close();
        if (fileLength == 0)
        {
          return false;
        }
        if (playDevice != null)
          playDevice = null;
        if (soundPlayBuffer != null)
          soundPlayBuffer = null;
        
        playDevice = new Microsoft.DirectX.DirectSound.Device();
        playDevice.SetCooperativeLevel(ctrl, CooperativeLevel.Normal);
        soundPlayBuffer = new SecondaryBuffer(fileName, playDevice);
        soundPlayBuffer.SetCurrentPosition(0);
      }
      catch (Exception err)
      {
        CriticalError(ref err, "OpenFileForPlay");
        return false;
      }
      // True only when opening succeeded.
      return true;
    }
    /// <summary>
    /// Restores the default cursor and shows the exception message with the failing method's name.
    /// It does not rethrow, so execution continues after the caller's catch block.
    /// </summary>
    private void CriticalError(ref Exception err, string sErrProcedure)
    {
      string S = null;
      Cursor.Current = System.Windows.Forms.Cursors.Default;
      S = "Exception: " + err.Message + 
          "\nMethod:   " + sErrProcedure + 
          " at Sound Class";
      MessageBox.Show(S);
    }

  }
}
