/*
 * Builds an appendix page on top of the Pronunciation form, where the designer adds only a hidden
 * label whose position and font lay out a block of description text. LoadDescription finds a
 * marked section in the language file, and in the translation file when there is one, and hands
 * both strings to a PracticeDescriptionCollection. LoadData sets that collection up with a layout
 * area and a scaled font, then runs the base loading. Both methods shrink the picture panel when
 * it would overlap the text or the first practice button, and each stage advances the shared
 * loading progress bar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using WMPLib;


namespace Fennoro
{
	public class Appendix : Pronunciation 
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label description;
		/// <summary>
		/// Filled in LoadData from the hidden label's position and the form width, then passed to
		/// the description collection as its layout area.
		/// </summary>
		private SweetLibrary.RectArea practiceDscrpArea;
		
		/// <summary>
		/// Releases the designer container only when called with disposing true, then always defers
		/// to the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Each SetChildIndex(…, 0) call moves a control to the front, so the later a control
		/// appears here, the higher it sits, and description ends up topmost.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Appendix));
			this.description = new System.Windows.Forms.Label();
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
			this.SuspendLayout();
			// 
			// UnitLbl
			// 
			this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
			// 
			// description
			// 
			this.description.BackColor = System.Drawing.Color.Silver;
			this.description.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.description.ForeColor = System.Drawing.Color.Blue;
			this.description.Location = new System.Drawing.Point(124, 180);
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(200, 28);
			this.description.TabIndex = 78;
			this.description.Text = "Description";
			// 
			// Appendix
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1018, 706);
			this.Controls.Add(this.description);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Appendix";
			this.Text = "Appendix";
			this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
			this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
			this.Controls.SetChildIndex(this.levelName, 0);
			this.Controls.SetChildIndex(this.pictureBoxUnitListBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxCloseBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxMinimizeBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxHomeBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxBackBtn, 0);
			this.Controls.SetChildIndex(this.userName, 0);
			this.Controls.SetChildIndex(this.dummybutton, 0);
			this.Controls.SetChildIndex(this.footnote, 0);
			this.Controls.SetChildIndex(this.footnoteBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxDictionaryBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxVirtualLearningMovieBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxProgressBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxHelpBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxWorkBookBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxRwdBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxPlayBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxPauseBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxDictionaryClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxAddNoteClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxFootnoteBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxFootnoteClickedBtn, 0);
			this.Controls.SetChildIndex(this.pictureBoxAddNoteBtn, 0);
			this.Controls.SetChildIndex(this.mediaPlayer, 0);
			this.Controls.SetChildIndex(this.homeBtn, 0);
			this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
			this.Controls.SetChildIndex(this.progressBtn, 0);
			this.Controls.SetChildIndex(this.playerToolbox, 0);
			this.Controls.SetChildIndex(this.addNoteBtn, 0);
			this.Controls.SetChildIndex(this.minimizeBtn, 0);
			this.Controls.SetChildIndex(this.normalBtn, 0);
			this.Controls.SetChildIndex(this.maximizeBtn, 0);
			this.Controls.SetChildIndex(this.closeBtn, 0);
			this.Controls.SetChildIndex(this.RwdBtn, 0);
			this.Controls.SetChildIndex(this.PlayBtn, 0);
			this.Controls.SetChildIndex(this.PauseBtn, 0);
			this.Controls.SetChildIndex(this.FwdBtn, 0);
			this.Controls.SetChildIndex(this.LessonBtn, 0);
			this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
			this.Controls.SetChildIndex(this.partBtnPattern, 0);
			this.Controls.SetChildIndex(this.RecBtn, 0);
			this.Controls.SetChildIndex(this.UnitLbl, 0);
			this.Controls.SetChildIndex(this.description, 0);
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
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Holds the description text controls; SetStatement fills it, and the layout code reads
		/// its last item back as a Control.
		/// </summary>
		private PracticeDescriptionCollection practiceDscrp = new PracticeDescriptionCollection();
		
		/// <summary>
		/// Advances the shared loading progress bar by one step once the designer controls exist.
		/// </summary>
		public Appendix()
		{			
			AutoScaleMode = AutoScaleMode.None;
			InitializeComponent();

			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

			// The label is never shown; only its position, font and height are used to lay out the
			// description text.
			description.Visible = false;
			pictureBoxDictionaryBtn.BringToFront();
		}
		/// <summary>
		/// Builds one section key from seekSubPartStr and langPartName and seeks it in both files.
		/// The description is required, and its absence is reported in a message box; the
		/// translation is optional.
		/// </summary>
		protected override void LoadDescription()
		{
			String dscrp;
			String dscrpTrans = "";
			String seekStr = seekSubPartStr + "_" + langPartName + "_descrip_beg}}";

			// Stays true only when a translation section was found, so the translation read is
			// skipped otherwise.
			bool found = true;

			try
			{
				if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_" + langPartName + "_descrip_beg}}"))
				{
					if (translationFile != null)
					{
						if (!SweetLibrary.SeekSection(translationFile, seekSubPartStr + "_" + langPartName + "_descrip_beg}}"))
						{
							// A missing translation section rewinds the translation file and
							// leaves the translation empty, so the description still shows on its
							// own.
							translationFile.Position = 0;
							found = false;
						}
					}
					else found = false;
                
					// seekStr is updated before each read so that the exception message names the
					// step that failed.
					seekStr = langPartName + "_descrip_beg}} description";
                
					dscrp = SweetLibrary.GetStringFromFile(languageFile);
                
					if (found)
					{
						seekStr = langPartName + "_descrip_beg}} translation";
						// Only the translation is trimmed; the description string is passed on as
						// read.
						dscrpTrans = SweetLibrary.GetStringFromFile(translationFile).Trim();
					}

					practiceDscrp.SetStatement(this, dscrp, dscrpTrans);
				}
				else
				{
					MessageBox.Show(Name + " " + seekSubPartStr + "_" + langPartName + "_descrip_beg}} not found");
				}
			}
			catch (Exception e) {MessageBox.Show("Exception " + e.Message + " at " + seekStr);}

			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

			// If the last description control reaches below the picture panel's top, the panel
			// moves down to that control's bottom and shrinks by the same amount, keeping its
			// bottom edge in place. For example, top 300, height 200 and a text bottom of 340 give
			// top 340, height 160.
			if (practiceDscrp.Count > 0 && picture.Panel.Top < ((Control)practiceDscrp[practiceDscrp.Count - 1]).Top + ((Control)practiceDscrp[practiceDscrp.Count - 1]).Height)
			{
				// The old top is kept so the height can shrink by exactly the distance the panel
				// moved.
				int t = picture.Panel.Top;
				picture.Panel.Top = Convert.ToInt32(((Control)practiceDscrp[practiceDscrp.Count - 1]).Top + ((Control)practiceDscrp[practiceDscrp.Count - 1]).Height);
				picture.Panel.Height = picture.Panel.Height - Math.Abs(picture.Panel.Top - t);
			}
		}
		
		protected override void LoadData()
		{
			practiceDscrpArea.left = description.Left;
			practiceDscrpArea.top = description.Top;
			// For example, a form Width of 1018 and the designer label's left of 124 give an area
			// width of 854.
			practiceDscrpArea.width = Width - 40 - description.Left;
			practiceDscrpArea.height = 350;
			practiceDscrp.TextClick += new PracticeDescriptionCollection.TextClickHandler(practiceDscrp_TextClick);
			
			double size = description.Font.Size;
			
			size = ResizeForm.ScaleImage(size);
			
			// The description font is scaled with the form, then made 2 points larger.
			size = size + 2.0;
			
			Font newFont = new Font(description.Font.Name, Convert.ToSingle(size), description.Font.Style, description.Font.Unit);
			
			practiceDscrp.Initialize(newFont, practiceDscrpArea, description.Height, true, this.Width - 40);
            
			// Notes raised inside the description collection are routed to this form's notes
			// handler.
			practiceDscrp.NoteMovementRef.AddToFormNotes += new NoteMovement.AddToFormNotesEvent(MoveToFormNotesFromOtherObject);

            practiceDscrp.SaveWindowNormalStateInfo(resizeForm);

			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

			// The description collection is already initialized and wired to its events before the
			// base loading runs.
			base.LoadData();
			
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

			// If the picture reaches the first practice button, panel and picture lose 1.2 button
			// heights. For example, a 30 px button takes off 36 px.
			if (PracticeBtn[0] != null && picture.Panel.Height + picture.Panel.Top >= PracticeBtn[0].Top)
			{
                picture.Panel.Height -= Convert.ToInt32(PracticeBtn[0].Height * 1.2);
				picture.Picture.Height -= Convert.ToInt32(PracticeBtn[0].Height * 1.2);
			}
			
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
			((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();

			// Playback controls are only made visible here and are never hidden.
			if (hasSoundFile)
			{
				myPictureBoxPlayBtn.Visible = true;
				pictureBoxRwdBtn.Visible = true;
				pictureBoxFwdBtn.Visible = true;
				pictureBoxPauseBtn.Visible = true;
			}
		}
		
		private void ResizeVer3ToVer4()
		{
		}

		/// <summary>
		/// Clicking any description text closes the unit list and leaves add-note mode if it is on.
		/// </summary>
		private void practiceDscrp_TextClick(object sender, EventArgs e)
		{
			HideUnitList();

			if (addNoteMode) SetAddNoteMode(false);
		}
	}
}
