namespace Fennoro
{
    /// <summary>
    /// One answer box of a practice with its status and expected answer; a struct, so a changed
    /// copy is written back into the list.
    /// </summary>
    public struct AnswerBoxInfo
    {
        public MyTextBox AnswerTextBox;
        public AnswerStatus Status;
        public string CorrectAnswer;
    }
}
