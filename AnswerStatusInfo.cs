namespace Fennoro
{
    /// <summary>
    /// Status of one exercise item; a class, so that answerStatus[i].Status can be set through
    /// the list. Row and Clm place the item in a table practice.
    /// </summary>
    public class AnswerStatusInfo
    {
        public AnswerStatus Status;
        public short Row;
        public short Clm;

        public AnswerStatusInfo(AnswerStatus status)
        {
            Status = status;
        }

        public AnswerStatusInfo(short row, short clm, AnswerStatus status)
        {
            Row = row;
            Clm = clm;
            Status = status;
        }
    }
}
