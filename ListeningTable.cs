/*
 * Runs a listening exercise shown as a fill-in-the-blank table. The header, practice rows and
 * answer key are read from the lesson language file into three DataTables, each bound to its own
 * grid, and the empty practice cells become the editable blanks. LoadData fills the tables in a
 * fixed order. On first Shown, ArrangeDataGrids sizes fonts, columns and grids to fit the form.
 * Each Activated clears the blanks and decides which buttons to offer. Checking compares each
 * answerStatus entry's practice cell with the "/"-separated alternatives in the answer table,
 * colours the cell and passes the statuses to the lesson assessment, while clicking a row's
 * speaker image plays that row's audio.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// Adds the three-grid table and its answer check to the shared listening form. It relies on
    /// the base class for languageFile, seekSubPartStr, answerStatus, mediaPlayer, the toolbox
    /// buttons and mpFileNames.
    /// </summary>
    public class ListeningTable : ListeningBase
    {
        /// <summary>
        /// Set from the column-count line in LoadPractice; layout, clearing and width loops treat
        /// clmNum + 1 as the last grid column. It stays 0 when the section is missing or empty, so
        /// those loops then cover only grid columns 0 and 1.
        /// </summary>
        private Byte clmNum;
        /// <summary>
        /// Two leading columns (speaker image and row number) plus up to 10 data columns.
        /// </summary>
        private const Byte maxClm = 12;
        /// <summary>
        /// Shows the single header row in red above the practice grid. Its own column headers are
        /// hidden, so this row serves as the visible heading.
        /// </summary>
        System.Windows.Forms.DataGridView headerDataGrid;
        /// <summary>
        /// Holds the learner's table. Column 0 is the speaker image, column 1 the row number and
        /// columns 2 to clmNum + 1 the data.
        /// </summary>
        System.Windows.Forms.DataGridView practiceDataGrid;
        /// <summary>
        /// Starts hidden. Both it and pictureBoxCheckAnswerBtn run CheckAnswerBtnOperation when
        /// clicked.
        /// </summary>
        private MyButton checkAnswerBtn;
        /// <summary>
        /// Shows the full key, with given text and correct answers. It is hidden on every
        /// activation and toggled by AnswerKeyPressed.
        /// </summary>
        private System.Windows.Forms.DataGridView answerDataGrid;
        /// <summary>
        /// Set by answerDataGrid_CellEnter for data columns and written back by
        /// answerDataGrid_CellLeave. An empty saved text means nothing is restored.
        /// </summary>
        string answerCellValueSaved = "";
        /// <summary>
        /// All three tables have maxClm (12) columns. The header table gets one row; the practice
        /// and answer tables get one row per practice row, at the same index.
        /// </summary>
        DataTable headerDataTable = new DataTable();
        DataTable practiceDataTable = new DataTable();
        DataTable answerDataTable = new DataTable();
        /// <summary>
        /// -1 means no row audio has been played yet.
        /// </summary>
        int lastSelectedRowSpeakerRow = -1;
        /// <summary>
        /// Its visibility is set by Activated through isCheckAnswerNeeded and
        /// CheckForShowAnswerButton, and it is hidden again by a check or by showing the key.
        /// </summary>
        protected PictureBox pictureBoxCheckAnswerBtn;
        /// <summary>
        /// Restored by AfterScaleScreen in Normal window state before the grids are laid out again.
        /// </summary>
        private int gridLeftSav;
        /// <summary>
        /// The Byte fields limit positions to 255.
        /// </summary>
        struct RowColType
        {
            public Byte Row;
            public Byte Clm;
            /// <summary>
            /// Called only from LoadPractice, with the running 0-based row counter and the grid
            /// column of an empty cell (2 or more).
            /// </summary>
            public RowColType(Byte row, Byte clm)
            {
                Row = row;
                Clm = clm;
            }
        }
        /// <summary>
        /// Blank cells as (0-based row, grid column). These are the only cells the learner can edit
        /// and the only ones cleared.
        /// </summary>
        List<RowColType> unlockCells = new List<RowColType>();
        /// <summary>
        /// Builds the controls, attaches the check tooltip, scales the grid fonts and loads the
        /// check image. The table data arrive later through the LoadData override.
        /// </summary>
        public ListeningTable()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            InitializeComponent();
            // The tooltip control of checkAnswerBtn gets its fixed Persian text and is then added
            // to this form's own controls.
            checkAnswerBtn.Tooltp.Text = "بررسی پاسخ کاربر"; this.Controls.Add(checkAnswerBtn.Tooltp);

            // Centres checkAnswerBtn in the right toolbox. AfterScaleScreen repeats this after
            // every rescale.
            CenterRightToolboxButtons();
            // The scaled size comes from the header grid's font. All three grids then share one
            // size, so their row heights, which ArrangeDataGrids derives from Font.Height, are
            // equal.
            double fontSize = headerDataGrid.Font.Size;
            fontSize = ResizeForm.ScaleImage(fontSize) + 2;
            // The grid fonts use the scaled size plus 2 points. Row heights are later derived from
            // these fonts.
            headerDataGrid.Font = new Font(headerDataGrid.Font.Name, System.Convert.ToSingle(fontSize), headerDataGrid.Font.Style, headerDataGrid.Font.Unit);
            // The practice and answer grids copy the header grid's family, style and unit, not
            // only its size. These grid fonts set row heights, while the cell style fonts used for
            // measuring text are handled separately.
            practiceDataGrid.Font = new Font(headerDataGrid.Font.Name, System.Convert.ToSingle(fontSize), headerDataGrid.Font.Style, headerDataGrid.Font.Unit);
            answerDataGrid.Font = new Font(headerDataGrid.Font.Name, System.Convert.ToSingle(fontSize), headerDataGrid.Font.Style, headerDataGrid.Font.Unit);

            Image flashBtnImg = SharedResources.LoadImageFromResourceFile("baresipasokh.gif");
            // If the image cannot be loaded, the picture box keeps the empty image it was created
            // with.
            if (flashBtnImg != null)
            {
                pictureBoxCheckAnswerBtn.Image = flashBtnImg;
            }
            // Runs last, so the check picture box ends at 940,355 and 60×57 whatever the designer
            // set.
            SetThisFormFlashButtonSizePosition();
        }

        #region Dispose
        /// <summary>
        /// Disposes the components container only for an explicit dispose and only when it exists,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private IContainer components = null;

        /// <summary>
        /// Creates the three grids and both check controls, sets their fixed sizes, positions, cell
        /// styles and event handlers, and adjusts inherited controls such as speakerBtn and
        /// answerKeyBtn. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs batch the
        /// changes. Each SetChildIndex call moves one control to the front, so controls listed
        /// later end up above those listed earlier.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListeningTable));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.practiceDataGrid = new System.Windows.Forms.DataGridView();
            this.headerDataGrid = new System.Windows.Forms.DataGridView();
            this.checkAnswerBtn = new Fennoro.MyButton();
            this.answerDataGrid = new System.Windows.Forms.DataGridView();
            this.pictureBoxCheckAnswerBtn = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptClickedBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptBtn)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.practiceDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // speakerBtn
            // 
            this.speakerBtn.Location = new System.Drawing.Point(99, 115);
            this.speakerBtn.Size = new System.Drawing.Size(50, 50);
            // 
            // answerKeyBtn
            // 
            this.answerKeyBtn.Visible = false;
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            // 
            // UnitLbl
            // 
            this.UnitLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitLbl.BackgroundImage")));
            // 
            // practiceDataGrid
            // 
            this.practiceDataGrid.AllowUserToAddRows = false;
            this.practiceDataGrid.AllowUserToDeleteRows = false;
            this.practiceDataGrid.AllowUserToResizeColumns = false;
            this.practiceDataGrid.AllowUserToResizeRows = false;
            this.practiceDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.practiceDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.practiceDataGrid.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.practiceDataGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.practiceDataGrid.Location = new System.Drawing.Point(107, 255);
            this.practiceDataGrid.MultiSelect = false;
            this.practiceDataGrid.Name = "practiceDataGrid";
            this.practiceDataGrid.RowHeadersVisible = false;
            this.practiceDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.practiceDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.practiceDataGrid.Size = new System.Drawing.Size(781, 225);
            this.practiceDataGrid.StandardTab = true;
            this.practiceDataGrid.TabIndex = 106;
            this.practiceDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.practiceDataGrid_CellClick);
            this.practiceDataGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.practiceDataGrid_CellEnter);
            this.practiceDataGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.practiceDataGrid_CellMouseEnter);
            this.practiceDataGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.practiceDataGrid_CellMouseLeave);
            this.practiceDataGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.practiceDataGrid_Scroll);
            // 
            // headerDataGrid
            // 
            this.headerDataGrid.AllowUserToAddRows = false;
            this.headerDataGrid.AllowUserToDeleteRows = false;
            this.headerDataGrid.AllowUserToResizeColumns = false;
            this.headerDataGrid.AllowUserToResizeRows = false;
            this.headerDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.headerDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.headerDataGrid.ColumnHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.headerDataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.headerDataGrid.Location = new System.Drawing.Point(107, 188);
            this.headerDataGrid.MultiSelect = false;
            this.headerDataGrid.Name = "headerDataGrid";
            this.headerDataGrid.RowHeadersVisible = false;
            this.headerDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.headerDataGrid.Size = new System.Drawing.Size(781, 44);
            this.headerDataGrid.TabIndex = 105;
            // 
            // checkAnswerBtn
            // 
            this.checkAnswerBtn.AlwaysClicked = false;
            this.checkAnswerBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkAnswerBtn.BackgroundImage")));
            this.checkAnswerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkAnswerBtn.ClickImageFileName = "CheckAnswerBtnClick.jpg";
            this.checkAnswerBtn.Has3StateImages = true;
            this.checkAnswerBtn.Index = ((byte)(0));
            this.checkAnswerBtn.IsImageFromAVPath = false;
            this.checkAnswerBtn.Location = new System.Drawing.Point(940, 314);
            this.checkAnswerBtn.Margin = new System.Windows.Forms.Padding(0);
            this.checkAnswerBtn.Name = "checkAnswerBtn";
            this.checkAnswerBtn.NormalImageFileName = "CheckAnswerBtnNorm.jpg";
            this.checkAnswerBtn.OverImageFileName = "CheckAnswerBtnOver.jpg";
            this.checkAnswerBtn.RightTooltipAlign = true;
            this.checkAnswerBtn.Size = new System.Drawing.Size(60, 60);
            this.checkAnswerBtn.TabIndex = 122;
            this.checkAnswerBtn.TabStop = false;
            this.checkAnswerBtn.Visible = false;
            this.checkAnswerBtn.Click += new System.EventHandler(this.checkAnswerBtn_Click);
            // 
            // answerDataGrid
            // 
            this.answerDataGrid.AllowUserToAddRows = false;
            this.answerDataGrid.AllowUserToDeleteRows = false;
            this.answerDataGrid.AllowUserToResizeColumns = false;
            this.answerDataGrid.AllowUserToResizeRows = false;
            this.answerDataGrid.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.answerDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.answerDataGrid.ColumnHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.answerDataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.answerDataGrid.Location = new System.Drawing.Point(107, 521);
            this.answerDataGrid.MultiSelect = false;
            this.answerDataGrid.Name = "answerDataGrid";
            this.answerDataGrid.RowHeadersVisible = false;
            this.answerDataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.answerDataGrid.Size = new System.Drawing.Size(781, 54);
            this.answerDataGrid.TabIndex = 123;
            // 
            // pictureBoxCheckAnswerBtn
            // 
            this.pictureBoxCheckAnswerBtn.Enabled = true;
            this.pictureBoxCheckAnswerBtn.Location = new System.Drawing.Point(940, 316);
            this.pictureBoxCheckAnswerBtn.Name = "pictureBoxCheckAnswerBtn";
            this.pictureBoxCheckAnswerBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxCheckAnswerBtn.Cursor = SweetLibrary.GetButtonMouseIcon();
            this.pictureBoxCheckAnswerBtn.Size = new System.Drawing.Size(60, 57);
            this.pictureBoxCheckAnswerBtn.TabIndex = 167;
            this.pictureBoxCheckAnswerBtn.Click += new System.EventHandler(this.pictureBoxCheckAnswerBtn_Click);
            // 
            // ListeningTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1018, 706);
            this.Controls.Add(this.pictureBoxCheckAnswerBtn);
            this.Controls.Add(this.answerDataGrid);
            this.Controls.Add(this.checkAnswerBtn);
            this.Controls.Add(this.headerDataGrid);
            this.Controls.Add(this.practiceDataGrid);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ListeningTable";
            this.Text = "ListeningTable";
            this.Activated += new System.EventHandler(this.ListeningTable_Activated);
            this.Shown += new System.EventHandler(this.ListeningTable_Shown);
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
            this.Controls.SetChildIndex(this.pictureBoxScriptClickedBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxScriptBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxRecBtn, 0);
            this.Controls.SetChildIndex(this.myPictureBoxPlayBtn, 0);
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
            this.Controls.SetChildIndex(this.pictureBoxAddNoteBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxProgressBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxHelpBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxWorkBookBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxRwdBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPlayBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxPauseBtn, 0);
            this.Controls.SetChildIndex(this.pictureBoxFwdBtn, 0);
            this.Controls.SetChildIndex(this.practiceDataGrid, 0);
            this.Controls.SetChildIndex(this.headerDataGrid, 0);
            this.Controls.SetChildIndex(this.checkAnswerBtn, 0);
            this.Controls.SetChildIndex(this.homeBtn, 0);
            this.Controls.SetChildIndex(this.VirtualLearningMovieBtn, 0);
            this.Controls.SetChildIndex(this.progressBtn, 0);
            this.Controls.SetChildIndex(this.addNoteBtn, 0);
            this.Controls.SetChildIndex(this.playerToolbox, 0);
            this.Controls.SetChildIndex(this.minimizeBtn, 0);
            this.Controls.SetChildIndex(this.normalBtn, 0);
            this.Controls.SetChildIndex(this.maximizeBtn, 0);
            this.Controls.SetChildIndex(this.closeBtn, 0);
            this.Controls.SetChildIndex(this.practiceTitle, 0);
            this.Controls.SetChildIndex(this.scriptBtn, 0);
            this.Controls.SetChildIndex(this.practiceDescriptionPattern, 0);
            this.Controls.SetChildIndex(this.speakerBtn, 0);
            this.Controls.SetChildIndex(this.answerKeyBtn, 0);
            this.Controls.SetChildIndex(this.RecBtn, 0);
            this.Controls.SetChildIndex(this.RwdBtn, 0);
            this.Controls.SetChildIndex(this.PlayBtn, 0);
            this.Controls.SetChildIndex(this.PauseBtn, 0);
            this.Controls.SetChildIndex(this.FwdBtn, 0);
            this.Controls.SetChildIndex(this.LessonBtn, 0);
            this.Controls.SetChildIndex(this.PracticeBtnPattern, 0);
            this.Controls.SetChildIndex(this.mediaPlayer, 0);
            this.Controls.SetChildIndex(this.partBtnPattern, 0);
            this.Controls.SetChildIndex(this.UnitLbl, 0);
            this.Controls.SetChildIndex(this.answerDataGrid, 0);
            this.Controls.SetChildIndex(this.pictureBoxCheckAnswerBtn, 0);
            ((System.ComponentModel.ISupportInitialize)(this.speakerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerKeyBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scriptBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptClickedBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScriptBtn)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.practiceDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAnswerBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.answerDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCheckAnswerBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Replaces the base description area with one anchored at practiceDescriptionPattern's
        /// corner; the base version runs first and its left, top, width and height are then
        /// overwritten. Example: scriptBtn.Left 900 and Width 50 with a pattern Left of 100 give a
        /// width of 900 - 25 - 100 = 775.
        /// </summary>
        protected override void DefinePracticeDscrpArea()
        {
            base.DefinePracticeDscrpArea();
            practiceDscrpArea.left = practiceDescriptionPattern.Left;
            practiceDscrpArea.top = practiceDescriptionPattern.Top;
            // The description area ends half a script-button width left of the script button; its
            // height is fixed at 130.
            practiceDscrpArea.width = scriptBtn.Left - scriptBtn.Width/2 - practiceDscrpArea.left;
            practiceDscrpArea.height = 130;
        }

        /// <summary>
        /// Fills the three tables from languageFile after the base load, and advances the shared
        /// loading progress bar by one step after each of the three stages.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            // Binding here makes the grids generate their 12 columns. LoadPractice then hides and
            // titles those columns by index, which fails if they do not yet exist.
            CreateDataTables();

            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Sets clmNum, adds the header row and the practice and answer rows, and collects
            // unlockCells.
            LoadPractice();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            // Writes into rows created by LoadPractice, so it must run after it. CreateDataTables
            // must come first of all.
            LoadPracticeAnswer();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).PerformStep();
            ((ProgressBar)SweetLibrary.loadingProgress.Controls["loadingProgressBar"]).Refresh();
            resizeForm.SaveNormal(this);
            // Recorded before ArrangeDataGrids moves the grid on first show.
            gridLeftSav = practiceDataGrid.Left;
        }

        /// <summary>
        /// Gives each table twelve string columns, named with a prefix and an index from 0 to 11,
        /// which LoadPractice rebuilds by index. Column 0 of the practice table is the exception
        /// and holds images. Each table is bound to its grid.
        /// </summary>
        private void CreateDataTables()
        {
            DataColumn headerColumn0 = new DataColumn("HeaderColumn0", typeof(string));
            DataColumn headerColumn1 = new DataColumn("HeaderColumn1", typeof(string));
            DataColumn headerColumn2 = new DataColumn("HeaderColumn2", typeof(string));
            DataColumn headerColumn3 = new DataColumn("HeaderColumn3", typeof(string));
            DataColumn headerColumn4 = new DataColumn("HeaderColumn4", typeof(string));
            DataColumn headerColumn5 = new DataColumn("HeaderColumn5", typeof(string));
            DataColumn headerColumn6 = new DataColumn("HeaderColumn6", typeof(string));
            DataColumn headerColumn7 = new DataColumn("HeaderColumn7", typeof(string));
            DataColumn headerColumn8 = new DataColumn("HeaderColumn8", typeof(string));
            DataColumn headerColumn9 = new DataColumn("HeaderColumn9", typeof(string));
            DataColumn headerColumn10 = new DataColumn("HeaderColumn10", typeof(string));
            DataColumn headerColumn11 = new DataColumn("HeaderColumn11", typeof(string));
            headerDataTable.Columns.AddRange(new DataColumn[] {headerColumn0, headerColumn1, headerColumn2, headerColumn3, headerColumn4,
                headerColumn5, headerColumn6, headerColumn7, headerColumn8, headerColumn9, headerColumn10, headerColumn11});
            headerDataGrid.DataSource = headerDataTable;

            // Typing column 0 as Bitmap makes the bound grid generate a DataGridViewImageColumn;
            // the cast below relies on that (Mono's grid makes image columns for Bitmap only).
            DataColumn practiceColumn0 = new DataColumn("PracticeColumn0", typeof(Bitmap));
            DataColumn practiceColumn1 = new DataColumn("PracticeColumn1", typeof(string));
            DataColumn practiceColumn2 = new DataColumn("PracticeColumn2", typeof(string));
            DataColumn practiceColumn3 = new DataColumn("PracticeColumn3", typeof(string));
            DataColumn practiceColumn4 = new DataColumn("PracticeColumn4", typeof(string));
            DataColumn practiceColumn5 = new DataColumn("PracticeColumn5", typeof(string));
            DataColumn practiceColumn6 = new DataColumn("PracticeColumn6", typeof(string));
            DataColumn practiceColumn7 = new DataColumn("PracticeColumn7", typeof(string));
            DataColumn practiceColumn8 = new DataColumn("PracticeColumn8", typeof(string));
            DataColumn practiceColumn9 = new DataColumn("PracticeColumn9", typeof(string));
            DataColumn practiceColumn10 = new DataColumn("PracticeColumn10", typeof(string));
            DataColumn practiceColumn11 = new DataColumn("PracticeColumn11", typeof(string));
            practiceDataTable.Columns.AddRange(new DataColumn[] {practiceColumn0, practiceColumn1, practiceColumn2, practiceColumn3, practiceColumn4,
                practiceColumn5, practiceColumn6, practiceColumn7, practiceColumn8, practiceColumn9, practiceColumn10, practiceColumn11});
            practiceDataGrid.DataSource = practiceDataTable;
       
            DataColumn answerColumn0 = new DataColumn("AnswerColumn0", typeof(string));
            DataColumn answerColumn1 = new DataColumn("AnswerColumn1", typeof(string));
            DataColumn answerColumn2 = new DataColumn("AnswerColumn2", typeof(string));
            DataColumn answerColumn3 = new DataColumn("AnswerColumn3", typeof(string));
            DataColumn answerColumn4 = new DataColumn("AnswerColumn4", typeof(string));
            DataColumn answerColumn5 = new DataColumn("AnswerColumn5", typeof(string));
            DataColumn answerColumn6 = new DataColumn("AnswerColumn6", typeof(string));
            DataColumn answerColumn7 = new DataColumn("AnswerColumn7", typeof(string));
            DataColumn answerColumn8 = new DataColumn("AnswerColumn8", typeof(string));
            DataColumn answerColumn9 = new DataColumn("AnswerColumn9", typeof(string));
            DataColumn answerColumn10 = new DataColumn("AnswerColumn10", typeof(string));
            DataColumn answerColumn11 = new DataColumn("AnswerColumn11", typeof(string));
            answerDataTable.Columns.AddRange(new DataColumn[] {answerColumn0, answerColumn1, answerColumn2, answerColumn3, answerColumn4,
                answerColumn5, answerColumn6, answerColumn7, answerColumn8, answerColumn9, answerColumn10, answerColumn11});
            answerDataGrid.DataSource = answerDataTable;
            
            // Columns 0 and 1 get fixed widths of 20 and 19 in every grid. ArrangeDataGrids takes
            // the practice grid's widths of these two columns as its starting values.
            headerDataGrid.Columns[0].Width = 20;
            // Without sound the speaker column is hidden in all three grids so they stay aligned.
            if (noSoundPractice)
            {
                practiceDataGrid.Columns[0].Visible = false;
                answerDataGrid.Columns[0].Visible = false;
                headerDataGrid.Columns[0].Visible = false;
            }
            else
            {
                ((DataGridViewImageColumn)practiceDataGrid.Columns[0]).ImageLayout = DataGridViewImageCellLayout.Stretch;
            }
            practiceDataGrid.Columns[0].Width = 20;
            answerDataGrid.Columns[0].Width = 20;

            // The row-number column starts at 19 px; the header pass of ArrangeDataGrids keeps
            // that value, and later passes replace it with the measured row-number width plus 3.
            headerDataGrid.Columns[1].Width = 19;
            practiceDataGrid.Columns[1].Width = 19;
            answerDataGrid.Columns[1].Width = 19;

            // The frozen column 0 stays in place during horizontal scrolling in all three grids.
            headerDataGrid.Columns[0].Frozen = true;
            practiceDataGrid.Columns[0].Frozen = true;
            answerDataGrid.Columns[0].Frozen = true;
        }

        /// <summary>
        /// Reads the answer section as pairs of lines: a "row,column" line and then the answer
        /// text. This continues until the end marker. Each pair writes one cell of answerDataTable
        /// and adds one answerStatus entry. The rows it indexes must already exist from
        /// LoadPractice.
        /// </summary>
        private void LoadPracticeAnswer()
        {
            // Named in the exception message. Unlike in LoadPractice, it is not updated as reading
            // moves from stage to stage.
            string curFunc = "_listening_practice1_answer_beg}}";
            try
            {
                // When the begin marker is not found, a message is shown and no answers or
                // statuses are added.
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_listening_practice1_answer_beg}}"))
                {
                    string inputLine = SweetLibrary.GetStringFromFile(languageFile);
                    // Reading also stops without a message if the stream runs out before the end
                    // marker.
                    while (languageFile.Position != languageFile.Length)
                    {
                        // The end marker must fill the whole line, untrimmed, and matches
                        // regardless of case.
                        if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_answer_end}}").ToUpper())
                        {
                            return;
                        }
                        int s = 0;
                        // s stays 0, so the row number is the text before the first comma and the
                        // column number is everything after it.
                        int i = inputLine.IndexOf(',', s);
                        Byte row, clm;
                        if (i == -1)
                        {
                            // A line without a comma stops reading; entries read so far are kept.
                            MessageBox.Show(this + " " + seekSubPartStr + "listening_practice1_answer Row, Column Number: comma missed");
                            return;
                        }
                        string strVal = inputLine.Substring(s, i - s);
                        // A non-numeric value or one above 255 makes Convert.ToByte throw. The
                        // catch below then ends the section.
                        row = System.Convert.ToByte(strVal);
                        // Row and column numbers in the answer section are 1-based and count only
                        // data columns. Grid columns 0 and 1 hold the speaker image and the row
                        // number, so "3,2" addresses table row 2 and grid column 3. A row of 0
                        // wraps the byte to 255 and fails at the table index.
                        row -= 1;
                        strVal = inputLine.Substring(i + 1);
                        clm = Convert.ToByte(strVal);
                        clm += 1;
                        // The line after the coordinates is the answer text. An end marker in its
                        // place is reported as an unexpected end.
                        inputLine = SweetLibrary.GetStringFromFile(languageFile);
                        if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_answer_end}}").ToUpper())
                        {
                            MessageBox.Show(this + " " + seekSubPartStr + "listening_practice1_answer unepected end after Row, Column Number");
                            return;
                        }
                        // An answer starting with "{4}" is not graded. It is stored as NOT_NEEDED
                        // and its practice cell gets the ignore colour. A bare "{4}" puts a fixed
                        // placeholder text into the key.
                        if (inputLine.Length >= 3 && inputLine.Substring(0,3) == "{4}")
                        {
                            if (inputLine.Length == 3)
                            {
                                // A bare "{4}" stores a fixed Persian placeholder in the key, so
                                // the answer grid shows text in that cell.
                                answerDataTable.Rows[row][clm] = " پاسـخ دلخـواه ";
                            }
                            else
                            {
                                // Text after "{4}" is stored without trimming, unlike graded
                                // answers.
                                answerDataTable.Rows[row][clm] = inputLine.Substring(3);
                            }
                            // answerStatus keeps file order. The check and the answer key both act
                            // on its first entry, so the first listed answer matters.
                            answerStatus.Add(new AnswerStatusInfo((Int16)row, (Int16)clm, AnswerStatus.NOT_NEEDED));
                            practiceDataGrid.Rows[row].Cells[clm].Style.BackColor = SweetLibrary.IgnoreTextBoxBackColor;
                        }
                        else
                        {
                            // Graded answers are trimmed before storing. The stored text may hold
                            // "/"-separated alternatives for AnswerIsCorrect.
                            answerDataTable.Rows[row][clm] = inputLine.Trim();
                            // Graded entries start as MISSED. CheckAnswerBtnOperation sets the
                            // real status on each check.
                            answerStatus.Add(new AnswerStatusInfo((Int16)row, (Int16)clm, AnswerStatus.MISSED));
                        }
                        // Moves on to the next coordinate line or the end marker.
                        inputLine = SweetLibrary.GetStringFromFile(languageFile);
                    }
                }
                else
                {
                    MessageBox.Show(this.Name + seekSubPartStr + "_listening_practice1_answer_beg}} not found");
                }
            }
            catch (Exception e)
            {
                // Any parse failure ends the section at that point with a message; earlier entries
                // are kept.
                MessageBox.Show("Exception " + e.Message + " at " + curFunc);
            }
        }

        private void ListeningTable_Activated(object sender, System.EventArgs e)
        {
            // Runs on every activation. It hides the key, clears every editable cell (so the
            // learner's entries are lost) and decides whether checking is offered.
            answerDataGrid.Visible = false;
            // Must run before the check so that a new activation starts from empty blanks.
            ClearPracticeDataGrid();
            pictureBoxCheckAnswerBtn.Visible = isCheckAnswerNeeded();
            // Runs after the visibility is set because it may hide the check button again, along
            // with the answer key buttons, when nothing has a key text.
            CheckForShowAnswerButton();
        }

        void ListeningTable_Shown(object sender, EventArgs e)
        {
            // Nothing is laid out once the application is exiting.
            if (SweetLibrary.exitApplication) return;

            // Layout and toolbox setup run only on the first Shown.
            if (!firstActivate) return;
            firstActivate = false;

            // The description is arranged first because ArrangeDataGrids places the header grid
            // under the description text area, using its actual height.
            practiceDscrp.Arrange();
            ArrangeDataGrids();
            // The buttons are added to the right toolbox in this order and then positioned
            // together by ArrangeRightToolbox.
            AddToRightToolbox(footnoteBtn); AddToRightToolbox(scriptBtn); AddToRightToolbox(answerKeyBtn); AddToRightToolbox(checkAnswerBtn);
            ArrangeRightToolbox();
            // User actions are enabled only after the grids and toolbox are laid out.
            isReadyForUserAction = true;
            SweetLibrary.BigSmallAnimation(speakerBtn, null, null, null, null);
        }

        private Byte practiceDataGridTopRow()
        {
            Byte topRow;
            topRow = Convert.ToByte(practiceDataGrid[0, practiceDataGrid.FirstDisplayedScrollingRowIndex].Value);
            topRow -= 1;
            return topRow;
        }
        
        /// <summary>
        /// Reads the practice section: the column count, then the header texts, then the rows, cell
        /// by cell. It builds the single header row, one practice row and one matching answer row
        /// for each table row, and records every empty cell in unlockCells.
        /// </summary>
        private void LoadPractice()
        {
            string curFunc = "_listening_practice1_beg}}";
            // The columns array is reused for the header and for every row. Each slot is rewritten
            // before each DataRow is filled.
            string[] columns = new string[maxClm];
            try
            {
                if (SweetLibrary.SeekSection(languageFile, seekSubPartStr + "_listening_practice1_beg}}"))
                {
                    // curFunc is updated at each stage so the exception message names the stage
                    // that failed.
                    curFunc = "_listening_practice1_beg}} number of columns";
                    string inputLine = SweetLibrary.GetStringFromFile(languageFile);
                    if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_end}}").ToUpper())
                    {
                        // An empty section leaves clmNum at 0 and adds no rows.
                        return;
                    }
                    // Section layout: a column count, then one header line per column, then one
                    // line per column for each row, until the end marker. The count must stay at
                    // or below maxClm - 2 (10), because the two leading grid columns are fixed.
                    clmNum = Convert.ToByte(inputLine);

                    // Visible Columns
                    for (int n = clmNum +2 ; n < maxClm; n++)
                    {
                        // Example: with clmNum 4, grid columns 6 to 11 are hidden in all three
                        // grids, leaving the speaker, number and four data columns.
                        practiceDataGrid.Columns[n].Visible = false;
                        headerDataGrid.Columns[n].Visible = false;
                        answerDataGrid.Columns[n].Visible = false;
                    }

                    curFunc = "_listening_practice1_beg}} table header";
                    // The speaker and row-number columns have no header text.
                    columns[0] = "";
                    columns[1] = "";
                    for (Byte f = 2; f <= (clmNum + 1); f++)
                    {
                        inputLine = SweetLibrary.GetStringFromFile(languageFile);
                        if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_end}}").ToUpper())
                        {
                            MessageBox.Show(this.Name + seekSubPartStr + "_listening_practice1_beg}} unexpected end for table header");
                            return;
                        }
                        columns[f] = inputLine.Trim();
                        // The practice grid's column headers are hidden, but ArrangeDataGrids
                        // measures this HeaderText in its header pass, so it must match the header
                        // row.
                        practiceDataGrid.Columns[f].HeaderText = inputLine.Trim();
                    }
                    for (Byte f = Convert.ToByte(clmNum + 2); f < maxClm; f++)
                    {
                        columns[f] = "";
                    }
                    DataRow headerDataTableRow = headerDataTable.NewRow();
                    for (Byte k = 0; k < maxClm; k++)
                    {
                        headerDataTableRow["HeaderColumn" + k.ToString().Trim()] = columns[k];
                    }
                    // The header table gets exactly one row. ArrangeDataGrids sizes the header
                    // grid from Rows[0].
                    headerDataTable.Rows.Add(headerDataTableRow);

                    curFunc = "_listening_practice1_beg}} table practice";
                    // Counts table rows from 0. The same value goes into unlockCells and, plus 1,
                    // into the row-number column.
                    Byte rowNum = 0;
                    inputLine = SweetLibrary.GetStringFromFile(languageFile);
                    if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_end}}").ToUpper())
                    {
                        MessageBox.Show(this.Name + seekSubPartStr + "_listening_practice1_beg}} unexpected end for table practice");
                        return;
                    }
                    // Reading stops at the end marker or at the end of the file.
                    while (languageFile.Position != languageFile.Length)
                    {
                        if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_end}}").ToUpper())
                        {
                            return;
                        }
                        // Row numbers shown to the learner are 1-based, matching the row numbers
                        // in the answer section.
                        columns[1] = (rowNum + 1).ToString().Trim();
                        // Reads exactly clmNum lines per row into grid columns 2 to clmNum + 1. An
                        // end marker part way through a row drops that row with a message.
                        for (Byte cnt = 2; cnt <= (clmNum + 1); cnt++)
                        {
                            inputLine = SweetLibrary.GetStringFromFile(languageFile);
                            if (inputLine.ToUpper() == (seekSubPartStr + "_listening_practice1_end}}").ToUpper())
                            {
                                MessageBox.Show(this.Name + seekSubPartStr + "_listening_practice1_beg}} unexpected end for table practice");
                                return;
                            }
                            columns[cnt] = inputLine.Trim();
                            // An empty cell in the practice section is a blank for the learner. It
                            // is recorded as editable and is cleared on activation.
                            if (inputLine.Trim() == "")
                            {
                                unlockCells.Add(new RowColType(rowNum, cnt));
                            }
                        }
                        // Unused trailing columns are padded with "" so every DataRow field is
                        // set.
                        for (Byte k = Convert.ToByte(clmNum + 2); k < maxClm; k++)
                        {
                            columns[k] = "";
                        }
                        DataRow practiceDataTableRow = practiceDataTable.NewRow();
                        // Each row gets its own normal-state speaker image; the hover and click
                        // handlers swap it per cell.
                        practiceDataTableRow["PracticeColumn0"] = SharedResources.LoadImageFromResourceFile("LISTENSPEAKERBTNNORM.JPG");
                        // Starts at 1 because column 0 has just been given the image.
                        for (int k = 1; k < maxClm; k++)
                        {
                            practiceDataTableRow["PracticeColumn" + k.ToString().Trim()] = columns[k];
                        }

                        // The answer row starts as a copy of the practice row, given text
                        // included, so the key shows the full table. LoadPracticeAnswer later
                        // fills in the blanks.
                        DataRow answerDataTableRow = answerDataTable.NewRow();
                        // Answer column 0 is a string column, unlike the practice table's image
                        // column.
                        columns[0] = "";
                        for (Byte k = 0; k < maxClm; k++)
                        {
                            answerDataTableRow["AnswerColumn" + k.ToString().Trim()] = columns[k];
                        }
                        // Both rows are added together, so practice and answer tables keep the
                        // same row indexes that answerStatus and unlockCells rely on.
                        practiceDataTable.Rows.Add(practiceDataTableRow);
                        answerDataTable.Rows.Add(answerDataTableRow);

                        rowNum++;
                        // The next line either starts the next row or is the end marker.
                        inputLine = SweetLibrary.GetStringFromFile(languageFile);
                    }
                }
                else
                {
                    MessageBox.Show(this.Name + seekSubPartStr + "_listening_practice1_beg}} not found");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception " + e.Message + " at " + curFunc);
            }
        }

        /// <summary>
        /// Blanks each listed cell of the practice grid in rows 0 to Rows.Count - 1. Columns 0 and
        /// 1 never match, since every listed column is 2 or higher.
        /// </summary>
        private void ClearPracticeDataGrid()
        {
            // Only blank cells are cleared; the given text stays.
            for (Byte row = 0; row < practiceDataGrid.Rows.Count; row++)
            {
                for (Byte clm = 1; clm <= clmNum + 1; clm++)
                {
                    if (isUnlockCell(row, clm))
                    {
                        practiceDataGrid[clm, row].Value = "";
                    }
                }
            }
        }

        /// <summary>
        /// Scans unlockCells in order and matches both row and column. It returns false for any
        /// cell that was not empty in the practice section.
        /// </summary>
        private Boolean isUnlockCell(Byte row, Byte clm)
        {
            for (Byte x = 0; x < unlockCells.Count; x++)
            {
                if (unlockCells[x].Clm == clm && unlockCells[x].Row == row)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the height of the rows that exist now. It is called after loading, so every table
        /// row is covered.
        /// </summary>
        private void SetDataGridRowHeight(DataGridView dataGrid, int rowHeight)
        {
            for (int n = 0; n < dataGrid.Rows.Count; n++)
            {
                dataGrid.Rows[n].Height = rowHeight;
            }
        }

        /// <summary>
        /// Sets row heights, fits column widths and the font to the space before the answer key
        /// button, then sizes and places the header, practice and answer grids. It runs on first
        /// Shown and after each rescale.
        /// </summary>
        private void ArrangeDataGrids()
        {
            int srs, w, j, gridWdt;
            float fontSize;
            string txt;
            bool restart;

            // Holds one width for each grid column from 0 to clmNum + 1. It is rebuilt from zero
            // on each call, so the widths come from the current texts and font.
            List<int> cntwdt = new List<int>();
            Int32 rowHeight = practiceDataGrid.Height;
            // Row height is 1.3 × font height; for example a 20 px font line gives 26 px rows.
            SetDataGridRowHeight(practiceDataGrid, Convert.ToInt32(practiceDataGrid.Font.Height * 1.3));
            SetDataGridRowHeight(headerDataGrid, Convert.ToInt32(headerDataGrid.Font.Height * 1.3));
            SetDataGridRowHeight(answerDataGrid, Convert.ToInt32(answerDataGrid.Font.Height * 1.3));

            for (Byte f = 0; f <= (clmNum + 1); f++)
            {
                cntwdt.Add(0);
            }
            Boolean again = true;
            // Fits the columns into the space left of the answer key button. Each pass first
            // measures the fixed columns and the header texts (restart), then every row's number
            // and its answer-table text. The answer table holds both the given text and the
            // correct answers, so columns are sized to fit the answers. Column widths only grow,
            // with 30 px of padding. w is the widest running total seen.
            while (again)
            {
                // Each pass starts with the header measurement and an empty running width.
                restart = true;
                gridWdt = 0;
                w = 0;

                Byte i = 0;
                while (i < answerDataTable.Rows.Count)
                {
                    // Column 0 keeps its set width in every pass.
                    cntwdt[0] = practiceDataGrid.Columns[0].Width;
                    if (restart)
                    {
                        cntwdt[1] = practiceDataGrid.Columns[1].Width;
                    }
                    else
                    {
                        txt = (string)practiceDataGrid[1, i].Value;
                        // The row number's measured width plus 3 px; the last row measured sets
                        // the final width.
                        cntwdt[1] = TextRenderer.MeasureText(txt, practiceDataGrid.DefaultCellStyle.Font).Width + 3;
                    }
                    srs = cntwdt[0] + cntwdt[1];
                    for (Byte j1 = 2; j1 <= (clmNum + 1); j1++)
                    {
                        if (restart)
                        {
                            txt = practiceDataGrid.Columns[j1].HeaderText;
                        }
                        else
                        {
                            // Measures the answer table's text, which holds the full key, so each
                            // column fits the longest answer or given text.
                            txt = (string)answerDataTable.Rows[i][j1];
                        }
                        Size textSize = TextRenderer.MeasureText(txt, practiceDataGrid.DefaultCellStyle.Font);
                        if (cntwdt[j1] < textSize.Width)
                        {
                            // Example: with a stored width of 80 and a text of 100 px, the width
                            // becomes 130. A later text of 120 px leaves it at 130 because 130 is
                            // not below 120.
                            cntwdt[j1] = TextRenderer.MeasureText(txt, practiceDataGrid.DefaultCellStyle.Font).Width + 30;
                        }
                        // srs is the running width of this row up to column j1. w keeps the
                        // largest such total, which ends as the widest row.
                        srs += cntwdt[j1];
                        if (srs > w)
                        {
                            w = srs;
                        }
                    }

                    // If the table is too wide, the font of all three grids shrinks by 0.5 pt and
                    // a new pass starts. At 8.25 pt or below it stops shrinking, clamps the width
                    // and turns on horizontal scrolling instead. From 11.25 pt that is at most six
                    // shrink steps.
                    if (w > (answerKeyBtn.Left - practiceDataGrid.Left - 5))
                    {
                        if (practiceDataGrid.DefaultCellStyle.Font.Size <= 8.25f)
                        {
                            // The grid is clamped to the available width, columns keep their
                            // measured widths and the extra 30 px of height holds the horizontal
                            // scrollbar.
                            practiceDataGrid.Width = answerKeyBtn.Left - practiceDataGrid.Left - 5;
                            gridWdt = practiceDataGrid.Width;
                            practiceDataGrid.ScrollBars = ScrollBars.Horizontal;
                            practiceDataGrid.Height += 30;
                            CalcClmsWdt(cntwdt);
                            again = false;
                        }
                        else
                        {
                            // Rebuilds the cell style fonts of all three grids at the new size.
                            // The next pass then measures with the smaller font.
                            fontSize = practiceDataGrid.DefaultCellStyle.Font.Size - 0.5f;
                            practiceDataGrid.DefaultCellStyle.Font = new Font(practiceDataGrid.DefaultCellStyle.Font.Name,
                                fontSize, practiceDataGrid.DefaultCellStyle.Font.Style, practiceDataGrid.DefaultCellStyle.Font.Unit);
                            headerDataGrid.DefaultCellStyle.Font = new Font(practiceDataGrid.DefaultCellStyle.Font.Name,
                                fontSize, practiceDataGrid.DefaultCellStyle.Font.Style, practiceDataGrid.DefaultCellStyle.Font.Unit);
                            answerDataGrid.DefaultCellStyle.Font = new Font(practiceDataGrid.DefaultCellStyle.Font.Name,
                                fontSize, practiceDataGrid.DefaultCellStyle.Font.Style, practiceDataGrid.DefaultCellStyle.Font.Unit);
                            again = true;
                            // Breaking out with again still true restarts the outer loop from the
                            // header pass.
                            break;
                        }
                    }
                    else
                    {
                        if (srs > gridWdt)
                        {
                            gridWdt = srs;
                            // The grid takes the widest row total seen so far, and the column
                            // widths are applied at once.
                            practiceDataGrid.Width = srs;
                            CalcClmsWdt(cntwdt);
                        }
                        again = false;
                    }
                    // The height grows with each measured row. After the last row the grid is
                    // exactly Rows.Count row heights tall, before the extras added below.
                    practiceDataGrid.Height = ((i + 1) * practiceDataGrid.Rows[0].Height);
                    // The header pass does not advance i, so row 0 is measured next with data
                    // texts.
                    if (restart)
                    {
                        restart = false;
                    }
                    else
                    {
                        i++;
                    }
                }
            }
            // j is the largest practice grid height before vertical scrolling starts.
            j = 250;
            if (practiceDataGrid.ScrollBars==ScrollBars.Horizontal)
            {
                // A horizontal scrollbar takes room at the bottom, so one more row height is
                // added.
                practiceDataGrid.Height += practiceDataGrid.Rows[0].Height;
            }
            else
            {
                practiceDataGrid.Height += 5;
            }
            // The header grid holds one row plus 2 px.
            headerDataGrid.Height = headerDataGrid.Rows[0].Height + 2;
            // Places the header 10 px under the description's actual text height. That is why the
            // description is arranged before this method runs on Shown.
            headerDataGrid.Top = practiceDscrp.TextArea.top + practiceDscrpAreaActualHeight() + 10;
            // The practice grid starts directly under the header, so together they read as one
            // table.
            practiceDataGrid.Top = headerDataGrid.Top + headerDataGrid.Height;

            // The grid scrolls when it exceeds 250 px, or when it plus an equally tall answer grid
            // below would pass y = 500. In the first case it is cut to 250 px and widened 20 px
            // for the vertical scrollbar.
            if ((practiceDataGrid.Height) > j + 1 || (practiceDataGrid.Top + (practiceDataGrid.Height * 2) + 5) > 500)
            {
                if ((practiceDataGrid.Height) > j + 1)
                {
                    practiceDataGrid.Height = j;
                    if (practiceDataGrid.ScrollBars == ScrollBars.Horizontal)
                    {
                        practiceDataGrid.ScrollBars = ScrollBars.Both;
                    }
                    else
                    {
                        practiceDataGrid.ScrollBars = ScrollBars.Vertical;
                    }
                    practiceDataGrid.Width += 20;
                }
                // The answer grid gets a vertical scrollbar whenever either height limit is
                // passed, including when the practice grid itself was not cut.
                answerDataGrid.ScrollBars = ScrollBars.Vertical;
            }
            else
            {
                // Without vertical scrolling, 5 px of width is added instead of the 20 px for a
                // scrollbar.
                practiceDataGrid.Width += 5;
            }

            if (practiceDataGrid.ScrollBars == ScrollBars.None || practiceDataGrid.ScrollBars == ScrollBars.Horizontal)
            {
                practiceDataGrid.Height += 5;
            }
            // The header copies the final practice width, scrollbar allowance included, so its
            // columns line up.
            headerDataGrid.Width = practiceDataGrid.Width;

            if (practiceDataGrid.Width < answerKeyBtn.Left - practiceDataGrid.Left - 5)
            {
                // Centres the grid between speakerBtn and the right edge of the form, but only
                // when it is narrower than the available space.
                practiceDataGrid.Left = speakerBtn.Left + (this.Width - speakerBtn.Left - practiceDataGrid.Width) / 2;
            }
            if (practiceDataGrid.Left < speakerBtn.Left)
            {
                practiceDataGrid.Left = speakerBtn.Left;
            }
            // The answer grid sits 5 px below the practice grid's final height.
            answerDataGrid.Top = practiceDataGrid.Top + practiceDataGrid.Height + 5;
            // This final assignment centres the grid in the whole form. The header and answer
            // grids copy its Left and width so their columns line up. Example: form width 1018 and
            // grid width 600 give Left 209.
            practiceDataGrid.Left = (this.Width - practiceDataGrid.Width) / 2;
            answerDataGrid.Left = practiceDataGrid.Left;
            headerDataGrid.Left = practiceDataGrid.Left;
            answerDataGrid.Width = practiceDataGrid.Width;
            // Index 0 selects the first part button as the lower limit for the answer grid.
            Int32 i1 = 0;
            // The answer grid takes the practice grid's height unless that would reach the first
            // part button; then it ends at that button's top.
            if (answerDataGrid.Top + practiceDataGrid.Height > partButtons[i1].Top)
            {
                answerDataGrid.Height = partButtons[i1].Top - answerDataGrid.Top;
            }
            else
            {
                answerDataGrid.Height = practiceDataGrid.Height;
            }

            // The speaker and row-number columns are read-only in both grids. Cell entry logic
            // changes only the column of the cell being entered.
            answerDataGrid.Columns[0].ReadOnly=true;
            answerDataGrid.Columns[1].ReadOnly = true;
            practiceDataGrid.Columns[0].ReadOnly = true;
            practiceDataGrid.Columns[1].ReadOnly = true;

        }

        /// <summary>
        /// Copies the widths for columns 0 to clmNum + 1 to all three grids. The hidden trailing
        /// columns keep their widths.
        /// </summary>
        private void CalcClmsWdt(List<int> wdt)
        {
            for (Byte f = 0; f <= clmNum + 1; f++)
            {
                practiceDataGrid.Columns[f].Width = wdt[f];
                headerDataGrid.Columns[f].Width = wdt[f];
                answerDataGrid.Columns[f].Width = wdt[f];
            }
        }

        /// <summary>
        /// Toggles the key grid after the base handling. The tooltip text switches between the two
        /// fixed Persian texts to match the new state.
        /// </summary>
        protected override void AnswerKeyPressed()
        {
            base.AnswerKeyPressed();
            if (answerDataGrid.Visible)
            {
                answerDataGrid.Visible = false;
                answerKeyBtn.Tooltp.Text = "نمايش جواب";
                // When the key is hidden again, the secondary key button is hidden; the check
                // buttons stay hidden until the next activation.
                pictureBoxSecondaryAnswerKeyBtn.Visible = false;
            }
            else
            {
                answerDataGrid.Visible = true;
                answerKeyBtn.Tooltp.Text = "پنهان كردن جواب";
                if (pictureBoxCheckAnswerBtn.Visible)
                {
                    checkAnswerBtn.Visible = false;
                    pictureBoxCheckAnswerBtn.Visible = false;
                    pictureBoxSecondaryAnswerKeyBtn.Visible = true;
                    // Revealing the key while checking is still offered hides both check buttons
                    // and marks the first answer entry NOT_NEEDED.
                    answerStatus[0].Status = AnswerStatus.NOT_NEEDED;
                }
            }
        }

        private void practiceDataGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Reacts only to the speaker column of data rows; a RowIndex of -1 would be a header
            // click.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Shows the clicked-state image, and RefreshEdit redraws the cell.
                practiceDataGrid[e.ColumnIndex, e.RowIndex].Value = SharedResources.LoadImageFromResourceFile("LISTENSPEAKERBTNCLICK.JPG");
                practiceDataGrid.RefreshEdit();
                // Clicking the speaker of the row that played last does not restart it; only a
                // different row starts playback.
                if (e.RowIndex != lastSelectedRowSpeakerRow)
                {
                    RowSpeakerBtnClick(e.RowIndex);
                    lastSelectedRowSpeakerRow = e.RowIndex;
                }
            }
        }

        /// <summary>
        /// Stops the description playback, loads the file for the row from avDataPath and plays it
        /// from the start.
        /// </summary>
        private void RowSpeakerBtnClick(int index)
        {
            HideUnitList();
            practiceDscrp.StopPressed = true;
            // The grid row index selects the audio file, so mpFileNames must follow table row
            // order.
            mediaPlayer.URL = SweetLibrary.avDataPath + mpFileNames[index];
            // Rewinds to 0 so the row's audio starts from its beginning.
            mediaPlayer.Ctlcontrols.currentPosition = 0;
            mediaPlayer.Ctlcontrols.play();
        }

        private void practiceDataGrid_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Edit rights are set on the whole column each time a cell is entered. A column is
            // editable only while the current cell is one of unlockCells.
            if (isUnlockCell((Byte)e.RowIndex, (Byte)e.ColumnIndex))
            {
                practiceDataGrid.Columns[e.ColumnIndex].ReadOnly = false;
                return;
            }
            practiceDataGrid.Columns[e.ColumnIndex].ReadOnly=true;
        }

        /// <summary>
        /// Saves the key text of a data cell on entry so answerDataGrid_CellLeave can put it back.
        /// </summary>
        private void answerDataGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 1)
            {
                answerCellValueSaved = (string)(answerDataGrid[e.ColumnIndex, e.RowIndex].Value);
            }
        }
        
        /// <summary>
        /// Shows the hover image for the speaker cell of a data row.
        /// </summary>
        private void practiceDataGrid_CellMouseEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                practiceDataGrid[e.ColumnIndex, e.RowIndex].Value = SharedResources.LoadImageFromResourceFile("LISTENSPEAKERBTNOVER.JPG");
                practiceDataGrid.RefreshEdit();
            }
        }

        /// <summary>
        /// Restores the normal speaker image when the pointer leaves. The clicked image is also
        /// replaced once the pointer moves away.
        /// </summary>
        private void practiceDataGrid_CellMouseLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                practiceDataGrid[e.ColumnIndex, e.RowIndex].Value = SharedResources.LoadImageFromResourceFile("LISTENSPEAKERBTNNORM.JPG");
                practiceDataGrid.RefreshEdit();
            }
        }

        /// <summary>
        /// Writes the saved key text back into the cell being left, which undoes any edit made to
        /// the key.
        /// </summary>
        private void answerDataGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (answerCellValueSaved != "")
            {
                answerDataGrid[e.ColumnIndex, e.RowIndex].Value = answerCellValueSaved;
                answerDataGrid.RefreshEdit();
            }
        }

        private void practiceDataGrid_Scroll(object sender, ScrollEventArgs e)
        {
            // The header and answer grids have no horizontal scrollbars. They follow the practice
            // grid's horizontal offset so the columns stay aligned.
            headerDataGrid.HorizontalScrollingOffset = practiceDataGrid.HorizontalScrollingOffset;
            answerDataGrid.HorizontalScrollingOffset = practiceDataGrid.HorizontalScrollingOffset;
        }

        /// <summary>
        /// Lets the base form rescale, then lays out the grids and the check button again.
        /// ArrangeDataGrids starts from the grids' current cell fonts, which may already have been
        /// shrunk.
        /// </summary>
        protected override void AfterScaleScreen()
        {
            base.AfterScaleScreen();
            if (WindowState == FormWindowState.Normal)
            {
                // The width limit used while arranging is measured from practiceDataGrid.Left. In
                // Normal state the Left saved at load is restored first, so the limit matches the
                // one used at load.
                practiceDataGrid.Left = gridLeftSav;
            }
            ArrangeDataGrids();
            CenterRightToolboxButtons();
        }

        /// <summary>
        /// Grades every entry in answerStatus against the practice table, colours the graded cells
        /// green or orange-red and sets their statuses. It then moves the current cell.
        /// </summary>
        void CheckAnswerBtnOperation()
        {
            // Both check buttons hide after a check. Activated shows the picture-box button again
            // and also clears the entries.
            checkAnswerBtn.Visible = false;
            pictureBoxCheckAnswerBtn.Visible = false;
            // EndEdit commits a cell still being edited, so the typed text is in practiceDataTable
            // before it is read.
            practiceDataGrid.EndEdit();
            for (int row = 0; row < answerStatus.Count; row++)
            {
                // "row" indexes answerStatus entries, each naming its own table row and column.
                // Both texts are blank-collapsed and trimmed before comparing.
                string userAnswer = SweetLibrary.RemoveMoreThanOneBlank((practiceDataTable.Rows[answerStatus[row].Row][answerStatus[row].Clm]).ToString()).Trim();
                string correctAnswers = SweetLibrary.RemoveMoreThanOneBlank((answerDataTable.Rows[answerStatus[row].Row][answerStatus[row].Clm]).ToString()).Trim();
                // NOT_NEEDED entries keep their status and their ignore back colour.
                if (answerStatus[row].Status != AnswerStatus.NOT_NEEDED)
                {
                    // An empty entry is MISSED only when an answer is expected. With an empty
                    // expected answer it falls through and counts as correct, since "" equals "".
                    if (userAnswer.Trim() == "" && correctAnswers.Trim() != "")
                    {
                        answerStatus[row].Status = AnswerStatus.MISSED;
                        // Missing answers get the same orange-red as wrong ones but keep a
                        // separate MISSED status.
                        practiceDataGrid.Rows[answerStatus[row].Row].Cells[answerStatus[row].Clm].Style.BackColor = Color.OrangeRed;
                    }
                    else if (AnswerIsCorrect(correctAnswers, userAnswer))
                    {
                        practiceDataGrid.Rows[answerStatus[row].Row].Cells[answerStatus[row].Clm].Style.BackColor = Color.LightGreen;
                        answerStatus[row].Status = AnswerStatus.CORRECT;
                    }
                    else
                    {
                        practiceDataGrid.Rows[answerStatus[row].Row].Cells[answerStatus[row].Clm].Style.BackColor = Color.OrangeRed;
                        answerStatus[row].Status = AnswerStatus.INCORRECT;
                    }
                }
            }
            // Moves the current cell to the read-only row-number column of the first answer's row.
            // This needs at least one answer entry.
            practiceDataGrid.CurrentCell = practiceDataGrid.Rows[answerStatus[0].Row].Cells[1];
        }
        /// <summary>
        /// Runs the same check as the picture-box button.
        /// </summary>
        private void checkAnswerBtn_Click(object sender, EventArgs e)
        {
            CheckAnswerBtnOperation();
        }

        private void pictureBoxCheckAnswerBtn_Click(object sender, EventArgs e)
        {
            CheckAnswerBtnOperation();
        }

        /// <summary>
        /// Returns true if userAnswer equals any "/"-separated alternative in correctAnswers.
        /// Example: for "a / b / c" and "b", the first alternative "a" fails, the rest becomes " b
        /// / c", and "b" then matches.
        /// </summary>
        bool AnswerIsCorrect(string correctAnswers, string userAnswer)
        {
            string partition;
            int ix = 0;
            partition = @"/";
            // Without a "/", the loop is skipped and only the whole text is compared.
            ix = correctAnswers.IndexOf(partition);
            // Correct answers may hold alternatives separated by "/"; each is blank-collapsed and
            // trimmed before comparing. Case is ignored unless isCaseSensitive is set. Example:
            // "color / colour" accepts "Colour" when case is ignored. userAnswer arrives already
            // collapsed and trimmed by the caller.
            while (ix != -1)
            {
                if (SweetLibrary.isCaseSensitive)
                {
                    if (SweetLibrary.RemoveMoreThanOneBlank(correctAnswers.Substring(0, ix)).Trim() == userAnswer)
                    {
                        return true;
                    }
                }
                else
                {
                    if (SweetLibrary.RemoveMoreThanOneBlank(correctAnswers.Substring(0, ix)).Trim().ToUpper() == userAnswer.ToUpper())
                    {
                        return true;
                    }
                }
                // Drops the alternative just tested and its separator, so the next IndexOf finds
                // the following "/".
                correctAnswers = correctAnswers.Substring(ix + partition.Length, correctAnswers.Length - (ix + partition.Length));
                ix = correctAnswers.IndexOf(partition);
            }
            // The text left after the last separator is the final alternative.
            if (SweetLibrary.isCaseSensitive)
            {
                if (SweetLibrary.RemoveMoreThanOneBlank(correctAnswers).Trim() == userAnswer)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (SweetLibrary.RemoveMoreThanOneBlank(correctAnswers).Trim().ToUpper() == userAnswer.ToUpper())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs after the base handling. The list passed on holds the statuses from the last check,
        /// or the initial MISSED and NOT_NEEDED values.
        /// </summary>
        protected override void GatherAnswersStatus()
        {
            base.GatherAnswersStatus();
            // Hands answerStatus, keyed by part and subpart number, to the lesson assessment.
            LessonAssesment.lessonAsses.GatherAnswersStatus(SweetLibrary.partNo, SweetLibrary.subPartNo, answerStatus);
        }

        /// <summary>
        /// Only checkAnswerBtn is centred here. The picture-box button is placed by
        /// SetThisFormFlashButtonSizePosition.
        /// </summary>
        void CenterRightToolboxButtons()
        {
            CenterButtonInRightToolbox(checkAnswerBtn);
        }

        /// <summary>
        /// Used on each activation to decide whether the check picture button is shown.
        /// </summary>
        Boolean isCheckAnswerNeeded()
        {
            // True when at least one answer is graded; false on an empty list.
            for (int n = 0; n < answerStatus.Count; n++)
            {
                if (answerStatus[n].Status != AnswerStatus.NOT_NEEDED)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the entries that have something to show in the key and hides the key and check
        /// buttons when there are none. It never makes a button visible.
        /// </summary>
        void CheckForShowAnswerButton()
        {
            Int16 cnt = 0;
            for (int n = 0; n < answerStatus.Count; n++)
            {
                if (answerStatus[n].Status == AnswerStatus.NOT_NEEDED)
                {
                    string correctAnswers = SweetLibrary.RemoveMoreThanOneBlank((answerDataTable.Rows[answerStatus[n].Row][answerStatus[n].Clm]).ToString()).Trim();
                    if (correctAnswers.Trim() != "")
                    {
                        // Counts graded entries plus ungraded ones whose key text is not empty. A
                        // count of zero means there is nothing to show, so the answer key and
                        // check buttons are hidden.
                        cnt++;
                    }
                }
                else
                {
                    cnt++;
                }
            }
            if (cnt == 0)
            {
                answerKeyBtn.Visible = false;
                pictureBoxAnswerKeyBtn.Visible = false;
                pictureBoxSecondaryAnswerKeyBtn.Visible = false;
                pictureBoxCheckAnswerBtn.Visible = false;
            }
        }

        /// <summary>
        /// Places the check picture box at fixed form coordinates of 940,355 with a size of 60×57.
        /// These values are not scaled here.
        /// </summary>
        void SetThisFormFlashButtonSizePosition()
        {
            pictureBoxCheckAnswerBtn.Width = 60;
            pictureBoxCheckAnswerBtn.Height = 57;
            pictureBoxCheckAnswerBtn.Left = 940;
            pictureBoxCheckAnswerBtn.Top = 355;
        }
    }
}
