namespace Fennoro
{
    partial class ConversationPractice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConversationPractice));
            this.speakerBtn = new Fennoro.MyButton();
            this.scriptBtn = new Fennoro.MyButton();
            this.script = new System.Windows.Forms.TextBox();
            this.pictureBoxScriptBtn = new System.Windows.Forms.PictureBox();
            this.pictureBoxScriptClickedBtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryAnswerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptClickedBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // checkAnswerBtn
            // 
            this.checkAnswerBtn.Location = new System.Drawing.Point(940, 256);
            // 
            // answerKeyBtn
            // 
            this.answerKeyBtn.Location = new System.Drawing.Point(940, 316);
            // 
            // practiceTextPattern
            // 
            this.practiceTextPattern.Location = new System.Drawing.Point(120, 167);
            // 
            // practiceDescriptionPattern
            // 
            this.practiceDescriptionPattern.Location = new System.Drawing.Point(120, 118);
            // 
            // pictureBoxFootnoteBtn
            // 
            this.pictureBoxFootnoteBtn.Location = new System.Drawing.Point(931, 514);
            this.pictureBoxFootnoteBtn.Size = new System.Drawing.Size(82, 37);
            // 
            // pictureBoxFootnoteClickedBtn
            // 
            this.pictureBoxFootnoteClickedBtn.Location = new System.Drawing.Point(855, 474);
            this.pictureBoxFootnoteClickedBtn.Size = new System.Drawing.Size(82, 37);
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // speakerBtn
            // 
            this.speakerBtn.AlwaysClicked = false;
            this.speakerBtn.BackColor = System.Drawing.Color.Transparent;
            this.speakerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speakerBtn.BackgroundImage")));
            this.speakerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.speakerBtn.ClickImageFileName = "SPEECHRECOGSPEAKERClick.jpg";
            this.speakerBtn.Has3StateImages = true;
            this.speakerBtn.Index = ((byte)(0));
            this.speakerBtn.IsImageFromAVPath = false;
            this.speakerBtn.Location = new System.Drawing.Point(80, 117);
            this.speakerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.speakerBtn.Name = "speakerBtn";
            this.speakerBtn.NormalImageFileName = "SPEECHRECOGSPEAKERNorm.jpg";
            this.speakerBtn.OverImageFileName = "SPEECHRECOGSPEAKEROver.jpg";
            this.speakerBtn.RightTooltipAlign = true;
            this.speakerBtn.Size = new System.Drawing.Size(37, 36);
            this.speakerBtn.TabIndex = 94;
            this.speakerBtn.TabStop = false;
            this.speakerBtn.Click += new System.EventHandler(this.speakerBtn_Click);
            // 
            // scriptBtn
            // 
            this.scriptBtn.AlwaysClicked = false;
            this.scriptBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("scriptBtn.BackgroundImage")));
            this.scriptBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.scriptBtn.ClickImageFileName = "ScriptBtnClick.jpg";
            this.scriptBtn.Has3StateImages = true;
            this.scriptBtn.Index = ((byte)(0));
            this.scriptBtn.IsImageFromAVPath = false;
            this.scriptBtn.Location = new System.Drawing.Point(940, 475);
            this.scriptBtn.Margin = new System.Windows.Forms.Padding(0);
            this.scriptBtn.Name = "scriptBtn";
            this.scriptBtn.NormalImageFileName = "ScriptBtnNorm.jpg";
            this.scriptBtn.OverImageFileName = "ScriptBtnOver.jpg";
            this.scriptBtn.RightTooltipAlign = true;
            this.scriptBtn.Size = new System.Drawing.Size(60, 60);
            this.scriptBtn.TabIndex = 123;
            this.scriptBtn.TabStop = false;
            this.scriptBtn.Visible = false;
            this.scriptBtn.Click += new System.EventHandler(this.scriptBtn_Click);
            // 
            // script
            // 
            this.script.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.script.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.script.Location = new System.Drawing.Point(601, 420);
            this.script.Multiline = true;
            this.script.Name = "script";
            this.script.ReadOnly = true;
            this.script.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.script.Size = new System.Drawing.Size(320, 131);
            this.script.TabIndex = 122;
            this.script.Visible = false;
            // 
            // pictureBoxScriptBtn
            // 
            this.pictureBoxScriptBtn.Enabled = true;
            this.pictureBoxScriptBtn.Location = new System.Drawing.Point(931, 475);
            this.pictureBoxScriptBtn.Name = "pictureBoxScriptBtn";
            this.pictureBoxScriptBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxScriptBtn.Cursor = SweetLibrary.GetButtonMouseIcon(); this.pictureBoxScriptBtn.Size = new System.Drawing.Size(60, 57);
            this.pictureBoxScriptBtn.TabIndex = 162;
            this.pictureBoxScriptBtn.Click += new System.EventHandler(this.pictureBoxScriptBtn_Click);
            // 
            // pictureBoxScriptClickedBtn
            // 
            this.pictureBoxScriptClickedBtn.Enabled = true;
            this.pictureBoxScriptClickedBtn.Location = new System.Drawing.Point(833, 517);
            this.pictureBoxScriptClickedBtn.Name = "pictureBoxScriptClickedBtn";
            this.pictureBoxScriptClickedBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxScriptClickedBtn.Cursor = SweetLibrary.GetButtonMouseIcon(); this.pictureBoxScriptClickedBtn.Size = new System.Drawing.Size(60, 57);
            this.pictureBoxScriptClickedBtn.TabIndex = 163;
            this.pictureBoxScriptClickedBtn.Click += new System.EventHandler(this.pictureBoxScriptClickedBtn_Click);
            // 
            // ConversationPractice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxScriptClickedBtn);
            this.Controls.Add(this.pictureBoxScriptBtn);
            this.Controls.Add(this.scriptBtn);
            this.Controls.Add(this.script);
            this.Controls.Add(this.speakerBtn);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ConversationPractice";
            this.Text = "ConversationPractice";
            this.Shown += new System.EventHandler(this.ConversationPractice_Shown);
            this.Controls.SetChildIndex(this.levelName, 0);
            this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxCheckAnswerBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxSecondaryAnswerKeyBtn, 0);
            this.Controls.SetChildIndex(this.practiceTextPattern, 0);
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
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
            this.Controls.SetChildIndex(this.footnote, 0);
            this.Controls.SetChildIndex(this.footnoteBtn, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.answerKeyBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.checkAnswerBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.speakerBtn, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.script, 0);
            this.Controls.SetChildIndex(this.scriptBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxAnswerKeyBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxScriptBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxScriptClickedBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAnswerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSecondaryAnswerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxPlayBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myPictureBoxRecBtn)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptClickedBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MyButton speakerBtn;
        protected MyButton scriptBtn;
        private System.Windows.Forms.TextBox script;
        protected System.Windows.Forms.PictureBox pictureBoxScriptBtn;
        protected System.Windows.Forms.PictureBox pictureBoxScriptClickedBtn;
    }
}
