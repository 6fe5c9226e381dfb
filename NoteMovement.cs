/*
 * Places note controls over a lesson surface and keeps each note anchored to it. The surface can
 * be language text, practice answers, a practice description, or a scrolled picture. A click
 * passes through CheckAddNote's hit test into AddNote, which turns screen coordinates into a
 * stored anchor, saves the note with InsertToDB, hooks its Moved event and adds it to the shared
 * notes list and the host control. Later moves come back through SetNotePositionAfterMove. It
 * either re-anchors the note or, when the note lands outside textArea, empties its list slot and
 * passes it on through AddToFormNotes. The constructor's noteType picks which single collection
 * every switch reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Fennoro
{
    public class NoteMovement
    {
        /// <summary>
        /// Raised with a note that has left this surface. By then its slot in notes is null and its
        /// Moved handler here has been removed, so the subscriber is the only one still tracking
        /// it.
        /// </summary>
        public delegate void AddToFormNotesEvent(MyNote note);
        public event AddToFormNotesEvent AddToFormNotes;

        private bool addNoteMode;
        /// <summary>
        /// The constructor stores the caller's list reference, so the caller sees every change. A
        /// note's Index is its position here, and notes that leave are set to null rather than
        /// removed, so later indices stay valid.
        /// </summary>
        List<MyNote> notes;
        /// <summary>
        /// The constructor assigns only the collection that matches noteType, and the other three
        /// stay null. Each switch below reads only the one for the current noteType.
        /// </summary>
        LanguageTextCollection langTxt;
        PracticeDescriptionCollection pracDes;
        PracticeWithAnswerBoxCollection pracAns;
        PictureWithScroll picScrll;
        /// <summary>
        /// Bounds in the host control's coordinates. Every hit test uses them, and picture offsets
        /// are measured from their top-left corner.
        /// </summary>
        SweetLibrary.RectArea textArea;
        /// <summary>
        /// Copied onto every note this instance creates or adopts, and part of picture note names.
        /// </summary>
        byte groupNo;

        /// <summary>
        /// The setter only stores the flag. SetAddNoteMode is what also changes the cursors.
        /// </summary>
        public bool AddNoteMode
        {
            get { return addNoteMode; }
            set { addNoteMode = value; }
        }
        NotesOnTextType noteType;
        /// <summary>
        /// Vertical gap added below each element when the hit tests decide which row a Y value
        /// falls in.
        /// </summary>
        int heightInterval;
        public SweetLibrary.RectArea TextArea
        {
            get { return textArea; }
            set { textArea = value; }
        }

        /// <summary>
        /// Leaves every field at its default. notes is null until AddToTextCollectionNotes creates
        /// a list, and no collection is set.
        /// </summary>
        public NoteMovement()
        {

        }

        /// <summary>
        /// collectionObject is cast to the type named by typeOfNote, so a mismatched pair throws
        /// InvalidCastException here. For the Form type and any other value, no collection is
        /// stored.
        /// </summary>
        public NoteMovement(NotesOnTextType typeOfNote, bool addMode,
            object collectionObject,
            List<MyNote> listOfNotes, int lineHeight, SweetLibrary.RectArea area, byte noteGrpNo)
        {
            this.addNoteMode = addMode;

            switch (typeOfNote)
            {
                case NotesOnTextType.LangText:
                    langTxt = (LanguageTextCollection)collectionObject;
                    break;
                case NotesOnTextType.PraticeAnswer:
                    pracAns = (PracticeWithAnswerBoxCollection)collectionObject;
                    break;
                case NotesOnTextType.PracticeDescription:
                    pracDes = (PracticeDescriptionCollection)collectionObject;
                    break;
                case NotesOnTextType.PictureNote:
                    picScrll = (PictureWithScroll)collectionObject;
                    break;
                default:
                    break;
            }

            noteType = typeOfNote;
            notes = listOfNotes;
            heightInterval = lineHeight;
            textArea = area;
            groupNo = noteGrpNo;
        }

        /// <summary>
        /// Shows a cross cursor in add mode. Otherwise language text gets Hand and every other type
        /// gets Default. The chosen cursor is then applied to each element of the active
        /// collection.
        /// </summary>
        public void SetAddNoteMode(bool onoff)
        {
            Cursor cursor;
            int txtLength = 0;
            addNoteMode = onoff;

            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    if (addNoteMode) cursor = Cursors.Cross;
                    else
                        cursor = Cursors.Hand;
                    txtLength = langTxt.Count;
                    break;

                case NotesOnTextType.PraticeAnswer:
                    if (addNoteMode) cursor = Cursors.Cross;
                    else
                        cursor = Cursors.Default;
                    txtLength = pracAns.Count;
                    break;

                case NotesOnTextType.PracticeDescription:
                    if (addNoteMode) cursor = Cursors.Cross;
                    else
                        cursor = Cursors.Default;
                    txtLength = pracDes.Count;
                    break;

                case NotesOnTextType.PictureNote:
                    if (addNoteMode) cursor = Cursors.Cross;
                    else
                        cursor = Cursors.Default;
                    // A picture has one control, so the loop below runs once for it.
                    txtLength = 1;
                    break;
                default:
                    if (addNoteMode) cursor = Cursors.Cross;
                    else
                        cursor = Cursors.Default;
                    txtLength = 1;
                    break;
            }
            // The default case body does nothing, so for other types the one pass sets no cursor.
            for (int i = 0; i < txtLength; i++)
            {
                switch (noteType)
                {
                    case NotesOnTextType.LangText:
                        ((TextBox)langTxt[i].label).Cursor = cursor;
                        break;

                    case NotesOnTextType.PraticeAnswer:
                        ((TextBox)pracAns[i].label).Cursor = cursor;
                        break;

                    case NotesOnTextType.PracticeDescription:
                        ((TextBox)pracDes[i]).Cursor = cursor;
                        break;

                    case NotesOnTextType.PictureNote:
                        picScrll.Picture.Cursor = cursor;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// This and the next three helpers return the bounds of element clickedTextIndex in the
        /// active collection. Picture and other types give 0, so in the hit tests they act as one
        /// zero-size element at the origin.
        /// </summary>
        private int LeftOfElement(int clickedTextIndex)
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return ((TextBox)langTxt[clickedTextIndex].label).Left;
                case NotesOnTextType.PraticeAnswer:
                    return ((TextBox)pracAns[clickedTextIndex].label).Left;
                case NotesOnTextType.PracticeDescription:
                    return ((TextBox)pracDes[clickedTextIndex]).Left;
                case NotesOnTextType.PictureNote:
                    return 0;
                default:
                    return 0;
            }
        }
        private int TopOfElement(int clickedTextIndex)
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return ((TextBox)langTxt[clickedTextIndex].label).Top;
                case NotesOnTextType.PraticeAnswer:
                    return ((TextBox)pracAns[clickedTextIndex].label).Top;
                case NotesOnTextType.PracticeDescription:
                    return ((TextBox)pracDes[clickedTextIndex]).Top;
                case NotesOnTextType.PictureNote:
                    return 0;
                default:
                    return 0;
            }
        }
        private int HeightOfElement(int clickedTextIndex)
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return ((TextBox)langTxt[clickedTextIndex].label).Height;
                case NotesOnTextType.PraticeAnswer:
                    return ((TextBox)pracAns[clickedTextIndex].label).Height;
                case NotesOnTextType.PracticeDescription:
                    return ((TextBox)pracDes[clickedTextIndex]).Height;
                case NotesOnTextType.PictureNote:
                    return 0;
                default:
                    return 0;
            }
        }
        private int WidthOfElement(int clickedTextIndex)
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return ((TextBox)langTxt[clickedTextIndex].label).Width;
                case NotesOnTextType.PraticeAnswer:
                    return ((TextBox)pracAns[clickedTextIndex].label).Width;
                case NotesOnTextType.PracticeDescription:
                    return ((TextBox)pracDes[clickedTextIndex]).Width;
                case NotesOnTextType.PictureNote:
                    return 0;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// TopIndex and BottIndex give the inclusive range of elements the hit tests scan. Language
        /// text and answers use their collection's own range, a description scans from 0 to Count -
        /// 1, and other types scan index 0 only.
        /// </summary>
        private int TopIndex()
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return langTxt.TopIndex;
                case NotesOnTextType.PraticeAnswer:
                    return pracAns.TopIndex;
                case NotesOnTextType.PracticeDescription:
                    return 0;
                case NotesOnTextType.PictureNote:
                    return 0;
                default:
                    return 0;
            }
        }
        private int BottIndex()
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return langTxt.BottomIndex;
                case NotesOnTextType.PraticeAnswer:
                    return pracAns.BottomIndex;
                case NotesOnTextType.PracticeDescription:
                    return pracDes.Count - 1;
                case NotesOnTextType.PictureNote:
                    return 0;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the control that hosts notes for this surface, which is the scroll panel's
        /// parent for pictures. AddNote casts the result to LessonDescription.
        /// </summary>
        private Control ParentOfElement(int clickedTextIndex)
        {
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    return ((TextBox)langTxt[clickedTextIndex].label).Parent;
                case NotesOnTextType.PraticeAnswer:
                    return ((TextBox)pracAns[clickedTextIndex].label).Parent;
                case NotesOnTextType.PracticeDescription:
                    return ((TextBox)pracDes[clickedTextIndex]).Parent;
                case NotesOnTextType.PictureNote:
                    return picScrll.Panel.Parent;
                case NotesOnTextType.Form:
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds a text note anchored to element clickedTextIndex. YOfs takes the element's group
        /// number (the element index for descriptions) and XOfs the character offset across that
        /// group. CharNo is the pixel gap past the element's right edge when the click was beside
        /// the text. Left and Top are then derived from that anchor rather than the raw click, the
        /// note is saved, and only a saved note is hooked, listed and shown.
        /// </summary>
        public void AddNote(int clickedTextIndex, int mouseX, bool fromFormSurface)
        {
            MyNote note = new MyNote();
            note.CharNo = 0;

            note.GroupNo = groupNo;

            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    note.Name = "LangTxtNote";
                    note.OnSurface = MyNote.OnSurfaceType.enTextArea;
                    note.Tag = "NoScale";

                    // dependNo groups the elements that make up one piece of text, so the anchor
                    // survives the text being split into elements differently later.
                    note.YOfs = langTxt[clickedTextIndex].dependNo;
                    break;
                case NotesOnTextType.PraticeAnswer:
                    note.Name = "PracAnsNote";
                    note.OnSurface = MyNote.OnSurfaceType.enTextArea;
                    note.Tag = "NoScale";
                    note.YOfs = pracAns[clickedTextIndex].dependNo;
                    break;
                case NotesOnTextType.PracticeDescription:
                    note.Name = "PracDesNote";
                    note.OnSurface = MyNote.OnSurfaceType.enDescriptionArea;
                    note.Tag = "NoScale";
                    note.YOfs = clickedTextIndex;
                    break;
                case NotesOnTextType.PictureNote:
                    note.Name = "PicNote";
                    note.OnSurface = MyNote.OnSurfaceType.enPictureArea;
                    note.YOfs = 0;
                    break;
                case NotesOnTextType.Form:
                default:
                    note.Name = "FormNote";
                    note.OnSurface = MyNote.OnSurfaceType.enFormArea;
                    break;
            }
            note.XOfs = ComputeCharIndex(clickedTextIndex, mouseX, fromFormSurface);
            note.CharNo = DistanceFromLastTextOfLine(clickedTextIndex, mouseX, fromFormSurface);
            //begin conpute coordinate

            if (((LessonDescription)ParentOfElement(clickedTextIndex)).WindowState == FormWindowState.Maximized)
                note.CharNo = ResizeForm.ReverseScaleNonImageWidth(note.CharNo);
            // Left comes from the anchored character, so the note snaps just to the right of that
            // character rather than staying at mouseX.
            note.Left = ComputeLeftOfNote(note, fromFormSurface, note.YOfs);


            // Top ignores the click's Y and snaps to the element's top, shifted up by
            // NoteOfsFromLabelTop.
            note.Top = TopOfElement(clickedTextIndex) - SweetLibrary.NoteOfsFromLabelTop;
            //end compute coordinate

            note.Index = notes.Count;
            // For example, the fourth note on language text, Index 3, becomes "LangTxtNote3".
            note.Name += note.Index.ToString();

            // A result of -1 means the insert failed. The note is then dropped before it is
            // hooked, listed or added to a control.
            if (note.InsertToDB(SweetLibrary.UserCode, SweetLibrary.BookNo, SweetLibrary.unitNo,
                 SweetLibrary.lessonNo, SweetLibrary.partNo, SweetLibrary.subPartNo,
                SweetLibrary.selectedBook == SweetLibrary.BookTypes.Text) == -1)
            {
                MessageBox.Show("Insert error, identity for note was not created");
                note = null;
                return;
            }
            // Hooked only after a successful insert, so failed notes never re-anchor.
            note.Moved += SetNotePositionAfterMove;
            note.Status = MyNote.NoteStatus.enAdd;
            notes.Add(note);
            // The note joins the clicked element's parent, so its Left and Top share the element
            // coordinates used by the hit tests.
            ParentOfElement(clickedTextIndex).Controls.Add(note);
            note.BringToFront();
            note.Focus();
        }
        /// <summary>
        /// Adds a picture note at the mouse point. The point is first stored as XOfs/YOfs,
        /// reverse-scaled when maximized, and the note is saved. If it would not fit inside the
        /// picture, it goes straight to the form list. Otherwise Left and Top are rebuilt from the
        /// offsets minus scroll plus the textArea origin.
        /// </summary>
        public void AddNote(Panel panel, int mouseX, int mouseY, bool fromFormSurface)
        {
            MyNote note = new MyNote();
            note.CharNo = 0; // not need for picture note
            note.Name = "PicNote";
            note.OnSurface = MyNote.OnSurfaceType.enPictureArea;
            note.Tag = "NoScale";

            SetNotePositionOnPicture(panel, mouseX, mouseY, note);

            note.Left = mouseX;
            note.Top = mouseY;

            note.GroupNo = groupNo;
            note.Index = notes.Count;
            // For example, group 2 with Index 5 gives "PicNote2-5".
            note.Name = note.Name + groupNo.ToString() + "-" + note.Index.ToString();

            if (note.InsertToDB(SweetLibrary.UserCode, SweetLibrary.BookNo, SweetLibrary.unitNo,
                 SweetLibrary.lessonNo, SweetLibrary.partNo, SweetLibrary.subPartNo,
                SweetLibrary.selectedBook == SweetLibrary.BookTypes.Text) == -1)
            {
                MessageBox.Show("Insert error, identity for note was not created");
                note = null;
                return;
            }
            note.Moved += SetNotePositionAfterMove;
            note.Status = MyNote.NoteStatus.enAdd;
            notes.Add(note);

            // The note is already in notes at this point, so MoveNoteFromTextCollectionToForm can
            // null its slot by Index and raise AddToFormNotes.
            if (!CanSeeNoteInPicture(panel, mouseX, mouseY))
            {
                note.XOfs = mouseX - panel.HorizontalScroll.Value + textArea.left;
                note.YOfs = mouseY - panel.VerticalScroll.Value + textArea.top;
                note.Left = note.XOfs;
                note.Top = note.YOfs;
                note.Status = MyNote.NoteStatus.enChanged;
                // Added to the panel's parent, not the panel, so the note keeps form coordinates
                // once it leaves.
                panel.Parent.Controls.Add(note);
                MoveNoteFromTextCollectionToForm(note.Index);
                return;
            }

            // Maximized: the stored unscaled offsets are scaled back; the text area origin is the
            // panel's current one (MakeReadyAfterResize sets it). Otherwise they are used as is.
            if (((LessonDescription)((Panel)panel).Parent).WindowState == FormWindowState.Maximized)
            {
                note.Left = ResizeForm.ScaleNonImageWidth(note.XOfs) - panel.HorizontalScroll.Value + textArea.left;
                note.Top = ResizeForm.ScaleNonImageHeight(note.YOfs) - panel.VerticalScroll.Value + textArea.top;
            }
            else
            {
                note.Left = note.XOfs - panel.HorizontalScroll.Value + textArea.left;
                note.Top = note.YOfs - panel.VerticalScroll.Value + textArea.top;
            }

            // Hosted on the panel's parent rather than inside the panel, so Left and Top are
            // measured like textArea, not like the scrolled content.
            panel.Parent.Controls.Add(note);
            note.BringToFront();
        }

        /// <summary>
        /// Checks only the axes whose scroll bar is hidden, and a note fits when position plus
        /// scroll plus note size stays within the picture. Example: with picture width 400,
        /// DefinedWidth 100, scroll 0 and mouseX 320, the sum is 420 &gt; 400, so it returns false.
        /// </summary>
        public bool CanSeeNoteInPicture(Panel panel, int mouseX, int mouseY)
        {
            if (panel.HorizontalScroll.Visible == false)
            {
                if (mouseX + panel.HorizontalScroll.Value + MyNote.DefinedWidth > picScrll.Picture.Width)
                    return false;
            }
            if (panel.VerticalScroll.Visible == false)
            {
                if (mouseY + panel.VerticalScroll.Value + MyNote.DefinedHeight > picScrll.Picture.Height)
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Stores the given point as the note's offsets. When the panel's form is maximized they
        /// are reverse-scaled, so stored offsets are in unscaled size.
        /// </summary>
        private void SetNotePositionOnPicture(Panel panel, int mouseX, int mouseY, MyNote note)
        {
            note.YOfs = mouseY;

            note.XOfs = mouseX;
            if (((LessonDescription)((Panel)panel).Parent).WindowState == FormWindowState.Maximized)
            {
                note.YOfs = ResizeForm.ReverseScaleNonImageHeight(note.YOfs);

                note.XOfs = ResizeForm.ReverseScaleNonImageWidth(note.XOfs);
            }
        }

        // just for 개체 - this for control position when it set position in previous form.
        public int ComputeLeftOfNote(int noteIndex, bool fromFormSurface, int dependNo)
        {
            // Rebuilds Left for the stored note noteIndex from its anchor. It finds the first
            // element of group dependNo, then walks forward subtracting each element's text length
            // from XOfs until the offset falls inside an element. Example: group texts "Hello "
            // (6) and "world" (5) with XOfs 8: since 8 >= 6, the offset becomes 2 in "world", and
            // Left = world.Left + width of "wor".
            int elementIndex = 0;
            int leftOfNote = 0;

            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    while (langTxt[elementIndex].dependNo != dependNo) ++elementIndex;

                    // XOfs counts characters across the whole group, not within one element.
                    int addyOfs = notes[noteIndex].XOfs;
                    while (addyOfs >= ((TextBox)langTxt[elementIndex].label).Text.Length)
                    {
                        addyOfs -= ((TextBox)langTxt[elementIndex].label).Text.Length;
                        ++elementIndex;
                    }
                    // Width of the text up to and including the character at addyOfs, so the note
                    // sits just right of that character.
                    leftOfNote = ((TextBox)langTxt[elementIndex].label).Left +
                        TextRenderer.MeasureText(((TextBox)langTxt[elementIndex].label).Text.Substring(0, addyOfs + 1),
                        ((TextBox)langTxt[elementIndex].label).Font).Width;
                    // A note placed beside the text keeps its stored pixel gap past the anchored
                    // character.
                    if (fromFormSurface)
                    {
                        leftOfNote += notes[noteIndex].CharNo;
                    }
                    break;

                case NotesOnTextType.PraticeAnswer:
                    while (pracAns[elementIndex].dependNo != dependNo) ++elementIndex;

                    addyOfs = notes[noteIndex].XOfs;
                    while (addyOfs >= ((TextBox)pracAns[elementIndex].label).Text.Length)
                    {
                        addyOfs -= ((TextBox)pracAns[elementIndex].label).Text.Length;
                        ++elementIndex;
                    }
                    leftOfNote = ((TextBox)pracAns[elementIndex].label).Left +
                        TextRenderer.MeasureText(((TextBox)pracAns[elementIndex].label).Text.Substring(0, addyOfs + 1),
                        ((TextBox)pracAns[elementIndex].label).Font).Width;
                    if (fromFormSurface)
                    {
                        leftOfNote += notes[noteIndex].CharNo;
                    }
                    break;

                // Description elements are not grouped, so the walk starts at the element itself.
                case NotesOnTextType.PracticeDescription:
                    elementIndex = dependNo;
                    addyOfs = notes[noteIndex].XOfs;
                    while (addyOfs > ((TextBox)pracDes[elementIndex]).Text.Length)
                    {
                        addyOfs -= ((TextBox)pracDes[elementIndex]).Text.Length;
                        ++elementIndex;
                    }
                    leftOfNote = ((TextBox)pracDes[elementIndex]).Left +
                        TextRenderer.MeasureText(((TextBox)pracDes[elementIndex]).Text.Substring(0, addyOfs + 1),
                        ((TextBox)pracDes[elementIndex]).Font).Width;
                    if (fromFormSurface)
                    {
                        leftOfNote += notes[noteIndex].CharNo;
                    }
                    break;

                default:
                    break;
            }
            return leftOfNote;
        }

        // when add note on text surface, compute left coordinate by using string. text can control left location.
        private int ComputeLeftOfNote(MyNote note, bool fromFormSurface, int dependNo)
        {
            // Same walk as the public overload, but it reads XOfs and CharNo from the note object
            // itself. AddNote needs this because its note is not yet in notes.
            int elementIndex = 0;
            int leftOfNote = 0;
            int addyOfs = note.XOfs;

            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    while (langTxt[elementIndex].dependNo != dependNo) ++elementIndex;
                    while (addyOfs >= ((TextBox)langTxt[elementIndex].label).Text.Length)
                    {
                        addyOfs -= ((TextBox)langTxt[elementIndex].label).Text.Length;
                        ++elementIndex;
                    }
                    leftOfNote = ((TextBox)langTxt[elementIndex].label).Left +
                        TextRenderer.MeasureText(((TextBox)langTxt[elementIndex].label).Text.Substring(0, addyOfs + 1),
                        ((TextBox)langTxt[elementIndex].label).Font).Width;
                    if (fromFormSurface)
                    {
                        leftOfNote += note.CharNo;
                    }
                    break;

                case NotesOnTextType.PraticeAnswer:
                    while (pracAns[elementIndex].dependNo != dependNo) ++elementIndex;

                    addyOfs = note.XOfs;
                    while (addyOfs >= ((TextBox)pracAns[elementIndex].label).Text.Length)
                    {
                        addyOfs -= ((TextBox)pracAns[elementIndex].label).Text.Length;
                        ++elementIndex;
                    }
                    leftOfNote = ((TextBox)pracAns[elementIndex].label).Left +
                        TextRenderer.MeasureText(((TextBox)pracAns[elementIndex].label).Text.Substring(0, addyOfs + 1),
                        ((TextBox)pracAns[elementIndex].label).Font).Width;
                    if (fromFormSurface)
                    {
                        leftOfNote += note.CharNo;
                    }
                    break;

                case NotesOnTextType.PracticeDescription:
                    elementIndex = dependNo;
                    addyOfs = note.XOfs;
                    while (addyOfs > ((TextBox)pracDes[elementIndex]).Text.Length)
                    {
                        addyOfs -= ((TextBox)pracDes[elementIndex]).Text.Length;
                        ++elementIndex;
                    }
                    leftOfNote = ((TextBox)pracDes[elementIndex]).Left +
                        TextRenderer.MeasureText(((TextBox)pracDes[elementIndex]).Text.Substring(0, addyOfs + 1),
                        ((TextBox)pracDes[elementIndex]).Font).Width;
                    if (fromFormSurface)
                    {
                        leftOfNote += note.CharNo;
                    }
                    break;

                default:
                    break;
            }
            return leftOfNote;
        }
        /// <summary>
        /// Returns a character offset across the clicked element's group. It sums the text lengths
        /// of the directly preceding elements that share the same dependNo, stopping at the first
        /// one that differs, then adds the position within the clicked element. Example: if "ab "
        /// and "cdef" share a group and "cdef" is clicked, the base is 3. If "c" measures 8 px,
        /// "cd" 16 px and mouseX is 12, the result is 3 + 1 = 4, the 'd'.
        /// </summary>
        private int ComputeCharIndex(int clickedTextIndex, int mouseX, bool fromFormSurface)
        {
            Font font = null;
            int dependNo = 0, index = 0;
            string txt = "";
            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    dependNo = langTxt[clickedTextIndex].dependNo;
                    font = ((TextBox)langTxt[clickedTextIndex].label).Font;

                    for (int i = clickedTextIndex - 1; i >= 0; i--)
                    {
                        if (dependNo != langTxt[i].dependNo) break;
                        index += ((TextBox)langTxt[i].label).Text.Length;
                    }
                    txt = ((TextBox)langTxt[clickedTextIndex].label).Text;
                    break;
                case NotesOnTextType.PraticeAnswer:
                    dependNo = pracAns[clickedTextIndex].dependNo;
                    font = ((TextBox)pracAns[clickedTextIndex].label).Font;

                    for (int i = clickedTextIndex - 1; i >= 0; i--)
                    {
                        if (dependNo != pracAns[i].dependNo) break;
                        index += ((TextBox)pracAns[i].label).Text.Length;
                    }
                    txt = ((TextBox)pracAns[clickedTextIndex].label).Text;
                    break;
                case NotesOnTextType.PracticeDescription:
                    txt = ((TextBox)pracDes[clickedTextIndex]).Text;
                    dependNo = clickedTextIndex;
                    font = ((TextBox)pracDes[clickedTextIndex]).Font;

                    // dependNo equals clickedTextIndex and i starts below it, so the first check
                    // breaks. A description offset therefore counts only within the clicked
                    // element.
                    for (int i = clickedTextIndex - 1; i > 0; i--)
                    {
                        if (dependNo != i) break;
                        index += ((TextBox)pracDes[i]).Text.Length;
                    }
                    txt = ((TextBox)pracDes[clickedTextIndex]).Text;
                    break;
                case NotesOnTextType.PictureNote:
                    break;
                default:
                    break;
            }
            // A click beside the text anchors to the last character of the clicked element, added
            // to the group offset built up above.
            if (fromFormSurface)
                return index + txt.Length - 1;
            else
            {
                // Finds the first prefix wider than mouseX and takes the character before it. If
                // no prefix is wider, the loop ends without adding a character, so a click past
                // the measured text maps to the element's first character. mouseX must be
                // relative to the element.
                for (int i = 0; i < txt.Length; ++i)
                {
                    if (TextRenderer.MeasureText(txt.Substring(0, i), font).Width > mouseX)
                    {
                        if (--i < 0) break;
                        index += i;
                        break;
                    }
                }
            }
            return index;
        }
        /// <summary>
        /// Pixel gap between mouseX and the element's right edge for clicks beside the text, and 0
        /// otherwise. Example: with Left 100, Width 200 and mouseX 330, the result is 30. Here
        /// mouseX is in the host's coordinates, not relative to the element.
        /// </summary>
        private int DistanceFromLastTextOfLine(int clickedTextIndex, int mouseX, bool fromFormSurface)
        {
            if (fromFormSurface)
            {
                return mouseX - (LeftOfElement(clickedTextIndex) + WidthOfElement(clickedTextIndex));
            }
            return 0;
        }
        private int ComputeYOfs(int clickedTextIndex)
        {
            int height = 0;
            int left = HeightOfElement(0);

            for (int i = 0; i < clickedTextIndex; ++i)
            {
                switch (noteType)
                {
                    case NotesOnTextType.LangText:
                        break;
                    case NotesOnTextType.PraticeAnswer:
                        break;
                    case NotesOnTextType.PracticeDescription:
                        break;
                    case NotesOnTextType.PictureNote:
                        break;
                }
            }
            return height;
        }

        /// <summary>
        /// Replaces the bounds used by every hit test and by picture offset math. Notes already
        /// placed are not moved.
        /// </summary>
        public void SetArea(int left, int top, int width, int height)
        {
            textArea.left = left;
            textArea.top = top;
            textArea.width = width;
            textArea.height = height;
        }



        // if note is not a member of text. this method is used for sending note to form.
        // text must not send to form.
        bool IsInTextArea(int noteIndex)
        {
            // The rectangle test includes its edges. Picture notes need only that, while text
            // notes must also hit a row of elements through RetNearTextIndexToNote.
            if ((notes[noteIndex].Left >= textArea.left & notes[noteIndex].Left <= textArea.left + textArea.width) &&
                (notes[noteIndex].Top >= textArea.top & notes[noteIndex].Top <= textArea.top + textArea.height))
            {
                if (noteType == NotesOnTextType.PictureNote) return true;

                bool fromFormSurface;
                if (RetNearTextIndexToNote(noteIndex, out fromFormSurface) == -1)
                    return false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same test for a point, used before a note exists.
        /// </summary>
        public bool IsInTextArea(int x, int y)
        {
            if ((x >= textArea.left & x <= textArea.left + textArea.width) &&
                (y >= textArea.top & y <= textArea.top + textArea.height))
            {
                if (noteType == NotesOnTextType.PictureNote) return true;
                bool fromFormSurface;
                if (RetNearTextIndexToPosition(x, y, out fromFormSurface) == -1)
                    return false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Takes over a note dropped from the form onto the text. Picture notes come through the
        /// overload with the panel.
        /// </summary>
        public void AddToTextCollectionNotes(MyNote note)
        {
            // Creates the list if none exists, so the Index set below is the note's position in
            // it.
            if (notes == null)
                notes = new List<MyNote>();

            // Returns before anything is recorded, so the picture note is not added to notes by
            // this overload.
            if (noteType == NotesOnTextType.PictureNote) return;

            bool fromFormSurface = false;
            // fromFormSurface comes back true when the note sits in a row's band but beside the
            // elements, and that changes how XOfs and CharNo are derived below.
            int textIndex = RetNearTextIndexToPosition(note.Left, note.Top, out fromFormSurface);

            switch (noteType)
            {
                case NotesOnTextType.LangText:
                    note.YOfs = langTxt[textIndex].dependNo;
                    note.OnSurface = MyNote.OnSurfaceType.enTextArea;
                    break;
                case NotesOnTextType.PraticeAnswer:
                    note.YOfs = pracAns[textIndex].dependNo;
                    note.OnSurface = MyNote.OnSurfaceType.enTextArea;
                    break;
                case NotesOnTextType.PracticeDescription:
                    note.YOfs = textIndex;
                    note.OnSurface = MyNote.OnSurfaceType.enDescriptionArea;
                    break;
                case NotesOnTextType.PictureNote:
                    note.OnSurface = MyNote.OnSurfaceType.enPictureArea; 
                    break;
                default:
                    break;
            }
            // Unlike AddNote, this path makes no database call. The status is enChanged rather
            // than enAdd, and Left and Top are left where the note was dropped.
            note.XOfs = ComputeCharIndex(textIndex, note.Left - textArea.left, fromFormSurface);
            note.CharNo = DistanceFromLastTextOfLine(textIndex, note.Left, fromFormSurface);

            note.Tag = "NoScale";
            note.Index = notes.Count;
            note.Moved += SetNotePositionAfterMove;
            note.Status = MyNote.NoteStatus.enChanged;
            notes.Add(note);
            note.BringToFront();
        }
        /// <summary>
        /// Adopts a picture note dropped from the form. Its position becomes picture offsets:
        /// subtract the textArea origin, add the scroll values, and reverse-scale when maximized.
        /// Example, not maximized: Left 250, textArea.left 50 and horizontal scroll 100 give XOfs
        /// 300.
        /// </summary>
        public void AddToTextCollectionNotes(Panel panel, MyNote note)
        {
            if (notes == null)
                notes = new List<MyNote>();

            note.OnSurface = MyNote.OnSurfaceType.enPictureArea;
            SetNotePositionOnPicture(panel, note.Left - textArea.left + panel.HorizontalScroll.Value,
                                 note.Top -  textArea.top  + panel.VerticalScroll.Value, note);
            note.Tag = "NoScale";
            note.Index = notes.Count;
            note.Moved += SetNotePositionAfterMove;
            note.Status = MyNote.NoteStatus.enChanged;   
            notes.Add(note);
            note.BringToFront();
        }

        /// <summary>
        /// Scans the visible range for the element under the note. accTop adds height plus
        /// heightInterval for each element that starts at textArea.left, which sums the row
        /// heights. An element whose row band and span both contain the note is returned with
        /// fromFormSurface false. Otherwise the last band match is returned with fromFormSurface
        /// true. The result is -1 when nothing matched or when Top is at or below the summed rows.
        /// </summary>
        private int RetNearTextIndexToNote(int noteIndex, out bool fromFormSurface)
        {
            fromFormSurface = false;

            int nearIndex = -1;
            int accTop = 0;
            for (int i = TopIndex(); i <= BottIndex(); ++i)
            {
                if (LeftOfElement(i) == textArea.left) accTop += HeightOfElement(i) + heightInterval;
                if (notes[noteIndex].Top >= TopOfElement(i) && notes[noteIndex].Top <= TopOfElement(i) + HeightOfElement(i) + heightInterval)
                {
                    nearIndex = i;
                    if (notes[noteIndex].Left >= LeftOfElement(i) && notes[noteIndex].Left <= LeftOfElement(i) + WidthOfElement(i))
                    {
                        return i;
                    }
                }
            }

            fromFormSurface = true;
            // Example: two rows of height 20 with interval 5 at textArea.top 100 make accTop 50,
            // so a Top of 160 gives -1.
            if (notes[noteIndex].Top >= accTop + textArea.top) return -1;

            return nearIndex;
        }
        /// <summary>
        /// Same scan as RetNearTextIndexToNote, using a point instead of a stored note.
        /// </summary>
        private int RetNearTextIndexToPosition(int x, int y, out bool fromFormSurface)
        {
            fromFormSurface = false;

            int nearIndex = -1;
            int accTop = 0;
            for (int i = TopIndex(); i <= BottIndex(); ++i)
            {
                if (LeftOfElement(i) == textArea.left) accTop += HeightOfElement(i) + heightInterval;
                if (y >= TopOfElement(i) && y <= TopOfElement(i) + HeightOfElement(i) + heightInterval)
                {
                    nearIndex = i;
                    if (x >= LeftOfElement(i) && x <= LeftOfElement(i) + WidthOfElement(i))
                    {
                        return i;
                    }
                }
            }

            fromFormSurface = true;
            if (y >= accTop + textArea.top) return -1;

            return nearIndex;
        }

        // Only notes on text and picture can calls this method.
        public void SetNotePositionAfterMove(int index)
        {
            // Runs from each note's Moved event with the note's Index. Inside the area, a picture
            // note gets new scroll-relative offsets, and a text note is re-anchored and its Top
            // snapped to the element. Outside, the raw position is kept and the note is handed to
            // the form.
            if (IsInTextArea(index))
            {
                if (noteType == NotesOnTextType.PictureNote) //doesn't need compute char index.
                {
                    // Offsets are screen position plus scroll minus origin. Example: Top 180,
                    // scroll 40 and textArea.top 100 give YOfs 120.
                    notes[index].YOfs = notes[index].Top + picScrll.Panel.VerticalScroll.Value - textArea.top;
                    notes[index].XOfs = notes[index].Left + picScrll.Panel.HorizontalScroll.Value - textArea.left;
                    // notes[index].Parent is cast to LessonDescription, so picture notes must be
                    // added straight to the form.
                    if (((LessonDescription)notes[index].Parent).WindowState == FormWindowState.Maximized)
                    {
                        notes[index].Left = notes[index].XOfs - picScrll.Panel.HorizontalScroll.Value + textArea.left;
                        notes[index].Top = notes[index].YOfs - picScrll.Panel.VerticalScroll.Value + textArea.top;

                        // Stored offsets are kept unscaled, matching SetNotePositionOnPicture.
                        notes[index].YOfs = ResizeForm.ReverseScaleNonImageHeight(notes[index].YOfs);
                        notes[index].XOfs = ResizeForm.ReverseScaleNonImageWidth(notes[index].XOfs);
                    }
                    return;
                }
                bool fromFormSurface = false;
                int textIndex = RetNearTextIndexToNote(index, out fromFormSurface);

                notes[index].OnSurface = MyNote.OnSurfaceType.enTextArea;

                notes[index].XOfs = ComputeCharIndex(textIndex, notes[index].Left - textArea.left, fromFormSurface);
                notes[index].CharNo = DistanceFromLastTextOfLine(textIndex, notes[index].Left, fromFormSurface);

                // CharNo is stored unscaled when maximized, as in AddNote.
                if (((LessonDescription)ParentOfElement(textIndex)).WindowState == FormWindowState.Maximized)
                    notes[index].CharNo = ResizeForm.ReverseScaleNonImageWidth(notes[index].CharNo);

                switch (noteType)
                {
                    case NotesOnTextType.LangText:
                        notes[index].YOfs = langTxt[textIndex].dependNo;
                        break;
                    case NotesOnTextType.PraticeAnswer:
                        notes[index].YOfs = pracAns[textIndex].dependNo;
                        break;
                    case NotesOnTextType.PracticeDescription:
                        notes[index].YOfs = textIndex;
                        break;
                    default:
                        break;
                }
                // Only Top snaps to the element. Left stays where the note was dropped.
                notes[index].Top = TopOfElement(textIndex) - SweetLibrary.NoteOfsFromLabelTop;
            }
            else
            {
                // Picture notes keep their enPictureArea surface even when handed to the form.
                if (noteType != NotesOnTextType.PictureNote)
                    notes[index].OnSurface = MyNote.OnSurfaceType.enFormArea;

                // Outside the area, the offsets hold the plain Left and Top in host coordinates.
                notes[index].XOfs = notes[index].Left;
                notes[index].YOfs = notes[index].Top;
                MoveNoteFromTextCollectionToForm(index);
            }
        }
        private void MoveNoteFromTextCollectionToForm(int noteNdx)
        {
            // The slot is nulled rather than removed so the other notes' Index values still match
            // their positions. Unsubscribing stops later moves from re-entering this instance.
            // With no subscriber, the note simply leaves the list.
            MyNote note = notes[noteNdx];
            notes[noteNdx] = null;
            note.Moved -= SetNotePositionAfterMove;
            if (AddToFormNotes != null)
                AddToFormNotes(note);
        }

        /// <summary>
        /// Subscribes SetNotePositionAfterMove on every non-null note. Calling it twice subscribes
        /// twice, so each move would run the handler twice.
        /// </summary>
        public void SetNoteMovedEventHandler()
        {
            for (int i = 0; i < notes.Count; ++i)
                if (notes[i] != null)
                    notes[i].Moved += SetNotePositionAfterMove;
        }

        // when clicked right button. we don't use MouseDown event.

        public bool CheckAddNote(int mouseX, int mouseY)
        {
            // Handles a right-click in add mode. The hit test runs, and the position is made
            // relative to the element when the click is on text or kept as a host coordinate when
            // it is beside text. Returns true once AddNote is reached.
            if (IsInTextArea(mouseX, mouseY))
            {
                bool fromFormSurface = false;
                int textIndex = RetNearTextIndexToPosition(mouseX, mouseY, out fromFormSurface);

                // IsInTextArea has already run the same row scan, so -1 here can come only from a
                // scan that differs from that one.
                if (textIndex != -1)
                {
                    AddNote(textIndex, fromFormSurface ? mouseX : mouseX - LeftOfElement(textIndex), fromFormSurface);
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// fromFormSurface is always false here, and the mouse point is passed to AddNote
        /// unchanged.
        /// </summary>
        public bool CheckAddNote(Panel panel, int mouseX, int mouseY)
        {
            bool fromFormSurface = false;

            if (IsInTextArea(mouseX, mouseY))
            {
                AddNote(panel, mouseX, mouseY, fromFormSurface);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Adopts an existing note dropped inside the picture area. Offsets are position plus
        /// scroll minus origin, with no maximize scaling, and the note is renamed, hooked and
        /// listed but not added to any control. It returns false and leaves the note untouched when
        /// the position is outside.
        /// </summary>
        public bool CheckMoveNote(Panel panel, MyNote note)
        {
            if (IsInTextArea(note.Left, note.Top))
            {
                note.Name = "PicNote";
                note.OnSurface = MyNote.OnSurfaceType.enPictureArea;
                note.Tag = "NoScale";
                note.XOfs = note.Left + panel.HorizontalScroll.Value - textArea.left;
                note.YOfs = note.Top + panel.VerticalScroll.Value - textArea.top;
                note.GroupNo = groupNo;
                note.Index = notes.Count;
                note.Name = note.Name + groupNo.ToString() + "-" + note.Index.ToString();
                note.Moved += SetNotePositionAfterMove;
                note.Status = MyNote.NoteStatus.enChanged;
                notes.Add(note);
                return true;
            }
            return false;
        }
    }
}
