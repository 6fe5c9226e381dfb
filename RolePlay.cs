using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using AMP3DJLib;
using SpeechLib;
using System.Speech.Recognition;


namespace Fennoro
{
    public partial class RolePlay : Conversation
    {
        private enum currentUserSpeechProfileStateType : int
        { NoProfile, InCompleteProfile, CompleteProfile }

        private bool UseSpeechLibOption;
        /// <summary>
        /// Raw lines from the characters section, each holding the speaker name, then a colon, then
        /// the picture file name; SetPersonNamesAndPictures matches the text before the first colon
        /// against each speaker's name.
        /// </summary>
        private List<string> personPicFileNames = new List<string>();              // Files and names separated by ':'
        /// <summary>
        /// Each button's Index equals its position in this list.
        /// </summary>
        private List<MyButton> persons = new List<MyButton>();
        /// <summary>
        /// Set to true by PersonClickHandle. Both Rec paths refuse to start while it is false,
        /// Pause resets the Rec picture only when it is true, and together with
        /// langTxt.RecordComplete it decides whether changing character asks for confirmation.
        /// </summary>
        private bool personSelect = false;

        /// <summary>
        /// WAV file next to the media file, derived from mediaPlayer.URL in LoadData;
        /// speakerBtn_Click plays the current line from it between the line's begTime and endTime.
        /// </summary>
        private string SpeechFilePath;
        private bool canChangeConfidence1To100;
        /// <summary>
        /// Prefix symbol for the SAPI sentence grammar: "-" for a low threshold, "+" for a high
        /// one, and empty for the middle band. SetPronunciaitonSensitivity computes it and
        /// SetSensitivityBySymbol applies it.
        /// </summary>
        private string confidenceBySymbol = "";
        /// <summary>
        /// SAPI recognition context. InitializeSpeechRecognition does its setup only while this is
        /// null, and TurnSpeechRecognitionOn and TurnSpeechRecognitionOff switch its State to start
        /// or stop listening.
        /// </summary>
        private SpInProcRecoContext recognizerContext;
        /// <summary>
        /// In-process SAPI recognizer created with the form. In both engine modes it selects the
        /// audio input and the recognizer, and it opens the microphone and training dialogs.
        /// </summary>
        private SpInprocRecognizer recognizerAudio = new SpInprocRecognizerClass();
        /// <summary>
        /// Per-line recording limit in milliseconds, set in langTxt_StartSpeechRecognition. The
        /// shared timer's Tick compares its Interval with this value to tell a timeout from a
        /// rejection pause.
        /// </summary>
        private int speechRecogMaxRecTime;
        /// <summary>
        /// SAPI result of the latest false recognition, kept so the attempt can still be saved or
        /// played; set to null when a line is recognized.
        /// </summary>
        private ISpeechRecoResult recognizerContextSpeechResult;
        /// <summary>
        /// Audio stream copied out of a SAPI result before its audio is discarded; WriteAudioToFile
        /// reads the samples from here.
        /// </summary>
        private SpMemoryStream recognizerContextAudio;
        /// <summary>
        /// System.Speech counterpart of recognizerContextSpeechResult: the latest rejected result,
        /// or null after a successful recognition.
        /// </summary>
        private RecognitionResult recognizerSpeechResult;
        /// <summary>
        /// Set once the current attempt's audio is written; each new hypothesis clears it.
        /// </summary>
        private bool isSpeechRecogAudioSaved;
        /// <summary>
        /// True while the panel is at its small height; the hypothesis handlers and
        /// langTxt_StartSpeechRecognition shrink it again only when this is false.
        /// </summary>
        private bool isSndRecogPanelSmallSize;
        /// <summary>
        /// Toggled with Alt+S in the recognized-text box; while set, every sensitivity change
        /// writes the tracker value into that box.
        /// </summary>
        private bool showSensitivityNumber = false;
        /// <summary>
        /// Checked by FinishSndRecog, which stops the media player and langTxt's play timer when it
        /// is set; cleared when langTxt reports that playback reached its end.
        /// </summary>
        private bool originalSoundPlaying;
        /// <summary>
        /// The main form's shared player named effectPlayer, fetched in the constructor only when a
        /// microphone is ready. Playback of the original line, of the user's recording and the OK
        /// sound all go through it.
        /// </summary>
        AxWMPLib.AxWindowsMediaPlayer effectPlayer;

        private volatile recogintionStateEnum recogintionState;
        private enum recogintionStateEnum : int
        { NowIsOff, MakeTurnOn, MakeTurnOff, Working }

        /// <summary>
        /// Created only for the System.Speech engine.
        /// </summary>
        private Timer myRejectTimer;
        /// <summary>
        /// One-shot 500 ms timer started by myRejectTimer_Tick; its tick wipes the red text and
        /// turns itself off.
        /// </summary>
        private Timer clearTextAfterMyReject;

        /// <summary>
        /// Graphics drawn on by showVerticalBar. Both are created on the first recognition attempt,
        /// reused after that, and disposed when the form closes.
        /// </summary>
        private Graphics userSpeechWavePictureGrahpicsCanvas;
        private Graphics originalSpeechWavePictureGrahpicsCanvas;
        /// <summary>
        /// Title label top after scaling, kept for the wave view.
        /// </summary>
        private int SndPanelTitleLabelTopInShowSndWave;

        /// <summary>
        /// SAPI grammar for the current line. SetSensitivityBySymbol rebuilds sentenceRule's single
        /// word transition for each line and commits the grammar's Rules after each change.
        /// </summary>
        private ISpeechRecoGrammar mySpeechLibGrammar;
        private ISpeechGrammarRule topRule;
        private ISpeechGrammarRule sentenceRule;

        /// <summary>
        /// System.Speech engine returned by SweetLibrary.RecognizerInit; it is set only when that
        /// engine type is active.
        /// </summary>
        private SpeechRecognitionEngine recognizer;
        /// <summary>
        /// Grammar for the current line, named SweetGrammar when langTxt_StartSpeechRecognition
        /// builds it. Null means there is nothing to stop and unload before the next line's grammar
        /// is loaded.
        /// </summary>
        private System.Speech.Recognition.Grammar myGrammar;
        /// <summary>
        /// Index of the line being checked, taken from the StartSpeechRecognition event.
        /// </summary>
        private int recognizingTxtNdx;
        /// <summary>
        /// Raw text of the current line as langTxt passed it, before commas and ignore-words are
        /// stripped. SetSensitivityBySymbol builds the SAPI grammar from this field rather than
        /// from a parameter.
        /// </summary>
        private string textForRecognition = "";
        /// <summary>
        /// Dictation grammar; DisableDictationGrammar unloads it and clears
        /// inCheckWithDictationGrammar.
        /// </summary>
        private DictationGrammar dictationGrammar;
        private bool inContextRecording;
        /// <summary>
        /// Copied from the Loaded flag of the grammar reported by a LoadGrammarCompleted event.
        /// </summary>
        private bool wasGrammarLoaded;
        private bool inCheckWithDictationGrammar;
        /// <summary>
        /// Reentry guard for recognizer_SpeechRecognized, which pumps messages while it shows the
        /// OK picture.
        /// </summary>
        private bool inSpeechRecognized;
        private bool showUserSpeechWave = true;
        private bool showBookWave = false;
        private bool userShowWaveWasDone = false;
        private bool inShowWaveProcess = false;

        /// <summary>
        /// Reentry guard for the Alt+S key handler.
        /// </summary>
        private bool inAltSProcess = false;

        #region " building form "
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container that the designer timer recogTextClearOrMaxRecordTimer is created with;
        /// Dispose releases it together with the other registered components.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hidden template button. Each generated character button copies its width and height, and
        /// ArrangeCharacterImages starts the first row at its top.
        /// </summary>
        protected MyButton personImagePattern;
        /// <summary>
        /// Thin line above the character buttons. ArrangeCharacterImages starts each row at its
        /// left edge and stretches it to the text area's right edge.
        /// </summary>
        private System.Windows.Forms.PictureBox dividerLine;
        protected MyButton compareImg;
        protected MyButton levelImg2;
        protected MyButton levelImg1;
        protected MyButton levelImg3;
        /// <summary>
        /// Arrow that advances langTxt.CompareCnt; compareCntImg next to it shows the current count
        /// as an image.
        /// </summary>
        protected MyButton cmpArwBtn;
        protected MyButton compareCntImg;
        /// <summary>
        /// Progress bar and speak picture handed to langTxt in the constructor; in human-comparison
        /// mode the Rec paths place the bar beside the picture.
        /// </summary>
        private System.Windows.Forms.ProgressBar speakPB;
        protected MyButton sndRecogStartBtn;
        /// <summary>
        /// Wave analysis control, initialised in the constructor only when a microphone is ready;
        /// its WaveAnalysisDone event is handled by this form.
        /// </summary>
        private AxAMP3DJLib.AxAmp3dj axAmp3dj1;
        private System.Windows.Forms.PictureBox tmpOriginW;
        /// <summary>
        /// Hidden picture; showVerticalBar uses its height as the length of the red position line
        /// drawn on the wave pictures.
        /// </summary>
        private System.Windows.Forms.PictureBox tmpUserW;
        private System.Windows.Forms.PictureBox waitImg;
        private System.Windows.Forms.Button speakImg;
        /// <summary>
        /// One timer with two jobs, the per-line recording limit and the 300 ms pause after a
        /// rejection. Its Interval tells the Tick handler which one is armed.
        /// </summary>
        private System.Windows.Forms.Timer recogTextClearOrMaxRecordTimer;
        /// <summary>
        /// Vertical slider that sets langTxt.UserEnglishLevel in three bands; it is shown only in
        /// human-comparison mode.
        /// </summary>
        private MyVerticalTracker levelTracker;
        protected System.Windows.Forms.PictureBox pictureBoxSndRecogStartBtn;
        protected System.Windows.Forms.PictureBox pictureBoxCompareImg;
        protected MyButton speakerBtn;
        private System.Windows.Forms.TextBox sndRecognizedText;
        private System.Windows.Forms.Label sndSpeechTextLbl;
        protected MyButton sndRecogCloseBtn;
        protected MyButton microphoneTestBtn;
        protected MyButton speechTrainBtn;
        /// <summary>
        /// Sensitivity slider on the recognition panel; it starts from
        /// SweetLibrary.SpeechConfidenceLevel and every change is saved back there.
        /// </summary>
        private MyTracker thresholdTracker;
        /// <summary>
        /// List of speech profiles; choosing any entry but the first applies that entry's settings.
        /// </summary>
        private System.Windows.Forms.ListBox speechUsersList;
        /// <summary>
        /// Tick and cross pictures at the same spot; the recognized handlers show the tick and hide
        /// the cross.
        /// </summary>
        private System.Windows.Forms.PictureBox speechRecognizedOkPicture;
        private System.Windows.Forms.PictureBox speechRecognizedNotOkPicture;
        /// <summary>
        /// Wave pictures for the original and the user's audio, placed below the threshold slider,
        /// so the small panel height hides them.
        /// </summary>
        private System.Windows.Forms.PictureBox originalSpeechWavePicture;
        private System.Windows.Forms.PictureBox userSpeechWavePicture;
        private System.Windows.Forms.Label originalSpeechlabel;
        /// <summary>
        /// Chart with two series: the original audio at index 0 and the user's at index 1, the
        /// second one added by the constructor.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label userSpeechlabel;
        protected MyButton showWaveBtn;
        protected MyButton userSpeakerBtn;
        private System.Windows.Forms.PictureBox pictureBoxSndRecogCloseBtn;
        private System.Windows.Forms.Label SndPanelTitleLabel;
        private System.Windows.Forms.PictureBox pictureBoxMicrophoneTestBtn;
        private System.Windows.Forms.PictureBox pictureBoxMicrophoneTestClickedBtn;
        private System.Windows.Forms.PictureBox pictureBoxSpeechTrainBtn;
        private System.Windows.Forms.PictureBox pictureBoxSpeechTrainClickedBtn;
        private System.Windows.Forms.PictureBox pictureBoxShowWaveBtn;
        private System.Windows.Forms.PictureBox pictureBoxShowWaveClickedBtn;
        private System.Windows.Forms.PictureBox pictureBoxSndRecogCloseClickedBtn;
        /// <summary>
        /// Recognition panel holding the text, the wave views and the panel buttons; it is shown
        /// for each learner line in engine mode and hidden when the attempt ends.
        /// </summary>
        private System.Windows.Forms.Panel sndRecogPanel;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RolePlay));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.personImagePattern = new Fennoro.MyButton();
            this.dividerLine = new System.Windows.Forms.PictureBox();
            this.compareImg = new Fennoro.MyButton();
            this.levelImg2 = new Fennoro.MyButton();
            this.levelImg1 = new Fennoro.MyButton();
            this.levelImg3 = new Fennoro.MyButton();
            this.cmpArwBtn = new Fennoro.MyButton();
            this.compareCntImg = new Fennoro.MyButton();
            this.speakPB = new System.Windows.Forms.ProgressBar();
            this.sndRecogStartBtn = new Fennoro.MyButton();
            this.axAmp3dj1 = new AxAMP3DJLib.AxAmp3dj();
            this.tmpOriginW = new System.Windows.Forms.PictureBox();
            this.tmpUserW = new System.Windows.Forms.PictureBox();
            this.waitImg = new System.Windows.Forms.PictureBox();
            this.speakImg = new System.Windows.Forms.Button();
            this.recogTextClearOrMaxRecordTimer = new System.Windows.Forms.Timer(this.components);
            this.levelTracker = new Fennoro.MyVerticalTracker();
            this.pictureBoxSndRecogStartBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxCompareImg = new System.Windows.Forms.PictureBox();
            this.speakerBtn = new Fennoro.MyButton();
            this.sndRecognizedText = new System.Windows.Forms.TextBox();
            this.sndSpeechTextLbl = new System.Windows.Forms.Label();
            this.sndRecogCloseBtn = new Fennoro.MyButton();
            this.microphoneTestBtn = new Fennoro.MyButton();
            this.speechTrainBtn = new Fennoro.MyButton();
            this.thresholdTracker = new Fennoro.MyTracker();
            this.speechUsersList = new System.Windows.Forms.ListBox();
            this.speechRecognizedOkPicture = new System.Windows.Forms.PictureBox();
            this.speechRecognizedNotOkPicture = new System.Windows.Forms.PictureBox();
            this.originalSpeechWavePicture = new System.Windows.Forms.PictureBox();
            this.userSpeechWavePicture = new System.Windows.Forms.PictureBox();
            this.originalSpeechlabel = new System.Windows.Forms.Label();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.userSpeechlabel = new System.Windows.Forms.Label();
            this.showWaveBtn = new Fennoro.MyButton();
            this.userSpeakerBtn = new Fennoro.MyButton();
            this.pictureBoxSndRecogCloseBtn = new System.Windows.Forms.PictureBox();
            this.SndPanelTitleLabel = new System.Windows.Forms.Label();
            this.pictureBoxMicrophoneTestBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxMicrophoneTestClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxSpeechTrainBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxSpeechTrainClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxShowWaveBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxShowWaveClickedBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxSndRecogCloseClickedBtn = new System.Windows.Forms.PictureBox();
            this.sndRecogPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.langTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.persianTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rolePlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playSpeedOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRolePlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLangTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryLangTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPersianTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryPersianTxtOnOffBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExtraMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExtraMovieClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.footnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPauseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwdBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPracticeBtnPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLessonBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitListBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.personImagePattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dividerLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelImg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelImg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelImg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmpArwBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareCntImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sndRecogStartBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAmp3dj1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmpOriginW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmpUserW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waitImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSndRecogStartBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompareImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sndRecogCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneTestBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechTrainBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechRecognizedOkPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechRecognizedNotOkPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalSpeechWavePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpeechWavePicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.showWaveBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpeakerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSndRecogCloseBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMicrophoneTestBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMicrophoneTestClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeechTrainBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeechTrainClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowWaveBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowWaveClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSndRecogCloseClickedBtn)).BeginInit();
            this.sndRecogPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // langTxtOnOffBtn
            // 
            this.langTxtOnOffBtn.Location = new System.Drawing.Point(938, 516);
            // 
            // persianTxtOnOffBtn
            // 
            this.persianTxtOnOffBtn.Location = new System.Drawing.Point(938, 454);
            // 
            // playSpeedOnOffBtn
            // 
            this.playSpeedOnOffBtn.Location = new System.Drawing.Point(931, 543);
            // 
            // pictureBoxLangTxtOnOffBtn
            // 
            this.pictureBoxLangTxtOnOffBtn.Location = new System.Drawing.Point(931, 503);
            this.pictureBoxLangTxtOnOffBtn.Size = new System.Drawing.Size(82, 37);
            // 
            // pictureBoxPersianTxtOnOffBtn
            // 
            this.pictureBoxPersianTxtOnOffBtn.Visible = false;
            // 
            // pictureBoxSecondaryPersianTxtOnOffBtn
            // 
            this.pictureBoxSecondaryPersianTxtOnOffBtn.Visible = false;
            // 
            // PauseBtn
            // 
            this.PauseBtn.Click += new System.EventHandler(this.PauseBtn_Click);
            // 
            // RecBtn
            // 
            this.RecBtn.Click += new System.EventHandler(this.RecBtn_Click);
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // levelName
            // 
            this.levelName.Location = new System.Drawing.Point(558, 210);
            // 
            // personImagePattern
            // 
            this.personImagePattern.AlwaysClicked = false;
            this.personImagePattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("personImagePattern.BackgroundImage")));
            this.personImagePattern.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.personImagePattern.ClickImageFileName = "PersTxtShwClick.jpg";
            this.personImagePattern.Has3StateImages = true;
            this.personImagePattern.Index = ((byte)(0));
            this.personImagePattern.IsImageFromAVPath = false;
            this.personImagePattern.Location = new System.Drawing.Point(92, 436);
            this.personImagePattern.Margin = new System.Windows.Forms.Padding(0);
            this.personImagePattern.Name = "personImagePattern";
            this.personImagePattern.NormalImageFileName = "PersTxtShwNorm.jpg";
            this.personImagePattern.OverImageFileName = "PersTxtShwOver.jpg";
            this.personImagePattern.RightTooltipAlign = false;
            this.personImagePattern.Size = new System.Drawing.Size(38, 50);
            this.personImagePattern.TabIndex = 75;
            this.personImagePattern.TabStop = false;
            this.personImagePattern.Visible = false;
            // 
            // dividerLine
            // 
            this.dividerLine.BackColor = System.Drawing.SystemColors.ControlText;
            this.dividerLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dividerLine.Location = new System.Drawing.Point(91, 431);
            this.dividerLine.Name = "dividerLine";
            this.dividerLine.Size = new System.Drawing.Size(478, 2);
            this.dividerLine.TabIndex = 76;
            this.dividerLine.TabStop = false;
            // 
            // compareImg
            // 
            this.compareImg.AlwaysClicked = false;
            this.compareImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compareImg.BackgroundImage")));
            this.compareImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compareImg.ClickImageFileName = "RoleCompClick.jpg";
            this.compareImg.Has3StateImages = true;
            this.compareImg.Index = ((byte)(0));
            this.compareImg.IsImageFromAVPath = false;
            this.compareImg.Location = new System.Drawing.Point(938, 253);
            this.compareImg.Margin = new System.Windows.Forms.Padding(0);
            this.compareImg.Name = "compareImg";
            this.compareImg.NormalImageFileName = "RoleCompNorm.jpg";
            this.compareImg.OverImageFileName = "RoleCompOver.jpg";
            this.compareImg.RightTooltipAlign = false;
            this.compareImg.Size = new System.Drawing.Size(60, 60);
            this.compareImg.TabIndex = 77;
            this.compareImg.TabStop = false;
            this.compareImg.Visible = false;
            this.compareImg.Click += new System.EventHandler(this.compareImg_Click);
            // 
            // levelImg2
            // 
            this.levelImg2.AlwaysClicked = false;
            this.levelImg2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("levelImg2.BackgroundImage")));
            this.levelImg2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.levelImg2.ClickImageFileName = "playlevel2Click.jpg";
            this.levelImg2.Has3StateImages = true;
            this.levelImg2.Index = ((byte)(0));
            this.levelImg2.IsImageFromAVPath = false;
            this.levelImg2.Location = new System.Drawing.Point(946, 397);
            this.levelImg2.Margin = new System.Windows.Forms.Padding(0);
            this.levelImg2.Name = "levelImg2";
            this.levelImg2.NormalImageFileName = "playlevel2Norm.jpg";
            this.levelImg2.OverImageFileName = "playlevel2Over.jpg";
            this.levelImg2.RightTooltipAlign = false;
            this.levelImg2.Size = new System.Drawing.Size(44, 22);
            this.levelImg2.TabIndex = 78;
            this.levelImg2.TabStop = false;
            this.levelImg2.Visible = false;
            this.levelImg2.Click += new System.EventHandler(this.levelImg2_Click);
            // 
            // levelImg1
            // 
            this.levelImg1.AlwaysClicked = false;
            this.levelImg1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("levelImg1.BackgroundImage")));
            this.levelImg1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.levelImg1.ClickImageFileName = "playlevel1Click.jpg";
            this.levelImg1.Has3StateImages = true;
            this.levelImg1.Index = ((byte)(0));
            this.levelImg1.IsImageFromAVPath = false;
            this.levelImg1.Location = new System.Drawing.Point(946, 366);
            this.levelImg1.Margin = new System.Windows.Forms.Padding(0);
            this.levelImg1.Name = "levelImg1";
            this.levelImg1.NormalImageFileName = "playlevel1Norm.jpg";
            this.levelImg1.OverImageFileName = "playlevel1Over.jpg";
            this.levelImg1.RightTooltipAlign = false;
            this.levelImg1.Size = new System.Drawing.Size(44, 22);
            this.levelImg1.TabIndex = 79;
            this.levelImg1.TabStop = false;
            this.levelImg1.Visible = false;
            this.levelImg1.Click += new System.EventHandler(this.levelImg1_Click);
            // 
            // levelImg3
            // 
            this.levelImg3.AlwaysClicked = false;
            this.levelImg3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("levelImg3.BackgroundImage")));
            this.levelImg3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.levelImg3.ClickImageFileName = "playlevel3Click.jpg";
            this.levelImg3.Has3StateImages = true;
            this.levelImg3.Index = ((byte)(0));
            this.levelImg3.IsImageFromAVPath = false;
            this.levelImg3.Location = new System.Drawing.Point(946, 430);
            this.levelImg3.Margin = new System.Windows.Forms.Padding(0);
            this.levelImg3.Name = "levelImg3";
            this.levelImg3.NormalImageFileName = "playlevel3Norm.jpg";
            this.levelImg3.OverImageFileName = "playlevel3Over.jpg";
            this.levelImg3.RightTooltipAlign = false;
            this.levelImg3.Size = new System.Drawing.Size(44, 22);
            this.levelImg3.TabIndex = 80;
            this.levelImg3.TabStop = false;
            this.levelImg3.Visible = false;
            this.levelImg3.Click += new System.EventHandler(this.levelImg3_Click);
            // 
            // cmpArwBtn
            // 
            this.cmpArwBtn.AlwaysClicked = false;
            this.cmpArwBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmpArwBtn.BackgroundImage")));
            this.cmpArwBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmpArwBtn.ClickImageFileName = "speechcmparwClick.jpg";
            this.cmpArwBtn.Has3StateImages = true;
            this.cmpArwBtn.Index = ((byte)(0));
            this.cmpArwBtn.IsImageFromAVPath = false;
            this.cmpArwBtn.Location = new System.Drawing.Point(965, 367);
            this.cmpArwBtn.Margin = new System.Windows.Forms.Padding(0);
            this.cmpArwBtn.Name = "cmpArwBtn";
            this.cmpArwBtn.NormalImageFileName = "speechcmparwNorm.jpg";
            this.cmpArwBtn.OverImageFileName = "speechcmparwOver.jpg";
            this.cmpArwBtn.RightTooltipAlign = false;
            this.cmpArwBtn.Size = new System.Drawing.Size(10, 12);
            this.cmpArwBtn.TabIndex = 81;
            this.cmpArwBtn.TabStop = false;
            this.cmpArwBtn.Visible = false;
            this.cmpArwBtn.Click += new System.EventHandler(this.cmpArwBtn_Click);
            // 
            // compareCntImg
            // 
            this.compareCntImg.AlwaysClicked = false;
            this.compareCntImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("compareCntImg.BackgroundImage")));
            this.compareCntImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.compareCntImg.ClickImageFileName = "";
            this.compareCntImg.Has3StateImages = false;
            this.compareCntImg.Index = ((byte)(0));
            this.compareCntImg.IsImageFromAVPath = false;
            this.compareCntImg.Location = new System.Drawing.Point(951, 367);
            this.compareCntImg.Margin = new System.Windows.Forms.Padding(0);
            this.compareCntImg.Name = "compareCntImg";
            this.compareCntImg.NormalImageFileName = "";
            this.compareCntImg.OverImageFileName = "";
            this.compareCntImg.RightTooltipAlign = false;
            this.compareCntImg.Size = new System.Drawing.Size(10, 12);
            this.compareCntImg.TabIndex = 86;
            this.compareCntImg.TabStop = false;
            this.compareCntImg.Visible = false;
            // 
            // speakPB
            // 
            this.speakPB.Location = new System.Drawing.Point(781, 587);
            this.speakPB.Name = "speakPB";
            this.speakPB.Size = new System.Drawing.Size(122, 12);
            this.speakPB.TabIndex = 87;
            this.speakPB.Visible = false;
            // 
            // sndRecogStartBtn
            // 
            this.sndRecogStartBtn.AlwaysClicked = false;
            this.sndRecogStartBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sndRecogStartBtn.BackgroundImage")));
            this.sndRecogStartBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sndRecogStartBtn.ClickImageFileName = "speechrecClick.jpg";
            this.sndRecogStartBtn.Has3StateImages = true;
            this.sndRecogStartBtn.Index = ((byte)(0));
            this.sndRecogStartBtn.IsImageFromAVPath = false;
            this.sndRecogStartBtn.Location = new System.Drawing.Point(938, 187);
            this.sndRecogStartBtn.Margin = new System.Windows.Forms.Padding(0);
            this.sndRecogStartBtn.Name = "sndRecogStartBtn";
            this.sndRecogStartBtn.NormalImageFileName = "speechrecNorm.jpg";
            this.sndRecogStartBtn.OverImageFileName = "speechrecOver.jpg";
            this.sndRecogStartBtn.RightTooltipAlign = false;
            this.sndRecogStartBtn.Size = new System.Drawing.Size(60, 60);
            this.sndRecogStartBtn.TabIndex = 88;
            this.sndRecogStartBtn.TabStop = false;
            this.sndRecogStartBtn.Visible = false;
            this.sndRecogStartBtn.Click += new System.EventHandler(this.startSndRecogBtn_Click);
            // 
            // axAmp3dj1
            // 
            this.axAmp3dj1.Enabled = true;
            this.axAmp3dj1.Location = new System.Drawing.Point(-5, 518);
            this.axAmp3dj1.Name = "axAmp3dj1";
            this.axAmp3dj1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axAmp3dj1.OcxState")));
            this.axAmp3dj1.Size = new System.Drawing.Size(48, 48);
            this.axAmp3dj1.TabIndex = 90;
            // 
            // tmpOriginW
            // 
            this.tmpOriginW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tmpOriginW.Location = new System.Drawing.Point(241, 566);
            this.tmpOriginW.Name = "tmpOriginW";
            this.tmpOriginW.Size = new System.Drawing.Size(405, 65);
            this.tmpOriginW.TabIndex = 108;
            this.tmpOriginW.TabStop = false;
            this.tmpOriginW.Visible = false;
            // 
            // tmpUserW
            // 
            this.tmpUserW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tmpUserW.Location = new System.Drawing.Point(241, 638);
            this.tmpUserW.Name = "tmpUserW";
            this.tmpUserW.Size = new System.Drawing.Size(405, 65);
            this.tmpUserW.TabIndex = 109;
            this.tmpUserW.TabStop = false;
            this.tmpUserW.Visible = false;
            // 
            // waitImg
            // 
            this.waitImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("waitImg.BackgroundImage")));
            this.waitImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.waitImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.waitImg.Location = new System.Drawing.Point(254, 2);
            this.waitImg.Name = "waitImg";
            this.waitImg.Size = new System.Drawing.Size(280, 68);
            this.waitImg.TabIndex = 114;
            this.waitImg.TabStop = false;
            this.waitImg.Visible = false;
            // 
            // speakImg
            // 
            this.speakImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speakImg.BackgroundImage")));
            this.speakImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speakImg.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.speakImg.FlatAppearance.BorderSize = 2;
            this.speakImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.speakImg.Location = new System.Drawing.Point(804, 410);
            this.speakImg.Name = "speakImg";
            this.speakImg.Size = new System.Drawing.Size(90, 76);
            this.speakImg.TabIndex = 85;
            this.speakImg.TabStop = false;
            this.speakImg.UseVisualStyleBackColor = true;
            this.speakImg.Visible = false;
            // 
            // recogTextClearOrMaxRecordTimer
            // 
            this.recogTextClearOrMaxRecordTimer.Interval = 300;
            this.recogTextClearOrMaxRecordTimer.Tick += new System.EventHandler(this.recogTextClearOrMaxRecordTimer_Tick);
            // 
            // levelTracker
            // 
            this.levelTracker.BackColor = System.Drawing.SystemColors.Info;
            this.levelTracker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("levelTracker.BackgroundImage")));
            this.levelTracker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.levelTracker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.levelTracker.Location = new System.Drawing.Point(964, 391);
            this.levelTracker.Name = "levelTracker";
            this.levelTracker.Size = new System.Drawing.Size(12, 99);
            this.levelTracker.TabIndex = 115;
            this.levelTracker.TrackerPictureFileName = null;
            this.levelTracker.TrackValue = ((short)(0));
            this.levelTracker.WithTimer = false;
            this.levelTracker.TrackValueChanged += new Fennoro.MyVerticalTracker.TrackValueChangedHandler(this.levelTracker_TrackValueChanged);
            // 
            // pictureBoxSndRecogStartBtn
            // 
            this.pictureBoxSndRecogStartBtn.Enabled = true;
            this.pictureBoxSndRecogStartBtn.Location = new System.Drawing.Point(931, 198);
            this.pictureBoxSndRecogStartBtn.Name = "pictureBoxSndRecogStartBtn";
            this.pictureBoxSndRecogStartBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSndRecogStartBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSndRecogStartBtn.Size = new System.Drawing.Size(82, 78);
            this.pictureBoxSndRecogStartBtn.TabIndex = 154;
            this.pictureBoxSndRecogStartBtn.Click += new System.EventHandler(this.pictureBoxSndRecogStartBtn_Click);
            // 
            // pictureBoxCompareImg
            // 
            this.pictureBoxCompareImg.Enabled = true;
            this.pictureBoxCompareImg.Location = new System.Drawing.Point(931, 277);
            this.pictureBoxCompareImg.Name = "pictureBoxCompareImg";
            this.pictureBoxCompareImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCompareImg.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCompareImg.Size = new System.Drawing.Size(82, 78);
            this.pictureBoxCompareImg.TabIndex = 155;
            this.pictureBoxCompareImg.Click += new System.EventHandler(this.pictureBoxCompareImg_Click);
            // 
            // speakerBtn
            // 
            this.speakerBtn.AlwaysClicked = false;
            this.speakerBtn.BackColor = System.Drawing.Color.Transparent;
            this.speakerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speakerBtn.BackgroundImage")));
            this.speakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speakerBtn.ClickImageFileName = "SpeechRecogSpeakerClick.jpg";
            this.speakerBtn.Has3StateImages = true;
            this.speakerBtn.Index = ((byte)(0));
            this.speakerBtn.IsImageFromAVPath = false;
            this.speakerBtn.Location = new System.Drawing.Point(2, 55);
            this.speakerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.speakerBtn.Name = "speakerBtn";
            this.speakerBtn.NormalImageFileName = "SpeechRecogSpeakerNorm.jpg";
            this.speakerBtn.OverImageFileName = "SpeechRecogSpeakerOver.jpg";
            this.speakerBtn.RightTooltipAlign = true;
            this.speakerBtn.Size = new System.Drawing.Size(40, 50);
            this.speakerBtn.TabIndex = 97;
            this.speakerBtn.TabStop = false;
            this.speakerBtn.Click += new System.EventHandler(this.speakerBtn_Click);
            // 
            // sndRecognizedText
            // 
            this.sndRecognizedText.BackColor = System.Drawing.Color.White;
            this.sndRecognizedText.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sndRecognizedText.ForeColor = System.Drawing.SystemColors.Highlight;
            this.sndRecognizedText.Location = new System.Drawing.Point(9, 127);
            this.sndRecognizedText.Multiline = true;
            this.sndRecognizedText.Name = "sndRecognizedText";
            this.sndRecognizedText.ReadOnly = true;
            this.sndRecognizedText.Size = new System.Drawing.Size(553, 102);
            this.sndRecognizedText.TabIndex = 98;
            this.sndRecognizedText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sndRecognizedText_KeyUp);
            // 
            // sndSpeechTextLbl
            // 
            this.sndSpeechTextLbl.BackColor = System.Drawing.Color.Transparent;
            this.sndSpeechTextLbl.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sndSpeechTextLbl.ForeColor = System.Drawing.Color.Yellow;
            this.sndSpeechTextLbl.Location = new System.Drawing.Point(46, 58);
            this.sndSpeechTextLbl.Name = "sndSpeechTextLbl";
            this.sndSpeechTextLbl.Size = new System.Drawing.Size(514, 65);
            this.sndSpeechTextLbl.TabIndex = 99;
            this.sndSpeechTextLbl.Text = "label1";
            // 
            // sndRecogCloseBtn
            // 
            this.sndRecogCloseBtn.AlwaysClicked = false;
            this.sndRecogCloseBtn.BackColor = System.Drawing.Color.Transparent;
            this.sndRecogCloseBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sndRecogCloseBtn.BackgroundImage")));
            this.sndRecogCloseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sndRecogCloseBtn.ClickImageFileName = "EXITBTNSELECTLEVELCLICK.JPG";
            this.sndRecogCloseBtn.Has3StateImages = true;
            this.sndRecogCloseBtn.Index = ((byte)(0));
            this.sndRecogCloseBtn.IsImageFromAVPath = false;
            this.sndRecogCloseBtn.Location = new System.Drawing.Point(8, 15);
            this.sndRecogCloseBtn.Margin = new System.Windows.Forms.Padding(0);
            this.sndRecogCloseBtn.Name = "sndRecogCloseBtn";
            this.sndRecogCloseBtn.NormalImageFileName = "EXITBTNSELECTLEVELNORM.JPG";
            this.sndRecogCloseBtn.OverImageFileName = "EXITBTNSELECTLEVELOVER.JPG";
            this.sndRecogCloseBtn.RightTooltipAlign = false;
            this.sndRecogCloseBtn.Size = new System.Drawing.Size(33, 27);
            this.sndRecogCloseBtn.TabIndex = 90;
            this.sndRecogCloseBtn.TabStop = false;
            this.sndRecogCloseBtn.Visible = false;
            this.sndRecogCloseBtn.Click += new System.EventHandler(this.sndRecogCloseBtn_Click);
            // 
            // microphoneTestBtn
            // 
            this.microphoneTestBtn.AlwaysClicked = false;
            this.microphoneTestBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("microphoneTestBtn.BackgroundImage")));
            this.microphoneTestBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.microphoneTestBtn.ClickImageFileName = "SetMicrophoneBtnClick.jpg";
            this.microphoneTestBtn.Has3StateImages = true;
            this.microphoneTestBtn.Index = ((byte)(0));
            this.microphoneTestBtn.IsImageFromAVPath = false;
            this.microphoneTestBtn.Location = new System.Drawing.Point(473, 233);
            this.microphoneTestBtn.Margin = new System.Windows.Forms.Padding(0);
            this.microphoneTestBtn.Name = "microphoneTestBtn";
            this.microphoneTestBtn.NormalImageFileName = "SetMicrophoneBtnNorm.jpg";
            this.microphoneTestBtn.OverImageFileName = "SetMicrophoneBtnOver.jpg";
            this.microphoneTestBtn.RightTooltipAlign = true;
            this.microphoneTestBtn.Size = new System.Drawing.Size(88, 24);
            this.microphoneTestBtn.TabIndex = 100;
            this.microphoneTestBtn.TabStop = false;
            this.microphoneTestBtn.Visible = false;
            this.microphoneTestBtn.Click += new System.EventHandler(this.microphoneTestBtn_Click);
            // 
            // speechTrainBtn
            // 
            this.speechTrainBtn.AlwaysClicked = false;
            this.speechTrainBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speechTrainBtn.BackgroundImage")));
            this.speechTrainBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speechTrainBtn.ClickImageFileName = "SndCalibrBtnClick.jpg";
            this.speechTrainBtn.Has3StateImages = true;
            this.speechTrainBtn.Index = ((byte)(0));
            this.speechTrainBtn.IsImageFromAVPath = false;
            this.speechTrainBtn.Location = new System.Drawing.Point(364, 233);
            this.speechTrainBtn.Margin = new System.Windows.Forms.Padding(0);
            this.speechTrainBtn.Name = "speechTrainBtn";
            this.speechTrainBtn.NormalImageFileName = "SndCalibrBtnNorm.jpg";
            this.speechTrainBtn.OverImageFileName = "SndCalibrBtnOver.jpg";
            this.speechTrainBtn.RightTooltipAlign = true;
            this.speechTrainBtn.Size = new System.Drawing.Size(99, 24);
            this.speechTrainBtn.TabIndex = 102;
            this.speechTrainBtn.TabStop = false;
            this.speechTrainBtn.Visible = false;
            this.speechTrainBtn.Click += new System.EventHandler(this.speechTrainBtn_Click);
            // 
            // thresholdTracker
            // 
            this.thresholdTracker.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.thresholdTracker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("thresholdTracker.BackgroundImage")));
            this.thresholdTracker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.thresholdTracker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thresholdTracker.Location = new System.Drawing.Point(9, 243);
            this.thresholdTracker.Name = "thresholdTracker";
            this.thresholdTracker.Size = new System.Drawing.Size(228, 12);
            this.thresholdTracker.TabIndex = 103;
            this.thresholdTracker.TrackerPictureFileName = "";
            this.thresholdTracker.TrackValue = ((short)(0));
            this.thresholdTracker.WithTimer = false;
            this.thresholdTracker.TrackValueChanged += new Fennoro.MyTracker.TrackValueChangedHandler(this.thresholdTracker_TrackValueChanged);
            // 
            // speechUsersList
            // 
            this.speechUsersList.FormattingEnabled = true;
            this.speechUsersList.Location = new System.Drawing.Point(159, 80);
            this.speechUsersList.Name = "speechUsersList";
            this.speechUsersList.Size = new System.Drawing.Size(120, 95);
            this.speechUsersList.TabIndex = 90;
            this.speechUsersList.Visible = false;
            this.speechUsersList.SelectedIndexChanged += new System.EventHandler(this.speechUsersList_SelectedIndexChanged);
            // 
            // speechRecognizedOkPicture
            // 
            this.speechRecognizedOkPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speechRecognizedOkPicture.BackgroundImage")));
            this.speechRecognizedOkPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speechRecognizedOkPicture.Location = new System.Drawing.Point(565, 127);
            this.speechRecognizedOkPicture.Name = "speechRecognizedOkPicture";
            this.speechRecognizedOkPicture.Size = new System.Drawing.Size(32, 32);
            this.speechRecognizedOkPicture.TabIndex = 104;
            this.speechRecognizedOkPicture.TabStop = false;
            this.speechRecognizedOkPicture.Visible = false;
            // 
            // speechRecognizedNotOkPicture
            // 
            this.speechRecognizedNotOkPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speechRecognizedNotOkPicture.BackgroundImage")));
            this.speechRecognizedNotOkPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speechRecognizedNotOkPicture.Location = new System.Drawing.Point(565, 127);
            this.speechRecognizedNotOkPicture.Name = "speechRecognizedNotOkPicture";
            this.speechRecognizedNotOkPicture.Size = new System.Drawing.Size(32, 32);
            this.speechRecognizedNotOkPicture.TabIndex = 105;
            this.speechRecognizedNotOkPicture.TabStop = false;
            this.speechRecognizedNotOkPicture.Visible = false;
            // 
            // originalSpeechWavePicture
            // 
            this.originalSpeechWavePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.originalSpeechWavePicture.Location = new System.Drawing.Point(63, 271);
            this.originalSpeechWavePicture.Name = "originalSpeechWavePicture";
            this.originalSpeechWavePicture.Size = new System.Drawing.Size(496, 65);
            this.originalSpeechWavePicture.TabIndex = 106;
            this.originalSpeechWavePicture.TabStop = false;
            this.originalSpeechWavePicture.Visible = false;
            // 
            // userSpeechWavePicture
            // 
            this.userSpeechWavePicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userSpeechWavePicture.Location = new System.Drawing.Point(63, 351);
            this.userSpeechWavePicture.Name = "userSpeechWavePicture";
            this.userSpeechWavePicture.Size = new System.Drawing.Size(496, 65);
            this.userSpeechWavePicture.TabIndex = 107;
            this.userSpeechWavePicture.TabStop = false;
            this.userSpeechWavePicture.Visible = false;
            // 
            // originalSpeechlabel
            // 
            this.originalSpeechlabel.BackColor = System.Drawing.Color.Transparent;
            this.originalSpeechlabel.ForeColor = System.Drawing.Color.White;
            this.originalSpeechlabel.Location = new System.Drawing.Point(6, 294);
            this.originalSpeechlabel.Name = "originalSpeechlabel";
            this.originalSpeechlabel.Size = new System.Drawing.Size(50, 31);
            this.originalSpeechlabel.TabIndex = 108;
            this.originalSpeechlabel.Text = "صدای اصلی";
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(62, 424);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(496, 175);
            this.chart1.TabIndex = 111;
            this.chart1.Text = "chart1";
            this.chart1.Visible = false;
            // 
            // userSpeechlabel
            // 
            this.userSpeechlabel.BackColor = System.Drawing.Color.Transparent;
            this.userSpeechlabel.ForeColor = System.Drawing.Color.White;
            this.userSpeechlabel.Location = new System.Drawing.Point(9, 364);
            this.userSpeechlabel.Name = "userSpeechlabel";
            this.userSpeechlabel.Size = new System.Drawing.Size(50, 31);
            this.userSpeechlabel.TabIndex = 109;
            this.userSpeechlabel.Text = "صدای کاربر";
            // 
            // showWaveBtn
            // 
            this.showWaveBtn.AlwaysClicked = false;
            this.showWaveBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("showWaveBtn.BackgroundImage")));
            this.showWaveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.showWaveBtn.ClickImageFileName = "SndChartBtnClick.jpg";
            this.showWaveBtn.Has3StateImages = true;
            this.showWaveBtn.Index = ((byte)(0));
            this.showWaveBtn.IsImageFromAVPath = false;
            this.showWaveBtn.Location = new System.Drawing.Point(267, 233);
            this.showWaveBtn.Margin = new System.Windows.Forms.Padding(0);
            this.showWaveBtn.Name = "showWaveBtn";
            this.showWaveBtn.NormalImageFileName = "SndChartBtnNorm.jpg";
            this.showWaveBtn.OverImageFileName = "SndChartBtnOver.jpg";
            this.showWaveBtn.RightTooltipAlign = true;
            this.showWaveBtn.Size = new System.Drawing.Size(88, 24);
            this.showWaveBtn.TabIndex = 110;
            this.showWaveBtn.TabStop = false;
            this.showWaveBtn.Visible = false;
            this.showWaveBtn.Click += new System.EventHandler(this.showWaveBtn_Click);
            // 
            // userSpeakerBtn
            // 
            this.userSpeakerBtn.AlwaysClicked = false;
            this.userSpeakerBtn.BackColor = System.Drawing.Color.Transparent;
            this.userSpeakerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userSpeakerBtn.BackgroundImage")));
            this.userSpeakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.userSpeakerBtn.ClickImageFileName = "SpeechRecogSpeakerClick.jpg";
            this.userSpeakerBtn.Has3StateImages = true;
            this.userSpeakerBtn.Index = ((byte)(0));
            this.userSpeakerBtn.IsImageFromAVPath = false;
            this.userSpeakerBtn.Location = new System.Drawing.Point(565, 182);
            this.userSpeakerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.userSpeakerBtn.Name = "userSpeakerBtn";
            this.userSpeakerBtn.NormalImageFileName = "SpeechRecogSpeakerNorm.jpg";
            this.userSpeakerBtn.OverImageFileName = "SpeechRecogSpeakerOver.jpg";
            this.userSpeakerBtn.RightTooltipAlign = true;
            this.userSpeakerBtn.Size = new System.Drawing.Size(36, 47);
            this.userSpeakerBtn.TabIndex = 112;
            this.userSpeakerBtn.TabStop = false;
            this.userSpeakerBtn.Click += new System.EventHandler(this.userSpeakerBtn_Click);
            // 
            // pictureBoxSndRecogCloseBtn
            // 
            this.pictureBoxSndRecogCloseBtn.Enabled = true;
            this.pictureBoxSndRecogCloseBtn.Location = new System.Drawing.Point(552, 3);
            this.pictureBoxSndRecogCloseBtn.Name = "pictureBoxSndRecogCloseBtn";
            this.pictureBoxSndRecogCloseBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSndRecogCloseBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSndRecogCloseBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxSndRecogCloseBtn.TabIndex = 113;
            this.pictureBoxSndRecogCloseBtn.Click += new System.EventHandler(this.pictureBoxSndRecogCloseBtn_Click);
            // 
            // SndPanelTitleLabel
            // 
            this.SndPanelTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.SndPanelTitleLabel.Font = new System.Drawing.Font("B Zar", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.SndPanelTitleLabel.Location = new System.Drawing.Point(419, 10);
            this.SndPanelTitleLabel.Name = "SndPanelTitleLabel";
            this.SndPanelTitleLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SndPanelTitleLabel.Size = new System.Drawing.Size(120, 30);
            this.SndPanelTitleLabel.TabIndex = 115;
            this.SndPanelTitleLabel.Text = "تشخیص گفتار";
            // 
            // pictureBoxMicrophoneTestBtn
            // 
            this.pictureBoxMicrophoneTestBtn.Enabled = true;
            this.pictureBoxMicrophoneTestBtn.Location = new System.Drawing.Point(485, 233);
            this.pictureBoxMicrophoneTestBtn.Name = "pictureBoxMicrophoneTestBtn";
            this.pictureBoxMicrophoneTestBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMicrophoneTestBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxMicrophoneTestBtn.Size = new System.Drawing.Size(66, 30);
            this.pictureBoxMicrophoneTestBtn.TabIndex = 116;
            this.pictureBoxMicrophoneTestBtn.Click += new System.EventHandler(this.pictureBoxMicrophoneTestBtn_Click);
            // 
            // pictureBoxMicrophoneTestClickedBtn
            // 
            this.pictureBoxMicrophoneTestClickedBtn.Enabled = true;
            this.pictureBoxMicrophoneTestClickedBtn.Location = new System.Drawing.Point(485, 242);
            this.pictureBoxMicrophoneTestClickedBtn.Name = "pictureBoxMicrophoneTestClickedBtn";
            this.pictureBoxMicrophoneTestClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMicrophoneTestClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxMicrophoneTestClickedBtn.Size = new System.Drawing.Size(66, 30);
            this.pictureBoxMicrophoneTestClickedBtn.TabIndex = 117;
            this.pictureBoxMicrophoneTestClickedBtn.Click += new System.EventHandler(this.pictureBoxMicrophoneTestClickedBtn_Click);
            // 
            // pictureBoxSpeechTrainBtn
            // 
            this.pictureBoxSpeechTrainBtn.Enabled = true;
            this.pictureBoxSpeechTrainBtn.Location = new System.Drawing.Point(377, 233);
            this.pictureBoxSpeechTrainBtn.Name = "pictureBoxSpeechTrainBtn";
            this.pictureBoxSpeechTrainBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSpeechTrainBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSpeechTrainBtn.Size = new System.Drawing.Size(66, 30);
            this.pictureBoxSpeechTrainBtn.TabIndex = 118;
            this.pictureBoxSpeechTrainBtn.Click += new System.EventHandler(this.pictureBoxSpeechTrainBtn_Click);
            // 
            // pictureBoxSpeechTrainClickedBtn
            // 
            this.pictureBoxSpeechTrainClickedBtn.Enabled = true;
            this.pictureBoxSpeechTrainClickedBtn.Location = new System.Drawing.Point(377, 244);
            this.pictureBoxSpeechTrainClickedBtn.Name = "pictureBoxSpeechTrainClickedBtn";
            this.pictureBoxSpeechTrainClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSpeechTrainClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSpeechTrainClickedBtn.Size = new System.Drawing.Size(66, 30);
            this.pictureBoxSpeechTrainClickedBtn.TabIndex = 119;
            this.pictureBoxSpeechTrainClickedBtn.Click += new System.EventHandler(this.pictureBoxSpeechTrainClickedBtn_Click);
            // 
            // pictureBoxShowWaveBtn
            // 
            this.pictureBoxShowWaveBtn.Enabled = true;
            this.pictureBoxShowWaveBtn.Location = new System.Drawing.Point(279, 233);
            this.pictureBoxShowWaveBtn.Name = "pictureBoxShowWaveBtn";
            this.pictureBoxShowWaveBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxShowWaveBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxShowWaveBtn.Size = new System.Drawing.Size(66, 30);
            this.pictureBoxShowWaveBtn.TabIndex = 120;
            this.pictureBoxShowWaveBtn.Visible = false;
            this.pictureBoxShowWaveBtn.Click += new System.EventHandler(this.pictureBoxShowWaveBtn_Click);
            // 
            // pictureBoxShowWaveClickedBtn
            // 
            this.pictureBoxShowWaveClickedBtn.Enabled = true;
            this.pictureBoxShowWaveClickedBtn.Location = new System.Drawing.Point(279, 244);
            this.pictureBoxShowWaveClickedBtn.Name = "pictureBoxShowWaveClickedBtn";
            this.pictureBoxShowWaveClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxShowWaveClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxShowWaveClickedBtn.Size = new System.Drawing.Size(66, 30);
            this.pictureBoxShowWaveClickedBtn.TabIndex = 121;
            this.pictureBoxShowWaveClickedBtn.Visible = false;
            this.pictureBoxShowWaveClickedBtn.Click += new System.EventHandler(this.pictureBoxShowWaveClickedBtn_Click);
            // 
            // pictureBoxSndRecogCloseClickedBtn
            // 
            this.pictureBoxSndRecogCloseClickedBtn.Enabled = true;
            this.pictureBoxSndRecogCloseClickedBtn.Location = new System.Drawing.Point(278, 295);
            this.pictureBoxSndRecogCloseClickedBtn.Name = "pictureBoxSndRecogCloseClickedBtn";
            this.pictureBoxSndRecogCloseClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxSndRecogCloseClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxSndRecogCloseClickedBtn.Size = new System.Drawing.Size(46, 20);
            this.pictureBoxSndRecogCloseClickedBtn.TabIndex = 122;
            this.pictureBoxSndRecogCloseClickedBtn.Click += new System.EventHandler(this.pictureBoxSndRecogCloseClickedBtn_Click);
            // 
            // sndRecogPanel
            // 
            this.sndRecogPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sndRecogPanel.BackgroundImage")));
            this.sndRecogPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.sndRecogPanel.Controls.Add(this.pictureBoxSndRecogCloseClickedBtn);
            this.sndRecogPanel.Controls.Add(this.pictureBoxShowWaveClickedBtn);
            this.sndRecogPanel.Controls.Add(this.pictureBoxShowWaveBtn);
            this.sndRecogPanel.Controls.Add(this.pictureBoxSpeechTrainClickedBtn);
            this.sndRecogPanel.Controls.Add(this.pictureBoxSpeechTrainBtn);
            this.sndRecogPanel.Controls.Add(this.pictureBoxMicrophoneTestClickedBtn);
            this.sndRecogPanel.Controls.Add(this.pictureBoxMicrophoneTestBtn);
            this.sndRecogPanel.Controls.Add(this.SndPanelTitleLabel);
            this.sndRecogPanel.Controls.Add(this.pictureBoxSndRecogCloseBtn);
            this.sndRecogPanel.Controls.Add(this.userSpeakerBtn);
            this.sndRecogPanel.Controls.Add(this.showWaveBtn);
            this.sndRecogPanel.Controls.Add(this.userSpeechlabel);
            this.sndRecogPanel.Controls.Add(this.chart1);
            this.sndRecogPanel.Controls.Add(this.originalSpeechlabel);
            this.sndRecogPanel.Controls.Add(this.userSpeechWavePicture);
            this.sndRecogPanel.Controls.Add(this.originalSpeechWavePicture);
            this.sndRecogPanel.Controls.Add(this.speechRecognizedNotOkPicture);
            this.sndRecogPanel.Controls.Add(this.speechRecognizedOkPicture);
            this.sndRecogPanel.Controls.Add(this.speechUsersList);
            this.sndRecogPanel.Controls.Add(this.thresholdTracker);
            this.sndRecogPanel.Controls.Add(this.speechTrainBtn);
            this.sndRecogPanel.Controls.Add(this.microphoneTestBtn);
            this.sndRecogPanel.Controls.Add(this.sndRecogCloseBtn);
            this.sndRecogPanel.Controls.Add(this.sndSpeechTextLbl);
            this.sndRecogPanel.Controls.Add(this.sndRecognizedText);
            this.sndRecogPanel.Controls.Add(this.speakerBtn);
            this.sndRecogPanel.Location = new System.Drawing.Point(1, 89);
            this.sndRecogPanel.Name = "sndRecogPanel";
            this.sndRecogPanel.Size = new System.Drawing.Size(603, 610);
            this.sndRecogPanel.TabIndex = 89;
            this.sndRecogPanel.Visible = false;
            // 
            // RolePlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.cmpArwBtn);
            this.Controls.Add(this.pictureBoxCompareImg);
            this.Controls.Add(this.pictureBoxSndRecogStartBtn);
            this.Controls.Add(this.levelTracker);
            this.Controls.Add(this.speakImg);
            this.Controls.Add(this.waitImg);
            this.Controls.Add(this.sndRecogStartBtn);
            this.Controls.Add(this.tmpUserW);
            this.Controls.Add(this.tmpOriginW);
            this.Controls.Add(this.axAmp3dj1);
            this.Controls.Add(this.sndRecogPanel);
            this.Controls.Add(this.speakPB);
            this.Controls.Add(this.compareCntImg);
            this.Controls.Add(this.levelImg3);
            this.Controls.Add(this.levelImg2);
            this.Controls.Add(this.compareImg);
            this.Controls.Add(this.dividerLine);
            this.Controls.Add(this.personImagePattern);
            this.Controls.Add(this.levelImg1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "RolePlay";
            this.Text = "RolePlay";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RolePlay_FormClosed);
            this.Controls.SetChildIndex(this.levelImg1, 0);
            this.Controls.SetChildIndex(this.personImagePattern, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.compareImg, 0);
            this.Controls.SetChildIndex(this.levelImg2, 0);
            this.Controls.SetChildIndex(this.levelImg3, 0);
            this.Controls.SetChildIndex(this.compareCntImg, 0);
            this.Controls.SetChildIndex(this.speakPB, 0);
            this.Controls.SetChildIndex(this.sndRecogPanel, 0);
            this.Controls.SetChildIndex(this.axAmp3dj1, 0);
            this.Controls.SetChildIndex(this.tmpOriginW, 0);
            this.Controls.SetChildIndex(this.tmpUserW, 0);
            this.Controls.SetChildIndex(this.sndRecogStartBtn, 0);
            this.Controls.SetChildIndex(this.waitImg, 0);
            this.Controls.SetChildIndex(this.speakImg, 0);
            this.Controls.SetChildIndex(this.levelTracker, 0);
            this.Controls.SetChildIndex(this.pictureBoxSndRecogStartBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCompareImg, 0);
            this.Controls.SetChildIndex(this.cmpArwBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxExtraMovieBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxExtraMovieClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.pictureBoxLessonBtn, 0);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.footnote, 0);
            this.Controls.SetChildIndex(this.pictureBoxPersianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxSecondaryPersianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxSecondaryLangTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxWorkBookBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPauseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
            this.Controls.SetChildIndex(this.userName, 0);
            this.Controls.SetChildIndex(this.dummybutton, 0);
            this.Controls.SetChildIndex(this.footnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRolePlayBtn, 0);
            this.Controls.SetChildIndex(this.extraMovieBtn, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.translationText, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.langTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.persianTxtOnOffBtn, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.rolePlayBtn, 0);
            this.Controls.SetChildIndex(this.playSpeedOnOffBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxLangTxtOnOffBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.langTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.persianTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rolePlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.extraMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playSpeedOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRolePlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLangTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryLangTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPersianTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryPersianTxtOnOffBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExtraMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExtraMovieClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerToolbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.footnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPauseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFwdBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWorkBookBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDictionaryClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddNoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFootnoteClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVirtualLearningMovieClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgressClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPracticeBtnPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLessonBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnitLbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUnitListBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.normalBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.homeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimizeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHomeBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.personImagePattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dividerLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelImg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelImg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.levelImg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmpArwBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.compareCntImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sndRecogStartBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axAmp3dj1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmpOriginW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmpUserW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waitImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSndRecogStartBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCompareImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sndRecogCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.microphoneTestBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechTrainBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechRecognizedOkPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.speechRecognizedNotOkPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.originalSpeechWavePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpeechWavePicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.showWaveBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userSpeakerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSndRecogCloseBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMicrophoneTestBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMicrophoneTestClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeechTrainBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSpeechTrainClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowWaveBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShowWaveClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSndRecogCloseClickedBtn)).EndInit();
            this.sndRecogPanel.ResumeLayout(false);
            this.sndRecogPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Builds the designer controls, adapts the inherited Conversation controls to role play,
        /// subscribes to langTxt's events and starts the speech engine. The wave system, the effect
        /// player and the first sensitivity symbol are set up only after the microphone check
        /// passes.
        /// </summary>
        public RolePlay()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
            // Speed, footnote, Persian text toggle and translation text are not offered on this
            // form.
            playSpeedOnOffBtn.Visible = false;
            footnoteBtn.Visible = false;
            persianTxtOnOffBtn.Visible = false;
            translationText.Visible = false;
            // langTxt is put in role-play mode before its events are wired up.
            langTxt.RolePlayMode = true;
            // RecordCompleted restores the playback buttons after a recording, and
            // PlayToEndTimeWasDone restarts listening when the original line has finished.
            langTxt.RecordCompleted += new LanguageTextCollection.RecordCompletedHandler(langTxt_RecordCompleted);
            langTxt.PlayToEndTimeWasDone += new LanguageTextCollection.PlayerStoppedHandler(langTxt_PlayToEndTimeWasDone);
            // Each tooltip is a separate control and is added to the form so that it can be drawn.
            compareImg.Tooltp.Text = "مقايسه انساني با گفتار اصلي";
            this.Controls.Add(compareImg.Tooltp);
            cmpArwBtn.Tooltp.Text = "يك بار مقايسه با گفتار اصلي";
            this.Controls.Add(cmpArwBtn.Tooltp);
            compareCntImg.Tooltp.Text = "يك بار مقايسه با گفتار اصلي";
            this.Controls.Add(compareCntImg.Tooltp);
            levelImg1.Tooltp.Text = "سطح مبتدي";
            this.Controls.Add(levelImg2.Tooltp);
            levelImg2.Tooltp.Text = "سطح متوسط";
            this.Controls.Add(levelImg1.Tooltp);
            levelImg3.Tooltp.Text = "سطح پيشرفته";
            this.Controls.Add(levelImg3.Tooltp);
            // The third level starts selected, to match UserEnglishLevel 2.
            levelImg3.ShowAlwaysClicked();
            langTxt.UserEnglishLevel = 2;
            // langTxt receives the progress bar and speak picture to drive while recording.
            langTxt.SetRolePlaySpeekImages(speakPB, speakImg);
            // Centers the right toolbox buttons; AfterScaleScreen does this again after scaling.
            CenterRightToolboxButtons();
            // With its timer on, the level slider polls every 200 ms; it starts hidden because
            // human comparison starts off.
            levelTracker.TrackerTimer.Interval = 200;
            levelTracker.WithTimer = true;
            levelTracker.TrackValue = 0;
            levelTracker.Visible = false;
            // Engine comparison is the starting mode, so the human comparison count controls start
            // hidden.
            langTxt.CompareWithOriginalSound = false;
            langTxt.CompareWithSoundEngine = true;
            compareCntImg.Visible = false;
            cmpArwBtn.Visible = false;
            // langTxt raises this when the learner's line comes up, passing the line index and the
            // text to be spoken.
            langTxt.StartSpeechRecognition += new LanguageTextCollection.StartSpeechRecognitionEvent(langTxt_StartSpeechRecognition);
            // The charts take Series[0] as the original audio and this added series as Series[1].
            chart1.Series.Add("User");
            sndRecogStartBtn.Tooltp.Text = "مقایسه هوشمند تلفظ";
            this.Controls.Add(sndRecogStartBtn.Tooltp);
            userSpeakerBtn.Tooltp.Text = "پخش صدای کاربر";
            // This tooltip goes on the panel rather than the form because its button lives inside
            // the panel.
            sndRecogPanel.Controls.Add(userSpeakerBtn.Tooltp);

            // A null image keeps the designer image.
            Image image = SharedResources.LoadImageFromResourceFile("SpechrecoCLICK.gif");
            if (image != null)
            {
                pictureBoxSndRecogStartBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("human speechnorm.gif");
            if (image != null)
            {
                pictureBoxCompareImg.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("exit BTN.gif");
            if (image != null)
            {
                pictureBoxSndRecogCloseBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("exit BTN.gif");
            if (image != null)
            {
                pictureBoxSndRecogCloseClickedBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("KALIBRE.gif");
            if (image != null)
            {
                pictureBoxMicrophoneTestBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("KALIBRE.gif");
            if (image != null)
            {
                pictureBoxMicrophoneTestClickedBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("TANZIM_MICROPHONE.gif");
            if (image != null)
            {
                pictureBoxSpeechTrainBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("TANZIM_MICROPHONE.gif");
            if (image != null)
            {
                pictureBoxSpeechTrainClickedBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("MOJSEDA.gif");
            if (image != null)
            {
                pictureBoxShowWaveBtn.Image = image;
            }
            image = SharedResources.LoadImageFromResourceFile("MOJSEDA.gif");
            if (image != null)
            {
                pictureBoxShowWaveClickedBtn.Image = image;
            }
            // The normal pictures are brought in front of their clicked twins, which share the
            // same spot, so the normal image shows first.
            pictureBoxMicrophoneTestBtn.BringToFront();
            pictureBoxSpeechTrainBtn.BringToFront();
            pictureBoxShowWaveBtn.BringToFront();
            // The inherited role-play button is hidden on this form.
            pictureBoxRolePlayBtn.Visible = false;
            // Clicks on the flash Rec picture go to FlashRecOperation.
            myPictureBoxRecBtn.Click += new EventHandler(myPictureBoxRecBtn_Click);
            // Fixed pixel positions replace the designer locations of the flash pictures; for
            // example the start picture moves from top 198 to top 150.
            SetThisFormFlashButtonSizePosition();
            pictureBoxCompareImg.Visible = true;
            pictureBoxSndRecogStartBtn.Visible = true;
            pictureBoxSecondaryLangTxtOnOffBtn.BringToFront();
            // The panel starts at its small height, with the wave pictures hidden.
            SetRecogPanelHeightToSmallSize();
            userSpeakerBtn.Visible = false;
            // The threshold slider polls every 200 ms and starts at the level saved by the last
            // sensitivity change.
            thresholdTracker.LoadTrackerPicture();
            thresholdTracker.TrackerTimer.Interval = 200;
            thresholdTracker.WithTimer = true;
            thresholdTracker.TrackValue = SweetLibrary.SpeechConfidenceLevel;
            // Must run before the microphone check, because it sets isMicrophoneReady.
            InitializeSpeechRecognition();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            if (!SweetLibrary.isMicrophoneReady)
            {
                // Without a microphone, the wave system, the effect player and the sensitivity are
                // not set up. FormClosed returns early on the same flag.
                return;
            }
            // The DJ control's wave system is started with this form's window handle.
            axAmp3dj1.InitDJSystem(1, this.Handle.ToInt32(), 0, 0, 0, 0);
            ((IWaveform)axAmp3dj1.Waveform).set_ColorBackground(0, SweetLibrary.ColorToUint(Color.White));
            // Wave analysis results arrive through this event.
            axAmp3dj1.WaveAnalysisDone += new AxAMP3DJLib._DAmp3djEvents_WaveAnalysisDoneEventHandler(axAmp3dj1_WaveAnalysisDone);
            // The player belongs to the main form and is looked up there by name; other code paths
            // use the same control through that lookup.
            effectPlayer = (AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"];
            // Only the symbol is computed here. It is applied when the first line's grammar is
            // built.
            SetPronunciaitonSensitivity(true);
        }

        /// <summary>
        /// Cuts the panel 30 px below the threshold tracker, which hides the wave pictures and the
        /// chart. With the designer values this is 243 + 12 + 30 = 285.
        /// </summary>
        private void SetRecogPanelHeightToSmallSize()
        {
            sndRecogPanel.Height = thresholdTracker.Top + thresholdTracker.Height + 30;
            originalSpeechWavePicture.Visible = false;
            isSndRecogPanelSmallSize = true;
            // The title moves to -2, partly above the panel. AfterScaleScreen keeps the scaled top
            // in SndPanelTitleLabelTopInShowSndWave for the full-size view.
            SndPanelTitleLabel.Top = -2;
        }

        /// <summary>
        /// seekSubPartStr must contain "_A"; this form switches it to the "_B" section.
        /// SpeechFilePath swaps the media extension for wav, so "u1/p2.wmv" becomes "u1/p2.wav".
        /// </summary>
        protected override void LoadData()
        {
            // The base load runs first, and the lines below read seekSubPartStr, langTxt and
            // mediaPlayer.URL after it.
            base.LoadData();
            // Everything from "_A" on is dropped before "_B" is added. Example: "L3_A_x" becomes
            // "L3_B".
            seekSubPartStr = seekSubPartStr.Substring(0, seekSubPartStr.IndexOf("_A")) + "_B";
            // Reads the characters section of the "_B" part and creates the buttons; the layout
            // pass follows it.
            SetPersonNamesAndPictures();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            ArrangeCharacterImages();
            // The normal layout is saved only after the character buttons exist and are arranged.
            resizeForm.SaveNormal(this);
            SpeechFilePath = mediaPlayer.URL;
            SpeechFilePath = SpeechFilePath.Substring(0, SpeechFilePath.LastIndexOf(".") + 1) + "wav";
            // The extra movie button is hidden on this form.
            extraMovieBtn.Visible = false;
        }

        /// <summary>
        /// Reads "Name:picture" lines between the section's beg and end markers, then makes one
        /// button per distinct speaker. The speaker name is the label text before the first ':'. If
        /// the first label contains "...", the second label is used instead. Any exception is
        /// reported with errorPlace naming the stage.
        /// </summary>
        private void SetPersonNamesAndPictures()
        {
            // Names the stage for the catch message; it changes once the file lines have been
            // read.
            string errorPlace = "_roleplay_characters_picfile_beg}}";
            try
            {
                string line;
                // When SeekSection returns false, a message is shown and persons stays empty, so
                // no character can be chosen.
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_roleplay_characters_picfile_beg}}"))
                {
                    // Reading stops at the end marker or at the end of the stream, whichever comes
                    // first, so a missing end marker takes every remaining line.
                    while (languageFile.Position != languageFile.Length)
                    {
                        line = SweetLibrary.GetStringFromFile(languageFile);
                        // The end marker is matched without regard to case.
                        if (line.ToUpper() == (seekSubPartStr + "_roleplay_characters_picfile_end}}").ToUpper())
                        {
                            break;
                        }
                        personPicFileNames.Add(line);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this.Name + " " + seekSubPartStr + "_roleplay_characters_picfile_beg} not found");
                    return;
                }
                // langTxt must not be empty. Its last dialog number bounds the Characters index.
                int lastDialogNo = langTxt[langTxt.Count - 1].dialogNo;
                errorPlace = "_roleplay_characters_picfile_beg}} set character picture file names";
                // With no Characters collection no buttons are made, although the picture lines
                // were read.
                if (langTxt.Characters != null)
                {
                    string personName;
                    // When the first label contains "...", the first button's name comes from the
                    // second label. A label without ':' makes Substring throw, and the catch
                    // reports it.
                    if (langTxt.Characters[0].label.Text.IndexOf("...") != -1)
                    {
                        personName = langTxt.Characters[1].label.Text.Substring(0, langTxt.Characters[1].label.Text.IndexOf(":"));
                    }
                    else
                    {
                        personName = langTxt.Characters[0].label.Text.Substring(0, langTxt.Characters[0].label.Text.IndexOf(":"));
                    }
                    // The first button is built outside the loop with index 0; the later ones get
                    // their list position as their index.
                    persons.Add(new MyButton());
                    persons[0].Tooltp.Text = personName;
                    this.Controls.Add(persons[0]);
                    this.Controls.Add(persons[0].Tooltp);
                    persons[0].Height = personImagePattern.Height;
                    persons[0].Width = personImagePattern.Width;
                    persons[0].IsImageFromAVPath = true;
                    persons[0].BackgroundImageLayout = ImageLayout.Stretch;
                    persons[0].Index = 0;
                    persons[0].Click += new EventHandler(PersonClickHandle);
                    string picFileName;
                    // The first entry whose name matches exactly supplies the picture; with no
                    // match the button keeps no picture file.
                    for (int i = 0; i < personPicFileNames.Count; i++)
                    {
                        if (personPicFileNames[i].Substring(0, personPicFileNames[i].IndexOf(":")) == personName)
                        {
                            picFileName = personPicFileNames[i].Substring(personPicFileNames[i].IndexOf(":") + 1);
                            persons[0].NormalImageFileName = picFileName;
                            // Image.FromFile throws when the file is missing, which ends the whole
                            // method through the catch.
                            persons[0].BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + persons[0].NormalImageFileName);
                            // The over and click images drop the character before the extension,
                            // so "Tom2.jpg" becomes "Tom.jpg". This needs a dot with at least one
                            // character before it.
                            picFileName = picFileName.Substring(0, picFileName.IndexOf(".") - 1) + picFileName.Substring(picFileName.IndexOf("."));
                            persons[0].OverImageFileName = picFileName;
                            persons[0].ClickImageFileName = picFileName;
                            break;
                        }
                    }
                    // Characters is indexed from 1 through the last dialog number inclusive, so it
                    // must hold at least lastDialogNo + 1 entries.
                    for (int c = 1; c <= lastDialogNo; c++)
                    {
                        // Labels containing "..." add no button.
                        if (langTxt.Characters[c].label.Text.IndexOf("...") == -1)
                        {
                            personName = langTxt.Characters[c].label.Text.Substring(0, langTxt.Characters[c].label.Text.IndexOf(":"));
                            // Speakers that already have a button are skipped, matched by tooltip
                            // text.
                            if (!IsPersonImageMade(personName))
                            {
                                persons.Add(new MyButton());
                                MyButton person = persons[persons.Count - 1];
                                this.Controls.Add(person);
                                this.Controls.Add(person.Tooltp);
                                person.Tooltp.Text = personName;
                                person.Height = personImagePattern.Height;
                                person.Width = personImagePattern.Width;
                                person.IsImageFromAVPath = true;
                                // Index equals the position in persons, which PersonClickHandle
                                // relies on. Convert.ToByte throws past 255 buttons.
                                person.Index = Convert.ToByte(persons.Count - 1);
                                person.Click += new EventHandler(PersonClickHandle);
                                for (int i = 0; i < personPicFileNames.Count; i++)
                                {
                                    if (personPicFileNames[i].Substring(0, personPicFileNames[i].IndexOf(":")) == personName)
                                    {
                                        picFileName = personPicFileNames[i].Substring(personPicFileNames[i].IndexOf(":") + 1);
                                        person.NormalImageFileName = picFileName;
                                        person.BackgroundImage = Image.FromFile(SweetLibrary.avDataPath + person.NormalImageFileName);
                                        picFileName = picFileName.Substring(0, picFileName.IndexOf(".") - 1) + picFileName.Substring(picFileName.IndexOf("."));
                                        person.OverImageFileName = picFileName;
                                        person.ClickImageFileName = picFileName;
                                        break;
                                    }
                                }
                                // Brought to the front so the new button draws above overlapping
                                // controls.
                                person.BringToFront();
                                person.Refresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Exception " + ex.Message + " at " + errorPlace);
            }
        }

        /// <summary>
        /// Linear scan on tooltip text; names must match exactly, case included.
        /// </summary>
        private bool IsPersonImageMade(string personName)
        {
            for (int i = 0; i < persons.Count; i++)
            {
                if (persons[i].Tooltp.Text == personName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lays the buttons out left to right from the divider line. A new row starts 4 px lower
        /// when the next button would cross the right edge of the text area. All buttons share the
        /// pattern size, so the last button's width stands for any. The divider line is also
        /// stretched to that edge.
        /// </summary>
        private void ArrangeCharacterImages()
        {
            int gap = 4;
            int left = dividerLine.Left;
            int top = personImagePattern.Top;
            int rightEdge = langTxt.TextArea.left + langTxt.TextArea.width;
            dividerLine.Width = langTxt.TextArea.left + langTxt.TextArea.width - dividerLine.Left;
            // Example with the pattern size 38 by 50, a left of 91 and a right edge of 569:
            // buttons sit at 91, 133 and so on up to 511, and the next one, at 553, would reach
            // 591, so it wraps to left 91 and a top 54 px lower.
            for (int i = 0; i < persons.Count; i++)
            {
                if (left + persons[persons.Count - 1].Width > rightEdge)
                {
                    top += persons[persons.Count - 1].Height + 4;
                    // persons[0].Left is set on the first pass, so every wrapped row starts where
                    // the first row did.
                    left = persons[0].Left;
                }
                persons[i].Left = left;
                persons[i].Top = top;
                left += persons[i].Width + gap;
                persons[i].BringToFront();
            }
        }

        /// <summary>
        /// The base call runs with the "_A" name, and "_B" is restored afterwards. The character
        /// buttons are then laid out again for the new size.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            seekSubPartStr = seekSubPartStr.Substring(0, seekSubPartStr.IndexOf("_B")) + "_A";
            base.AfterScaleScreen();
            seekSubPartStr = seekSubPartStr.Substring(0, seekSubPartStr.IndexOf("_A")) + "_B";
            // The character buttons, the right toolbox and the flash pictures are laid out again
            // for the scaled size.
            ArrangeCharacterImages();
            CenterRightToolboxButtons();
            ArrangeFlashButtons();
            SndPanelTitleLabelTopInShowSndWave = SndPanelTitleLabel.Top;
        }

        /// <summary>
        /// The language-text toggle is hidden while recording, so its visibility decides whether
        /// the character may change. Confirmation is asked only once a character has been chosen
        /// and a recording has completed. After a choice, play, forward and rewind stay disabled
        /// until recording finishes.
        /// </summary>
        private void PersonClickHandle(object sender, System.EventArgs e)
        {
            if (!pictureBoxLangTxtOnOffBtn.Visible)
            {
                FarsiMsg sMsg = new FarsiMsg();
                sMsg.ShowMsg("امکان تغییر شخصیت فقط پس از فشردن دکمه ایست وجود دارد", "",
                    MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                return;
            }
            // Declining the prompt returns before any state changes, so the previous choice stays
            // pressed.
            if (personSelect & langTxt.RecordComplete)
            {
                FarsiMsg sMsg = new FarsiMsg();
                if (sMsg.ShowMsg("تغيير شخص انتخاب شده سبب پاك شدن صداهاي ضبط شده قبلي ميشود. آيا مطمئن هستيد كه ميخواهيد شخص جديدي را انتخاب كنيد؟", "",
                    MessageBoxButtons.YesNo, FarsiMsg.MsgType.Information) == FarsiMsg.MsgResults.No)
                {
                    return;
                }
            }
            personSelect = true;
            MyButton clickedPerson = (MyButton)sender;
            // The clicked button's Index doubles as its list position, so it finds the matching
            // entry.
            langTxt.SelectedPersonName = persons[clickedPerson.Index].Tooltp.Text;
            // The chosen button stays pressed and every other one returns to normal.
            persons[clickedPerson.Index].ShowAlwaysClicked();
            for (int i = 0; i < persons.Count; i++)
            {
                if (i != clickedPerson.Index)
                {
                    persons[i].ShowNormal();
                }
            }
            // Playback and seeking stay locked until a recording cycle ends;
            // langTxt_RecordCompleted re-enables them.
            PlayBtn.Enabled = false;
            FwdBtn.Enabled = false;
            RwdBtn.Enabled = false;
            myPictureBoxPlayBtn.Visible = false;
            pictureBoxFwdBtn.Visible = false;
            pictureBoxRwdBtn.Visible = false;
        }

        /// <summary>
        /// Needs a chosen character, and does nothing while already recording. In engine mode the
        /// character and practice buttons are locked; PracticeBtn is scanned only up to its first
        /// null slot. The mode buttons and the language-text toggle stay hidden until
        /// langTxt_RecordCompleted or Pause shows them again.
        /// </summary>
        private void FlashRecOperation()
        {
            try
            {
                // Without a chosen character, the Rec picture is reset to normal and a message is
                // shown.
                if (!personSelect)
                {
                    myPictureBoxRecBtn.ShowNormal();
                    FarsiMsg sMsg = new FarsiMsg();
                    sMsg.ShowMsg("هنوز شخصیت انتخاب نشده است", "",
                        MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                    return;
                }
                // A click while langTxt is already recording is ignored.
                if (langTxt.Recording)
                {
                    return;
                }
                // The Rec picture stays pressed until langTxt_RecordCompleted or Pause resets it.
                myPictureBoxRecBtn.ShowAlwaysClicked();
                PlayBtn.Enabled = false;
                FwdBtn.Enabled = false;
                RwdBtn.Enabled = false;
                addNoteBtn.Enabled = false;
                myPictureBoxPlayBtn.Visible = false;
                pictureBoxFwdBtn.Visible = false;
                pictureBoxRwdBtn.Visible = false;
                // In engine mode characters and practice parts cannot change mid-recording;
                // MakeVisibleNonSpeechRecogButtons enables them again.
                if (langTxt.CompareWithSoundEngine)
                {
                    for (int p = 0; p < persons.Count; p++)
                    {
                        persons[p].Enabled = false;
                    }
                    for (int k = 0; k < PracticeBtn.Length; k++)
                    {
                        if (PracticeBtn[k] == null) break;
                        PracticeBtn[k].Enabled = false;
                    }
                }
                else
                {
                    // The bar sits 10 px left of the speak picture, with its top at the picture's
                    // vertical middle. With the designer values, left is 804 - 122 - 10 = 672 and
                    // top is 410 + 38 = 448.
                    speakPB.Left = speakImg.Left - speakPB.Width - 10;
                    speakPB.Top = speakImg.Top + speakImg.Height / 2;
                }
                // langTxt's per-line state is reset through SetAllUserDoneToCorrect before
                // recording starts.
                langTxt.SetAllUserDoneToCorrect();
                levelTracker.Visible = false;
                // langTxt starts the recording cycle here; the mode buttons and the text toggle
                // are hidden only after it returns.
                langTxt.RecBtnClick();
                sndRecogStartBtn.Visible = false;
                compareImg.Visible = false;
                pictureBoxSndRecogStartBtn.Visible = false;
                pictureBoxCompareImg.Visible = false;
                langTxtOnOffBtn.Visible = false;
                pictureBoxLangTxtOnOffBtn.Visible = false;
            }
            catch (Exception ex)
            {
                // Any exception is shown with its full text, and the buttons keep whatever state
                // they had reached.
                FarsiMsg sMsg = new FarsiMsg();
                sMsg.ShowMsg("بروز مشکل", ex.ToString(),
                    MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
        }

        private void myPictureBoxRecBtn_Click(object sender, System.EventArgs e)
        {
            FlashRecOperation();
        }

        /// <summary>
        /// Brings the normal Rec picture back in front of the secondary one before recording.
        /// </summary>
        private void FlashSecondaryRecBtn_Click(object sender, System.EventArgs e)
        {
            myPictureBoxRecBtn.BringToFront();
            FlashRecOperation();
        }

        /// <summary>
        /// Classic Rec button path. It follows FlashRecOperation, but changes no flash pictures and
        /// leaves the start, compare and text-toggle pictures visible.
        /// </summary>
        private void RecBtn_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!personSelect)
                {
                    RecBtn.ShowNormal();
                    FarsiMsg sMsg = new FarsiMsg();
                    sMsg.ShowMsg("هنوز شخصیت انتخاب نشده است", "",
                        MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                    return;
                }
                if (langTxt.Recording)
                {
                    return;
                }
                RecBtn.ShowAlwaysClicked();
                PlayBtn.Enabled = false;
                FwdBtn.Enabled = false;
                RwdBtn.Enabled = false;
                addNoteBtn.Enabled = false;
                if (langTxt.CompareWithSoundEngine)
                {
                    for (int p = 0; p < persons.Count; p++)
                    {
                        persons[p].Enabled = false;
                    }
                    for (int k = 0; k < PracticeBtn.Length; k++)
                    {
                        if (PracticeBtn[k] == null) break;
                        PracticeBtn[k].Enabled = false;
                    }
                }
                else
                {
                    speakPB.Left = speakImg.Left - speakPB.Width - 10;
                    speakPB.Top = speakImg.Top + speakImg.Height / 2;
                }
                langTxt.SetAllUserDoneToCorrect();
                levelTracker.Visible = false;
                langTxt.RecBtnClick();
                sndRecogStartBtn.Visible = false;
                compareImg.Visible = false;
                langTxtOnOffBtn.Visible = false;
            }
            catch (Exception ex)
            {
                FarsiMsg sMsg = new FarsiMsg();
                sMsg.ShowMsg("بروز مشکل", ex.ToString(),
                    MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
        }

        /// <summary>
        /// Raised by langTxt when a recording cycle finishes. It undoes the locks set by the Rec
        /// paths and shows the mode pictures and the text toggle again.
        /// </summary>
        private void langTxt_RecordCompleted()
        {
            myPictureBoxRecBtn.ShowNormal();
            PlayBtn.Enabled = true;
            FwdBtn.Enabled = true;
            RwdBtn.Enabled = true;
            addNoteBtn.Enabled = true;
            myPictureBoxPlayBtn.Visible = true;
            pictureBoxFwdBtn.Visible = true;
            pictureBoxRwdBtn.Visible = true;
            // Engine mode also enables Pause, the characters and the practice parts again.
            if (langTxt.CompareWithSoundEngine)
            {
                MakeVisibleNonSpeechRecogButtons();
            }
            // In human mode the level slider shows again.
            if (langTxt.CompareWithOriginalSound)
            {
                levelTracker.Visible = true;
            }
            pictureBoxSndRecogStartBtn.Visible = true;
            pictureBoxCompareImg.Visible = true;
            pictureBoxLangTxtOnOffBtn.Visible = true;
        }

        private void PauseBtn_Click(object sender, System.EventArgs e)
        {
            Pause();
        }

        protected override void PauseBtnClick()
        {
            Pause();
        }

        /// <summary>
        /// RecPlayTimer is stopped before the base pause. In engine mode any open recognition
        /// attempt is closed through FinishSndRecog.
        /// </summary>
        private void Pause()
        {
            if (langTxt.RecPlayTimer != null)
            {
                langTxt.RecPlayTimer.Enabled = false;
            }
            base.PauseBtnClick();
            speakImg.Visible = false;
            speakPB.Visible = false;
            // The Rec picture is reset only once a character has been chosen.
            if (personSelect)
            {
                myPictureBoxRecBtn.ShowNormal();
            }
            if (langTxt.CompareWithOriginalSound)
            {
                levelTracker.Visible = true;
                cmpArwBtn.Visible = true;
                compareCntImg.Visible = true;
            }
            // FinishSndRecog runs on every engine-mode pause, whether or not the panel is open.
            if (langTxt.CompareWithSoundEngine)
            {
                FinishSndRecog();
            }
            pictureBoxSndRecogStartBtn.Visible = true;
            pictureBoxCompareImg.Visible = true;
            pictureBoxLangTxtOnOffBtn.Visible = true;
        }

        /// <summary>
        /// Human comparison and engine comparison exclude each other. Turning this on turns the
        /// engine off; turning it off leaves both off. Recorded files are deleted on every toggle.
        /// </summary>
        private void compareImg_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            // The toggle comes before the deletion, and DeleteRecordedVoice removes the TmpRec
            // files whichever way the toggle goes.
            langTxt.CompareWithOriginalSound = !langTxt.CompareWithOriginalSound;
            DeleteRecordedVoice();
            if (langTxt.CompareWithOriginalSound)
            {
                compareImg.Tooltp.Text = "عدم مقايسه انساني با گفتار اصلي";
                compareCntImg.Visible = true;
                cmpArwBtn.Visible = true;
                levelTracker.Visible = true;
                // Turning human comparison on forces the engine off; turning it off leaves the
                // engine flag as it is.
                langTxt.CompareWithSoundEngine = false;
                sndRecogStartBtn.Tooltp.Text = "مقایسه هوشمند تلفظ";
            }
            else
            {
                compareImg.Tooltp.Text = "مقايسه انساني با گفتار اصلي";
                compareCntImg.Visible = false;
                cmpArwBtn.Visible = false;
                levelTracker.Visible = false;
            }
        }

        /// <summary>
        /// Levels 0, 1 and 2 match the low, middle and high bands of the level slider.
        /// </summary>
        private void levelImg1_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            // All three level buttons are reset before the chosen one is pressed, so only one
            // shows as pressed.
            ShowLevelsNormalImages();
            langTxt.UserEnglishLevel = 0;
            levelImg1.ShowAlwaysClicked();
        }

        private void levelImg2_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            ShowLevelsNormalImages();
            langTxt.UserEnglishLevel = 1;
            levelImg2.ShowAlwaysClicked();
        }

        private void levelImg3_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            ShowLevelsNormalImages();
            langTxt.UserEnglishLevel = 2;
            levelImg3.ShowAlwaysClicked();
        }

        private void ShowLevelsNormalImages()
        {
            levelImg1.ShowNormal();
            levelImg2.ShowNormal();
            levelImg3.ShowNormal();
        }

        /// <summary>
        /// Cycles the count from 1 to 5 and back to 1. The image name is "speechcmpno" + count +
        /// ".jpg".
        /// </summary>
        private void cmpArwBtn_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            // Example: at 5 the count becomes 6, wraps to 1, and the image becomes
            // speechcmpno1.jpg.
            langTxt.CompareCnt += 1;
            if (langTxt.CompareCnt > 5)
            {
                langTxt.CompareCnt = 1;
            }
            switch (langTxt.CompareCnt)
            {
                case 1:
                    compareCntImg.Tooltp.Text = "يك بار مقايسه با گفتار اصلي";
                    break;
                case 2:
                    compareCntImg.Tooltp.Text = "دو بار مقايسه با گفتار اصلي";
                    break;
                case 3:
                    compareCntImg.Tooltp.Text = "سه بار مقايسه با گفتار اصلي";
                    break;
                case 4:
                    compareCntImg.Tooltp.Text = "چهار بار مقايسه با گفتار اصلي";
                    break;
                case 5:
                    compareCntImg.Tooltp.Text = "پنج بار مقايسه با گفتار اصلي";
                    break;
            }
            // The arrow shares the count image's tooltip text.
            cmpArwBtn.Tooltp.Text = compareCntImg.Tooltp.Text;
            compareCntImg.BackgroundImage = SharedResources.LoadImageFromResourceFile("speechcmpno" + langTxt.CompareCnt.ToString().Trim() + ".jpg");
            compareCntImg.Refresh();
        }

        protected override void BeforeScaleScreen()
        {
            base.BeforeScaleScreen();
            // With RecordComplete cleared, PersonClickHandle skips its confirmation until another
            // recording completes.
            langTxt.RecordComplete = false;
        }

        /// <summary>
        /// Turning the engine off here turns human comparison on, so one mode is always active
        /// through this button.
        /// </summary>
        private void startSndRecogBtn_Click(object sender, System.EventArgs e)
        {
            langTxt.CompareWithSoundEngine = !langTxt.CompareWithSoundEngine;
            // Recorded files are deleted on every toggle, so recordings made in the old mode are
            // not kept.
            DeleteRecordedVoice();
            if (langTxt.CompareWithSoundEngine)
            {
                langTxt.CompareWithOriginalSound = false;
                compareImg.Tooltp.Text = "مقايسه انساني با گفتار اصلي";
                compareCntImg.Visible = false;
                cmpArwBtn.Visible = false;
                levelTracker.Visible = false;
                sndRecogStartBtn.Tooltp.Text = "عدم مقایسه هوشمند تلفظ";
            }
            else
            {
                langTxt.CompareWithOriginalSound = true;
                sndRecogStartBtn.Tooltp.Text = "مقایسه هوشمند تلفظ";
                compareCntImg.Visible = true;
                cmpArwBtn.Visible = true;
                levelTracker.Visible = true;
            }
        }

        /// <summary>
        /// Sets isMicrophoneReady to true up front, and the failure paths set it back to false. The
        /// first audio input and the first recognizer are used. The engine type decides which API
        /// serves the rest of the form; notset hides the start button.
        /// </summary>
        private void InitializeSpeechRecognition()
        {
            SweetLibrary.isMicrophoneReady = true;
            // Setup runs only while no SAPI context exists; otherwise the method only sets the
            // microphone flag to true.
            if (this.recognizerContext == null)
            {
                try
                {
                    // The first token of the audio-input category under the SAPI registry key
                    // becomes the recognizer's input.
                    ISpeechObjectTokenCategory audioInputCategory = new SpObjectTokenCategoryClass();
                    audioInputCategory.SetId("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Speech\\AudioInput", false);
                    recognizerAudio.AudioInput = audioInputCategory.EnumerateTokens("", "").Item(0);
                }
                catch (Exception ex)
                {
                    // Only this error code stops the form. Any other failure goes on to recognizer
                    // selection.
                    if (ex.ToString().IndexOf("80045039") != -1)
                    {
                        FarsiMsg sMsg = new FarsiMsg();
                        sMsg.ShowMsgCenterScreen("میکروفن به رایانه متصل نیست، آن را به رایانه متصل کنید و سپس دوباره وارد این بخش شوید", "",
                            MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                        SweetLibrary.isMicrophoneReady = false;
                        LoadPartAgain();
                        return;
                    }
                }
                // The first installed recognizer is chosen, and its Id decides which engine type
                // the rest of the form uses.
                recognizerAudio.Recognizer = recognizerAudio.GetRecognizers("", "").Item(0);
                SweetLibrary.crnSpeechEngineVersion = SweetLibrary.CheckForUsingSpeechLib(recognizerAudio.Recognizer.Id);
                switch (SweetLibrary.crnSpeechEngineVersion)
                {
                    // With no usable engine the start button is hidden and nothing else is set up.
                    case SweetLibrary.SpeechEngineType.notset:
                        sndRecogStartBtn.Visible = false;
                        break;
                    // SAPI path: the engine setup is left to ResetSpeechEngine, which
                    // langTxt_StartSpeechRecognition also calls for each line.
                    case SweetLibrary.SpeechEngineType.SpeechLib:
                        ResetSpeechEngine();
                        break;
                    case SweetLibrary.SpeechEngineType.SpeechSystem:
                        // System.Speech path: the engine comes from SweetLibrary.RecognizerInit.
                        recognizer = SweetLibrary.RecognizerInit();
                        if (recognizer == null)
                        {
                            System.Windows.Forms.MessageBox.Show("MyMsg: recognizer is null");
                        }
                        // again ends the loop on success, and tryCnt caps it at three attempts.
                        bool again = true;
                        short tryCnt = 0;
                        // Subscribing is tried three times, 100 ms apart. The details are shown
                        // only after the third failure.
                        while (again & tryCnt < 3)
                        {
                            try
                            {
                                recognizer.SpeechHypothesized +=
                                new EventHandler<SpeechHypothesizedEventArgs>(recognizer_SpeechHypothesized);
                                recognizer.SpeechRecognized +=
                                    new EventHandler<SpeechRecognizedEventArgs>(recognizer_SpeechRecognized);
                                recognizer.SpeechRecognitionRejected +=
                                    new EventHandler<SpeechRecognitionRejectedEventArgs>(recognizer_SpeechRecognitionRejected);
                                again = false;
                            }
                            catch (Exception ex)
                            {
                                tryCnt++;
                                if (tryCnt == 3)
                                {
                                    System.Windows.Forms.MessageBox.Show("ex trace=" + ex.StackTrace.ToString() + " ex msg=" + ex.Message + " ex source" + ex.Source.ToString() + " recognizer="+recognizer.ToString());
                                }
                                SweetLibrary.DelayWithDoEvents(100);
                            }
                        }
                        // A failed language test reloads the part and clears the microphone flag,
                        // so the constructor returns before the wave system and player setup.
                        if (!IsCorrectLanguageOnSpeechRecogEngine())
                        {
                            FarsiMsg sMsg = new FarsiMsg();
                            sMsg.ShowMsgCenterScreen("از طریق کنترل پنل ویندوز تشخیص هوشمند گفتار را روی انگلیسی آمریکایی تنظیم کنید و سپس دوباره وارد این بخش شوید", "",
                                MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                            LoadPartAgain();
                            SweetLibrary.isMicrophoneReady = false;
                            return;
                        }
                        // Listening starts only when a line needs it, not at load.
                        TurnSpeechRecognitionOff();
                        // The first interval is 1500 ms; langTxt_StartSpeechRecognition raises it
                        // to 2500 ms for each line.
                        myRejectTimer = new System.Windows.Forms.Timer();
                        myRejectTimer.Enabled = false;
                        myRejectTimer.Interval = 1500;
                        myRejectTimer.Tick += new EventHandler(this.myRejectTimer_Tick);
                        clearTextAfterMyReject = new System.Windows.Forms.Timer();
                        clearTextAfterMyReject.Enabled = false;
                        clearTextAfterMyReject.Interval = 500;
                        clearTextAfterMyReject.Tick += new EventHandler(this.clearTextAfterMyReject_Tick);
                        break;
                }
            }
        }

        /// <summary>
        /// Colors the hypothesis text red and hands over to clearTextAfterMyReject. Disabling
        /// itself makes each run one-shot until the next hypothesis restarts it.
        /// </summary>
        private void myRejectTimer_Tick(object sender, System.EventArgs e)
        {
            sndRecognizedText.ForeColor = Color.Red;
            sndRecognizedText.Refresh();
            myRejectTimer.Enabled = false;
            clearTextAfterMyReject.Enabled = true;
        }

        /// <summary>
        /// Clears the text, restores blue and stops, ending the reject display.
        /// </summary>
        private void clearTextAfterMyReject_Tick(object sender, System.EventArgs e)
        {
            sndRecognizedText.Text = "";
            sndRecognizedText.ForeColor = Color.Blue;
            clearTextAfterMyReject.Enabled = false;
        }

        /// <summary>
        /// For System.Speech, RecognizeAsync is retried every 200 ms until it succeeds. The default
        /// audio device is bound when the engine reports no input. Each call also enables the
        /// max-record timer.
        /// </summary>
        private void TurnSpeechRecognitionOn()
        {
            switch (SweetLibrary.crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.SpeechSystem:
                    bool hasError = true;
                    while (hasError)
                    {
                        try
                        {
                            // hasError is cleared before each try, so only a thrown exception
                            // repeats the loop; the loop has no attempt limit.
                            hasError = false;
                            recognizer.RecognizeAsync(RecognizeMode.Multiple);
                        }
                        catch (Exception ex)
                        {
                            hasError = true;
                            // Only this message text causes the default audio device to be bound;
                            // any other error is just retried after the delay.
                            if (ex.Message.IndexOf("No audio input is supplied to this recognizer") != -1)
                            {
                                recognizer.SetInputToDefaultAudioDevice();
                            }
                            SweetLibrary.DelayWithDoEvents(200);
                        }
                    }
                    break;

                case SweetLibrary.SpeechEngineType.SpeechLib:
                    // SAPI path: enabling the context state starts listening.
                    recognizerContext.State = SpeechRecoContextState.SRCS_Enabled;
                    break;
            }
            // The timer restarts with whatever interval it holds, either the line's limit or a
            // pending 300 ms pause.
            if(recogTextClearOrMaxRecordTimer != null)
            {
                recogTextClearOrMaxRecordTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the max-record timer before the engine, and allows for an engine that was never
        /// created.
        /// </summary>
        private void TurnSpeechRecognitionOff()
        {
            if (recogTextClearOrMaxRecordTimer != null)
            {
                recogTextClearOrMaxRecordTimer.Enabled = false;
            }

            switch (SweetLibrary.crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.SpeechSystem:
                    if (recognizer != null)
                    {
                        // RecognizeAsyncCancel ends asynchronous recognition without waiting for
                        // the current input to finish.
                        recognizer.RecognizeAsyncCancel();
                    }
                    break;

                case SweetLibrary.SpeechEngineType.SpeechLib:
                    if (recognizerContext != null)
                    {
                        recognizerContext.State = SpeechRecoContextState.SRCS_Disabled;
                    }
                    break;
            }
        }

        private void BreakToWords(string str)
        {
            List<string> strParts = new List<string>();
            int i;
            char[] splitterChrs = { ' ', ',', '"', '?', '.', '!' };
            int j;

            for (i = 0; i < str.Length; i++)
            {
                for (j = 0; j < splitterChrs.Length; j++)
                {
                    if (str[i] == splitterChrs[j])
                    {
                        if (i != 0)
                        {
                            strParts.Add(str.Substring(0, i));
                        }
                        str = str.Substring(i + 1);
                        i = -1;
                        break;
                    }
                }
            }
            if (str.Length > 0)
            {
                strParts.Add(str);
            }
        }

        /// <summary>
        /// Called by langTxt when the learner's line comes up. It builds the grammar for that text,
        /// opens the panel and starts listening. The window buttons, Pause, the character buttons
        /// and the practice buttons stay locked until the attempt ends.
        /// </summary>
        private void langTxt_StartSpeechRecognition(int langTxtNdx, string speechText)
        {
            try
            {
                // Panel button tooltips are placed 20 px above their buttons.
                speechTrainBtn.TooltipPosition(speechTrainBtn.Left, speechTrainBtn.Top - 20);
                microphoneTestBtn.TooltipPosition(microphoneTestBtn.Left, microphoneTestBtn.Top - 20);
                showWaveBtn.TooltipPosition(showWaveBtn.Left, showWaveBtn.Top - 20);
                // The raw text is kept for SetSensitivityBySymbol before any stripping.
                textForRecognition = speechText;

                // A span over 120000 gets 1.5 times that span; any shorter span gets 60000 ms.
                // Example: a span of 200000 gives 300000.
                if (langTxt[langTxt.CrnLangText].endTime - langTxt[langTxt.CrnLangText].begTime > 120000)
                {
                    speechRecogMaxRecTime = Convert.ToInt32((langTxt[langTxt.CrnLangText].endTime - langTxt[langTxt.CrnLangText].begTime) * 1.5);
                }
                else
                {
                    speechRecogMaxRecTime = 60000;
                }
                // The shared timer is armed with the line's limit, which is at least 60000 ms.
                recogTextClearOrMaxRecordTimer.Interval = speechRecogMaxRecTime;

                // A new attempt has nothing saved yet, so the user playback and wave buttons are
                // hidden.
                isSpeechRecogAudioSaved = false;
                userSpeakerBtn.Visible = false;
                pictureBoxShowWaveBtn.Visible = false;
                pictureBoxShowWaveClickedBtn.Visible = false;
                // The line starts as not done; a successful recognition marks it done.
                langTxt.SetUserDone(langTxtNdx, false);
                switch (SweetLibrary.crnSpeechEngineVersion)
                {
                    case SweetLibrary.SpeechEngineType.SpeechSystem:
                        // The previous line's grammar is stopped and unloaded before the new one
                        // is loaded.
                        if (myGrammar != null)
                        {
                            recognizer.RecognizeAsyncStop();
                            recognizer.UnloadGrammar(myGrammar);
                        }

                        // Only the best alternate is returned.
                        recognizer.MaxAlternates = 1;
                        GrammarBuilder gb = new GrammarBuilder();
                        // Commas and ignore-words are stripped before the text becomes the
                        // grammar, and the panel label then shows the stripped text. For SpeechLib
                        // the label shows the text as passed in.
                        speechText = speechText.Replace(",", "");
                        speechText = speechText.Trim();
                        // Example of the stripping: "Yes, please." becomes "Yes please." before
                        // the ignore-word pass.
                        speechText = RemoveIgnoreWord(speechText);
                        // The whole stripped sentence is appended as one phrase, so it is matched
                        // as a whole.
                        gb.Append(speechText);
                        myGrammar = new System.Speech.Recognition.Grammar(gb);
                        // This name must stay SweetGrammar, because recognizer_SpeechHypothesized
                        // ignores results from grammars with any other name.
                        myGrammar.Name = "SweetGrammar";
                        try
                        {
                            recognizer.LoadGrammar(myGrammar);
                        }
                        catch (Exception ex)
                        {
                            // Only a failure whose message mentions a grammar triggers the
                            // language prompt and the reload.
                            if (ex.ToString().ToUpper().IndexOf("GRAMMAR") != -1)
                            {
                                FarsiMsg sMsg = new FarsiMsg();
                                sMsg.ShowMsgCenterScreen("از طریق کنترل پنل ویندوز تشخیص هوشمند گفتار را روی انگلیسی آمریکایی تنظیم کنید و سپس دوباره وارد این بخش شوید", "",
                                    MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
                                LoadPartAgain();
                                return;
                            }
                        }
                        // Longer than the 1500 ms set at start-up.
                        myRejectTimer.Interval = 2500;
                        break;

                    case SweetLibrary.SpeechEngineType.SpeechLib:
                        // SAPI path: the engine is reset and the sentence rule rebuilt with the
                        // current symbol from textForRecognition.
                        ResetSpeechEngine();
                        SetSensitivityBySymbol(confidenceBySymbol);
                        break;
                }
                recognizingTxtNdx = langTxtNdx;
                // The label shows the stripped text for System.Speech and the raw text for SAPI.
                sndSpeechTextLbl.Text = speechText;
                sndRecognizedText.Text = "";
                speechRecognizedNotOkPicture.Visible = false;
                speechRecognizedOkPicture.Visible = false;
                // The panel always opens small, which hides the wave views from the previous
                // attempt.
                if (!isSndRecogPanelSmallSize)
                {
                    SetRecogPanelHeightToSmallSize();
                }
                sndRecogPanel.BringToFront();
                sndRecogPanel.Visible = true;
                sndRecogPanel.Focus();
                sndRecogPanel.Enabled = true;
                pictureBoxLangTxtOnOffBtn.Visible = false;
                pictureBoxSecondaryLangTxtOnOffBtn.Visible = false;
                // The canvases are created once and reused; FormClosed disposes them.
                if (userSpeechWavePictureGrahpicsCanvas == null)
                {
                    userSpeechWavePictureGrahpicsCanvas = userSpeechWavePicture.CreateGraphics();
                }
                if (originalSpeechWavePictureGrahpicsCanvas == null)
                {
                    originalSpeechWavePictureGrahpicsCanvas = originalSpeechWavePicture.CreateGraphics();
                }
                // Listening and the timer start before the buttons below are locked.
                TurnSpeechRecognitionOn();
                // Window buttons and Pause stay disabled until a recognized handler or
                // FinishSndRecog enables them again.
                maximizeBtn.Enabled = false;
                minimizeBtn.Enabled = false;
                closeBtn.Enabled = false;
                PauseBtn.Enabled = false;
                for (int p = 0; p < persons.Count; p++)
                {
                    persons[p].Enabled = false;
                }
                for (int k = 0; k < PracticeBtn.Length; k++)
                {
                    if (PracticeBtn[k] == null) break;
                    PracticeBtn[k].Enabled = false;
                }
                // The microphone test and training buttons are hidden on 64-bit systems.
                if (SweetLibrary.is64BitOS)
                {
                    microphoneTestBtn.Visible = false;
                    speechTrainBtn.Visible = false;
                    pictureBoxMicrophoneTestBtn.Visible = false;
                    pictureBoxMicrophoneTestClickedBtn.Visible = false;
                    pictureBoxSpeechTrainBtn.Visible = false;
                    pictureBoxSpeechTrainClickedBtn.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMsg sMsg = new FarsiMsg();
                sMsg.ShowMsg("بروز مشکل", ex.ToString(),
                    MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
        }

        /// <summary>
        /// Loads a one-word test grammar. A failure that mentions a grammar is read as the engine
        /// being set to the wrong language, and any other exception still returns true. myGrammar
        /// is cleared so the next line does not try to unload the test grammar.
        /// </summary>
        private bool IsCorrectLanguageOnSpeechRecogEngine()
        {
            // All grammars are unloaded first, so the test grammar is the only one loaded.
            recognizer.UnloadAllGrammars();
            GrammarBuilder gb = new GrammarBuilder();
            gb.Append("Test");
            myGrammar = new System.Speech.Recognition.Grammar(gb);
            try
            {
                recognizer.LoadGrammar(myGrammar);
            }
            catch (Exception ex)
            {
                if (ex.ToString().ToUpper().IndexOf("GRAMMAR") != -1)
                {
                    return false;
                }
            }
            // The test grammar is stopped and unloaded before true is returned.
            recognizer.RecognizeAsyncStop();
            recognizer.UnloadGrammar(myGrammar);
            myGrammar = null;
            return true;
        }

        /// <summary>
        /// Enables the window buttons that langTxt_StartSpeechRecognition disabled.
        /// </summary>
        private void EnableMinMaxCloseBtns()
        {
            maximizeBtn.Enabled = true;
            minimizeBtn.Enabled = true;
            closeBtn.Enabled = true;
        }

        /// <summary>
        /// Writes the retained audio to the file of the last recorded voice, at most once per
        /// attempt; each hypothesis clears the flag. Times.Length is in 100-ns units, so dividing
        /// by 10000 gives milliseconds. Example: 25,000,000 becomes 2500.
        /// </summary>
        private void WriteAudioToFile(ISpeechRecoResult result)
        {
            if (isSpeechRecogAudioSaved)
            {
                return;
            }

            // A null result writes nothing and leaves the flag clear, so a later call can still
            // save.
            if (result == null)
            {
                return;
            }

            isSpeechRecogAudioSaved = true;
            // The last recorded voice supplies the target file name; its duration is replaced
            // here.
            RecordVoice v = langTxt.GetLastRecordVoice();
            double l = Convert.ToDouble(result.Times.Length);
            v.Duration = l / 10000.0;
            SpFileStream oFileStream = new SpFileStreamClass();
            SpMemoryStream rc_audioStream = recognizerContextAudio;
            // The file uses the context's retained audio format, so the header matches the copied
            // samples.
            oFileStream.Format = recognizerContext.RetainedAudioFormat;
            oFileStream.Open(v.FileName, SpeechStreamFileMode.SSFMCreateForWrite, false);

            // Reads 1024-byte blocks; a shorter read means the stream is exhausted.
            int rB;
            do
            {
                object w;
                // Read returns the byte count and hands the bytes back as an object, which Write
                // takes unchanged.
                rB = rc_audioStream.Read(out w, 1024);

                if (rB > 0)
                {
                    oFileStream.Write(w);
                }
            } while (rB >= 1024);
            oFileStream.Close();
            // The voice, with its new duration, is stored back into langTxt.
            langTxt.SetLastRecordVoice(v);
        }

        /// <summary>
        /// System.Speech version. Opening the file is tried up to 100 times, 10 ms apart. If it
        /// never opens, the voice gets duration -1 and an empty file name, and it is not handed
        /// back to langTxt.
        /// </summary>
        private void WriteAudioToFile(RecognitionResult result)
        {
            if (isSpeechRecogAudioSaved)
            {
                return;
            }

            RecordVoice v = langTxt.GetLastRecordVoice();
            // A null result returns before the flag is set, so a later call can still save.
            if (result == null)
                return;
            isSpeechRecogAudioSaved = true;

            FileStream fileStream = null;
            bool isSucceed = false;
            // Up to 100 tries, 10 ms apart, about one second in all.
            for (int tryCnt = 0; !isSucceed & tryCnt < 100; tryCnt++)
            {
                try
                {
                    fileStream = new FileStream(v.FileName, FileMode.Create);
                    isSucceed = true;
                    // The duration is in milliseconds, taken straight from the audio's TimeSpan.
                    v.Duration = result.Audio.Duration.TotalMilliseconds;
                    result.Audio.WriteToWaveStream(fileStream);
                }
                catch (Exception ex)
                {
                    SweetLibrary.DelayWithDoEvents(10);
                }
            }
            if (isSucceed)
            {
                // The file is flushed and closed before langTxt receives the voice.
                fileStream.Flush();
                fileStream.Close();
                langTxt.SetLastRecordVoice(v);
            }
            else
            {
                v.Duration = -1;
                v.FileName = "";
            }
        }

        /// <summary>
        /// SAPI handler for speech that did not match the line. The text turns red, and the 300 ms
        /// timer tick then clears it and rearms the line limit; the playback and wave buttons
        /// appear so the learner can hear the attempt.
        /// </summary>
        private void recognizerContext_FalseRecognition(int StreamNumber, object StreamPosition, ISpeechRecoResult Result)
        {
            // The timer is stopped before its interval changes and restarted with 300 ms. Example:
            // 300 differs from any line limit of 60000 or more, so the tick clears the text
            // instead of closing the attempt.
            recogTextClearOrMaxRecordTimer.Enabled = false;
            recogTextClearOrMaxRecordTimer.Interval = 300;
            sndRecognizedText.ForeColor = Color.Red;
            recogTextClearOrMaxRecordTimer.Enabled = true;
            sndRecognizedText.Refresh();

            // Kept so that FinishSndRecog or the user speaker button can still save this failed
            // attempt.
            recognizerContextSpeechResult = Result;
            // The audio stream is copied out before DiscardResultInfo drops the audio from the
            // result. Reversing the two lines would lose it.
            recognizerContextAudio = Result.Audio(0, -1);
            Result.DiscardResultInfo(SpeechDiscardType.SDTAudio);
            pictureBoxShowWaveBtn.Visible = true;
            pictureBoxShowWaveClickedBtn.Visible = true;
            pictureBoxShowWaveBtn.BringToFront();
            userSpeakerBtn.Visible = true;
        }

        /// <summary>
        /// System.Speech version of the rejection path with the same 300 ms pause; the rejected
        /// result object itself is kept.
        /// </summary>
        private void recognizer_SpeechRecognitionRejected(object sender, SpeechRecognitionRejectedEventArgs e)
        {
            recogTextClearOrMaxRecordTimer.Enabled = false;
            recogTextClearOrMaxRecordTimer.Interval = 300;
            sndRecognizedText.ForeColor = Color.Red;
            sndRecognizedText.Refresh();
            recogTextClearOrMaxRecordTimer.Enabled = true;
            // Kept so that FinishSndRecog or the user speaker button can still save this rejected
            // attempt.
            recognizerSpeechResult = e.Result;
            pictureBoxShowWaveBtn.Visible = true;
            pictureBoxShowWaveClickedBtn.Visible = true;
            pictureBoxShowWaveBtn.BringToFront();
            userSpeakerBtn.Visible = true;
        }

        /// <summary>
        /// Unloads the dictation grammar and clears the flag that marks the dictation check.
        /// </summary>
        private void DisableDictationGrammar()
        {
            recognizer.UnloadGrammar(dictationGrammar);
            inCheckWithDictationGrammar = false;
        }

        /// <summary>
        /// Same display as a rejection, but no result is stored here.
        /// </summary>
        private void RejectInCheckingDictationGrammar()
        {
            recogTextClearOrMaxRecordTimer.Enabled = false;
            recogTextClearOrMaxRecordTimer.Interval = 300;
            sndRecognizedText.ForeColor = Color.Red;
            sndRecognizedText.Refresh();
            recogTextClearOrMaxRecordTimer.Enabled = true;
            pictureBoxShowWaveBtn.Visible = true;
            pictureBoxShowWaveClickedBtn.Visible = true;
            pictureBoxShowWaveBtn.BringToFront();
            userSpeakerBtn.Visible = true;
        }

        /// <summary>
        /// SAPI partial result: the text shows in blue, the cross hides, the panel shrinks if
        /// needed and the attempt's audio counts as not yet saved.
        /// </summary>
        private void recognizerContext_SpeechHypothesized(int StreamNumber, object StreamPosition, ISpeechRecoResult Result)
        {
            // Disabling and re-enabling a Windows Forms timer restarts its countdown, so every new
            // hypothesis grants the full time again.
            recogTextClearOrMaxRecordTimer.Enabled = false;
            recogTextClearOrMaxRecordTimer.Enabled = true;
            // GetText(0, -1, true) returns every element of the phrase, with replacements applied.
            sndRecognizedText.Text = Result.PhraseInfo.GetText(0, -1, true);
            speechRecognizedNotOkPicture.Visible = false;
            sndRecognizedText.ForeColor = Color.Blue;
            if (!isSndRecogPanelSmallSize)
            {
                SetRecogPanelHeightToSmallSize();
            }
            isSpeechRecogAudioSaved = false;
        }

        /// <summary>
        /// Records whether the grammar reported by the event ended up loaded.
        /// </summary>
        private void recognizer_LoadGrammarCompleted(object sender, LoadGrammarCompletedEventArgs e)
        {
            wasGrammarLoaded = e.Grammar.Loaded;
        }

        private void recognizer_SpeechHypothesized(object sender, SpeechHypothesizedEventArgs e)
        {
            // Hypotheses without a grammar are ignored. Only the per-line grammar named
            // "SweetGrammar" updates the panel.
            if (e.Result.Grammar == null)
            {
                return;
            }

            if (e.Result.Grammar.Name.Equals("SweetGrammar"))
            {
                recogTextClearOrMaxRecordTimer.Enabled = false;
                recogTextClearOrMaxRecordTimer.Enabled = true;
                string str = e.Result.Text;
                sndRecognizedText.ForeColor = Color.Blue;
                sndRecognizedText.Text = str;
                speechRecognizedNotOkPicture.Visible = false;

                if (!isSndRecogPanelSmallSize)
                {
                    SetRecogPanelHeightToSmallSize();
                }
                isSpeechRecogAudioSaved = false;
                // A new hypothesis starts a fresh attempt, so the buttons tied to earlier saved
                // audio are hidden.
                showWaveBtn.Visible = false;
                pictureBoxShowWaveBtn.Visible = false;
                pictureBoxShowWaveClickedBtn.Visible = false;
                userSpeakerBtn.Visible = false;
                // myRejectTimer restarts on each hypothesis. If no new hypothesis comes within its
                // interval, 2500 ms here, the text turns red, and clearTextAfterMyReject wipes it
                // 500 ms later.
                myRejectTimer.Enabled = false;
                clearTextAfterMyReject.Enabled = false;
                myRejectTimer.Enabled = true;
            }
        }

        /// <summary>
        /// SAPI path for a successful match. It follows the same sequence as the System.Speech
        /// handler, with a 500 ms pause and no reentry flag.
        /// </summary>
        private void recognizerContext_SpeechRecognized(int StreamNumber, object StreamPosition, SpeechRecognitionType RecognitionType, ISpeechRecoResult Result)
        {
            TurnSpeechRecognitionOff();
            recogTextClearOrMaxRecordTimer.Enabled = false;
            // The held rejected result is dropped, since this successful attempt replaces it.
            recognizerContextSpeechResult = null;
            sndRecognizedText.Text = Result.PhraseInfo.GetText(0, -1, true);
            ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).URL =
                AppDomain.CurrentDomain.BaseDirectory + "\\SweetResources\\SpeechOk.wav";
            ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).Ctlcontrols.play();
            // The flag is cleared so that WriteAudioToFile writes even if an earlier call saved
            // this attempt.
            isSpeechRecogAudioSaved = false;
            // The audio is taken from the result before WriteAudioToFile, which reads
            // recognizerContextAudio.
            recognizerContextAudio = Result.Audio(0, -1);
            WriteAudioToFile(Result);
            speechRecognizedNotOkPicture.Visible = false;
            speechRecognizedOkPicture.Visible = true;
            // The tick shows for 500 ms while messages are pumped, then the panel hides and
            // langTxt moves on.
            SweetLibrary.DelayWithDoEvents(500);
            sndRecogPanel.Visible = false;
            langTxt.ContinueAfterSpeechRecognition();
            EnableMinMaxCloseBtns();
            langTxt.SetUserDone(langTxt.CrnLangText, true);
            PauseBtn.Enabled = true;
        }

        private void recognizer_SpeechRecognized(object sender, SpeechRecognizedEventArgs e)
        {
            // DelayWithDoEvents below pumps messages while it waits, so this handler can be
            // entered again. The flag makes the second entry return at once.
            if (inSpeechRecognized)
            {
                return;
            }

            // Recognition is switched off first so no further results arrive while the OK picture
            // shows.
            TurnSpeechRecognitionOff();
            inSpeechRecognized = true;
            // The recognized text replaces the last hypothesis in the text box.
            string str = e.Result.Text;
            sndRecognizedText.Text = str;
            recogTextClearOrMaxRecordTimer.Enabled = false;
            // The held rejected result is dropped, and the flag is cleared so that this attempt is
            // written.
            recognizerSpeechResult = null;
            isSpeechRecogAudioSaved = false;
            // The audio is written before the OK sound plays.
            WriteAudioToFile(e.Result);
            ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).URL =
                AppDomain.CurrentDomain.BaseDirectory + "\\SweetResources\\SpeechOk.wav";
            ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).Ctlcontrols.play();
            speechRecognizedNotOkPicture.Visible = false;
            speechRecognizedOkPicture.Visible = true;
            SweetLibrary.DelayWithDoEvents(1000);
            sndRecogPanel.Visible = false;
            langTxt.ContinueAfterSpeechRecognition();
            EnableMinMaxCloseBtns();
            langTxt.SetUserDone(langTxt.CrnLangText, true);
            inSpeechRecognized = false;
            PauseBtn.Enabled = true;
        }

        /// <summary>
        /// Listening resumes once langTxt reports that the original line has finished playing.
        /// </summary>
        private void langTxt_PlayToEndTimeWasDone()
        {
            // The original line is no longer playing, so FinishSndRecog will not try to stop it.
            originalSoundPlaying = false;
            TurnSpeechRecognitionOn();
        }

        /// <summary>
        /// Plays the original line from the WAV next to the media file, from begTime until the
        /// position passes endTime, pumping messages meanwhile. If the panel is hidden during
        /// playback, it stops and returns without turning recognition back on.
        /// </summary>
        private void speakerBtn_Click(object sender, System.EventArgs e)
        {
            // Recognition stays off during playback and is turned back on at the normal end.
            TurnSpeechRecognitionOff();
            ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).URL = "";
            effectPlayer.URL = SpeechFilePath;
            effectPlayer.Ctlcontrols.currentPosition = langTxt[langTxt.CrnLangText].begTime;
            effectPlayer.Ctlcontrols.play();

            // Loops while the player is starting or playing; it ends when playback stops, passes
            // endTime, or the panel closes.
            while (effectPlayer.playState == WMPLib.WMPPlayState.wmppsTransitioning | effectPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                if (effectPlayer.Ctlcontrols.currentPosition > langTxt[langTxt.CrnLangText].endTime)
                {
                    break;
                }
                // Pumping messages keeps the form responsive and lets a close button hide the
                // panel mid-playback.
                System.Windows.Forms.Application.DoEvents();
                if (originalSpeechWavePicture.Visible)
                {
                    // begTime and the player position are in seconds here. The span is passed in
                    // milliseconds, as showVerticalBar expects.
                    showVerticalBar((langTxt[langTxt.CrnLangText].endTime - langTxt[langTxt.CrnLangText].begTime) * 1000, langTxt[langTxt.CrnLangText].begTime);
                }
                if (!sndRecogPanel.Visible)
                {
                    effectPlayer.Ctlcontrols.stop();
                    effectPlayer.URL = null;
                    effectPlayer.close();
                    return;
                }
            }

            // After a normal end the position line is erased and listening resumes.
            effectPlayer.Ctlcontrols.stop();
            effectPlayer.URL = null;
            effectPlayer.close();
            DeleteVerticalBarOnSpeechWavePictures();
            TurnSpeechRecognitionOn();
        }

        /// <summary>
        /// Closes the recognition panel and lets the dialog go on. The line always ends up with a
        /// recording. A held rejected result is saved if its playback button is showing; otherwise
        /// Silence.wav with a 1000 ms duration is used.
        /// </summary>
        private void FinishSndRecog()
        {
            try
            {
                // If the original line is still playing, both the media player and langTxt's play
                // timer are stopped.
                if (originalSoundPlaying)
                {
                    mediaPlayer.Ctlcontrols.stop();
                    langTxt.MediaPlayTimer.Enabled = false;
                    originalSoundPlaying = false;
                }
                // Listening and the timer stop before any saving, so no further results arrive.
                TurnSpeechRecognitionOff();
                if (!isSpeechRecogAudioSaved)
                {
                    // The wave button shows only after a rejection, so it signals that a held
                    // result exists.
                    if (pictureBoxShowWaveBtn.Visible)
                    {
                        switch (SweetLibrary.crnSpeechEngineVersion)
                        {
                            // Each engine saves its own held result.
                            case SweetLibrary.SpeechEngineType.SpeechSystem:
                                WriteAudioToFile(recognizerSpeechResult);
                                break;
                            case SweetLibrary.SpeechEngineType.SpeechLib:
                                WriteAudioToFile(recognizerContextSpeechResult);
                                break;
                        }
                    }
                    else
                    {
                        // RecordVoice is a struct, so its fields can be set without new.
                        RecordVoice v;
                        // The path is built from the application's base directory.
                        v.FileName = AppDomain.CurrentDomain.BaseDirectory + "\\SweetResources\\Silence.wav";
                        v.Duration = 1000;
                        langTxt.SetLastRecordVoice(v);
                    }
                }
                // The panel hides and the text toggles return before langTxt continues the dialog.
                sndRecogPanel.Visible = false;
                pictureBoxLangTxtOnOffBtn.Visible = true;
                pictureBoxSecondaryLangTxtOnOffBtn.Visible = true;
                langTxt.ContinueAfterSpeechRecognition();
                EnableMinMaxCloseBtns();
                MakeVisibleNonSpeechRecogButtons();
            }
            catch (Exception ex)
            {
                FarsiMsg sMsg = new FarsiMsg();
                sMsg.ShowMsg("بروز مشکل", ex.ToString(),
                    MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
        }

        /// <summary>
        /// Re-enables Pause, every character button and the practice buttons up to the first null
        /// slot.
        /// </summary>
        private void MakeVisibleNonSpeechRecogButtons()
        {
            PauseBtn.Enabled = true;
            for (int p = 0; p < persons.Count; p++)
            {
                persons[p].Enabled = true;
            }
            for (int k = 0; k < PracticeBtn.Length; k++)
            {
                if (PracticeBtn[k] == null) break;
                PracticeBtn[k].Enabled = true;
            }
            PauseBtn.Enabled = true;
        }

        /// <summary>
        /// Every close button variant ends the attempt the same way a timeout does.
        /// </summary>
        private void SndRecogCloseBtnOperation()
        {
            FinishSndRecog();
        }

        private void sndRecogCloseBtn_Click(object sender, System.EventArgs e)
        {
            SndRecogCloseBtnOperation();
        }

        /// <summary>
        /// Each picture brings its twin to the front, so the next click lands on the other image.
        /// </summary>
        private void pictureBoxSndRecogCloseBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxSndRecogCloseClickedBtn.BringToFront();
            SndRecogCloseBtnOperation();
        }

        private void pictureBoxSndRecogCloseClickedBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxSndRecogCloseBtn.BringToFront();
            SndRecogCloseBtnOperation();
        }

        private void microphoneTestBtn_Click(object sender, System.EventArgs e)
        {
            MicrophoneTestBtnOperation();
        }

        private void MicrophoneTestBtnOperation()
        {
            // Recognition stays off while the SAPI microphone dialog is open and is turned back on
            // after DisplayUI returns.
            TurnSpeechRecognitionOff();
            object enableUI = "";
            // SAPI's MicTraining dialog opens with the button's tooltip text as its title.
            recognizerAudio.DisplayUI(this.Handle.ToInt32(), microphoneTestBtn.Tooltp.Text,
                                      "MicTraining", ref enableUI);
            TurnSpeechRecognitionOn();
        }

        private void pictureBoxMicrophoneTestBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxMicrophoneTestClickedBtn.BringToFront();
            MicrophoneTestBtnOperation();
        }

        private void pictureBoxMicrophoneTestClickedBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxMicrophoneTestBtn.BringToFront();
            MicrophoneTestBtnOperation();
        }

        /// <summary>
        /// Opens SAPI's UserTraining dialog, with recognition off until it returns;
        /// SpeechTrainBtnOperation does the same for the picture buttons.
        /// </summary>
        private void speechTrainBtn_Click(object sender, System.EventArgs e)
        {
            TurnSpeechRecognitionOff();
            object enableUI = "";
            recognizerAudio.DisplayUI(this.Handle.ToInt32(), speechTrainBtn.Tooltp.Text, "UserTraining",
                                      ref enableUI);
            TurnSpeechRecognitionOn();
        }

        private void SpeechTrainBtnOperation()
        {
            TurnSpeechRecognitionOff();
            object enableUI = "";
            recognizerAudio.DisplayUI(this.Handle.ToInt32(), speechTrainBtn.Tooltp.Text, "UserTraining",
                                      ref enableUI);
            TurnSpeechRecognitionOn();
        }

        private void pictureBoxSpeechTrainBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxSpeechTrainClickedBtn.BringToFront();
            SpeechTrainBtnOperation();
        }

        private void pictureBoxSpeechTrainClickedBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxSpeechTrainBtn.BringToFront();
            SpeechTrainBtnOperation();
        }

        private void CreateUserEmptyProfile()
        {

        }

        private void SetSpeechRecognitionUserProfileToEmptyProfile()
        {
        }

        /// <summary>
        /// Rebuilds the recognition grammar from textForRecognition with chr put in front of every
        /// word. Example with "+": "Hello, world!" becomes "+Hello +world ". An empty chr leaves
        /// the text as it is. Null or empty text returns before the grammar is touched.
        /// </summary>
        private void SetSensitivityBySymbol(string chr)
        {
            char[] removeSpecialChrs = { ',', '?', '.', '!', ';', '"', '-', '_' };
            char[] wordSeparators = { ' ' };
            int i;
            // The text comes from the field, so langTxt_StartSpeechRecognition must have set it
            // for the current line.
            string inputStr = textForRecognition;
            if (inputStr == null)
            {
                return;
            }

            if (inputStr == "")
            {
                return;
            }

            // An empty symbol skips all rewriting, so the middle band uses the text as given,
            // punctuation included.
            if (chr != "")
            {
                for (i = 0; i < removeSpecialChrs.Length; i++)
                {
                    // Each listed character becomes a space. Example: "Hello, world!" becomes
                    // "Hello  world ".
                    inputStr = inputStr.Replace(removeSpecialChrs[i].ToString(), " ");
                }
                // outStr starts with the symbol, so the first word is prefixed too.
                string outStr = chr;
                int st = 0;
                // Collapses each run of spaces to one and prefixes chr. Example: "Hello  world "
                // becomes "+Hello world ".
                for (i = 0; i < inputStr.Length; i++)
                {
                    if (inputStr[i] == ' ')
                    {
                        st++;
                        if (st == 1)
                        {
                            outStr = outStr + inputStr[i];
                        }
                    }
                    else
                    {
                        outStr = outStr + inputStr[i];
                        st = 0;
                    }
                }
                inputStr = outStr;
                // Every remaining space gets the symbol after it: "+Hello world " becomes "+Hello
                // +world +".
                for (i = 0; i < wordSeparators.Length; i++)
                {
                    inputStr = inputStr.Replace(wordSeparators[i].ToString(), wordSeparators[i].ToString() + chr);
                }
                for (i = 0; i < wordSeparators.Length; i++)
                {
                    // Removes a doubled prefix around a space. Example: text that starts with a
                    // comma gives "+ +hi", which becomes " +hi".
                    inputStr = inputStr.Replace(chr + wordSeparators[i].ToString() + chr, wordSeparators[i].ToString() + chr);
                }
                // Drops a symbol left dangling at the end by a trailing space. The loop runs once
                // because there is one separator.
                for (i = 0; i < wordSeparators.Length; i++)
                {
                    if (inputStr[inputStr.Length - 1].ToString() == chr)
                    {
                        inputStr = inputStr.Substring(0, inputStr.Length - 1);
                    }
                }
            }
            switch (SweetLibrary.crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.SpeechSystem:
                    recognizer.UnloadAllGrammars();
                    GrammarBuilder gb2 = new GrammarBuilder();
                    gb2.Append(inputStr);
                    myGrammar = new System.Speech.Recognition.Grammar(gb2);
                    recognizer.LoadGrammar(myGrammar);
                    break;

                case SweetLibrary.SpeechEngineType.SpeechLib:
                    // Clear removes the previous line's transition before the new one is added.
                    sentenceRule.Clear();
                    object o = "";
                    // The whole sentence, symbols included, becomes one word transition with a
                    // space as separator. The commit makes the engine use the new rule.
                    sentenceRule.InitialState.AddWordTransition(null, inputStr, " ", SpeechGrammarWordType.SGLexical, "", 0, ref o, 1);
                    mySpeechLibGrammar.Rules.Commit();
                    break;
            }
        }

        /// <summary>
        /// Recognition is stopped while the grammar or engine setting is replaced, and restarted
        /// afterwards.
        /// </summary>
        private void thresholdTracker_TrackValueChanged()
        {
            TurnSpeechRecognitionOff();
            SetPronunciaitonSensitivity(false);
            TurnSpeechRecognitionOn();
        }

        /// <summary>
        /// For SpeechLib, tracker values up to 33 select "-", values above 66 select "+", and 34 to
        /// 66 select no symbol. For System.Speech the raw value goes to the
        /// CFGConfidenceRejectionThreshold setting. With OnlySetSymbol true only the symbol is
        /// computed and the grammar is left alone. The value is always stored in
        /// SweetLibrary.SpeechConfidenceLevel, which seeds the tracker on the next load.
        /// </summary>
        private void SetPronunciaitonSensitivity(bool OnlySetSymbol)
        {
            switch (SweetLibrary.crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.SpeechLib:
                    // Example: 20 gives "-", 50 gives no symbol and 80 gives "+".
                    if (thresholdTracker.TrackValue <= 33)
                    {
                        confidenceBySymbol = "-";
                    }
                    else if (thresholdTracker.TrackValue > 66)
                    {
                        confidenceBySymbol = "+";
                    }
                    else
                    {
                        confidenceBySymbol = "";
                    }
                    if (!OnlySetSymbol)
                    {
                        SetSensitivityBySymbol(confidenceBySymbol);
                    }
                    break;

                case SweetLibrary.SpeechEngineType.SpeechSystem:
                    if (!OnlySetSymbol)
                    {
                        // The raw tracker value is passed unchanged as the setting value.
                        recognizer.UpdateRecognizerSetting("CFGConfidenceRejectionThreshold", thresholdTracker.TrackValue);
                    }
                    break;
            }
            SweetLibrary.SpeechConfidenceLevel = thresholdTracker.TrackValue;
            if (showSensitivityNumber)
            {
                sndRecognizedText.Text = thresholdTracker.TrackValue.ToString();
            }
        }

        private short ReadPronunciaitonSensitivity(string Id)
        {
            return 0;
        }

        private void ShowSpeechUserProfiles()
        {

        }

        private void SetUserSpeechRecognitionSettings(string speechUser)
        {

        }

        private void SetCurrentUserSpeechRecognitionSettings()
        {

        }

        private bool IsCurrentUserSpeechProfileComplete()
        {
            return false;
        }

        private void DeleteCurrentUserProfile()
        {

        }

        /// <summary>
        /// The first list entry never applies settings. The list hides after any choice.
        /// </summary>
        private void speechUsersList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (speechUsersList.SelectedIndex != 0)
            {
                SetUserSpeechRecognitionSettings(speechUsersList.SelectedItem.ToString());
            }
            speechUsersList.Visible = false;
        }

        private void showWaveBtn_Click(object sender, System.EventArgs e)
        {
            ShowWaveBtnOperation();
        }

        private void pictureBoxShowWaveBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxShowWaveClickedBtn.BringToFront();
            ShowWaveBtnOperation();
        }

        private void pictureBoxShowWaveClickedBtn_Click(object sender, System.EventArgs e)
        {
            pictureBoxShowWaveBtn.BringToFront();
            ShowWaveBtnOperation();
        }

        /// <summary>
        /// Returns early when there is no microphone, matching the constructor, which skipped setup
        /// in that case. Pause closes any open attempt before the handlers are removed. The 500 ms
        /// message-pumping delay runs before the temporary recordings are deleted.
        /// </summary>
        private void RolePlay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!SweetLibrary.isMicrophoneReady)
            {
                return;
            }
            Pause();
            switch (SweetLibrary.crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.SpeechSystem:
                    // Removing a new delegate for the same method and target detaches the handler
                    // added at start-up.
                    recognizer.SpeechHypothesized -=
                       new EventHandler<SpeechHypothesizedEventArgs>(recognizer_SpeechHypothesized);
                    recognizer.SpeechRecognized -=
                       new EventHandler<SpeechRecognizedEventArgs>(recognizer_SpeechRecognized);
                    recognizer.SpeechRecognitionRejected -=
                       new EventHandler<SpeechRecognitionRejectedEventArgs>(recognizer_SpeechRecognitionRejected);
                    break;

            }
            // Messages are pumped for 500 ms before any file is touched.
            SweetLibrary.DelayWithDoEvents(500);
            DeleteRecordedVoice();
            // langTxt's log file is closed after the recordings are removed.
            langTxt.CloseLogFile();
            if (userSpeechWavePictureGrahpicsCanvas != null)
            {
                userSpeechWavePictureGrahpicsCanvas.Dispose();
                userSpeechWavePictureGrahpicsCanvas = null;
            }
            if (originalSpeechWavePictureGrahpicsCanvas != null)
            {
                originalSpeechWavePictureGrahpicsCanvas.Dispose();
                originalSpeechWavePictureGrahpicsCanvas = null;
            }
        }

        /// <summary>
        /// Deletes TmpRec0.wav, TmpRec1.wav and so on, stopping at the first missing number, so a
        /// file after a gap stays. A failed delete is ignored and the loop moves on.
        /// </summary>
        private void DeleteRecordedVoice()
        {
            int i;
            // Example: with TmpRec0, TmpRec1 and TmpRec3 present, 0 and 1 are deleted and the loop
            // stops at 2.
            for (i = 0; System.IO.File.Exists(SweetLibrary.TempFileDir + "TmpRec" + i.ToString() + ".wav"); i++)
            {
                try
                {
                    System.IO.File.Delete(SweetLibrary.TempFileDir + "TmpRec" + i.ToString() + ".wav");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Copies a WAV file, appends sec seconds of silence and patches the size fields. The last
        /// hundredth of a second of the source is also overwritten with silence. Example: at 16000
        /// bytes per second, sec 0.5 gives 8000 silent bytes plus a 160-byte overlap, so the file
        /// grows by 8000 bytes.
        /// </summary>
        private void AddSilenceTowWavFile(string fileName, string outFileName, double sec)
        {
            int dataPos = 42;
            FileStream srcFile = null;

            bool ok = false;
            int tryCnt = 0;
            // The open is retried up to 100 times with no pause; if it never opens, no output file
            // is written.
            while (!ok & tryCnt < 100)
            {
                try
                {
                    srcFile = new FileStream(fileName, FileMode.Open);
                    ok = true;
                }
                catch (Exception ex)
                {
                    tryCnt++;
                }
            }

            if (ok)
            {
                BinaryReader srcReader = new BinaryReader(srcFile);
                // Bits per sample is read at offset 34 and the average byte rate at 28.
                srcReader.BaseStream.Position = 34;
                int bitsPerSample = srcReader.ReadInt16();
                srcReader.BaseStream.Position = 28;
                int avgBytesPerSec = srcReader.ReadInt32();
                srcReader.BaseStream.Position = 38;
                string aaa = "";
                for (int i = 0; i < 4; i++)
                {
                    aaa += srcReader.ReadChar();
                }
                // The data size sits at 42 when the "data" tag is at 38, and at 40 otherwise.
                if (aaa != "data")
                {
                    dataPos = 40;
                }
                srcReader.BaseStream.Position = dataPos;
                int srcDataSize = srcReader.ReadInt32();
                // The whole source, header included, is copied byte by byte.
                srcReader.BaseStream.Position = 0;
                int outDataSize = srcDataSize;
                FileStream outFile = new FileStream(outFileName, FileMode.Create);
                BinaryWriter outWriter = new BinaryWriter(outFile);
                while (srcFile.Position != srcFile.Length)
                {
                    byte b = srcReader.ReadByte();
                    outWriter.Write(b);
                }
                srcReader.Close(); srcFile.Close();

                int silentLength = Convert.ToInt32(avgBytesPerSec * sec);
                // One hundredth of a second of bytes: at 16000 bytes per second this is 160.
                int rightLeftSilentLength = Convert.ToInt32(avgBytesPerSec / 100);
                // The writer steps back over that many bytes, so the silence starts inside the
                // copied audio.
                outWriter.Seek(-rightLeftSilentLength, System.IO.SeekOrigin.Current);

                for (int i = 0; i < silentLength + rightLeftSilentLength; i++)
                {
                    if (bitsPerSample == 8)
                    {
                        // Silence for unsigned 8-bit samples is 128; for signed 16-bit samples it
                        // is 0.
                        outWriter.Write((byte)128);
                    }
                    else
                    {
                        outWriter.Write((byte)0);
                    }
                }
                // Only silentLength is added to the size, because the overlap replaced bytes that
                // were already counted.
                outDataSize = outDataSize + silentLength;
                // The size fields at offset 4 and at dataPos are patched after the silence is
                // written.
                outWriter.Seek(4, SeekOrigin.Begin);
                outWriter.Write(Convert.ToInt32(outDataSize + 38));
                outWriter.Seek(dataPos, SeekOrigin.Begin);
                outWriter.Write(Convert.ToInt32(outDataSize));

                outWriter.Close();
            }
        }

        /// <summary>
        /// Centers the five right-hand toolbox buttons through the base helper.
        /// </summary>
        private void CenterRightToolboxButtons()
        {
            CenterButtonInRightToolbox(compareImg);
            CenterButtonInRightToolbox(levelImg1);
            CenterButtonInRightToolbox(levelImg2);
            CenterButtonInRightToolbox(levelImg3);
            CenterButtonInRightToolbox(sndRecogStartBtn);
        }

        /// <summary>
        /// One timer serves two purposes, told apart by its interval. At speechRecogMaxRecTime it
        /// means the learner ran out of time, and the attempt is closed. Any other interval is the
        /// 300 ms pause after a rejection: the text is cleared and the timer is rearmed for the
        /// full time. The maximum is at least 60000 ms, so the two intervals never coincide.
        /// </summary>
        private void recogTextClearOrMaxRecordTimer_Tick(object sender, System.EventArgs e)
        {
            // Stopped first so each tick is handled once; only the pause branch restarts it.
            recogTextClearOrMaxRecordTimer.Enabled = false;

            if (recogTextClearOrMaxRecordTimer.Interval == speechRecogMaxRecTime)
            {
                FinishSndRecog();
            }
            else
            {
                // Example: after a rejection the Interval is 300, so this branch sets it back to
                // the line limit, such as 60000, clears the text and restarts the timer.
                recogTextClearOrMaxRecordTimer.Interval = speechRecogMaxRecTime;
                sndRecognizedText.Text = "";
                sndRecognizedText.ForeColor = Color.Blue;
                recogTextClearOrMaxRecordTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Series[0] is the original audio and Series[1] is the user's, the series the constructor
        /// adds as "User". Both files are split into the same dividedNum segments so the points
        /// line up.
        /// </summary>
        private void ShowWaveFrquencyChart(string originFileName, string userFileName, short dividedNum)
        {
            int frequenceDuration = 0;
            double[] originFrequencies = new double[dividedNum];
            double[] userFrequencies = new double[dividedNum];
            string[] xAxisValues = new string[dividedNum];

            // Both files are opened without retry, so a locked or missing file throws to the
            // caller.
            ExtractWaveFrequencies(originFileName, dividedNum, originFrequencies, out frequenceDuration);
            // The second call overwrites frequenceDuration, so the time axis follows the user
            // file's segment length.
            ExtractWaveFrequencies(userFileName, dividedNum, userFrequencies, out frequenceDuration);
            // k starts at one segment length, so the labels mark segment ends rather than starts.
            int k = frequenceDuration;
            for (int i = 0; i < dividedNum; i++)
            {
                xAxisValues[i] = k.ToString();
                k += frequenceDuration;
            }

            chart1.Series[0].Color = Color.LightGreen;
            chart1.Series[1].Color = Color.Orange;
            chart1.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            chart1.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            // DataBindXY replaces each series' points, so an earlier chart does not stay
            // underneath.
            chart1.Series[0].Points.DataBindXY(xAxisValues, originFrequencies);
            chart1.Series[1].Points.DataBindXY(xAxisValues, userFrequencies);
            chart1.ChartAreas[0].AxisX.Title = "زمان بر حسب میلی ثانیه";
            chart1.ChartAreas[0].AxisY.Title = "فرکانس ";
            chart1.Legends[0].Enabled = false;
            this.chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
            chart1.Series[0].BorderWidth = 4;
            chart1.Series[1].BorderWidth = 4;
            chart1.Series[0].ChartType = SeriesChartType.Spline;
            chart1.Series[1].ChartType = SeriesChartType.Spline;
            // SetLegend runs last and turns the legend back on after the disable above.
            SetLegend();
        }

        /// <summary>
        /// Works like the frequency chart but plots MIDI note numbers, so a one-octave gap always
        /// shows as 12 units whatever the pitch.
        /// </summary>
        private void ShowWaveHarmonicsChart(string originFileName, string userFileName, short dividedNum)
        {
            int frequenceDuration = 0;
            double[] originFrequencies = new double[dividedNum];
            double[] userFrequencies = new double[dividedNum];
            string[] xAxisValues = new string[dividedNum];

            ExtractWaveFrequencies(originFileName, dividedNum, originFrequencies, out frequenceDuration);
            // The frequencies become note numbers in place before the user file is read.
            ComputeHarmonics(originFrequencies);
            ExtractWaveFrequencies(userFileName, dividedNum, userFrequencies, out frequenceDuration);
            ComputeHarmonics(userFrequencies);
            int k = frequenceDuration;
            for (int i = 0; i < dividedNum; i++)
            {
                xAxisValues[i] = k.ToString();
                k += frequenceDuration;
            }

            chart1.Series[0].Color = Color.LightGreen;
            chart1.Series[1].Color = Color.Orange;
            chart1.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            chart1.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            chart1.Series[0].Points.DataBindXY(xAxisValues, originFrequencies);
            chart1.Series[1].Points.DataBindXY(xAxisValues, userFrequencies);
            chart1.ChartAreas[0].AxisX.Title = "زمان بر حسب میلی ثانیه";
            // The Y axis title is left empty for note numbers.
            chart1.ChartAreas[0].AxisY.Title = "";
            chart1.Legends[0].Enabled = false;
            this.chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
            chart1.Series[0].BorderWidth = 4;
            chart1.Series[1].BorderWidth = 4;
            chart1.Series[0].ChartType = SeriesChartType.Spline;
            chart1.Series[1].ChartType = SeriesChartType.Spline;
            SetLegend();
        }

        /// <summary>
        /// Plots the loudness of the original and the user audio per segment. The series with the
        /// smaller peak is scaled up so both peaks meet. Example: an original peak of 200 and a
        /// user peak of 50 multiply every user value by 4. If either file fails to open, the chart
        /// is left as it was.
        /// </summary>
        private void ShowWaveIntensityChart(string originFileName, string userFileName, short dividedNum)
        {
            int frequenceDuration = 0;
            double[] originAmps = new double[dividedNum];
            double[] userAmps = new double[dividedNum];
            string[] xAxisValues = new string[dividedNum];

            ExtractWaveAmp(originFileName, dividedNum, originAmps, out frequenceDuration);
            // A -1 duration means the file could not be opened, and the chart stays as it was.
            if (frequenceDuration == -1)
            {
                return;
            }
            ExtractWaveAmp(userFileName, dividedNum, userAmps, out frequenceDuration);
            if (frequenceDuration == -1)
            {
                return;
            }
            double firstMax = MaxValue(originAmps);
            double secondMax = MaxValue(userAmps);
            // Example: peaks of 200 and 50 multiply the user series by 4; equal peaks take the
            // else branch and scale by 1.
            if (firstMax > secondMax)
            {
                for (int j = 0; j < dividedNum; j++)
                {
                    userAmps[j] = userAmps[j] * (firstMax / secondMax);
                }
            }
            else
            {
                for (int j = 0; j < dividedNum; j++)
                {
                    originAmps[j] = originAmps[j] * (secondMax / firstMax);
                }
            }
            // The X labels are segment end times in milliseconds, taken from the user file. With
            // 100 ms segments they read 100, 200, 300 and so on.
            int k = frequenceDuration;
            for (int i = 0; i < dividedNum; i++)
            {
                xAxisValues[i] = k.ToString();
                k += frequenceDuration;
            }

            chart1.Series[0].Color = Color.LightGreen;
            chart1.Series[1].Color = Color.Orange;
            chart1.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            chart1.ChartAreas[0].AxisY.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            chart1.Series[0].Points.DataBindXY(xAxisValues, originAmps);
            chart1.Series[1].Points.DataBindXY(xAxisValues, userAmps);
            chart1.ChartAreas[0].AxisX.Title = "زمان بر حسب میلی ثانیه";
            chart1.ChartAreas[0].AxisY.Title = "شدت صدا";
            chart1.Legends[0].Enabled = false;
            this.chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
            chart1.Series[0].BorderWidth = 4;
            chart1.Series[1].BorderWidth = 4;
            chart1.Series[0].ChartType = SeriesChartType.Spline;
            chart1.Series[1].ChartType = SeriesChartType.Spline;
            SetLegend();
        }

        /// <summary>
        /// Turns the legend on and names the two series for the original and the user audio; each
        /// chart method calls it last.
        /// </summary>
        private void SetLegend()
        {
            chart1.Legends[0].Enabled = true;
            chart1.Series[0].Color = Color.LightGreen;
            chart1.Series[0].LegendText = "صدای اصلی";
            chart1.Series[1].Color = Color.Orange;
            chart1.Series[1].LegendText = "صدای کاربر";
        }

        /// <summary>
        /// Starts from 0, so an array with no positive value returns 0.
        /// </summary>
        private double MaxValue(double[] data)
        {
            double mx = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] > mx)
                {
                    mx = data[i];
                }
            }
            return mx;
        }

        /// <summary>
        /// Splits the WAV data into dividedNum equal segments and stores one pitch value per
        /// segment. frequenceDuration returns the segment length in milliseconds. Example: 64000
        /// data bytes, block align 2, 16000 Hz and dividedNum 20 give 32000 frames and 2000 ms in
        /// all, so each segment is 100 ms and 1600 frames long.
        /// </summary>
        private void ExtractWaveFrequencies(string fileName, short dividedNum, double[] wavFrequencies, out int frequenceDuration)
        {
            uint srcFrequency;
            int datasize;
            // The file is opened without retry, unlike in ExtractWaveAmp.
            FileStream fstrm = new FileStream(fileName, FileMode.Open);

            System.IO.BinaryReader Reader = new System.IO.BinaryReader(fstrm);
            // Header fields are read at the fixed offsets of the canonical WAV layout: sample rate
            // at 24, block align at 32 and bits per sample at 34.
            Reader.BaseStream.Position = 22;
            Reader.ReadInt16();
            // The sample rate is read at 24 after the channel count at 22 is skipped; the byte
            // rate at 28 is skipped too.
            srcFrequency = Convert.ToUInt32(Reader.ReadInt32());
            Reader.ReadInt32();
            Reader.BaseStream.Position = 32;
            int blockAlign = Reader.ReadInt16();
            int bitsPerSample = Reader.ReadInt16();
            // A 16-byte fmt chunk puts the data size at offset 40. An 18-byte one moves the "data"
            // tag to 38 and the size to 42. Either way the reader is left on the first sample, and
            // the segment loop relies on that.
            Reader.BaseStream.Position = 38;
            string aaa = "";
            for (int i = 0; i < 4; i++)
            {
                aaa += Convert.ToChar(Reader.ReadByte());
            }
            if (aaa != "data")
            {
                Reader.BaseStream.Position = 40;
            }
            datasize = Reader.ReadInt32();
            // The division by block align comes first, so a trailing partial frame is dropped
            // before converting to milliseconds.
            int totalMiliSec = Convert.ToInt32(datasize / blockAlign / (double)srcFrequency * 1000);
            // Integer division: 2000 ms over 20 segments gives 100, and 2010 ms over 20 also gives
            // 100.
            frequenceDuration = totalMiliSec / dividedNum;
            int z = 0;
            uint nowRecordLength = (uint)(Convert.ToInt32(datasize / dividedNum / blockAlign));
            // Rounds the per-segment frame count down to a multiple of block align. Example: 1601
            // frames with block align 2 become 1600.
            nowRecordLength = (uint)(Convert.ToInt32(nowRecordLength / blockAlign) * blockAlign);

            // z is the number of bytes skipped after each sample, so only the first channel is
            // read. 8-bit stereo skips 1 byte, 16-bit stereo skips 2 and mono formats skip none.
            switch (blockAlign)
            {
                case 1:
                    break;
                case 2:
                    if (bitsPerSample == 8)
                    {
                        z = 1;
                    }
                    break;
                case 4:
                    z = 2;
                    break;
            }

            FFT aFFT = new FFT();
            // The buffer holds twice the sample rate rounded to a power of two. Samples go into
            // the even slots only, and the odd slots stay zero.
            srcFrequency = aFFT.NearestPowerOf2(srcFrequency);
            double[] wavData = new double[2 * srcFrequency];
            // Segments are read one after another from the current position; the stream is not
            // repositioned inside the loop.
            for (int j = 1; j <= dividedNum; j++)
            {
                // The buffer is zeroed before each segment, so slots beyond the segment's samples
                // stay zero.
                InitToZero(wavData);
                for (int i = 1; i <= nowRecordLength; i++)
                {
                    if (blockAlign == 1 | bitsPerSample == 8)
                    {
                        // 8-bit WAV samples are unsigned with 128 as silence, so subtracting 128
                        // centers them on zero. 16-bit samples are already signed.
                        wavData[((i - 1) * 2)] = Convert.ToDouble(Reader.ReadByte() - 128);
                    }
                    else
                    {
                        wavData[((i - 1) * 2)] = Convert.ToDouble(Reader.ReadInt16());
                    }
                    for (int k = 0; k < z; k++)
                    {
                        Reader.ReadByte();
                    }
                }
                aFFT.transformForFreq(wavData, nowRecordLength, srcFrequency);
                // The FFT's fundamental is scaled by 1000 over the segment length in ms; with 100
                // ms segments that multiplies it by 10.
                wavFrequencies[j - 1] = aFFT.FundamentalFrequency * 1000 / frequenceDuration;
                // Caps each value at half the rounded sample rate, the highest frequency that rate
                // can represent.
                if (wavFrequencies[j - 1] > srcFrequency / 2)
                {
                    wavFrequencies[j - 1] = Convert.ToInt32(srcFrequency) / 2;
                }
            }
            Reader.Close();
            fstrm.Close();
        }

        /// <summary>
        /// Converts each frequency to a MIDI note number, 69 + 12 * log2(f / 440). Example: 440 Hz
        /// gives 69, 880 Hz gives 81 and 220 Hz gives 57.
        /// </summary>
        private void ComputeHarmonics(double[] wavFrequencies)
        {
            for (int i = 0; i < wavFrequencies.Length; i++)
            {
                // Zero has no logarithm, so a zero frequency is shown as note 69, the same as 440
                // Hz.
                if (wavFrequencies[i] == 0)
                {
                    wavFrequencies[i] = 69;
                    continue;
                }
                // Example: 660 Hz gives 69 + 12 * log2(1.5), about 76.02.
                wavFrequencies[i] = 69 + (12 * Math.Log(wavFrequencies[i] / 440, 2));
            }
        }

        /// <summary>
        /// Averages only the non-negative values. Negative samples are left out of both the sum and
        /// the count. Example: {-5, 3, 4} averages 3 and 4 to 3.5, which Convert.ToUInt32 rounds to
        /// the even 4. Returns 0 when no value qualifies.
        /// </summary>
        private double Average(double[] data)
        {
            double avg = 0;
            int count = 0;
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] >= 0)
                {
                    avg += data[i];
                    count++;
                }
            }
            if (count == 0)
            {
                return 0;
            }
            // The mean of non-negative values is never negative, so the UInt32 conversion only
            // rounds.
            return Convert.ToDouble(Convert.ToUInt32(avg / count));
        }

        /// <summary>
        /// Uses the same header parsing and segmenting as ExtractWaveFrequencies, but each segment
        /// yields its average sample value instead of a pitch. frequenceDuration comes back as -1
        /// when the file could not be opened, and the callers check for that.
        /// </summary>
        private void ExtractWaveAmp(string fileName, short dividedNum, double[] wavFrequencies, out int frequenceDuration)
        {
            uint srcFrequency;
            int datasize;
            FileStream fstrm = null;

            bool ok = false;
            int tryCnt = 0;
            // The open is tried up to 100 times in a row with no delay before giving up.
            while (!ok & tryCnt < 100)
            {
                try
                {
                    fstrm = new FileStream(fileName, FileMode.Open);
                    ok = true;
                }
                catch (Exception ex)
                {
                    tryCnt++;
                }
            }

            if (ok)
            {
                System.IO.BinaryReader Reader = new System.IO.BinaryReader(fstrm);
                Reader.BaseStream.Position = 22;
                Reader.ReadInt16();
                srcFrequency = Convert.ToUInt32(Reader.ReadInt32());
                Reader.ReadInt32();
                Reader.BaseStream.Position = 32;
                int blockAlign = Reader.ReadInt16();
                int bitsPerSample = Reader.ReadInt16();
                Reader.BaseStream.Position = 38;
                string aaa = "";
                for (int i = 0; i < 4; i++)
                {
                    aaa += Convert.ToChar(Reader.ReadByte());
                }
                if (aaa != "data")
                {
                    Reader.BaseStream.Position = 40;
                }
                datasize = Reader.ReadInt32();
                int totalMiliSec = Convert.ToInt32(datasize / blockAlign / (double)srcFrequency * 1000);
                frequenceDuration = totalMiliSec / dividedNum;
                int z = 0;
                uint nowRecordLength = (uint)(Convert.ToInt32(datasize / dividedNum / blockAlign));
                nowRecordLength = (uint)(Convert.ToInt32(nowRecordLength / blockAlign) * blockAlign);
                switch (blockAlign)
                {
                    case 1:
                        break;
                    case 2:
                        if (bitsPerSample == 8)
                        {
                            z = 1;
                        }
                        break;
                    case 4:
                        z = 2;
                        break;
                }
                // Unlike the pitch extractor, this buffer holds exactly one segment's samples.
                double[] wavData = new double[nowRecordLength];
                for (int j = 1; j <= dividedNum; j++)
                {
                    InitToZero(wavData);
                    for (int i = 1; i <= nowRecordLength; i++)
                    {
                        if (blockAlign == 1 | bitsPerSample == 8)
                        {
                            wavData[i - 1] = Convert.ToDouble(Reader.ReadByte() - 128);
                        }
                        else
                        {
                            wavData[i - 1] = Convert.ToDouble(Reader.ReadInt16());
                        }
                        for (int k = 0; k < z; k++)
                        {
                            Reader.ReadByte();
                        }
                    }
                    // Average skips negative samples, so for signed 16-bit audio each value is the
                    // mean of the non-negative half; 8-bit samples are centered by subtracting 128
                    // first, with the same effect.
                    wavFrequencies[j - 1] = Average(wavData);
                }
                Reader.Close();
                fstrm.Close();
            }
            else
            {
                frequenceDuration = -1;
            }
        }

        /// <summary>
        /// Sets every element of the array to zero in place.
        /// </summary>
        private void InitToZero(double[] data)
        {
            uint i;
            for (i = 0; i < data.Length; i++)
            {
                data[i] = 0;
            }
        }

        /// <summary>
        /// Copies a WAV file's header and then the bytes between two times given in seconds, and
        /// rewrites the size fields. An end time of -1 copies to the end of the file.
        /// </summary>
        private void MakeWaveFile(string fileName, string outputFileName, double originBegTime, double originEndTime)
        {
            int dataPos = 42;
            // The source is opened read-only and without retry.
            FileStream srcFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader srcReader = new BinaryReader(srcFile);
            srcReader.BaseStream.Position = 22;
            srcReader.ReadInt16();
            int srcFrequency = srcReader.ReadInt32();
            srcReader.ReadInt32();
            srcReader.BaseStream.Position = 32;
            int blockAlign = srcReader.ReadInt16();
            int bitsPerSample = srcReader.ReadInt16();
            srcReader.BaseStream.Position = 38;
            string aaa = "";
            for (int i = 0; i < 4; i++)
            {
                aaa += Convert.ToChar(srcReader.ReadByte());
            }
            if (aaa != "data")
            {
                srcReader.BaseStream.Position = 40;
                dataPos = 40;
            }

            srcReader.ReadInt32();
            // Times become byte offsets through whole frames. Example: 16000 Hz, block align 2 and
            // a start of 1.5 s give 24000 frames, which is offset 48000.
            int originBegPos = Convert.ToInt32(blockAlign * Convert.ToInt32(srcFrequency * originBegTime));
            int originEndPos = 0;
            // With no end limit the end position becomes int.MaxValue, so only the file length
            // stops the copy.
            if (originEndTime == -1)
            {
                originEndPos = int.MaxValue;
            }
            else
            {
                originEndPos = Convert.ToInt32(blockAlign * Convert.ToInt32(srcFrequency * originEndTime));
            }

            // headPos is just past the data size field, so the header copy includes that field and
            // the size is patched afterwards.
            long headPos = srcReader.BaseStream.Position;
            // The header is copied from the start of the file up to headPos.
            srcReader.BaseStream.Position = 0;
            FileStream outFile = new FileStream(outputFileName, FileMode.Create);
            BinaryWriter outWriter = new BinaryWriter(outFile);

            while (srcFile.Position != headPos)
            {
                byte b = srcReader.ReadByte();
                outWriter.Write(b);
            }

            srcReader.BaseStream.Position = originBegPos;
            int outDataSize = 0;
            // The byte at the end offset is still copied; copying stops only once the position has
            // passed it.
            while (srcReader.BaseStream.Position < srcFile.Length)
            {
                if (srcReader.BaseStream.Position > originEndPos)
                {
                    break;
                }
                byte b = srcReader.ReadByte();
                outWriter.Write(b);
                outDataSize++;
            }

            srcReader.Close();
            srcFile.Close();

            // Offset 4 holds the RIFF chunk size and dataPos holds the data chunk size. Both are
            // rewritten because the data length changed.
            outWriter.Seek(4, SeekOrigin.Begin);
            outWriter.Write(Convert.ToInt32(outDataSize + 38));
            outWriter.Seek(dataPos, SeekOrigin.Begin);
            outWriter.Write(Convert.ToInt32(outDataSize));

            outWriter.Close();
            outFile.Close();
        }

        /// <summary>
        /// Saves the held result first so the last recorded voice file exists, then plays it. It
        /// returns early the same way speakerBtn_Click does. The bar uses v.Duration in
        /// milliseconds, counted from time 0.
        /// </summary>
        private void userSpeakerBtn_Click(object sender, System.EventArgs e)
        {
            TurnSpeechRecognitionOff();
            ((AxWMPLib.AxWindowsMediaPlayer)SweetLibrary.mainForm.Controls["effectPlayer"]).URL = "";
            switch (SweetLibrary.crnSpeechEngineVersion)
            {
                case SweetLibrary.SpeechEngineType.SpeechSystem:
                    // Each engine's held result is written first, if one is held and not yet
                    // saved.
                    WriteAudioToFile(recognizerSpeechResult);
                    break;
                case SweetLibrary.SpeechEngineType.SpeechLib:
                    WriteAudioToFile(recognizerContextSpeechResult);
                    break;
            }
            // After the write, the last recorded voice holds the file name and its duration in
            // milliseconds.
            RecordVoice v = langTxt.GetLastRecordVoice();
            effectPlayer.URL = v.FileName;
            effectPlayer.Ctlcontrols.play();
            while (effectPlayer.playState == WMPLib.WMPPlayState.wmppsTransitioning | effectPlayer.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                System.Windows.Forms.Application.DoEvents();
                if (originalSpeechWavePicture.Visible)
                {
                    showVerticalBar(v.Duration, 0);
                }
                if (!sndRecogPanel.Visible)
                {
                    effectPlayer.Ctlcontrols.stop();
                    effectPlayer.URL = null;
                    effectPlayer.close();
                    return;
                }
            }
            effectPlayer.Ctlcontrols.stop();
            effectPlayer.URL = null;
            effectPlayer.close();
            DeleteVerticalBarOnSpeechWavePictures();
            TurnSpeechRecognitionOn();
        }

        /// <summary>
        /// Draws the playback position as a red line on both wave pictures, at x = width * elapsed
        /// ms / duration. Example: width 496, 1 s elapsed and a 4000 ms duration give x = 124.
        /// Below 10 px nothing is drawn. Refresh erases the previous line first.
        /// </summary>
        private void showVerticalBar(double duration, double begTime)
        {
            if (userSpeechWavePictureGrahpicsCanvas != null)
            {
                Pen p = new Pen(Color.Red, 2);
                p.Alignment = PenAlignment.Center;
                // currentPosition is in seconds, so (position - begTime) * 1000 gives the elapsed
                // milliseconds.
                int dist = Convert.ToInt32(userSpeechWavePicture.Width * ((effectPlayer.Ctlcontrols.currentPosition - begTime) * 1000) / duration);
                // Example: with width 496 and a 4000 ms duration, about the first 76 ms round to
                // under 10 px and draw nothing.
                if (dist < 10)
                {
                    return;
                }
                if (userSpeechWavePicture.BackgroundImage != null)
                {
                    // Refresh repaints the background image, erasing the previous line.
                    userSpeechWavePicture.Refresh();
                }
                userSpeechWavePictureGrahpicsCanvas.DrawLine(p, dist, 0, dist, tmpUserW.Height);
                if (originalSpeechWavePictureGrahpicsCanvas != null && originalSpeechWavePicture.BackgroundImage != null)
                {
                    originalSpeechWavePicture.Refresh();
                }
                originalSpeechWavePictureGrahpicsCanvas.DrawLine(p, dist, 0, dist, tmpUserW.Height);
            }
        }

        /// <summary>
        /// Repaints both wave pictures to erase the last position line; nothing happens when the
        /// user picture has no image.
        /// </summary>
        private void DeleteVerticalBarOnSpeechWavePictures()
        {
            if (userSpeechWavePicture.BackgroundImage != null)
            {
                userSpeechWavePicture.Refresh();
                originalSpeechWavePicture.Refresh();
            }
        }

        /// <summary>
        /// Tracker values 0 to 33 give level 0, 34 to 66 give 1, and 67 and above give 2.
        /// </summary>
        private void levelTracker_TrackValueChanged()
        {
            HideUnitList();
            if (levelTracker.TrackValue <= 33)
            {
                langTxt.UserEnglishLevel = 0;
            }
            if (levelTracker.TrackValue >= 34 & levelTracker.TrackValue <= 66)
            {
                langTxt.UserEnglishLevel = 1;
            }
            if (levelTracker.TrackValue >= 67)
            {
                langTxt.UserEnglishLevel = 2;
            }
        }

        /// <summary>
        /// Alt+S toggles showing the threshold value in the text box whenever it changes.
        /// </summary>
        private void sndRecognizedText_KeyUp(object sender, KeyEventArgs e)
        {
            if (inAltSProcess)
                return;
            // The flag keeps the toggle from running twice at once.
            inAltSProcess = true;
            if (e.Alt & e.KeyCode == Keys.S)
            {
                showSensitivityNumber = !showSensitivityNumber;
            }
            inAltSProcess = false;
        }

        /// <summary>
        /// Pauses, which also closes any open recognition attempt, and resets the Rec picture
        /// before the unit list opens.
        /// </summary>
        protected override void UnitListButtonClick()
        {
            Pause();
            myPictureBoxRecBtn.ShowNormal();
            base.UnitListButtonClick();
        }

        /// <summary>
        /// Maps 0 to 100 linearly onto 88 to 100, rounded. Example: 50 gives 94 and 25 gives 91.
        /// </summary>
        private short ComputeSuitableValue(short thresholdValue)
        {
            float start = 88;
            float end = 100;
            float retVal = (end - start) * thresholdValue / 100;
            return Convert.ToInt16(start + Math.Round(retVal, 0));
        }

        /// <summary>
        /// Each listed word is removed as a plain substring, including from inside longer words.
        /// </summary>
        private string RemoveIgnoreWord(string speechText)
        {
            string retStr = speechText;
            for (int i = 0; i < SweetLibrary.ignoreWords.Count; i++)
            {
                // Words are removed in list order; the removal can leave double spaces, which
                // remain in the text.
                retStr = retStr.Replace(SweetLibrary.ignoreWords[i], "");
            }
            return retStr;
        }

        /// <summary>
        /// The footnote button sits 70 px above the first part button, and the text toggle sits
        /// just above it with a 4 px gap. Both close pictures are pinned 2 px from the panel's
        /// right edge.
        /// </summary>
        private void ArrangeFlashButtons()
        {
            // partButtons must hold at least one button.
            pictureBoxFootnoteBtn.Top = partButtons[0].Top - 70;
            pictureBoxFootnoteClickedBtn.Top = pictureBoxFootnoteBtn.Top;
            pictureBoxLangTxtOnOffBtn.Top = pictureBoxFootnoteBtn.Top - pictureBoxLangTxtOnOffBtn.Height - 4;
            pictureBoxSecondaryLangTxtOnOffBtn.Top = pictureBoxLangTxtOnOffBtn.Top;

            // Example: a panel width of 603 and a picture width of 46 give a left of 555.
            pictureBoxSndRecogCloseBtn.Left = sndRecogPanel.Width - pictureBoxSndRecogCloseBtn.Width - 2;
            pictureBoxSndRecogCloseBtn.Top = 3;
            pictureBoxSndRecogCloseClickedBtn.Left = pictureBoxSndRecogCloseBtn.Left;
            pictureBoxSndRecogCloseClickedBtn.Top = 3;
        }

        /// <summary>
        /// Pixel positions at design size. Each normal and clicked picture pair shares one spot,
        /// and each one's click handler brings the other to the front, so clicks alternate between
        /// the two images.
        /// </summary>
        private void SetThisFormFlashButtonSizePosition()
        {
            // for speech recog values
            pictureBoxSndRecogStartBtn.Width = 82;
            pictureBoxSndRecogStartBtn.Height = 78;
            pictureBoxSndRecogStartBtn.Left = 931;
            pictureBoxSndRecogStartBtn.Top = 150;

            pictureBoxCompareImg.Width = 82;
            pictureBoxCompareImg.Height = 78;
            pictureBoxCompareImg.Left = 931;
            pictureBoxCompareImg.Top = 238;

            pictureBoxLangTxtOnOffBtn.Width = 82;
            pictureBoxLangTxtOnOffBtn.Height = 37;
            pictureBoxLangTxtOnOffBtn.Left = 931;
            pictureBoxLangTxtOnOffBtn.Top = 503;

            pictureBoxSecondaryLangTxtOnOffBtn.Width = 82;
            pictureBoxSecondaryLangTxtOnOffBtn.Height = 37;
            pictureBoxSecondaryLangTxtOnOffBtn.Left = 931;
            pictureBoxSecondaryLangTxtOnOffBtn.Top = 503;

            // for sndRecogPanel
            pictureBoxSndRecogCloseBtn.Width = 46;
            pictureBoxSndRecogCloseBtn.Height = 20;
            pictureBoxSndRecogCloseBtn.Left = 552;
            pictureBoxSndRecogCloseBtn.Top = 3;

            pictureBoxSndRecogCloseClickedBtn.Width = 46;
            pictureBoxSndRecogCloseClickedBtn.Height = 20;
            // The clicked close picture starts at 4, 6; ArrangeFlashButtons moves it onto the
            // normal close picture after scaling.
            pictureBoxSndRecogCloseClickedBtn.Left = 4;
            pictureBoxSndRecogCloseClickedBtn.Top = 6;

            pictureBoxMicrophoneTestBtn.Width = 66;
            pictureBoxMicrophoneTestBtn.Height = 30;
            pictureBoxMicrophoneTestBtn.Left = 485;
            pictureBoxMicrophoneTestBtn.Top = 233;

            pictureBoxMicrophoneTestClickedBtn.Width = 66;
            pictureBoxMicrophoneTestClickedBtn.Height = 30;
            pictureBoxMicrophoneTestClickedBtn.Left = 485;
            pictureBoxMicrophoneTestClickedBtn.Top = 233;

            pictureBoxSpeechTrainBtn.Width = 66;
            pictureBoxSpeechTrainBtn.Height = 30;
            pictureBoxSpeechTrainBtn.Left = 377;
            pictureBoxSpeechTrainBtn.Top = 233;

            pictureBoxSpeechTrainClickedBtn.Width = 66;
            pictureBoxSpeechTrainClickedBtn.Height = 30;
            pictureBoxSpeechTrainClickedBtn.Left = 377;
            pictureBoxSpeechTrainClickedBtn.Top = 233;

            pictureBoxShowWaveBtn.Width = 66;
            pictureBoxShowWaveBtn.Height = 30;
            pictureBoxShowWaveBtn.Left = 279;
            pictureBoxShowWaveBtn.Top = 233;

            pictureBoxShowWaveClickedBtn.Width = 66;
            pictureBoxShowWaveClickedBtn.Height = 30;
            pictureBoxShowWaveClickedBtn.Left = 279;
            pictureBoxShowWaveClickedBtn.Top = 233;
        }

        /// <summary>
        /// Picture version of the engine toggle that also swaps the start and compare images.
        /// Unlike startSndRecogBtn_Click, its off branch leaves CompareWithOriginalSound as it is
        /// while showing the count and level controls.
        /// </summary>
        private void pictureBoxSndRecogStartBtn_Click(object sender, System.EventArgs e)
        {
            langTxt.CompareWithSoundEngine = !langTxt.CompareWithSoundEngine;
            // Recorded files are deleted on every toggle, as with the other mode buttons.
            DeleteRecordedVoice();
            if (langTxt.CompareWithSoundEngine)
            {
                Image image = SharedResources.LoadImageFromResourceFile("SpechrecoCLICK.gif");
                if (image != null)
                {
                    pictureBoxSndRecogStartBtn.Image = image;
                }
                image = SharedResources.LoadImageFromResourceFile("human speechnorm.gif");
                if (image != null)
                {
                    pictureBoxCompareImg.Image = image;
                }

                langTxt.CompareWithOriginalSound = false;
                compareImg.Tooltp.Text = "مقايسه انساني با گفتار اصلي";
                compareCntImg.Visible = false;
                cmpArwBtn.Visible = false;
                levelTracker.Visible = false;
                sndRecogStartBtn.Tooltp.Text = "عدم مقایسه هوشمند تلفظ";
            }
            else
            {
                Image image = SharedResources.LoadImageFromResourceFile("Spechreco.gif");
                if (image != null)
                {
                    pictureBoxSndRecogStartBtn.Image = image;
                }
                sndRecogStartBtn.Tooltp.Text = "مقایسه هوشمند تلفظ";
                compareCntImg.Visible = true;
                cmpArwBtn.Visible = true;
                levelTracker.Visible = true;
            }
        }

        /// <summary>
        /// Picture version of compareImg_Click; besides the same flag and control changes, it swaps
        /// the compare picture between its pressed and normal images.
        /// </summary>
        private void pictureBoxCompareImg_Click(object sender, System.EventArgs e)
        {
            HideUnitList();
            langTxt.CompareWithOriginalSound = !langTxt.CompareWithOriginalSound;
            DeleteRecordedVoice();
            if (langTxt.CompareWithOriginalSound)
            {
                compareImg.Tooltp.Text = "عدم مقايسه انساني با گفتار اصلي";
                compareCntImg.Visible = true;
                cmpArwBtn.Visible = true;
                levelTracker.Visible = true;
                // Turning human comparison on forces the engine off and shows the start picture's
                // normal image.
                langTxt.CompareWithSoundEngine = false;
                sndRecogStartBtn.Tooltp.Text = "مقایسه هوشمند تلفظ";
                Image image = SharedResources.LoadImageFromResourceFile("Spechreco.gif");
                if (image != null)
                {
                    pictureBoxSndRecogStartBtn.Image = image;
                }
                image = SharedResources.LoadImageFromResourceFile("human speechclick.gif");
                if (image != null)
                {
                    pictureBoxCompareImg.Image = image;
                }
            }
            else
            {
                compareImg.Tooltp.Text = "مقايسه انساني با گفتار اصلي";
                compareCntImg.Visible = false;
                cmpArwBtn.Visible = false;
                levelTracker.Visible = false;
                Image image = SharedResources.LoadImageFromResourceFile("human speechnorm.gif");
                if (image != null)
                {
                    pictureBoxCompareImg.Image = image;
                }
            }
        }
    }
}
