/*
 * Turns a practice statement into a vertical stack of MyLabel controls sized to the text area,
 * adds them with their tooltips to a form, and routes their mouse clicks to TextClick. Initialize
 * must run before SetStatement, clicks or ShowNotes, because it sets the font, area and line
 * height and creates the NoteMovement that receives this collection and the notes list. In
 * add-note mode a click first asks NoteMovement to add a note at the clicked label's index and x
 * position. The resize methods save, restore or scale the text area, and ShowNotes places each
 * defined note beside the label that holds its character offset.
 */
using System;
using System.Collections.Generic;

namespace Fennoro {
    /// <summary>////////
    /// Class for practice description labels. 
    /// Note: Inherits from a generic list of labels. Labels should not otherwise be added !!.
    /// Method SetStatement adds labels to this list.
    /// </summary>///////
    public class PracticeDescriptionCollection : List<MyLabel> {
        protected int leftPos;
        protected int lineHeight;
        protected SweetLibrary.RectArea textArea;
        protected System.Drawing.Font textFont;
        protected System.Drawing.Color foreColor;
        protected System.Drawing.Color backColor;
        protected bool hasTooltip;
        protected int maxTooltipWidth;

        private List<MyNote> notes = new List<MyNote>();
        public List<MyNote> Notes { get { return notes; } set { notes = value; } }

        public delegate void TextClickHandler(object sender, System.Windows.Forms.MouseEventArgs e);
        public event TextClickHandler TextClick;
        bool addNoteMode = false;

        private NoteMovement noteMovement;
        public NoteMovement NoteMovementRef { get { return noteMovement; } }

        public SweetLibrary.RectArea TextArea {
            get { return textArea; }
            // Before Initialize noteMovement is null, so setting the area then only stores it.
            set {
                textArea = value;
                if (noteMovement != null) {
                    noteMovement.TextArea = textArea;
                }
            }
        }

        public PracticeDescriptionCollection() { }

        public void Initialize(System.Drawing.Font font, SweetLibrary.RectArea area, int descripLineHeight,
                                            bool withTooltip, int maximumTooltipWidth) {
            textFont = font;
            textArea = area;
            leftPos = textArea.left;
            lineHeight = descripLineHeight;
            foreColor = SweetLibrary.langTextForeColor;
            backColor = System.Drawing.Color.Transparent;
            hasTooltip = withTooltip;
            maxTooltipWidth = maximumTooltipWidth;

            // ClickHandler and ShowNotes dereference this object, so calling them before
            // Initialize fails.
            noteMovement = new NoteMovement(NotesOnTextType.practiceDescription,
                                         false, this, notes, lineHeight, textArea, 0); ;
        }
        /// <summary>////////
        /// SetStatement makes a sequence of labels, and inserts
        /// them into the practiceDescription structure.
        /// </summary>///////
        public void SetStatement(System.Windows.Forms.Form form, string statement, string translatedStatement) {
            // An empty statement adds no labels and leaves the form untouched.
            if (statement == "") {
                return;
            }

            int actLeftPos = textArea.left;
            int maxAreaWidth, actLabelWidth, actLabelHeight;
            string wordPlusNl;

            actLabelWidth = System.Windows.Forms.TextRenderer.MeasureText(statement, textFont).Width;
            // This height comes from the whole statement and is reused for every wrapped label.
            actLabelHeight = System.Windows.Forms.TextRenderer.MeasureText(statement, textFont).Height;
            maxAreaWidth = textArea.left + textArea.width;

            // A statement that fits within one line becomes a single label; otherwise the loop
            // relies on RetStrWithWishedWidthforLabel shortening statement through ref until it is
            // empty. Example: left 10 and width 300 give a limit of 310; a first piece 120 wide
            // moves actLeftPos to 130, so the next request is for width 180.
            if ((actLeftPos + actLabelWidth) > maxAreaWidth) {
                while (statement.Length > 0) {
                    wordPlusNl = SweetLibrary.RetStrWithWishedWidthforLabel(textFont, ref statement, maxAreaWidth - actLeftPos);
                    // An empty piece resets the offset to the left edge, so the next request gets
                    // the full width again.
                    if (wordPlusNl == "") {
                        actLeftPos = textArea.left;
                    } else {
                        actLabelWidth = System.Windows.Forms.TextRenderer.MeasureText(
                                                            wordPlusNl, textFont).Width;
                        AddLabel(actLabelWidth, actLabelHeight, wordPlusNl);
                        actLeftPos += actLabelWidth;
                    }
                }
            } else {
                AddLabel(actLabelWidth, actLabelHeight, statement);
            }
            // This covers every label in the collection, including labels from earlier calls, so
            // their names and tooltip text are reassigned as well.
            for (int i = 0; i < Count; i++) {
                this[i].Tooltp.Text = translatedStatement;
                this[i].Name = "practiceDescription" + i.ToString().Trim();
                form.Controls.Add(this[i]);
                form.Controls.Add(this[i].Tooltp);
                // Removing the handler before adding it keeps exactly one subscription per label
                // when SetStatement runs more than once.
                this[i].MouseClick -= new System.Windows.Forms.MouseEventHandler(ClickHandler);
                this[i].MouseClick += new System.Windows.Forms.MouseEventHandler(ClickHandler);
                this[i].BringToFront();
            }
            statement = "";
        }

        private void AddLabel(int width, int height, string statement) {
            MyLabel aLabel = new MyLabel(hasTooltip, maxTooltipWidth);
            aLabel.Font = textFont;
            aLabel.Height = lineHeight;
            aLabel.Left = textArea.left;
            // The index equals the label's position in the list, which ClickHandler passes to
            // AddNote.
            aLabel.Index = this.Count;
            if (this.Count == 0) {
                aLabel.Top = textArea.top;
            } else {
                // Labels stack at lineHeight intervals from textArea.top: with top 50 and
                // lineHeight 20 they sit at 50, 70 and 90, all at the left edge.
                aLabel.Top = this[Count - 1].Top + lineHeight;
            }
            aLabel.ForeColor = foreColor;
            aLabel.BackColor = backColor;
            aLabel.Width = width;
            aLabel.Height = height;
            aLabel.Text = statement;
            aLabel.Visible = true;
            this.Add(aLabel);
        }

        private void ClickHandler(object sender, System.Windows.Forms.MouseEventArgs e) {

            // TextClick is raised in both modes; add-note mode only adds the AddNote step before
            // it.
            if (noteMovement.AddNoteMode) {
                noteMovement.AddNote(((MyLabel)sender).Index, e.X, false);
                if (TextClick != null) {
                    TextClick(sender, e);
                }
            } else {
                if (TextClick != null) {
                    TextClick(sender, e);
                }
            }
        }

        /// <summary>////////
        /// must be called prior to a resize of the parent form 
        /// </summary>///////
        public void MakeReadyForResize(SweetLibrary.RectArea area) {
            // The stored area and the note mover's area change; existing labels keep their old
            // values.
            TextArea = area;
        }
        /// <summary>////////
        /// save the active practice description text window area
        /// </summary>///////
        public virtual void SaveWindowNormalStateInfo(ResizeForm resizeForm) {
            // MakeReadyBeforeResize reads this key back to restore the area in Normal state.
            resizeForm.AddNonControlInfo("PracticeDescriptionArea", this.textArea,
                                             ResizeForm.ControlPositionType.RectArea);

        }

        // Changes practice description dimensions in maximized or normal mode ready for a resize. 
        // textArea are the values in Maximized state - they are used to compute position and size 
        // during maximized state.
        public virtual void MakeReadyBeforeResize(ResizeForm resizeForm, 
                                                  System.Windows.Forms.FormWindowState windowState) {
            // States other than Normal and Maximized, such as Minimized, leave the area unchanged.
            switch (windowState) {
            case System.Windows.Forms.FormWindowState.Normal: {
                    // Going through the TextArea property also updates NoteMovement's area.
                    TextArea = resizeForm.NonControlInfo("PracticeDescriptionArea");
                    break;
                }

            case System.Windows.Forms.FormWindowState.Maximized: {
                    // The current area is scaled, so each maximize scales whatever area is stored
                    // at that moment.
                    TextArea = resizeForm.ScaleArea(textArea, ResizeForm.ControlPositionType.RectArea);
                    break;
                }
            }
        }

        /// <summary>////////
        /// Displays notes when active views are redrawn
        /// </summary>//////
        public void ShowNotes() {

            int ind;
            int aYOfs;
            for (int i = 0; i < notes.Count; i++) {
                // Null notes and notes with status NonDefined are skipped.
                if (notes[i] != null && notes[i].Status != MyNote.NoteStatus.NonDefined) {
                    // Find the text label to be noted.
                    aYOfs = (int)notes[i].YOfs;

                    // The empty loop only leaves ind equal to YOfs, or 0 when YOfs is not
                    // positive, so YOfs serves as the starting label index.
                    for (ind = 0; ind < aYOfs; ind++) {
                    }
                    int cntCharsInActLine = this[ind].Text.Length;
                    // XOfs is compared against running character totals to find the label that
                    // holds it. Example: with labels of 12 and 15 characters, YOfs 0 and XOfs 20,
                    // 20 exceeds 12, so ind moves to 1 and the total becomes 27.
                    while (notes[i].XOfs > cntCharsInActLine) {
                        ind++;
                        cntCharsInActLine += this[ind].Text.Length;
                    }
                    // The note sits NoteOfsFromLabelTop above the top of the label it was found
                    // on.
                    notes[i].Top = this[ind].Top - SweetLibrary.NoteOfsFromLabelTop;
                    // The second argument is true when the note's CharNo is nonzero.
                    notes[i].Left = noteMovement.ComputeLeftOfNote(i, (notes[i].CharNo != 0), notes[i].YOfs);
                    notes[i].ShowInCorrectWindowMode();
                }
            }
        }
    }
}
