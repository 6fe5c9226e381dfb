namespace Fennoro
{
    /// <summary>
    /// Status of one exercise item. Each practice form uses its own names, so the names alias a
    /// few values:
    /// - not answered yet (no_answer): LearningPart.SetAnswerStatus changes only a slot holding
    ///   no_answer, and LessonAssesment records nothing for a sub-part while any item is
    ///   NotAnsweredYet, so every starting value that SetAnswerStatus later changes is no_answer;
    /// - right (Correct) and wrong (Wrong): the only values LessonAssesment counts;
    /// - the rest are distinct values that the forms compare against, and that are counted
    ///   neither right nor wrong.
    /// </summary>
    public enum AnswerStatus
    {
        no_answer = 0,
        NotAnsweredYet = no_answer,
        NotAnswered = no_answer,
        NotAttempted = no_answer,
        NotTested = no_answer,
        NotPlayed = no_answer,
        AnswerIsEmpty = no_answer,

        Correct = 1,
        Right = Correct,
        CorrectAnswer = Correct,
        AnswerIsRight = Correct,
        CORRECT = Correct,
        NonEmptyCorrect = Correct,

        Wrong = 2,
        Incorrect = Wrong,
        NotCorrect = Wrong,
        IncorrectAnswer = Wrong,
        AnswerIsNotRight = Wrong,
        INCORRECT = Wrong,
        NonEmptyNonCorrect = Wrong,

        // Checked but left empty or unmatched: neither right nor wrong.
        Undecided = 3,
        Empty = 4,
        MISSED = 5,
        // Not graded at all.
        NOT_NEEDED = 6,
        SelfAssessment = 7,
        StaticNoteWithoutAnswer = 8,
        AlwaysRight = 9,
        ShowSampleAnswer = 10,
        ShowCorrectAnswer = 11,
        // The answer key was opened, which stops the grading.
        Opened = 12
    }
}
