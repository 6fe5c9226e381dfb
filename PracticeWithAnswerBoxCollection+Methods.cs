/*
 * Lays out a practice text as rows of labels inside a rectangular area, inserts numbered answer
 * text boxes among them, and pages through the rows with a vertical scroll bar. Initialize must
 * run first. SetStatement and its two wrappers then append labels and boxes, moving a shared
 * horizontal cursor (leftPos) and tagging each label with dialogNo. MakeScrollReady counts rows
 * for the scroll bar, and ArrangeBase assigns vertical positions from topIndex downward until the
 * area is full, recording bottIndex. The answerBoxes list is offset by one, so answerBoxes[i + 1]
 * is the box that follows label i, and invisible padding entries fill the gaps. Around a resize,
 * typed answers and the text of the top statement are saved and then restored.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Fennoro
{
    public partial class PracticeWithAnswerBoxCollection
    {
        /// <summary>
        /// Horizontal gap in pixels placed before an answer box. Initialize raises it to 20, and
        /// CalculateAnswerBoxLines and ArrangeBase use the same value to recognise and size boxes.
        /// </summary>
        int answerOfs=7;
        /// <summary>
        /// Typed answers captured in box order by SaveUserAnswers, then consumed and cleared by
        /// ReturnUserAnswersToAnswerBoxes.
        /// </summary>
        List<String> savedUserAnswers = new List<string>();
        /// <summary>
        /// Its values run from 1 up to the number of rows that start at the area's left edge, and
        /// ScrollValueChangedHandle maps each value to the label that begins that row.
        /// </summary>
        public VScrollBar textScroll = new VScrollBar();
        /// <summary>
        /// Full text of the statement at topIndex, captured before a resize so
        /// SetTopIndexAfterResize can find the same statement again.
        /// </summary>
        string topIndexString="";
        
       /// <summary>
       /// Must run before any other method. It stores the fonts and the area, resets the statement
       /// counters, parents the hidden scroll bar to ctrl and loads the image drawn behind answer
       /// numbers.
       /// </summary>
       public void Initialize(Control ctrl, Font font, Font ansFont,
                              SweetLibrary.RectArea area,bool withTooltip,int maximumTooltipWidth)
       {
            textFont=font;
            answerFont = ansFont;
            textArea=area;
            dialogNo=0;
            dependNo=0;
            leftPos=textArea.left;
            foreColor=SweetLibrary.langTextForeColor;
            backColor=Color.Transparent;
            hasTooltip=withTooltip;
            maxTooltipWidth=maximumTooltipWidth;

            // The scroll bar sits 3 pixels right of the area and matches its height;
            // MakeReadyAfterResize repeats this placement for a new area.
            ctrl.Controls.Add(textScroll);
            // Minimum and Value start at 1, so scroll values are 1-based row numbers, matching
            // ScrollValueChangedHandle, whose counter reaches 1 at the first row.
            textScroll.Minimum = 1;
            textScroll.Value = 1;
            textScroll.SmallChange = 1;
            textScroll.LargeChange = 1;
            textScroll.Height=area.height;
            textScroll.Top=area.top;
            textScroll.Left = area.left + area.width+3;
            // Each value change re-arranges the page from the chosen row, unless dummyScrollChange
            // is set.
            textScroll.ValueChanged += new EventHandler(ScrollValueChangedHandle);
            textScroll.Visible = false;

            // The note helper receives this collection, the current notes list and the text area;
            // MakeReadyBeforeResize later gives it the new area.
            noteMovement = new NoteMovement(NotesOnTextType.PracticeWithAnswer,false, this,
                                            this.notes, 4,textArea, 0);
            answerOfs = 20;
            // Image.FromFile does not follow MONO_IOMAP: "/" opens on Windows and under Mono.
            textBoxNumberImage = Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/SweetResources/redcircle.png");
       }

       /// <summary>
       /// Shows or hides only the rows from topIndex to bottIndex as last computed by ArrangeBase.
       /// Boxes are looked up at i + 1 and only for labels whose answerType is not NotExists, so
       /// padding entries are never touched.
       /// </summary>
       public void SetTextVisibleState(bool visible)
       {
            for (int i = topIndex; i <= bottIndex; i++)
            {
                this[i].label.Visible = visible;
                this.SetPracticeWithAnswerBoxtVisibleProperty(i, visible);
                if (this[i].answerType != SweetLibrary.AnswerBoxType.NotExists)
                    this.answerBoxes[i + 1].AnswerTextBox.Visible = visible;
                if (visible)
                {
                    this[i].label.BringToFront();
                    if (this[i].answerType != SweetLibrary.AnswerBoxType.NotExists)
                        this.answerBoxes[i + 1].AnswerTextBox.BringToFront();
                }
            }
            // Showing re-checks whether the rows overflow before revealing the scroll bar; hiding
            // always hides it.
            if (visible)
                this.CheckAndShowTextScroll();
            else
                textScroll.Visible = visible;
       }

        /// <summary>
        /// Estimates the total height as textLines rows of the first label's height plus 4 pixels.
        /// For example, 12 rows of 20-pixel labels need 288 pixels, so a 250-pixel area shows the
        /// scroll bar. It reads this[0], so at least one label must exist, and textLines comes from
        /// MakeScrollReady.
        /// </summary>
        private bool IsTextScrollVisible()
        {
            if (this.textLines * (this[0].label.Height + 4) > textArea.height)
                return true;
            else return false;
        }

        private void CheckAndShowTextScroll()
        {
            if (this.IsTextScrollVisible())
                textScroll.Visible = true;
            else
                textScroll.Visible = false;
        }

        /// <summary>
        /// Counts rows by counting labels placed exactly at the area's left edge, since
        /// SetStatement starts every new row there.
        /// </summary>
        private int CalculatePracticeLines()
        {
            int i, practiceLine = 0;
            for (i = 0; i <= this.Count - 1; i++)
            {
                if (this[i].label.Left == this.textArea.left)
                    practiceLine++;
            }

            return practiceLine;
        }

        /// <summary>
        /// Counts answer boxes that open a row. A box moved to its own row sits at the left edge,
        /// and a box placed right after a row-start cursor sits answerOfs further right. Returns 0
        /// before any box exists.
        /// </summary>
        private int CalculateAnswerBoxLines()
        {
            int i, answerBoxLine = 0;

            if (this.answerBoxes == null)return answerBoxLine;

            for (i = 0; i <= this.answerBoxes.Count - 1; i++)
            {
                if (this.answerBoxes[i].AnswerTextBox.Left == this.textArea.left ||
                    this.answerBoxes[i].AnswerTextBox.Left - this.answerOfs == this.textArea.left)
                    answerBoxLine++;
            }

            return answerBoxLine;
        }

        /// <summary>
        /// Call after all statements are added and before scrolling. textLines feeds
        /// IsTextScrollVisible, while Maximum counts only text rows, so each scroll step moves to
        /// the next row-starting label.
        /// </summary>
        public void MakeScrollReady()
        {
            this.textLines = this.CalculatePracticeLines() + this.CalculateAnswerBoxLines();


            // Changing Maximum can alter Value and raise ValueChanged. The flag makes the handler
            // return without re-arranging during this update.
            dummyScrollChange = true;
            textScroll.Maximum = this.CalculatePracticeLines();
            dummyScrollChange = false;

            this.CheckAndShowTextScroll();
        }

        /// <summary>
        /// Appends either a text statement, as one or more labels, or, when answer is true, a
        /// single answer box, continuing from leftPos on the current row. In the answer case the
        /// statement is only measured, never shown. An empty statement with answer false adds
        /// nothing. Otherwise the caller's variable ends up as an empty string.
        /// </summary>
        public void SetStatement(Control ctrl, ref string statement, bool answer, bool maxAnswerWidth)
        {
            if (statement == "" && !answer)
                return;

            // In IsNotCompleted state every call begins at the left edge and advances dialogNo at
            // the end, so each call forms its own statement. In other states calls continue on the
            // current row and reuse the last label's dialogNo.
            if (dialogState == SweetLibrary.LangTextDialogStatus.IsNotCompleted)
                leftPos = textArea.left;

            int txtWid, suitableWid, ansBoxHei=0, i;
            bool warning;
            string tempStatement;

            MyTextBox txtAns;
            AnswerBoxInfo ansBoxInfo;

            Size s;

            // Only one side of a "///" split is kept. The part after it is used when it is longer
            // than pos; otherwise the part before the marker is used.
            int pos = statement.IndexOf("///");
            // For "ab///cd" both sides have length 2, so "ab" is kept; for "ab///xyz" the longer
            // "xyz" is kept.
            if (pos != -1)
            {
                if (statement.Substring(pos + 3).Length > pos)
                    statement = statement.Substring(pos + 3);
                else
                    statement = statement.Substring(0, pos);
            }

            s = TextRenderer.MeasureText(statement, textFont);
            txtWid = s.Width;

            int txtHei;
            s = TextRenderer.MeasureText(statement, textFont);
            txtHei = s.Height;

            // The right edge available for content: the area's right edge less the scroll bar
            // width, whether or not the bar is visible.
            suitableWid = this.textArea.left + this.textArea.width - this.textScroll.Width;

            if (answer)
            {
                int b1Wid, b2Wid;

                // Answer boxes get one of two fixed widths, a short or a long run of a wide letter
                // in the text font, rather than the statement's own width.
                s = TextRenderer.MeasureText("MMM", textFont);
                b1Wid = s.Width;

                s = TextRenderer.MeasureText("MMMMMMMMMMM", textFont);
                b2Wid = s.Width;  

                // A statement containing this marker phrase forces the long width.
                if (statement.Contains("پاسـخ دلخـواه"))
                    txtWid = b2Wid;

                if (answerBoxes == null)
                    answerBoxes = new List<AnswerBoxInfo>();

                // Pads answerBoxes with invisible, unparented entries whose text is dummyTextBox
                // until its count equals this.Count. The real box added below then lands at index
                // this.Count, the i + 1 slot of the last label. ArrangeBase and
                // SetTextVisibleState depend on that pairing. GetLastAnswerBoxNumber and the save
                // and restore methods skip the padding by its text.
                for (i = answerBoxes.Count; i < this.Count; i++)
                {
                    ansBoxInfo = new AnswerBoxInfo();
                    MyTextBox dummyAnswer=new MyTextBox();
                    dummyAnswer.Visible = false;
                    dummyAnswer.Text = dummyTextBox;
                    ansBoxInfo.AnswerTextBox = dummyAnswer;
                    ansBoxInfo.CorrectAnswer = "";
                    ansBoxInfo.Status = AnswerStatus.NotAnswered;
                    answerBoxes.Add(ansBoxInfo);
                }

                txtAns = new MyTextBox();

                // Unless maxAnswerWidth is set, a measured width below the long width becomes the
                // short width, and anything else becomes the long width.
                if (!maxAnswerWidth)
                {
                    if (txtWid < b2Wid)
                        txtWid = b1Wid;
                    else
                        txtWid = b2Wid;
                }

                // A ratio of at least 0.9 means leftPos is still near the start of a row. With
                // left 10, width 400 and a 17-pixel scroll bar, suitableWid is 393 and (393 - 10)
                // / 400 is about 0.96, so the box stays on this row.
                if (Convert.ToDouble(suitableWid - leftPos) / this.textArea.width >= 0.9f)
                {
                    // The box is clipped to the remaining room minus one and a half gaps; with
                    // maxAnswerWidth it always takes that whole room.
                    if (maxAnswerWidth || leftPos + txtWid + this.answerOfs +this.answerOfs / 2 > suitableWid)
                        txtWid = suitableWid - leftPos - this.answerOfs - this.answerOfs / 2;

                    // With no statement text, the box takes half of the room left after the gap.
                    if (statement == "")
                        txtWid = (suitableWid - leftPos - this.answerOfs) / 2;
                    else
                        txtWid = txtWid + this.answerOfs / 2;

                    leftPos = leftPos + this.answerOfs;

                    {
                        // Marks the preceding label as having its box to the right. This reads
                        // this[this.Count - 1], so at least one label must exist before an answer
                        // box is added. The element is stored back so the change reaches the list
                        // entry.
                        PracticeWithAnswerBox pwa = this[this.Count - 1];
                        pwa.answerType = SweetLibrary.AnswerBoxType.OnTheRightOfText;
                        this[this.Count - 1] = pwa;
                    }
                }
                else
                    if (maxAnswerWidth || leftPos + txtWid + this.answerOfs + this.answerOfs / 2> suitableWid)
                    {
                        if (maxAnswerWidth)
                            txtWid = this.textArea.width;
                        else
                        {
                            if (txtWid < b2Wid)
                                txtWid = b1Wid;
                            else
                                txtWid = b2Wid;
                            txtWid = txtWid + this.answerOfs / 2;

                            // Re-checks the fit from the left edge and clips the box to the room
                            // left after one gap.
                            leftPos = textArea.left;
                            if (leftPos + txtWid + this.answerOfs > suitableWid)
                                txtWid = suitableWid - leftPos - this.answerOfs;
                        }

                        leftPos = textArea.left;
                        
                        {
                            PracticeWithAnswerBox pwa = this[this.Count - 1];
                            pwa.answerType = SweetLibrary.AnswerBoxType.OnTheUpOfText;
                            this[this.Count - 1] = pwa;
                        }
                    }
                    else
                    {
                        // Otherwise the box fits on the current row after the text.
                        if (statement == "")
                            txtWid = (suitableWid - leftPos - this.answerOfs) / 2;
                        else
                        {
                            if (txtWid < b2Wid)
                                txtWid = b1Wid;
                            else
                                txtWid = b2Wid;
                            txtWid = txtWid + this.answerOfs / 2;
                        }

                        leftPos = leftPos + this.answerOfs; 
                        {
                            PracticeWithAnswerBox pwa =this[this.Count - 1];
                            pwa.answerType = SweetLibrary.AnswerBoxType.OnTheRightOfText;
                            this[this.Count - 1] = pwa;
                        }
                    }

                txtAns.Font = answerFont;
                txtAns.BorderStyle = BorderStyle.FixedSingle;
                txtAns.Width = txtWid;
                txtAns.Height = txtHei;
                txtAns.Left = leftPos;
                this.lastAnswerLeftPos = leftPos;
                txtAns.Text = "";
                txtAns.Visible = false;
                txtAns.MouseClick += new MouseEventHandler(ClickHandler);

                // Numbers real boxes from 1 upward by counting the non-padding boxes already
                // present. The count is a byte, so it wraps after 255.
                txtAns.label.Text = (this.GetLastAnswerBoxNumber(answerBoxes) + 1).ToString();
                txtAns.label.BackColor = Color.Transparent;
                txtAns.label.ForeColor = Color.White;
                // The number label uses 70 percent of the answer font size and sits immediately
                // left of the box.
                txtAns.label.Font = new Font(txtAns.Font.Name,
                                        Convert.ToSingle(txtAns.Font.Size * 0.7), txtAns.Font.Style,
                                        txtAns.Font.Unit);
                txtAns.label.Width = TextRenderer.MeasureText(txtAns.label.Text, txtAns.label.Font).Width;
                txtAns.label.Height = TextRenderer.MeasureText(txtAns.label.Text, txtAns.label.Font).Height;

                // The badge image is scaled to a square whose side is the width of two digits in
                // the number font.
                s = TextRenderer.MeasureText("88", txtAns.label.Font);
                ansBoxHei = s.Width;
                txtAns.label.Left = txtAns.Left - txtAns.label.Width;
                txtAns.label.Image = resizeImage(textBoxNumberImage, new Size(ansBoxHei, ansBoxHei));

                ansBoxInfo = new AnswerBoxInfo();
                ansBoxInfo.AnswerTextBox = txtAns;
                ansBoxInfo.Status = AnswerStatus.NotAnswered;
                answerBoxes.Add(ansBoxInfo);
                // Both the box and its number label join ctrl's controls hidden; ArrangeBase later
                // sets their tops and makes them visible.
                ctrl.Controls.Add(txtAns);
                ctrl.Controls.Add(txtAns.label);
                // leftPos moves past the box so later text continues on the same row.
                leftPos = leftPos + txtWid;
                statement = "";
            }
            else
            {
                // Text that fits in the room left on the row becomes one hidden label at leftPos.
                // Its Index is its position in the collection, which ClickHandler passes to
                // AddNote.
                if (leftPos + txtWid <= suitableWid)
                {
                    PracticeWithAnswerBox p = new PracticeWithAnswerBox(hasTooltip, maxTooltipWidth);

                    p.label.Font = textFont;
                    p.label.Left = leftPos;
                    p.label.Width = txtWid;
                    p.label.Height = txtHei;
                    p.label.Text = statement;
                    p.label.Index = this.Count;
                    p.label.ForeColor = SweetLibrary.langTextForeColor;
                    p.label.BackColor = Color.Transparent;
                    p.label.MouseClick += new MouseEventHandler(ClickHandler);
                    // MouseEnter is wired only if LineConnectingMode is already set when the label
                    // is created.
                    if (LineConnectingMode)
                        p.label.MouseEnter += new EventHandler(MouseEnterHandle);
                    p.label.Visible = false;
                    // Uses dialogNo in IsNotCompleted state; otherwise it uses the last label's
                    // dialogNo, or 0 for the very first label.
                    if (dialogState == SweetLibrary.LangTextDialogStatus.IsNotCompleted)
                        p.dialogNo = dialogNo;
                    else
                        if (this.Count - 1 < 0)
                            p.dialogNo = 0;
                        else
                            p.dialogNo = this[this.Count - 1].dialogNo;
                    p.dependNo = dependNo;

                    this.Add(p);
                    ctrl.Controls.Add(p.label);

                    leftPos = leftPos + txtWid;
                }
                else
                {
                   warning = false;
                   // Text that does not fit is cut into pieces sized to the room left on the row.
                   // The loop ends only once RetStrWithWishedWidthforLabel has emptied statement
                   // through its ref parameter. An empty piece means nothing fits, so the cursor
                   // wraps to the left edge and the next piece gets a full row.
                   while (statement.Length > 0)
                   {
                       tempStatement = SweetLibrary.RetStrWithWishedWidthforLabel(textFont, ref statement, suitableWid - leftPos);
                       if (tempStatement == "")
                           leftPos = textArea.left;
                       else
                       {
                           PracticeWithAnswerBox p = new PracticeWithAnswerBox(hasTooltip, maxTooltipWidth);
                           txtWid = TextRenderer.MeasureText(tempStatement, textFont).Width;

                           p.label.Font = textFont;
                           p.label.Width = txtWid;
                           p.label.Height = txtHei;
                           p.label.Left = leftPos;
                           p.label.Text = tempStatement;
                           p.label.Index = this.Count;
                           p.label.ForeColor = SweetLibrary.langTextForeColor;
                           p.label.BackColor = Color.Transparent;
                           p.label.MouseClick += new MouseEventHandler(ClickHandler);
                           if (LineConnectingMode)
                               p.label.MouseEnter += new EventHandler(MouseEnterHandle);
                           p.label.Visible = false;
                           // Only the first piece takes dialogNo directly. Later pieces copy the
                           // previous label's value, which is the same number, so all pieces of
                           // one call share it.
                           if (dialogState == SweetLibrary.LangTextDialogStatus.IsNotCompleted)
                           {
                               if (!warning)
                               {
                                   p.dialogNo = dialogNo;
                                   warning = true;
                               }
                               else
                                   if (this.Count - 1 < 0)
                                       p.dialogNo = 0;
                                   else
                                       p.dialogNo = this[this.Count - 1].dialogNo;
                           }
                           else
                               if (this.Count - 1 < 0)
                                   p.dialogNo = 0;
                               else
                                   p.dialogNo = this[this.Count - 1].dialogNo;
                           p.dependNo = dependNo;

                           this.Add(p);
                           ctrl.Controls.Add(p.label);

                           leftPos = leftPos + txtWid;
                       }
                   } // while
                } // else
            } // if txtWid < remScreenWid

            // Advanced only after every piece has been added, so all of them carry the value from
            // before the increment.
            if (dialogState == SweetLibrary.LangTextDialogStatus.IsNotCompleted)
                dialogNo++;

            statement = "";
        }

       /// <summary>
       /// Adds the statement or box, then moves the cursor to the left edge and marks the last
       /// label OnTheUpOfText. ArrangeBase therefore drops the box one row below that label, and
       /// later content starts a new row.
       /// </summary>
       public void SetStatementWithLongAnswer(Control ctrl, ref string statement, bool answer, bool maxAnswerWidth)
       {
           SetStatement(ctrl, ref statement, answer, maxAnswerWidth);
           leftPos = textArea.left;

           {
               PracticeWithAnswerBox pwa = this[this.Count - 1];
               pwa.answerType = SweetLibrary.AnswerBoxType.OnTheUpOfText;
               this[this.Count - 1] = pwa;
           }
       }

       /// <summary>
       /// Works like SetStatementWithLongAnswer but marks the label OnTheDownOfText, which
       /// ArrangeBase turns into a five-row multiline box reaching the area's right side.
       /// </summary>
       public void SetStatementWithBigBoxAnswer(Control ctrl, ref string statement, bool answer, bool maxAnswerWidth)
       {
           SetStatement(ctrl, ref statement, answer, maxAnswerWidth);
           leftPos = textArea.left;

           {
               PracticeWithAnswerBox pwa = this[this.Count - 1];
               pwa.answerType = SweetLibrary.AnswerBoxType.OnTheDownOfText;
               this[this.Count - 1] = pwa;
           }
       }

        /// <summary>
        /// Hides everything before topIndex, then walks forward from topIndex, assigning tops row
        /// by row until the next element would not fit in textArea.height. It records the last
        /// placed element as bottIndex and hides the rest. The collection must be non-empty and
        /// topIndex inside it. Every row is maxHei high: the first label's height plus
        /// heightInterval.
        /// </summary>
        private void ArrangeBase()
        {
            int i, totalHei, textHei, maxHei;
            bool fullVal;
            int j, tempDialogNo;

            for (i = 0; i <= topIndex - 1; i++)
            {
                this[i].label.Visible = false;
                this.SetPracticeWithAnswerBoxtVisibleProperty(i, false);
                if (this[i].answerType != SweetLibrary.AnswerBoxType.NotExists)
                {
                    this.answerBoxes[i + 1].AnswerTextBox.Visible = false;
                    this.answerBoxes[i + 1].AnswerTextBox.label.Visible = false;
                }
            }

            fullVal = false;
            j = topIndex;
            totalHei = 0;
            textHei = textArea.top;
            maxHei = this[0].label.Height + heightInterval;
            // Tracks the statement of the current row, so a change of dialogNo forces a new row
            // even when the next label is not at the left edge.
            tempDialogNo = this[topIndex].dialogNo;
            while (!fullVal && j <= this.Count - 1)
            {
                this[j].label.Top = textHei;
                this[j].label.Visible = true;
                this.SetPracticeWithAnswerBoxtVisibleProperty(j, true);
                this[j].label.BringToFront();

                switch (this[j].answerType)
                {
                    // The box goes one row below the label, at its stored Left.
                    case SweetLibrary.AnswerBoxType.OnTheUpOfText:
                        totalHei = totalHei + maxHei;
                        textHei = textHei + maxHei;
                        this.answerBoxes[j + 1].AnswerTextBox.Top = textHei;
                        this.answerBoxes[j + 1].AnswerTextBox.Visible = true;
                        this.answerBoxes[j + 1].AnswerTextBox.label.Top = textHei;
                        this.answerBoxes[j + 1].AnswerTextBox.label.Visible = true;
                        this.answerBoxes[j + 1].AnswerTextBox.BringToFront();
                        break;
                    // The box shares the label's row.
                    case SweetLibrary.AnswerBoxType.OnTheRightOfText:
                        this.answerBoxes[j + 1].AnswerTextBox.Top = textHei;
                        this.answerBoxes[j + 1].AnswerTextBox.Visible = true;
                        this.answerBoxes[j + 1].AnswerTextBox.label.Top = textHei;
                        this.answerBoxes[j + 1].AnswerTextBox.label.Visible = true;
                        this.answerBoxes[j + 1].AnswerTextBox.BringToFront();
                        break;
                    // The box starts one row below the label and gets five rows of height.
                    // totalHei grows by five rows and textHei by six: one to reach the box and
                    // five for its body, so the next row starts under it.
                    case SweetLibrary.AnswerBoxType.OnTheDownOfText:
                        totalHei = totalHei + 5 * maxHei;
                        textHei = textHei + maxHei;
                        this.answerBoxes[j + 1].AnswerTextBox.Height = maxHei * 5;
                        this.answerBoxes[j + 1].AnswerTextBox.Width = this.textArea.left + this.textArea.width -
                          this.answerBoxes[j + 1].AnswerTextBox.Left - this.answerOfs;
                        this.answerBoxes[j + 1].AnswerTextBox.Multiline = true;
                        this.answerBoxes[j + 1].AnswerTextBox.ScrollBars = ScrollBars.Vertical;
                        this.answerBoxes[j + 1].AnswerTextBox.Top = textHei;
                        this.answerBoxes[j + 1].AnswerTextBox.Visible = true;
                        this.answerBoxes[j + 1].AnswerTextBox.label.Top = textHei;
                        this.answerBoxes[j + 1].AnswerTextBox.label.Visible = true;
                        this.answerBoxes[j + 1].AnswerTextBox.BringToFront();
                        textHei = textHei + 5 * maxHei;
                        break;
                }

                // A following element starts a new row when it belongs to another statement or
                // sits at the left edge. The fullness check then allows one row for labels
                // carrying Up or Down boxes and the label's own height otherwise. Example: a
                // 250-pixel area, totalHei at 240 and a 20-pixel next label give 260 > 250, so
                // layout stops.
                if (j + 1 <= this.Count - 1)
                {
                    if (this[j + 1].dialogNo != tempDialogNo | this[j+1].label.Left == this.textArea.left)
                    {
                        totalHei = totalHei + maxHei;
                        textHei = textHei + maxHei;
                        if (this[j + 1].answerType == SweetLibrary.AnswerBoxType.OnTheUpOfText || this[j + 1].answerType == SweetLibrary.AnswerBoxType.OnTheDownOfText)
                        {
                            if (totalHei + maxHei > this.textArea.height)
                                fullVal = true;
                        }
                        else
                            if (totalHei + this[j + 1].label.Height > this.textArea.height)
                                fullVal = true;

                        if (this[j + 1].dialogNo != tempDialogNo)
                            tempDialogNo = this[j + 1].dialogNo;
                    }
                    else
                        if (    this[j].answerType == SweetLibrary.AnswerBoxType.OnTheRightOfText &&
                                this.answerBoxes[j + 1].AnswerTextBox.Left == this.textArea.left &&
                                totalHei + this[j + 1].label.Height > this.textArea.height
                           )
                        {
                            fullVal = true;
                            this.answerBoxes[j + 1].AnswerTextBox.Visible = false;
                           this.answerBoxes[j + 1].AnswerTextBox.label.Visible = false;
                        }
                }
                j++;
            }

            // When fullVal was set, the loop exits right after the increment, so j - 1 is the last
            // element placed.
            bottIndex = j - 1;

            for (i = j; i <= this.Count - 1; i++)
            {
                this[i].label.Visible = false;
                this.SetPracticeWithAnswerBoxtVisibleProperty(i, false);
                if (this[i].answerType != SweetLibrary.AnswerBoxType.NotExists)
                {
                    this.answerBoxes[i + 1].AnswerTextBox.Visible = false;
                    this.answerBoxes[i + 1].AnswerTextBox.label.Visible = false;
                }
            }
        }

        /// <summary>
        /// Lays out the visible rows, then positions the notes against them.
        /// </summary>
        public void Arrange()
        {
            this.ArrangeBase();
            this.ShowNotes();
        }

        /// <summary>
        /// Layout only: notes keep their current positions and visibility.
        /// </summary>
        public void ArrangeWithoutShowNotes()
        {
            this.ArrangeBase();
        }

        /// <summary>
        /// Turns a scroll value into topIndex: the value-th label at the left edge becomes the
        /// first row, so value 3 selects the third row start. If the value exceeds the number of
        /// rows, topIndex keeps its old value.
        /// </summary>
        private void ScrollValueChangedHandle(Object sender,EventArgs e)
        {
            int practiceLineCount = 0, i;

            if (dummyScrollChange) return;

            for (i = 0; i < this.Count; i++)
            {
                if (this[i].label.Left == textArea.left)
                {
                    practiceLineCount++;
                    if (practiceLineCount >= textScroll.Value)
                    {
                        topIndex = i;
                        break;
                    }
                }
            }
            this.Arrange();
        }

        /// <summary>
        /// In note-adding mode, a click on a label adds a note at that label's Index and the
        /// click's X, unless line-connecting mode is on. Clicks on answer boxes add no note. Every
        /// click is then forwarded to TextClick subscribers.
        /// </summary>
        private void ClickHandler(Object sender, MouseEventArgs e)
        {
            if (noteMovement.AddNoteMode)
            {
                // Compares the exact runtime type; any other sender is cast to MyLabel below.
                if (sender.GetType() == typeof(MyTextBox))
                {
                    if (textClick != null)
                        textClick ( sender, e);
                }
                else
                {
                    if (!LineConnectingMode)
                        noteMovement.AddNote(((MyLabel)sender).Index, e.X, false);

                    if (textClick != null)
                        textClick(sender, e);
                }
            }
            else
            {
                if (textClick != null)
                    textClick(sender, e);
            }
        }

        /// <summary>
        /// Rebuilds the whole statement containing index by walking back to the first adjacent
        /// label with the same dialogNo, then joining forward while the value holds. With dialogNo
        /// values 0, 1, 1, 2 and index 2, the start is 1 and the texts a and b give " a b". Every
        /// piece is prefixed with a space, including the first.
        /// </summary>
        string CompleteStatement(int index)
        {
            int dialogno=this[index].dialogNo,i,j;
            string result;

            for (i = index; i >= 0;i--)
                if (this[i].dialogNo != dialogno)
                    break;

            i++;

            result = "";
            for (j = i;j<this.Count;j++)
            {
                if (this[j].dialogNo != dialogno)
                    break;
                result = result + " " + this[j].label.Text;
            }

            return result;
        }

        /// <summary>
        /// Call before the resize so the text of the statement at topIndex is available to
        /// SetTopIndexAfterResize.
        /// </summary>
        public void SetTopIndexBeforeResize()
        {
            this.topIndexString = CompleteStatement(this.topIndex);
        }

        /// <summary>
        /// Restores typed answers, then shows from the start if the rows now fit without scrolling.
        /// Otherwise it searches from the first element for a statement whose text contains the
        /// saved one. Every piece of a statement yields the same text, so the first match is that
        /// statement's first piece. With no match, TopIndex is kept unless it now lies past the
        /// end.
        /// </summary>
        public void SetTopIndexAfterResize()
        {
            // The restore reads the saved list by position, so SaveUserAnswers, called from
            // MakeReadyBeforeResize, must have filled it whenever a real box exists.
            this.ReturnUserAnswersToAnswerBoxes();

            if (!this.IsTextScrollVisible())
            {
                this.topIndex = 0;
                return;
            }


            int i;
            bool found=false;

            for (i = 0; i < this.Count;i++)
            {
                if (CompleteStatement(i).IndexOf(this.topIndexString) != -1)
                {
                    found = true;
                    break; 
                }
            }

            if (!found)
            {
                if (this.TopIndex >= this.Count)
                    this.TopIndex = 0;
            }
            else
                this.TopIndex = i;
        }

        /// <summary>
        /// Appends the text of every real box in list order, skipping padding entries. Earlier
        /// saves are not cleared here; only ReturnUserAnswersToAnswerBoxes empties the list.
        /// </summary>
        private void SaveUserAnswers()
        {
            int i;

            if (answerBoxes != null)
                for (i = 0; i < answerBoxes.Count; i++)
                    if (answerBoxes[i].AnswerTextBox.Text != dummyTextBox)
                        savedUserAnswers.Add(answerBoxes[i].AnswerTextBox.Text);
        }

        /// <summary>
        /// Writes the saved answers back into the real boxes in the order they were saved, stops
        /// once the list is used up, then empties the list.
        /// </summary>
        private void ReturnUserAnswersToAnswerBoxes()
        {
            int j = 0;
            if (answerBoxes != null)
            {
                for (int i = 0; i < answerBoxes.Count; i++)
                {
                    if (answerBoxes[i].AnswerTextBox.Text != dummyTextBox)
                    {
                        answerBoxes[i].AnswerTextBox.Text = savedUserAnswers[j];
                        j++;
                        if (j == savedUserAnswers.Count) break;
                    }
                }
            }
            savedUserAnswers.Clear();
        }
        
        /// <summary>
        /// Records the current area under a fixed key so MakeReadyBeforeResize can restore it when
        /// the window returns to normal state.
        /// </summary>
        public void SaveWindowNormalStateInfo(ResizeForm resizeForm)
        {
            resizeForm.AddNonControlInfo("PracticeWithAnswerBoxArea", textArea, ResizeForm.ControlPositionType.ViaLeftTop);
        }

        /// <summary>
        /// Saves typed answers first, then replaces textArea: scaled when maximizing, or the
        /// recorded normal area when restoring. Minimized leaves it unchanged. The note helper gets
        /// the same area so notes line up with the new layout.
        /// </summary>
        public void MakeReadyBeforeResize(ResizeForm resizeForm, FormWindowState windowState)
        {
            this.SaveUserAnswers();
            switch (windowState)
            {
                case FormWindowState.Maximized:
                    textArea = resizeForm.ScaleArea(textArea, ResizeForm.ControlPositionType.ViaLeftTop);
                    noteMovement.TextArea = textArea;
                    break;
                case FormWindowState.Normal:
                    textArea = resizeForm.NonControlInfo("PracticeWithAnswerBoxArea");
                    noteMovement.TextArea = textArea;
                    break;
            }
        }

        /// <summary>
        /// Re-applies the scroll bar placement from Initialize to the new textArea, after
        /// MakeReadyBeforeResize has changed the area.
        /// </summary>
        public void MakeReadyAfterResize()
        {
            this.textScroll.Height = textArea.height;
            this.textScroll.Top = textArea.top;
            this.textScroll.Left = textArea.left + textArea.width  + 3;
        }

        /// <summary>
        /// Padding boxes are never made visible, so focus lands on the first real box shown on the
        /// current page. answerBoxes must not be null.
        /// </summary>
        public void FocusOnFirstVisibleAnswerBox()
        {
            for (short i = 0; i < answerBoxes.Count; i++)
            {
                if (answerBoxes[i].AnswerTextBox.Visible)
                {
                    answerBoxes[i].AnswerTextBox.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Index 0 is skipped. It is always a padding entry, because a box is added only after at
        /// least one label exists, which forces padding at 0. The entry is copied, changed and
        /// stored back.
        /// </summary>
        public void SetAnswerForEvaluate(int answerBoxId,string answer)
        {
            if (answerBoxId > 0)
            {
                AnswerBoxInfo anInfo =  answerBoxes[answerBoxId]; 
                anInfo.CorrectAnswer = answer;

                answerBoxes[answerBoxId] = anInfo;
            }
        }

        /// <summary>
        /// Checks only that some boxes exist, not that answerBoxId is in range. Correct and
        /// Incorrect both switch the box to SweetLibrary.IgnoreTextBoxBackColor; other statuses
        /// leave its colour alone.
        /// </summary>
        public void SetAnswerStatus(int answerBoxId, AnswerStatus status)
        {
            if (answerBoxes != null && answerBoxes.Count > 0)
            {
                AnswerBoxInfo anInfo = answerBoxes[answerBoxId];
                anInfo.Status = status;
                if (status == AnswerStatus.Correct || status == AnswerStatus.Incorrect)
                    anInfo.AnswerTextBox.BackColor = SweetLibrary.IgnoreTextBoxBackColor;
                answerBoxes[answerBoxId] = anInfo;
            }
        }

        /// <summary>
        /// Copies the element, sets Visible and writes it back so the change lands in the stored
        /// entry. ShowNotes reads this flag to decide which notes to show.
        /// </summary>
        private void SetPracticeWithAnswerBoxtVisibleProperty(int ndx,bool visible)
        {
            {
                PracticeWithAnswerBox pwa = this[ndx];
                pwa.Visible = visible;
                this[ndx] = pwa;
            }
        }

        /// <summary>
        /// Places each non-deleted note over the label that holds its position. YOfs selects the
        /// first label whose dependNo reaches it, and XOfs is a character offset walked across that
        /// label and the ones after it. With label lengths 10 and 8, XOfs 14 exceeds 10, so the
        /// second label is used. Notes over hidden labels and deleted notes are hidden; null
        /// entries are skipped.
        /// </summary>
        private void ShowNotes()
        {
            if (notes == null)
                return;

            for (int i = 0; i < notes.Count; i++)
            {
                if (notes[i] != null)
                {
                    if (notes[i].Status != MyNote.NoteStatus.Deleted)
                    {
                        int j,n;

                        j = 0;
                        while (base[j].dependNo < notes[i].YOfs)
                            j++;
                        n = base[j].label.Text.Length;

                        while (notes[i].XOfs > n)
                        {
                            j++;
                            n = n + base[j].label.Text.Length; 
                        }

                        if (base[j].Visible)
                        {
                            // Top comes from the label, offset upward by NoteOfsFromLabelTop; left
                            // is computed by the note helper.
                            notes[i].Top = base[j].label.Top - SweetLibrary.NoteOfsFromLabelTop;
                            notes[i].Left = this.noteMovement.ComputeLeftOfNote(i, notes[i].CharNo != 0, notes[i].YOfs);
                            notes[i].Visible = true;
                            notes[i].BringToFront();
                        }
                        else
                            notes[i].Visible = false;
                    }
                    else
                        notes[i].Visible = false;
                }
            }
        }

        private void MouseMoveHandler(Object sender, MouseEventArgs e)
        {
            if (this.textMouseMove != null)
                this.textMouseMove(sender, e);
        }

        /// <summary>
        /// Forwards to TextMouseEnter subscribers; it is wired only to labels created in
        /// line-connecting mode.
        /// </summary>
        private void MouseEnterHandle(object sender, EventArgs e)
        {
            if (this.textMouseEnter != null)
                this.textMouseEnter(sender, e);
        }
        
        /// <summary>
        /// Counts real boxes by skipping padding entries, whose text is dummyTextBox.
        /// </summary>
        private byte GetLastAnswerBoxNumber(List<AnswerBoxInfo> answerBoxes)
        {
            byte numberOfAns = 0;
            for (int i = 0; i < answerBoxes.Count; i++)
            {
                if (answerBoxes[i].AnswerTextBox.Text.CompareTo(dummyTextBox) != 0)
                    numberOfAns = (byte)(numberOfAns + 1);
            }

            return numberOfAns;
        }

        /// <summary>
        /// Returns a new bitmap drawn from the source at the given size; the source image is not
        /// changed.
        /// </summary>
        private Image resizeImage(Image imgToResize, Size size)
        {
            return (Image)(new Bitmap(imgToResize, size));
        } 
        
    }
}
