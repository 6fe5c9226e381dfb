namespace Fennoro {
    /// <summary>
    /// Struct holds information about a practice with answer box as well as the answer box itself.
    /// </summary>
    public struct PracticeWithAnswerBox {
        public MyLabel label;
        public int dialogNo;
        public int dependNo;
        public SweetLibrary.AnswerBoxType answerType;
        public bool Visible;

        /// <summary>
        /// Every field is assigned because a struct constructor must set them all; the box starts
        /// hidden with simpleAnswer as its type.
        /// </summary>
        public PracticeWithAnswerBox(bool withTooltip, int maxTooltipWidth) {
            label = new MyLabel(withTooltip, maxTooltipWidth);
            dialogNo = 0;
            dependNo = 0;
            answerType = SweetLibrary.AnswerBoxType.simpleAnswer;
            Visible = false;
        }
    }
}
