/*
 * Lays out a column of word labels inside a text area and lets the user drag each one onto a group
 * rectangle. A drop inside the group whose number matches the word's assigned group stacks the
 * word in that group and marks it dropped. A drop inside any other group sends the word back and
 * raises WordDropped with a false result, and a drop outside every group only sends it back.
 * AddWord and AddGroup build the state, and the MouseMove and MouseUp handlers on each label drive
 * dragging through the shared crnIndex, isWordMoving and wordPrevLocation fields. Arrange
 * re-stacks the group contents and shows the undropped words that fit from topIndex, which the
 * vertical scroll bar sets, while the save and resize methods store and restore positions across
 * window state changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SweetLibrary;
using static Fennoro.SweetLibrary;
using System.Resources;

namespace Fennoro
{
    class DragDropWord : PracticeDescriptionCollection
    {
        /// <summary>
        /// Per-word state kept at the same index as its label; Group is the zero-based index into
        /// groups that the word belongs to, and Dropped becomes true once the word is placed there.
        /// </summary>
        private struct WordStatus
        {
            public bool Dropped;
            public int Group;
        }

        /// <summary>
        /// Per-group state. Words lists label indices in the order they were dropped, and
        /// NextInsertionTop is the Top the next dropped word will get. Because this is a struct
        /// held in a List, any change must be copied out, modified and written back.
        /// </summary>
        private struct GroupInfo
        {
            public List<int> Words;
            public int Group;
            public RectArea Area;
            public int NextInsertionTop;
        }

        /// <summary>
        /// sayCorrect is false when a word is placed by MoveAWordToFirstGroup rather than by the
        /// user; wordIndex is the label's index in this collection.
        /// </summary>
        public delegate void WordDroppedHandler(bool droppedInCorrectPlace, bool sayCorrect, int groupNo, int wordIndex);

        public event WordDroppedHandler WordDropped;

        public RectArea MovableArea
        {
            get { return movableArea; }
            set { movableArea = value; }
        }

        public RectArea TextArea
        {
            get { return textArea; }
            set { textArea = value; }
        }
 
        /// <summary>
        /// Location of the dragged word when the drag began, restored by ReturnWordToInitalLocation
        /// when a drop is rejected.
        /// </summary>
        private Point wordPrevLocation = new Point();
        private List<WordStatus> wordsStatus = new List<WordStatus>();
        private List<GroupInfo> groups = new List<GroupInfo>();

        private const int heightInterval = 0;
        /// <summary>
        /// Index of the word being dragged or dropped, shared by the mouse handlers,
        /// CheckBoundaries, FindBelowGroup and DropWord.
        /// </summary>
        private int crnIndex;
        /// <summary>
        /// topIndex is the first word index Arrange considers for display and is set from the
        /// scroll bar; bottIndex is the last index Arrange's layout loop processed.
        /// </summary>
        private int topIndex, bottIndex;
        private bool isWordMoving;
        /// <summary>
        /// Set for the duration of WordMoveHandle so that a MouseMove arriving while the label is
        /// being repositioned is ignored.
        /// </summary>
        private bool inWordMoveHandle;
        private RectArea movableArea = new RectArea();

        public VScrollBar textScroll = null;

        /// <summary>
        /// Compares the column's total height, taken as line count times the first label's height,
        /// against the text area; for example 6 lines of 20 px give 120 &gt; 100 and return true.
        /// Needs at least one word to exist.
        /// </summary>
        private bool IsTextScrollVisible()
        {
            if (CalculateTextLines() * this[0].Height > textArea.height)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Counts only labels whose Left equals the text area's left edge; dropped words get Left 0
        /// and dragged words move away, so they stop counting unless that edge is itself 0.
        /// </summary>
        private int CalculateTextLines()
        {
            int i;
            int linesNo;

            linesNo = 0;
            for (i = 0; i <= this.Count - 1; i++)
            {
                if (this[i].Left == textArea.left)
                    linesNo++;
            }

            return linesNo;
        }

        /// <summary>
        /// Creates the scroll bar on the first call that needs one, placed 2 px right of the text
        /// area, and only ever shows it here; hiding happens in DropWord and Arrange.
        /// </summary>
        public void MakeScrollReady(System.Windows.Forms.Control ctrl)
        {
            if (IsTextScrollVisible())
            {
                if (textScroll == null)
                {
                    textScroll = new VScrollBar();
                    textScroll.SmallChange = 1;
                    textScroll.LargeChange = 1;
                    textScroll.Minimum = 0;
                    textScroll.Value = 0;
                    textScroll.Top = textArea.top;
                    textScroll.Left = textArea.left + textArea.width + 2;
                    textScroll.Height = textArea.height;
                    textScroll.ValueChanged += new EventHandler(ScrollValueChangedHandle);
                    ctrl.Controls.Add(textScroll);
                }
                // One scroll step per word, so Value can run from 0 to the last index; DropWord
                // lowers this by one per correct drop.
                textScroll.Maximum = this.Count - 1;
                textScroll.Visible = true;
            }
        }

        /// <summary>
        /// groupNo is one-based here and is stored as zero-based. Each label is stacked one
        /// lineHeight below the previous label, and its Index is the collection count before Add,
        /// so it equals its position in this collection.
        /// </summary>
        public void AddWord(Control ctrl, string word, int groupNo)
        {
            MyLabel newLabel = new MyLabel(hasTooltip, maxTooltipWidth);
            int fullWordWidth;
            WordStatus wordStatus;

            newLabel.Font = textFont;
            newLabel.Height = lineHeight;
            newLabel.Left = textArea.left;
            newLabel.Index = this.Count;
            if (this.Count == 0)
            {
                newLabel.Top = textArea.top;
            }
            else
            {
                newLabel.Top = this[this.Count - 1].Top + lineHeight;
            }

            newLabel.ForeColor = foreColor;
            newLabel.BackColor = backColor;
            
            
            // Shrinks the font one point at a time until the text fits the text area's width or
            // the size reaches 1; for example a 130 px word in a 100 px area at 12 pt is
            // re-measured at 11, 10 and so on.
            Size sz = TextRenderer.MeasureText(word, textFont);
            fullWordWidth = sz.Width;
            while (fullWordWidth > textArea.width && newLabel.Font.Size > 1)
            {
                float size = newLabel.Font.Size;
                size--;
                newLabel.Font=new Font(newLabel.Font.Name, size, newLabel.Font.Style, newLabel.Font.Unit);
                fullWordWidth = TextRenderer.MeasureText(word, newLabel.Font).Width;
            }
            newLabel.Width = fullWordWidth;
            newLabel.Text = word;
            newLabel.Cursor = Cursors.Hand;
            newLabel.Visible = true;
            newLabel.MouseMove += new MouseEventHandler(WordMoveHandle);
            newLabel.MouseUp += new MouseEventHandler(WordDropHandle);
            Add(newLabel);
            wordStatus.Dropped = false;
            wordStatus.Group = groupNo - 1;
            wordsStatus.Add(wordStatus);
            
            ctrl.Controls.Add(newLabel);
        }

        /// <summary>
        /// The group number is the number of groups already added, so the order of AddGroup calls
        /// decides which group matches AddWord's groupNo minus one. insertionTop is used only until
        /// ShowGroupList resets it to 0.
        /// </summary>
        public void AddGroup(int groupLeft, int groupTop, int groupWidth, int groupHeight, int insertionTop)
        {
            GroupInfo newGroup = new GroupInfo();
            newGroup.Area.left = groupLeft;
            newGroup.Area.top = groupTop;
            newGroup.Area.width = groupWidth;
            newGroup.Area.height = groupHeight;
            newGroup.NextInsertionTop = insertionTop;
            newGroup.Words = new List<int>();
            newGroup.Group = groups.Count;
            groups.Add(newGroup);
        }

        /// <summary>
        /// Acts only for the left button on an undropped word. On the first move of a drag it
        /// records the start location, highlights the label and sets crnIndex.
        /// </summary>
        private void WordMoveHandle(object sender, MouseEventArgs e)
        {
            int x, y;

            if (inWordMoveHandle)
                return;

            inWordMoveHandle = true;

            if (e.Button == MouseButtons.Left &&
                wordsStatus[((MyLabel)sender).Index].Dropped==false)
            {
                MyLabel thisWord = this[((MyLabel)sender).Index];
                if (!isWordMoving)
                {
                    wordPrevLocation = this[((MyLabel)sender).Index].Location;
                    thisWord.BackColor = SweetLibrary.langTextBackColor;
                    isWordMoving = true;
                    crnIndex = ((MyLabel)sender).Index;
                }
                // e.X and e.Y are relative to the label, so this centres the label on the pointer;
                // with Left 50, e.X 10 and width 40, x = 50 + 10 - 20 = 40.
                x = thisWord.Left + e.X - Convert.ToInt16(thisWord.Width / 2);
                y = thisWord.Top + e.Y - Convert.ToInt16(thisWord.Height / 2);
                // CheckBoundaries returns true after it has already clamped and placed the label,
                // so the label is only moved here when no limit was hit.
                if (!CheckBoundaries(x, y))
                {
                    thisWord.Left = x;
                    thisWord.Top = y;
                    thisWord.BringToFront();
                    this[((MyLabel)sender).Index] = thisWord;
                }
            }
            inWordMoveHandle = false;
        }

        /// <summary>
        /// Clamps the label at crnIndex to the movable area. The bottom and right tests use half
        /// the label's size: with top 0, height 300, label height 20 and y 295, 295 + 10 &gt;= 300
        /// gives yNew 290. The top and left checks run afterwards and win on the same axis.
        /// </summary>
        private bool CheckBoundaries(int x, int y)
        {
            int yNew, xNew;
            MyLabel thisWord;
            bool isLimitReached = false;

            yNew = y;
            xNew = x;
            thisWord = this[crnIndex];
            if (y + thisWord.Height / 2 >= MovableArea.top + MovableArea.height)
            {
                yNew = movableArea.top + MovableArea.height - thisWord.Height / 2;
                isLimitReached = true;
            }

            if (y < movableArea.top)
            {
                yNew = movableArea.top;
                isLimitReached = true;
            }

            if (x + thisWord.Width / 2 >= movableArea.left + movableArea.width)
            {
                xNew = movableArea.left + movableArea.width - thisWord.Width / 2;
                isLimitReached = true;
            }

            if (x < movableArea.left)
            {
                xNew = movableArea.left;
                isLimitReached = true;
            }

            if (isLimitReached)
            {
                thisWord.Left = xNew;
                thisWord.Top = yNew;
                this[crnIndex] = thisWord;
                this[crnIndex].BringToFront();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ignores a MouseUp that did not follow a drag. The target group is decided by the label's
        /// top-left corner.
        /// </summary>
        private void WordDropHandle(object sender, MouseEventArgs e)
        {
            int belowGroupNo;
            if (isWordMoving)
            {
                crnIndex = ((MyLabel)sender).Index;
                belowGroupNo=FindBelowGroup();
                if (belowGroupNo==-1)
                    ReturnWordToInitalLocation();
                else if (wordsStatus[crnIndex].Group==belowGroupNo)
                {
                    DropWord(true, true, belowGroupNo);
                }
                else 
                {
                    // Wrong group: the word goes back to its start, and DropWord's false branch
                    // only raises the event.
                    ReturnWordToInitalLocation();
                    DropWord(false, false, belowGroupNo);
                }
                isWordMoving = false;
            }
        }

        /// <summary>
        /// Advances the insertion point by 90% of the label height, rounded by Convert.ToInt16; a
        /// 20 px label moves it by 18, so stacked words overlap slightly.
        /// </summary>
        private void SetNextInsertionTop(int groupNo, int lableHeight)
        {
            GroupInfo group = groups[groupNo];
            group.NextInsertionTop = group.NextInsertionTop + Convert.ToInt16(lableHeight * 0.9);
            groups[groupNo] = group;
        }

        /// <summary>
        /// Only the correct branch changes state: the word is placed at Left 0 and the group's
        /// insertion top, loses its hand cursor, is marked dropped and is appended to the group's
        /// Words. The scroll range then shrinks and the event is raised.
        /// </summary>
        private void DropWord(bool droppedInCorrectPlace, bool sayCorrect, int groupNo)
        {
            if (!droppedInCorrectPlace)
            {
                if (WordDropped != null)
                    WordDropped(droppedInCorrectPlace, sayCorrect, groupNo, crnIndex);
            }
            else
            {
                MyLabel thisWord = this[crnIndex];
                thisWord.BackColor = backColor;
                thisWord.Top = groups[groupNo].NextInsertionTop;
                thisWord.Left = 0;
                thisWord.Cursor = Cursors.Arrow;
                this[crnIndex] = thisWord;
                SetNextInsertionTop(groupNo, thisWord.Height);
                
                WordStatus wordStatus = wordsStatus[crnIndex];
                wordStatus.Dropped = true;
                wordsStatus[crnIndex] = wordStatus;

                groups[groupNo].Words.Add(crnIndex);
                
                
                if (textScroll != null)
                {
                    textScroll.Maximum -= 1;
                    if (!IsTextScrollVisible()) 
                        textScroll.Visible = false;
                }

                if(WordDropped!=null)
                    WordDropped(true, sayCorrect, groupNo, crnIndex);

                // While words remain, Arrange re-stacks the groups and closes the gap the dropped
                // word left in the column.
                if(!isAllDropped())
                    Arrange();
                
            }
        }

        /// <summary>
        /// Returns true when no words exist.
        /// </summary>
        private bool isAllDropped()
        {
            for(int i=0; i<wordsStatus.Count; i++)
            {
                if(!wordsStatus[i].Dropped)
                    return false;
            }
            return true;
        }

        private void ReturnWordToInitalLocation()
        {
            MyLabel thisWord = this[crnIndex];
            thisWord.BackColor = backColor;
            thisWord.Location = wordPrevLocation;
            this[crnIndex] = thisWord;
        }

        /// <summary>
        /// Returns the lowest-index group whose rectangle contains the label's top-left corner,
        /// edges included, or -1 if none does.
        /// </summary>
        private int FindBelowGroup()
        {
            int x, y;
            x = this[crnIndex].Left;
            y = this[crnIndex].Top;
            for (int i = 0; i < groups.Count; i++)
            {
                if ((x >= groups[i].Area.left & x <= groups[i].Area.left + groups[i].Area.width) &
                    (y >= groups[i].Area.top & y <= groups[i].Area.top + groups[i].Area.height))
                    return i;
            }
            return -1;
        }
        
        /// <summary>
        /// Places the first undropped word of group 0 in that group with sayCorrect false; it does
        /// nothing if no such word remains.
        /// </summary>
        public void MoveAWordToFirstGroup()
        {
            for (int i = 0; i < wordsStatus.Count; i++)
            {
                if (wordsStatus[i].Group == 0 && !wordsStatus[i].Dropped)
                {
                    crnIndex = i;
                    DropWord(true, false, 0);
                    return;
                }
            }
        }

        /// <summary>
        /// The scroll value becomes the first index Arrange shows.
        /// </summary>
        private void ScrollValueChangedHandle(object sender, EventArgs e)
        {
            topIndex = textScroll.Value;
            Arrange();
        }

        private void SetNextInsertionTopToZero(int groupNo)
        {
            GroupInfo group = groups[groupNo];
            group.NextInsertionTop = 0;
            groups[groupNo] = group;
        }

        /// <summary>
        /// Rebuilds every group's stack from Top 0 in drop order, so NextInsertionTop afterwards
        /// points just below each group's last word.
        /// </summary>
        private void ShowGroupList()
        {
            for (int i = 0; i < groups.Count; i++)
            {
                SetNextInsertionTopToZero(i);
                for (int j = 0; j < groups[i].Words.Count; j++)
                {
                    this[groups[i].Words[j]].Left = 0;
                    this[groups[i].Words[j]].Top = groups[i].NextInsertionTop;
                    SetNextInsertionTop(i, this[groups[i].Words[j]].Height);
                }
            }

        }

        /// <summary>
        /// Hides undropped words before topIndex, then places undropped words from topIndex
        /// downward, stepping by the first label's height until the next label would overflow, and
        /// hides the rest. With a 100 px area and 20 px labels, the check after the fourth word is
        /// 80 + 20 = 100, which is not over, so a fifth word is shown before stopping.
        /// </summary>
        public void Arrange()
        {
            // This local crnIndex hides the field, so laying out leaves the drag index untouched.
            int readyHeight, controlHeight, controlTop, crnIndex;
            bool stop;
            int i;

            ShowGroupList();
            
            if (isAllDropped())
                return;

            for (i = 0; i <= topIndex - 1; i++)
            {
                if (!wordsStatus[i].Dropped)
                    this[i].Visible = false;
            }

            stop = false;
            crnIndex = topIndex;
            readyHeight = 0;
            controlTop = textArea.top;
            controlHeight = this[0].Height;
            for (; (stop == false) & (crnIndex < this.Count); crnIndex++)
            {
                if (!wordsStatus[crnIndex].Dropped)
                {
                    this[crnIndex].Top = controlTop;
                    this[crnIndex].Visible = true;
                    this[crnIndex].BringToFront();
                    if (crnIndex + 1 < this.Count)
                    {
                        readyHeight += controlHeight;
                        controlTop += controlHeight;
                        if ((readyHeight + this[crnIndex + 1].Height) > textArea.height)
                            stop = true;
                    }
                }
            }
            // The for loop increments once more after stop is set, so crnIndex - 1 is the last
            // index processed.
            bottIndex = crnIndex - 1;

            for (i = crnIndex; i < this.Count; i++)
            {
                if (!wordsStatus[i].Dropped)
                    this[i].Visible = false;
            }

            // Hides the scroll bar once the remaining column lines fit; Arrange never shows it
            // again.
            if ((textScroll != null) && (!IsTextScrollVisible()))
                textScroll.Visible = false;
            
        }

        /// <summary>
        /// Records the movable area, the scroll bar, every word and every group under fixed keys,
        /// with the index appended for words and groups. MakeReadyBeforeResize reads the same keys
        /// back, so the word and group counts must not change between the two calls.
        /// </summary>
        public override void SaveWindowNormalStateInfo(ResizeForm resizeForm)
        {
            RectArea rect;

            base.SaveWindowNormalStateInfo(resizeForm);
            resizeForm.AddNonControlInfo("DragDropWordMovableArea", movableArea,
                ResizeForm.ControlPositionType.ActualPos);

            if (textScroll != null)
            {
                rect.left = textScroll.Left;
                rect.top = textScroll.Top;
                rect.width = textScroll.Width;
                rect.height = textScroll.Height;
                resizeForm.AddNonControlInfo("DragDropWordScroll", rect,
                    ResizeForm.ControlPositionType.ActualPos);
            }

            for (int i = 0; i < this.Count; i++)
            {
                rect.left = this[i].Left;
                rect.top = this[i].Top;
                rect.width = this[i].Width;
                rect.height = this[i].Height;
                resizeForm.AddNonControlInfo("DragDropWord" + i.ToString().Trim(), rect,
                    ResizeForm.ControlPositionType.ActualPos);
            }

            for (int i=0; i<groups.Count; i++)
            {
                rect = groups[i].Area;
                resizeForm.AddNonControlInfo("DragDropWordGroupArea" + i.ToString().Trim(), rect,
                    ResizeForm.ControlPositionType.ActualPos);
            }
        }

        /// <summary>
        /// Maximized scales the current rectangles through resizeForm, while Normal restores the
        /// rectangles saved by SaveWindowNormalStateInfo. For the scroll bar only Left, Top and
        /// Height are written back.
        /// </summary>
        public void MakeReadyBeforeResize(System.Windows.Forms.Control ctrl, ResizeForm resizeForm,
            FormWindowState windowState)
        {
            base.MakeReadyBeforeResize(resizeForm, windowState);

            RectArea rect;
            GroupInfo group;
            int i;

            switch (windowState)
            {
                case FormWindowState.Maximized:
                    movableArea = resizeForm.ScaleArea(movableArea, ResizeForm.ControlPositionType.ActualPos);
                    if (textScroll != null)
                    {
                        rect.left = textScroll.Left;
                        rect.top = textScroll.Top;
                        rect.width = textScroll.Width;
                        rect.height = textScroll.Height;
                        rect = resizeForm.ScaleArea(rect, ResizeForm.ControlPositionType.ActualPos);
                        textScroll.Left = rect.left;
                        textScroll.Top = rect.top;
                        textScroll.Height = rect.height;
                    }

                    for (i = 0; i < this.Count; i++)
                    {
                        rect.left = this[i].Left;
                        rect.top = this[i].Top;
                        rect.width = this[i].Width;
                        rect.height = this[i].Height;
                        rect = resizeForm.ScaleArea(rect, ResizeForm.ControlPositionType.ActualPos);
                        this[i].Left = rect.left;
                        this[i].Top = rect.top;
                        this[i].Width = rect.width;
                        this[i].Height = rect.height;
                    }

                    for (i = 0; i < groups.Count; i++)
                    {
                        rect = groups[i].Area;
                        rect = resizeForm.ScaleArea(rect, ResizeForm.ControlPositionType.ActualPos);
                        group = groups[i];
                        group.Area = rect;
                        groups[i] = group;
                    }

                    break;

                case FormWindowState.Normal:
                    movableArea = resizeForm.NonControlInfo("DragDropWordMovableArea");
                    if (textScroll != null)
                    {
                        rect = resizeForm.NonControlInfo("DragDropWordScroll");
                        textScroll.Left = rect.left;
                        textScroll.Top = rect.top;
                        textScroll.Height = rect.height;
                    }

                    for (i = 0; i < this.Count; i++)
                    {
                        rect = resizeForm.NonControlInfo("DragDropWord" + i.ToString().Trim());
                        this[i].Left = rect.left;
                        this[i].Top = rect.top;
                        this[i].Width = rect.width;
                        this[i].Height = rect.height;
                    }

                    for (i = 0; i < groups.Count; i++)
                    {
                        rect = resizeForm.NonControlInfo("DragDropWordGroupArea" + i.ToString().Trim());
                        group = groups[i];
                        group.Area = rect;
                        groups[i] = group;
                    }
                    break;
            }
        }

        /// <summary>
        /// After a resize, creates or shows the scroll bar if the column no longer fits, then lays
        /// everything out again.
        /// </summary>
        public void MakeReadyAfterResize(Control ctrl)
        {
            MakeScrollReady(ctrl);
            Arrange();
        }
    }
}
