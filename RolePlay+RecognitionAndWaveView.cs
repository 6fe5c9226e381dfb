using System;
using System.Drawing;
using System.Windows.Forms;
using SpeechLib;

namespace Fennoro
{
    /// <summary>
    /// The SAPI recognition set-up and the wave view of the speech recognition panel.
    /// </summary>
    public partial class RolePlay
    {
        /// <summary>
        /// The original line cut from the media's WAV twin, and the learner's recording, shown in
        /// the wave view.
        /// </summary>
        private string originWaveFileName = "";
        private string userWaveFileName = "";

        /// <summary>
        /// Makes a new SAPI recognition context that keeps the heard audio, hooks its events, and
        /// gives it a grammar whose top rule leads to sentenceRule, which SetSensitivityBySymbol
        /// fills with the line to be said. The context is left disabled;
        /// TurnSpeechRecognitionOn enables it.
        /// </summary>
        private void ResetSpeechEngine()
        {
            if (recognizerContext != null)
            {
                recognizerContext.State = SpeechRecoContextState.SRCS_Disabled;
                recognizerContext.Recognition -= new _ISpeechRecoContextEvents_RecognitionEventHandler(recognizerContext_SpeechRecognized);
                recognizerContext.Hypothesis -= new _ISpeechRecoContextEvents_HypothesisEventHandler(recognizerContext_SpeechHypothesized);
                recognizerContext.FalseRecognition -= new _ISpeechRecoContextEvents_FalseRecognitionEventHandler(recognizerContext_FalseRecognition);
            }
            recognizerContext = recognizerAudio.CreateRecoContext();
            recognizerContext.RetainedAudio = SpeechRetainedAudioOptions.SRAORetainAudio;
            recognizerContext.Recognition += new _ISpeechRecoContextEvents_RecognitionEventHandler(recognizerContext_SpeechRecognized);
            recognizerContext.Hypothesis += new _ISpeechRecoContextEvents_HypothesisEventHandler(recognizerContext_SpeechHypothesized);
            recognizerContext.FalseRecognition += new _ISpeechRecoContextEvents_FalseRecognitionEventHandler(recognizerContext_FalseRecognition);

            mySpeechLibGrammar = recognizerContext.CreateGrammar(0);
            topRule = mySpeechLibGrammar.Rules.Add("TopRule", SpeechRuleAttributes.SRATopLevel | SpeechRuleAttributes.SRADynamic, 1);
            sentenceRule = mySpeechLibGrammar.Rules.Add("SentenceRule", SpeechRuleAttributes.SRADynamic, 2);
            object propertyValue = "";
            topRule.InitialState.AddRuleTransition(null, sentenceRule, "", 0, ref propertyValue, 1);
            mySpeechLibGrammar.Rules.Commit();
            mySpeechLibGrammar.CmdSetRuleState("TopRule", SpeechRuleState.SGDSActive);
            recognizerContext.State = SpeechRecoContextState.SRCS_Disabled;
        }

        /// <summary>
        /// Opens the panel to its full size with the waves of the original line and of the
        /// learner's last attempt, and their pitch chart. The held attempt is written first, so
        /// its file exists.
        /// </summary>
        private void ShowWaveBtnOperation()
        {
            if (inShowWaveProcess)
            {
                return;
            }
            inShowWaveProcess = true;
            TurnSpeechRecognitionOff();
            waitImg.Visible = true;
            waitImg.BringToFront();
            waitImg.Refresh();
            try
            {
                switch (SweetLibrary.crnSpeechEngineVersion)
                {
                    case SweetLibrary.SpeechEngineType.SpeechSystem:
                        WriteAudioToFile(recognizerSpeechResult);
                        break;
                    case SweetLibrary.SpeechEngineType.SpeechLib:
                        WriteAudioToFile(recognizerContextSpeechResult);
                        break;
                }
                userWaveFileName = langTxt.GetLastRecordVoice().FileName;
                originWaveFileName = SweetLibrary.TempFileDir + "TmpOriginal.wav";
                MakeWaveFile(SpeechFilePath, originWaveFileName, langTxt[langTxt.CrnLangText].begTime, langTxt[langTxt.CrnLangText].endTime);

                isSndRecogPanelSmallSize = false;
                sndRecogPanel.Height = chart1.Top + chart1.Height + 10;
                SndPanelTitleLabel.Top = SndPanelTitleLabelTopInShowSndWave;
                originalSpeechWavePicture.Visible = true;
                userSpeechWavePicture.Visible = true;
                DrawWavePictures();
                ShowWaveFrquencyChart(originWaveFileName, userWaveFileName, 20);
                userShowWaveWasDone = true;
            }
            catch (Exception ex)
            {
                FarsiMsg sMsg = new FarsiMsg();
                sMsg.ShowMsg("بروز مشکل", ex.ToString(),
                    MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }
            waitImg.Visible = false;
            inShowWaveProcess = false;
            TurnSpeechRecognitionOn();
        }

        /// <summary>
        /// The wave control has analysed a wave: the wave pictures are drawn again from the files.
        /// </summary>
        private void axAmp3dj1_WaveAnalysisDone(object sender, EventArgs e)
        {
            if (userShowWaveWasDone)
            {
                DrawWavePictures();
            }
        }

        private void DrawWavePictures()
        {
            DrawWave(originWaveFileName, originalSpeechWavePicture);
            DrawWave(userWaveFileName, userSpeechWavePicture);
        }

        /// <summary>
        /// Draws the loudness of the sound, two pixels a point, mirrored around the middle line,
        /// as the picture's background.
        /// </summary>
        private void DrawWave(string fileName, PictureBox picture)
        {
            int frequenceDuration;
            short pointNo = (short)(picture.Width / 2);
            double[] amps = new double[pointNo];
            ExtractWaveAmp(fileName, pointNo, amps, out frequenceDuration);
            double max = MaxValue(amps);
            int middle = picture.Height / 2;
            Bitmap wave = new Bitmap(picture.Width, picture.Height);
            using (Graphics g = Graphics.FromImage(wave))
            {
                g.Clear(Color.White);
                for (int i = 0; i < pointNo; i++)
                {
                    int h = (max > 0) ? Convert.ToInt32(amps[i] / max * middle) : 0;
                    g.DrawLine(Pens.Green, i * 2, middle - h, i * 2, middle + h);
                }
            }
            picture.BackgroundImage = wave;
        }
    }
}
