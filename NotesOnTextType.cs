namespace Fennoro
{
    /// <summary>
    /// The surface a NoteMovement places notes on. The collections create their NoteMovement with
    /// Picture, practiceDescription and PracticeWithAnswer, which are the same values NoteMovement
    /// switches on as PictureNote, PracticeDescription and PraticeAnswer.
    /// </summary>
    public enum NotesOnTextType
    {
        LangText,
        PraticeAnswer,
        PracticeDescription,
        PictureNote,
        Form,
        Picture = PictureNote,
        practiceDescription = PracticeDescription,
        PracticeWithAnswer = PraticeAnswer
    }
}
