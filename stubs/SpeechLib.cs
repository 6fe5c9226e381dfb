// Stand-in for the SAPI 5 speech interop library (Interop.SpeechLib.dll, COM), which Mono does not
// have. It is a stand-in: its one recogniser listens to a stand-in microphone that hears silence.
// When a recognition context is enabled it listens for ListenMilliseconds and, having heard nothing
// that matches, raises FalseRecognition with that silence as the result's audio. It never raises
// Recognition or Hypothesis and never makes up text. SpVoice speaks nothing.
using System;
using System.Collections.Generic;
using System.IO;

namespace SpeechLib
{
    public enum SpeechRecognitionType
    {
        SRTStandard = 0
    }

    public enum SpeechRecoContextState
    {
        SRCS_Disabled = 0,
        SRCS_Enabled = 1
    }

    public enum SpeechRetainedAudioOptions
    {
        SRAONone = 0,
        SRAORetainAudio = 1
    }

    public enum SpeechDiscardType
    {
        SDTAudio = 64
    }

    public enum SpeechStreamFileMode
    {
        SSFMCreateForWrite = 3
    }

    public enum SpeechGrammarWordType
    {
        SGLexical = 1
    }

    public enum SpeechRuleAttributes
    {
        SRATopLevel = 1,
        SRADynamic = 32
    }

    public enum SpeechRuleState
    {
        SGDSInactive = 0,
        SGDSActive = 1
    }

    public enum SpeechVoiceSpeakFlags
    {
        SVSFDefault = 0,
        SVSFPurgeBeforeSpeak = 2
    }

    public delegate void _ISpeechRecoContextEvents_RecognitionEventHandler(int StreamNumber, object StreamPosition, SpeechRecognitionType RecognitionType, ISpeechRecoResult Result);
    public delegate void _ISpeechRecoContextEvents_HypothesisEventHandler(int StreamNumber, object StreamPosition, ISpeechRecoResult Result);
    public delegate void _ISpeechRecoContextEvents_FalseRecognitionEventHandler(int StreamNumber, object StreamPosition, ISpeechRecoResult Result);

    //==================================================================
    // Tokens: the stand-in microphone and the stand-in recogniser
    //==================================================================
    public interface SpObjectToken
    {
        string Id { get; }
    }

    public interface ISpeechObjectTokens
    {
        SpObjectToken Item(int index);
    }

    public interface ISpeechObjectTokenCategory
    {
        void SetId(string id, bool createIfNotExist);
        ISpeechObjectTokens EnumerateTokens(string requiredAttributes, string optionalAttributes);
    }

    internal class SpObjectTokenClass : SpObjectToken
    {
        private string id;

        public SpObjectTokenClass(string id)
        {
            this.id = id;
        }

        public string Id
        {
            get { return id; }
        }
    }

    internal class SpObjectTokensClass : ISpeechObjectTokens
    {
        private List<SpObjectToken> tokens = new List<SpObjectToken>();

        public SpObjectTokensClass(SpObjectToken token)
        {
            tokens.Add(token);
        }

        public SpObjectToken Item(int index)
        {
            return tokens[index];
        }
    }

    /// <summary>
    /// Every category holds one token, the stand-in device of that category (for the audio input
    /// category, the microphone that hears silence).
    /// </summary>
    public class SpObjectTokenCategoryClass : ISpeechObjectTokenCategory
    {
        private string categoryId = "";

        public void SetId(string id, bool createIfNotExist)
        {
            categoryId = id;
        }

        public ISpeechObjectTokens EnumerateTokens(string requiredAttributes, string optionalAttributes)
        {
            return new SpObjectTokensClass(new SpObjectTokenClass(categoryId + "\\TokenEnums\\StandIn"));
        }
    }

    //==================================================================
    // The in-process recogniser and its recognition context
    //==================================================================
    public interface SpInprocRecognizer
    {
        SpObjectToken AudioInput { get; set; }
        SpObjectToken Recognizer { get; set; }
        ISpeechObjectTokens GetRecognizers(string requiredAttributes, string optionalAttributes);
        void DisplayUI(int hWndParent, string title, string typeOfUI, ref object extraData);
        SpInProcRecoContext CreateRecoContext();
    }

    public class SpInprocRecognizerClass : SpInprocRecognizer
    {
        /// <summary>
        /// The Id of the only recogniser there is.
        /// </summary>
        public const string StandInRecognizerId = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech\\Recognizers\\Tokens\\StandIn";

        private SpObjectToken audioInput;
        private SpObjectToken recognizer = new SpObjectTokenClass(StandInRecognizerId);

        public SpObjectToken AudioInput
        {
            get { return audioInput; }
            set { audioInput = value; }
        }

        public SpObjectToken Recognizer
        {
            get { return recognizer; }
            set { recognizer = value; }
        }

        public ISpeechObjectTokens GetRecognizers(string requiredAttributes, string optionalAttributes)
        {
            return new SpObjectTokensClass(new SpObjectTokenClass(StandInRecognizerId));
        }

        /// <summary>
        /// The engine's set-up and training windows: the stand-in engine has none to show.
        /// </summary>
        public void DisplayUI(int hWndParent, string title, string typeOfUI, ref object extraData)
        {
        }

        public SpInProcRecoContext CreateRecoContext()
        {
            return new SpInProcRecoContextClass();
        }
    }

    public interface SpInProcRecoContext
    {
        SpeechRecoContextState State { get; set; }
        SpeechRetainedAudioOptions RetainedAudio { get; set; }
        SpAudioFormat RetainedAudioFormat { get; set; }
        ISpeechRecoGrammar CreateGrammar(object grammarId);
        event _ISpeechRecoContextEvents_RecognitionEventHandler Recognition;
        event _ISpeechRecoContextEvents_HypothesisEventHandler Hypothesis;
        event _ISpeechRecoContextEvents_FalseRecognitionEventHandler FalseRecognition;
    }

    /// <summary>
    /// A context is enabled when it is made, as in SAPI; the stand-in microphone's audio starts
    /// flowing each time State is set to SRCS_Enabled. The microphone gives silence, so after
    /// ListenMilliseconds of it the phrase is taken as ended and rejected: FalseRecognition is raised
    /// once (on the UI thread, through a Forms timer), with the silence heard as the result's audio
    /// when RetainedAudio is SRAORetainAudio. Setting SRCS_Disabled stops listening.
    /// </summary>
    internal class SpInProcRecoContextClass : SpInProcRecoContext
    {
        public const int ListenMilliseconds = 3000;

        private SpeechRecoContextState state = SpeechRecoContextState.SRCS_Enabled;
        private SpeechRetainedAudioOptions retainedAudio = SpeechRetainedAudioOptions.SRAONone;
        private SpAudioFormat retainedAudioFormat = new SpAudioFormatClass();
        private System.Windows.Forms.Timer listenTimer = new System.Windows.Forms.Timer();
        private DateTime listenStart;
        private long streamBytes;

        public event _ISpeechRecoContextEvents_RecognitionEventHandler Recognition;
        public event _ISpeechRecoContextEvents_HypothesisEventHandler Hypothesis;
        public event _ISpeechRecoContextEvents_FalseRecognitionEventHandler FalseRecognition;

        public SpInProcRecoContextClass()
        {
            listenTimer.Interval = ListenMilliseconds;
            listenTimer.Tick += new EventHandler(listenTimer_Tick);
        }

        public SpeechRecoContextState State
        {
            get { return state; }
            set
            {
                state = value;
                listenTimer.Enabled = false;
                if (state == SpeechRecoContextState.SRCS_Enabled)
                {
                    listenStart = DateTime.Now;
                    listenTimer.Enabled = true;
                }
            }
        }

        public SpeechRetainedAudioOptions RetainedAudio
        {
            get { return retainedAudio; }
            set { retainedAudio = value; }
        }

        public SpAudioFormat RetainedAudioFormat
        {
            get { return retainedAudioFormat; }
            set { retainedAudioFormat = value; }
        }

        public ISpeechRecoGrammar CreateGrammar(object grammarId)
        {
            return new SpeechRecoGrammarClass();
        }

        private void listenTimer_Tick(object sender, EventArgs e)
        {
            listenTimer.Enabled = false;
            SpAudioFormatClass format = (SpAudioFormatClass)retainedAudioFormat;
            long heardBytes = (long)((DateTime.Now - listenStart).TotalSeconds * format.SamplesPerSecond) * format.BlockAlign;
            streamBytes += heardBytes;
            byte[] audio = null;
            if (retainedAudio == SpeechRetainedAudioOptions.SRAORetainAudio)
            {
                audio = new byte[heardBytes];
            }
            SpeechRecoResultClass result = new SpeechRecoResultClass(audio, heardBytes * 10000000L / format.AverageBytesPerSecond);
            if (FalseRecognition != null)
            {
                FalseRecognition(1, (decimal)streamBytes, result);
            }
        }
    }

    //==================================================================
    // Audio format, results and streams
    //==================================================================
    public interface SpAudioFormat
    {
    }

    /// <summary>
    /// The engine's format for retained audio: 16 kHz, 16 bit, mono PCM.
    /// </summary>
    internal class SpAudioFormatClass : SpAudioFormat
    {
        public int SamplesPerSecond = 16000;
        public short BitsPerSample = 16;
        public short Channels = 1;

        public short BlockAlign
        {
            get { return (short)(Channels * BitsPerSample / 8); }
        }

        public int AverageBytesPerSecond
        {
            get { return SamplesPerSecond * BlockAlign; }
        }
    }

    public interface ISpeechRecoResultTimes
    {
        /// <summary>
        /// The length of the phrase in 100-ns units.
        /// </summary>
        object Length { get; }
    }

    public interface ISpeechPhraseInfo
    {
        string GetText(int startElement, int elements, bool useReplacements);
    }

    public interface ISpeechRecoResult
    {
        ISpeechRecoResultTimes Times { get; }
        ISpeechPhraseInfo PhraseInfo { get; }
        SpMemoryStream Audio(int startElement, int elements);
        void DiscardResultInfo(SpeechDiscardType valueTypes);
    }

    /// <summary>
    /// A rejected phrase: no words, and the audio heard (null when the context retains no audio).
    /// </summary>
    internal class SpeechRecoResultClass : ISpeechRecoResult, ISpeechRecoResultTimes, ISpeechPhraseInfo
    {
        private byte[] audio;
        private long length;

        public SpeechRecoResultClass(byte[] audio, long length)
        {
            this.audio = audio;
            this.length = length;
        }

        public ISpeechRecoResultTimes Times
        {
            get { return this; }
        }

        public object Length
        {
            get { return (decimal)length; }
        }

        public ISpeechPhraseInfo PhraseInfo
        {
            get { return this; }
        }

        public string GetText(int startElement, int elements, bool useReplacements)
        {
            return "";
        }

        public SpMemoryStream Audio(int startElement, int elements)
        {
            if (audio == null)
            {
                throw new InvalidOperationException("The recognition context retains no audio.");
            }
            return new SpMemoryStreamClass(audio);
        }

        public void DiscardResultInfo(SpeechDiscardType valueTypes)
        {
            if (valueTypes == SpeechDiscardType.SDTAudio)
            {
                audio = null;
            }
        }
    }

    public interface SpMemoryStream
    {
        int Read(out object buffer, int numberOfBytes);
    }

    internal class SpMemoryStreamClass : SpMemoryStream
    {
        private byte[] data;
        private int readPosition;

        public SpMemoryStreamClass(byte[] data)
        {
            this.data = data;
        }

        public int Read(out object buffer, int numberOfBytes)
        {
            int count = Math.Min(numberOfBytes, data.Length - readPosition);
            byte[] bytes = new byte[count];
            Array.Copy(data, readPosition, bytes, 0, count);
            readPosition += count;
            buffer = bytes;
            return count;
        }
    }

    public interface SpFileStream
    {
        SpAudioFormat Format { get; set; }
        void Open(string fileName, SpeechStreamFileMode fileMode, bool doEvents);
        int Write(object buffer);
        void Close();
    }

    /// <summary>
    /// Writes a PCM WAV file in its Format: the header on Open, the sizes on Close.
    /// </summary>
    public class SpFileStreamClass : SpFileStream
    {
        private SpAudioFormat format = new SpAudioFormatClass();
        private BinaryWriter writer;
        private int dataBytes;

        public SpAudioFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        public void Open(string fileName, SpeechStreamFileMode fileMode, bool doEvents)
        {
            writer = new BinaryWriter(new FileStream(fileName, FileMode.Create));
            dataBytes = 0;
            WriteHeader(writer, (SpAudioFormatClass)format, 0);
        }

        public int Write(object buffer)
        {
            byte[] bytes = (byte[])buffer;
            writer.Write(bytes);
            dataBytes += bytes.Length;
            return bytes.Length;
        }

        public void Close()
        {
            writer.Seek(0, SeekOrigin.Begin);
            WriteHeader(writer, (SpAudioFormatClass)format, dataBytes);
            writer.Close();
            writer = null;
        }

        /// <summary>
        /// Writes the header of a PCM WAV file in the format, with dataBytes of data to follow. The
        /// System.Speech stand-in writes its audio with it too.
        /// </summary>
        internal static void WriteHeader(BinaryWriter writer, SpAudioFormatClass format, int dataBytes)
        {
            writer.Write("RIFF".ToCharArray());
            writer.Write(dataBytes + 36);
            writer.Write("WAVEfmt ".ToCharArray());
            writer.Write(16);
            writer.Write((short)1);
            writer.Write(format.Channels);
            writer.Write(format.SamplesPerSecond);
            writer.Write(format.AverageBytesPerSecond);
            writer.Write(format.BlockAlign);
            writer.Write(format.BitsPerSample);
            writer.Write("data".ToCharArray());
            writer.Write(dataBytes);
        }
    }

    //==================================================================
    // Grammars
    //==================================================================
    public interface ISpeechGrammarRuleState
    {
        void AddWordTransition(ISpeechGrammarRuleState destState, string words, string separators, SpeechGrammarWordType type, string propertyName, int propertyId, ref object propertyValue, float weight);
        void AddRuleTransition(ISpeechGrammarRuleState destinationState, ISpeechGrammarRule rule, string propertyName, int propertyId, ref object propertyValue, float weight);
    }

    public interface ISpeechGrammarRule
    {
        ISpeechGrammarRuleState InitialState { get; }
        void Clear();
    }

    public interface ISpeechGrammarRules
    {
        ISpeechGrammarRule Add(string ruleName, SpeechRuleAttributes attributes, int ruleId);
        void Commit();
    }

    public interface ISpeechRecoGrammar
    {
        ISpeechGrammarRules Rules { get; }
        void CmdSetRuleState(string name, SpeechRuleState state);
    }

    /// <summary>
    /// The grammar is kept only in shape: the recogniser hears nothing that any phrase could
    /// match, so the phrases themselves are not needed.
    /// </summary>
    internal class SpeechRecoGrammarClass : ISpeechRecoGrammar, ISpeechGrammarRules
    {
        public ISpeechGrammarRules Rules
        {
            get { return this; }
        }

        public void CmdSetRuleState(string name, SpeechRuleState state)
        {
        }

        public ISpeechGrammarRule Add(string ruleName, SpeechRuleAttributes attributes, int ruleId)
        {
            return new SpeechGrammarRuleClass();
        }

        public void Commit()
        {
        }
    }

    internal class SpeechGrammarRuleClass : ISpeechGrammarRule, ISpeechGrammarRuleState
    {
        public ISpeechGrammarRuleState InitialState
        {
            get { return this; }
        }

        public void Clear()
        {
        }

        public void AddWordTransition(ISpeechGrammarRuleState destState, string words, string separators, SpeechGrammarWordType type, string propertyName, int propertyId, ref object propertyValue, float weight)
        {
        }

        public void AddRuleTransition(ISpeechGrammarRuleState destinationState, ISpeechGrammarRule rule, string propertyName, int propertyId, ref object propertyValue, float weight)
        {
        }
    }

    //==================================================================
    // Text to speech
    //==================================================================
    /// <summary>
    /// There is no synthesiser: Speak returns at once without a sound.
    /// </summary>
    public class SpVoice
    {
        private int rate;

        public int Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        public int Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            return 1;
        }
    }
}
