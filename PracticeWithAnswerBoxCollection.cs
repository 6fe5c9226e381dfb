/*
 * Declares the collection's events, public properties and the state shared with the layout methods
 * in the other part of this partial class. The collection is a list of PracticeWithAnswerBox
 * elements, each owning a label. Its events pass label and answer-box events on to outside
 * handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Fennoro
{
    public partial class PracticeWithAnswerBoxCollection : List<PracticeWithAnswerBox>
    {
        /// <summary>
        /// Custom accessors keep handlers in private delegate fields, so the handlers in the other
        /// part can test them for null and invoke them.
        /// </summary>
        public event TextClickHandler TextClick { add { textClick = textClick + value; } remove { textClick = textClick - value; } }
        
        public event TextClickHandler TextMouseMove { add { textMouseMove = textMouseMove + value; } remove { textMouseMove = textMouseMove - value; } }
        
        public event MouseEnterHandler TextMouseEnter { add { textMouseEnter = textMouseEnter + value; } remove { textMouseEnter = textMouseEnter - value; } }
        
        public NoteMovement NoteMovementRef
        {
            get { return noteMovement; }
        }

        public List<MyNote> Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public int DependNo
        {
            get { return dependNo; }
            set { dependNo = value; }
        }

        /// <summary>
        /// Both indexes are set by layout. Writing them directly changes which rows ArrangeBase and
        /// SetTextVisibleState treat as the current page.
        /// </summary>
        public int BottomIndex
        {
            get { return bottIndex; }
            set { bottIndex = value; }
        }

        public int TopIndex
        {
            get { return topIndex; }
            set { topIndex = value; }
        }

        public SweetLibrary.LangTextDialogStatus DialogState
        {
            get { return dialogState; }
            set { dialogState = value; }
        }

        public List<AnswerBoxInfo> AnswerBoxes
        {
            get { return answerBoxes; }
            set { answerBoxes = value; }
        }

        public bool LineConnectingMode
        {
           get { return lineConnectingMode; }
           set { lineConnectingMode = value; } 
        }

        public SweetLibrary.RectArea TextArea
        {
            get { return textArea; }
            set { textArea = value; }
        }

        /// <summary>
        /// Changes only the top of textArea.
        /// </summary>
        public int TextAreaTop
        {
            get { return textArea.top; }
            set { textArea.top = value; }
        }

        public delegate void TextClickHandler(object sender, MouseEventArgs e);
        TextClickHandler textClick, textMouseMove;

        public delegate void MouseEnterHandler(object sender, EventArgs e);
        MouseEnterHandler textMouseEnter;

        /// <summary>
        /// Extra pixels added to the first label's height to form one row in ArrangeBase.
        /// </summary>
        const int heightInterval = 4;
        /// <summary>
        /// Text that marks padding entries in answerBoxes, which hold no user answer.
        /// </summary>
        const string dummyTextBox = "dummy";

        int dialogNo;
        int dependNo;
        int leftPos;
        bool addNoteMode;
        SweetLibrary.RectArea textArea;
        Font textFont, answerFont;
        Color foreColor;
        Color backColor;
        bool hasTooltip;
        int maxTooltipWidth;
        SweetLibrary.LangTextDialogStatus dialogState;
        int lastAnswerLeftPos;
        List<AnswerBoxInfo> answerBoxes;
        int bottIndex;
        int topIndex;
        int textLines;
        /// <summary>
        /// Set while MakeScrollReady changes the scroll range, so ScrollValueChangedHandle ignores
        /// that change.
        /// </summary>
        bool dummyScrollChange;
        NoteMovement noteMovement;
        List<MyNote> notes = new List<MyNote>();
        bool lineConnectingMode;

        Image textBoxNumberImage; 
    }
}
