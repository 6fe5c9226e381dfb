/*
 * A conversation practice screen built on GrammarPractice that adds a playable audio clip and a
 * read-only listening script panel. LoadMPFile reads the clip name from the language file and
 * clears hasMPFile when the entry is empty. LoadListeningScript reads nothing when hasMPFile is
 * false, so its result depends on LoadMPFile running first. The real script button and both
 * picture-box buttons all toggle the panel through ScriptBtnOperation, which also swaps which
 * picture box is on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Library;
using Fennoro.Learn;
using System.Media;
using SweetTools;

namespace Fennoro
{
    public partial class ConversationPractice : GrammarPractice
    {
        /// <summary>
        /// Clip file name, relative to SweetLibrary.avDataPath; an empty string means there is no
        /// clip, and speakerBtn_Click then does nothing.
        /// </summary>
        string mpFileName;
        /// <summary>
        /// Starts true, so the script is loaded unless LoadMPFile finds the clip entry blank, NONE
        /// or missing.
        /// </summary>
        bool hasMPFile = true;

        public ConversationPractice()
        {
            this.AutoScaleMode = AutoScaleMode.None;

            InitializeComponent();
            // The designer's SetChildIndex calls reorder the z-order, so these two buttons are
            // raised again afterwards.
            checkAnswerBtn.BringToFront();
            answerKeyBtn.BringToFront();

            // The tooltip is added to the form's controls; its text starts as the "show" label,
            // and ScriptBtnOperation swaps it with the "hide" label.
            this.Controls.Add(scriptBtn.Tooltp);
            scriptBtn.Tooltp.Text = "نمايش متن شنيداري";

            Image tempImage;
            // Both picture boxes get the same image; a null result leaves the existing image in
            // place.
            tempImage = SharedResources.LoadImageFromResourceFile("script.gif"); if (tempImage != null) pictureBoxScriptBtn.Image = tempImage;
            tempImage = SharedResources.LoadImageFromResourceFile("script.gif"); if (tempImage != null) pictureBoxScriptClickedBtn.Image = tempImage;

            // The unclicked picture starts in front, which matches the script panel starting
            // hidden.
            pictureBoxScriptBtn.BringToFront();
            SetThisFormFlashButtonSizePosition();
        }

        protected override void LoadMPFile()
        {
            // The line after the section marker holds the clip name. The end marker, NONE in any
            // case, or a blank line all mean no clip. A missing section only shows a message and
            // leaves both fields unchanged.
            if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_conversation_practice_mpfile_beg}}"))
            {
                string mpFileStr = SweetLibrary.GetStringFromFile(languageFile);

                if (mpFileStr == seekSubPartStr + "_conversation_practice_mpfile_end}}" || mpFileStr.ToUpper() == "NONE" || mpFileStr.Trim() == "")
                {
                    mpFileName = "";
                    speakerBtn.Visible = false;
                    hasMPFile = false;
                }
                else
                {
                    mpFileName = mpFileStr;
                }
            }
            else 
                MessageBox.Show(this.Name + seekSubPartStr + "_conversation_practice_mpfile_beg}} not found");
        }

        private void speakerBtn_Click(object sender, EventArgs e)
        {
            if (mpFileName != "")
            {
                mediaPlayer.URL = SweetLibrary.avDataPath + mpFileName;
                mediaPlayer.Ctlcontrols.play();
            }
        }

        protected override void LoadListeningScript()
        {
            string readSection = seekSubPartStr + "_conversation_practice_script_beg}}";

            // Without a clip, the method returns before it touches the script panel or its
            // buttons.
            if (!hasMPFile) return;

            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_conversation_practice_script_beg}}"))
                {
                    string s = "";
                    string longString = "\r\n";
                    script.Text = "  SCRIPT";

                    // Lines are read until the end of the stream or the end marker. The first
                    // character of each line is dropped, and a leading '1' starts a new line. For
                    // example, "1Hello" then "0there" give "  SCRIPT\r\nHello there ".
                    while (languageFile.Position != languageFile.Length)
                    {
                        s = SweetLibrary.GetStringFromFile(languageFile);

                        // A NONE line hides all three script buttons and stops reading; any text
                        // already appended stays.
                        if (s.Trim().ToUpper() == "NONE")
                        {
                            scriptBtn.Visible = false;
                            pictureBoxScriptBtn.Visible = false;
                            pictureBoxScriptClickedBtn.Visible = false;
                            break;
                        }

                        if (s.ToUpper() == (seekSubPartStr + "_conversation_practice_script_end}}").ToUpper()) 
                            break;

                        if (s.Trim().Length != 0)
                        {
                            if (s.Substring(0, 1) == "1")
                                script.Text += longString;

                            script.Text = script.Text + s.Substring(1).Trim() + " ";
                        }
                    }

                    // An unchanged header means no line had content, so the buttons are hidden
                    // rather than opening an empty panel.
                    if (script.Text == "  SCRIPT")
                    {
                        scriptBtn.Visible = false;
                        pictureBoxScriptBtn.Visible = false;
                        pictureBoxScriptClickedBtn.Visible = false;
                    }
                }
                else
                {
                    scriptBtn.Visible = false;
                    pictureBoxScriptBtn.Visible = false;
                    pictureBoxScriptClickedBtn.Visible = false;
                }

            }
            catch (Exception e)
            {
                // Any failure is reported with the section marker, so the faulty entry can be
                // found in the language file.
                MessageBox.Show("Exception " + e.Message + " at " + readSection);
            }
        }

        /// <summary>
        /// Each slide loop checks the other flag and stops when it is set, so starting the opposite
        /// slide cancels the one in progress.
        /// </summary>
        bool inShowScriptWindowWithEffect;
        bool inHideScriptWindowWithEffect;

        /// <summary>
        /// The panel starts at the form's right edge and moves left 10 px per step. The delay also
        /// pumps messages, so clicks can arrive mid-slide. From 1018 to 601 it takes 41 steps to
        /// reach 608, then snaps to 601.
        /// </summary>
        void ShowScriptWindowWithEffect()
        {
            if (inShowScriptWindowWithEffect) return;
            inShowScriptWindowWithEffect = true;

            int tempLeft = script.Left;
            script.Left = this.Width;
            script.BringToFront();
            script.Visible = true;

            while (script.Left - 10 > tempLeft)
            {
                script.Left -= 10;
                SweetLibrary.DelayTicksWithDoEvents(5);

                if (inHideScriptWindowWithEffect)
                {
                    inShowScriptWindowWithEffect = false;
                    return;
                }
            }

            script.Left = tempLeft;
            inShowScriptWindowWithEffect = false;
        }

        /// <summary>
        /// Slides right until within 10 px of the form edge, then hides. It restores the original
        /// Left so the next show ends at the same spot.
        /// </summary>
        void HideScriptWindowWithEffect()
        {
            if (inHideScriptWindowWithEffect) return;
            inHideScriptWindowWithEffect = true;

            int tempLeft = script.Left;

            while (script.Left + 10 < this.Width)
            {
                script.Left += 10;
                SweetLibrary.DelayTicksWithDoEvents(5);

                if (inShowScriptWindowWithEffect)
                {
                    inHideScriptWindowWithEffect = false;
                    return;
                }
            }

            script.Visible = false;
            script.Left = tempLeft;
            inHideScriptWindowWithEffect = false;
        }

        /// <summary>
        /// This toggles the panel at once, without the slide. It also swaps the tooltip and which
        /// picture box is in front, so the visible picture matches the panel's state.
        /// </summary>
        void ScriptBtnOperation()
        {
            HideUnitList();

            if (script.Visible == true)
            {
                script.Visible = false;
                pictureBoxScriptBtn.BringToFront();
                scriptBtn.Tooltp.Text = "نمايش متن شنيداري";
            }
            else
            {
                script.BringToFront();
                script.Visible = true;
                scriptBtn.Tooltp.Text = "پنهان كردن متن شنيداري";
                pictureBoxScriptClickedBtn.BringToFront();
            }
        }

        
        private void scriptBtn_Click(object sender, EventArgs e)
        {
            ScriptBtnOperation();
        }

        private void pictureBoxScriptBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(true);
            ScriptBtnOperation();
        }

        private void pictureBoxScriptClickedBtn_Click(object sender, EventArgs e)
        {
            MoveMousePositionForFlashButtonClick(false);
            ScriptBtnOperation();
        }

        private void ConversationPractice_Shown(object sender, EventArgs e)
        {
            // Runs once, when the form is first displayed.
            SweetLibrary.BigSmallAnimation(speakerBtn, null, null, null, null);
        }

        /// <summary>
        /// Replaces the designer's sizes and positions. Each unclicked/clicked pair shares one
        /// spot: script at (931,475), footnote at (931,514) and the answer-key pair at (940,415).
        /// Only the one brought to front shows.
        /// </summary>
        void SetThisFormFlashButtonSizePosition()
        {
            pictureBoxCheckAnswerBtn.Width = 60;
            pictureBoxCheckAnswerBtn.Height = 57;
            pictureBoxCheckAnswerBtn.Left = 940;
            pictureBoxCheckAnswerBtn.Top = 355;

            pictureBoxAnswerKeyBtn.Width = 60;
            pictureBoxAnswerKeyBtn.Height = 57;
            pictureBoxAnswerKeyBtn.Left = 940;
            pictureBoxAnswerKeyBtn.Top = 415;

            pictureBoxSecondaryAnswerKeyBtn.Width = 60;
            pictureBoxSecondaryAnswerKeyBtn.Height = 57;
            pictureBoxSecondaryAnswerKeyBtn.Left = 940;
            pictureBoxSecondaryAnswerKeyBtn.Top = 415;

            pictureBoxScriptBtn.Width = 82;
            pictureBoxScriptBtn.Height = 37;
            pictureBoxScriptBtn.Left = 931;
            pictureBoxScriptBtn.Top = 475;

            pictureBoxScriptClickedBtn.Width = 82;
            pictureBoxScriptClickedBtn.Height = 37;
            pictureBoxScriptClickedBtn.Left = 931;
            pictureBoxScriptClickedBtn.Top = 475;

            pictureBoxFootnoteBtn.Width = 82;
            pictureBoxFootnoteBtn.Height = 37;
            pictureBoxFootnoteBtn.Left = 931;
            pictureBoxFootnoteBtn.Top = 514;

            pictureBoxFootnoteClickedBtn.Width = 82;
            pictureBoxFootnoteClickedBtn.Height = 37;
            pictureBoxFootnoteClickedBtn.Left = 931;
            pictureBoxFootnoteClickedBtn.Top = 514;
        }
    }
}
