// Stand-in for the .NET Framework's System.Speech.dll (System.Speech.Recognition and
// System.Speech.Synthesis), which Mono does not ship. It is a stand-in: the recogniser's default
// audio device is a microphone that hears silence. Each RecognizeAsync listens for
// ListenMilliseconds and, having heard nothing, raises SpeechRecognitionRejected once on the UI
// thread, with the silence as the result's audio. It never recognises or hypothesises text.
// The synthesiser speaks nothing.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Speech.Recognition
{
    public enum RecognizeMode
    {
        Single = 0,
        Multiple = 1
    }

    /// <summary>
    /// The grammar is kept only in shape: the recogniser hears nothing that any phrase could
    /// match, so the phrases themselves are not needed.
    /// </summary>
    public class GrammarBuilder
    {
        public void Append(string phrase)
        {
        }
    }

    public class Grammar
    {
        private string name = "";
        private bool loaded;

        internal Grammar()
        {
        }

        public Grammar(GrammarBuilder builder)
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool Loaded
        {
            get { return loaded; }
            internal set { loaded = value; }
        }
    }

    public class DictationGrammar : Grammar
    {
    }

    /// <summary>
    /// Audio in the engine's format: 16 kHz, 16 bit, mono PCM.
    /// </summary>
    public class RecognizedAudio
    {
        private const int SamplesPerSecond = 16000;
        private const short BlockAlign = 2;
        private byte[] audio;

        internal RecognizedAudio(TimeSpan duration)
        {
            audio = new byte[(long)(duration.TotalSeconds * SamplesPerSecond) * BlockAlign];
        }

        public TimeSpan Duration
        {
            get { return TimeSpan.FromSeconds((double)audio.Length / (SamplesPerSecond * BlockAlign)); }
        }

        public void WriteToWaveStream(Stream outputStream)
        {
            BinaryWriter writer = new BinaryWriter(outputStream);
            SpeechLib.SpFileStreamClass.WriteHeader(writer, new SpeechLib.SpAudioFormatClass(), audio.Length);
            writer.Write(audio);
            writer.Flush();
        }
    }

    public class RecognitionResult
    {
        private string text;
        private Grammar grammar;
        private RecognizedAudio audio;

        internal RecognitionResult(string text, Grammar grammar, RecognizedAudio audio)
        {
            this.text = text;
            this.grammar = grammar;
            this.audio = audio;
        }

        public string Text
        {
            get { return text; }
        }

        public Grammar Grammar
        {
            get { return grammar; }
        }

        public RecognizedAudio Audio
        {
            get { return audio; }
        }
    }

    public class SpeechRecognizedEventArgs : EventArgs
    {
        private RecognitionResult result;

        internal SpeechRecognizedEventArgs(RecognitionResult result)
        {
            this.result = result;
        }

        public RecognitionResult Result
        {
            get { return result; }
        }
    }

    public class SpeechHypothesizedEventArgs : EventArgs
    {
        private RecognitionResult result;

        internal SpeechHypothesizedEventArgs(RecognitionResult result)
        {
            this.result = result;
        }

        public RecognitionResult Result
        {
            get { return result; }
        }
    }

    public class SpeechRecognitionRejectedEventArgs : EventArgs
    {
        private RecognitionResult result;

        internal SpeechRecognitionRejectedEventArgs(RecognitionResult result)
        {
            this.result = result;
        }

        public RecognitionResult Result
        {
            get { return result; }
        }
    }

    public class LoadGrammarCompletedEventArgs : EventArgs
    {
        private Grammar grammar;

        internal LoadGrammarCompletedEventArgs(Grammar grammar)
        {
            this.grammar = grammar;
        }

        public Grammar Grammar
        {
            get { return grammar; }
        }
    }

    /// <summary>
    /// Listens from RecognizeAsync until RecognizeAsyncCancel/RecognizeAsyncStop. The default audio
    /// device hears silence, so after ListenMilliseconds the phrase is taken as ended and rejected
    /// once. The rejection is raised by a Forms timer, that is on the thread that started the
    /// recognition (the UI thread).
    /// </summary>
    public class SpeechRecognitionEngine : IDisposable
    {
        public const int ListenMilliseconds = 3000;

        private bool hasAudioInput;
        private int maxAlternates = 10;
        private List<Grammar> grammars = new List<Grammar>();
        private System.Windows.Forms.Timer listenTimer = new System.Windows.Forms.Timer();
        private DateTime listenStart;

        public event EventHandler<SpeechHypothesizedEventArgs> SpeechHypothesized;
        public event EventHandler<SpeechRecognizedEventArgs> SpeechRecognized;
        public event EventHandler<SpeechRecognitionRejectedEventArgs> SpeechRecognitionRejected;

        public SpeechRecognitionEngine()
        {
            listenTimer.Interval = ListenMilliseconds;
            listenTimer.Tick += new EventHandler(listenTimer_Tick);
        }

        public int MaxAlternates
        {
            get { return maxAlternates; }
            set { maxAlternates = value; }
        }

        public void SetInputToDefaultAudioDevice()
        {
            hasAudioInput = true;
        }

        /// <summary>
        /// Settings such as CFGConfidenceRejectionThreshold change nothing when nothing is heard.
        /// </summary>
        public void UpdateRecognizerSetting(string settingName, int updatedValue)
        {
        }

        public void LoadGrammar(Grammar grammar)
        {
            grammars.Add(grammar);
            grammar.Loaded = true;
        }

        public void UnloadGrammar(Grammar grammar)
        {
            grammars.Remove(grammar);
            grammar.Loaded = false;
        }

        public void UnloadAllGrammars()
        {
            foreach (Grammar grammar in grammars)
            {
                grammar.Loaded = false;
            }
            grammars.Clear();
        }

        public void RecognizeAsync(RecognizeMode mode)
        {
            if (!hasAudioInput)
            {
                throw new InvalidOperationException("No audio input is supplied to this recognizer. Use the method SetInputToDefaultAudioDevice if a microphone is connected to the system, otherwise use SetInputToWaveFile, SetInputToWaveStream or SetInputToAudioStream.");
            }
            listenStart = DateTime.Now;
            listenTimer.Enabled = false;
            listenTimer.Enabled = true;
        }

        public void RecognizeAsyncCancel()
        {
            listenTimer.Enabled = false;
        }

        public void RecognizeAsyncStop()
        {
            listenTimer.Enabled = false;
        }

        private void listenTimer_Tick(object sender, EventArgs e)
        {
            listenTimer.Enabled = false;
            RecognitionResult result = new RecognitionResult("", null, new RecognizedAudio(DateTime.Now - listenStart));
            if (SpeechRecognitionRejected != null)
            {
                SpeechRecognitionRejected(this, new SpeechRecognitionRejectedEventArgs(result));
            }
        }

        public void Dispose()
        {
            listenTimer.Dispose();
        }
    }
}

namespace System.Speech.Synthesis
{
    /// <summary>
    /// There is no synthesiser: SpeakAsync returns at once without a sound.
    /// </summary>
    public class SpeechSynthesizer : IDisposable
    {
        private int rate;

        public int Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        public void SpeakAsync(string textToSpeak)
        {
        }

        public void Dispose()
        {
        }
    }
}
