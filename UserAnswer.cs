namespace Fennoro
{
    /// <summary>
    /// A free answer of the learner as stored in table UserAnswer: its row Id, the text and the
    /// ordinal of its answer box.
    /// </summary>
    public struct UserAnswer
    {
        public int Id;
        public string Answer;
        public int TextBoxNdx;
    }
}
