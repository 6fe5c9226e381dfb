/*
 * Tracks a learner's results for one lesson and stores them through an OLE DB connection.
 * CountTotalExercise walks the lesson's .rsc resource file section by section and counts exercises
 * by subpart type, leaving the total in TotalExerciseNum. Each GatherAnswersStatus overload scores
 * a part/subpart once. It keeps the change against the last validated SubpartPoint row in
 * gatheredAnswers and writes the current counts to SubpartPoint with Valid = 0. SavePoints then
 * adds up the gathered changes plus the latest LessonPoint phase totals and writes a new phase
 * row, shifting phases once five exist. In the same transaction it marks the unit's SubpartPoint
 * rows valid. The lesson, part and book context comes from static fields of SweetLibrary, and each
 * database method opens and closes the one shared connection itself.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Fennoro;

namespace Fennoro
{
    /// <summary>
    /// State builds up across calls: gatheredAnswers grows with each new part/subpart, and
    /// totalPoints and totalWrongAnswered are only ever added to, never reset, here.
    /// </summary>
    public class LessonAssesment
    {
        /// <summary>
        /// Set only by CountTotalExercise and zero until it runs; SavePoints writes this value as
        /// TotalExercises, so the count must be made before saving.
        /// </summary>
        private short totalExerciseNum;
        public short TotalExerciseNum
        {
            get { return totalExerciseNum; }
        }

        /// <summary>
        /// Running sums filled by SumLessonPoints and then raised by the latest LessonPoint row
        /// inside SavePoints.
        /// </summary>
        private short totalPoints;
        private short totalWrongAnswered;
        /// <summary>
        /// One scored subpart: its part and subpart numbers and the change in correct and wrong
        /// counts since the last validated SubpartPoint record, which may be negative.
        /// </summary>
        private struct subpartPointsType
        { public byte PartNo; public byte SubpartNo; public short TotalPoints; public short TotalWrongAnswered; }

        /// <summary>
        /// AlreadyGathered scans this list, so each part/subpart pair is added at most once per
        /// instance.
        /// </summary>
        List<subpartPointsType> gatheredAnswers = new List<subpartPointsType>();

        /// <summary>
        /// Opened and closed inside each database method, so those methods must run one after
        /// another; opening an already open OleDbConnection throws InvalidOperationException.
        /// </summary>
        private OleDbConnection oleDbConnection1;
        /// <summary>
        /// Replaced with a new DataSet by SavePoints and by GetSubpartLastPoints, so it holds
        /// nothing between calls that callers can rely on.
        /// </summary>
        private System.Data.DataSet ds;
        private System.Data.OleDb.OleDbDataAdapter daLessonPoint;
        private System.Data.OleDb.OleDbDataAdapter daLessonSubpart;
        static public LessonAssesment lessonAsses;

        public LessonAssesment()
        {
            // The connection is only configured here; no database call happens until a save or
            // lookup method opens it.
            this.oleDbConnection1 = new System.Data.OleDb.OleDbConnection();
            this.oleDbConnection1.ConnectionString = SweetLibrary.dbConnectionString;
            if (gatheredAnswers != null) gatheredAnswers.Clear();
        }

        /// <summary>
        /// Count total exercise of the lesson
        /// </summary>
        public void CountTotalExercise()
        { 
            // The open is outside the try block, so a missing or locked file throws to the caller
            // instead of reaching the message box below.
            FileStream fileStream = new FileStream(SweetLibrary.avDataPath + "lssn" + SweetLibrary.BookNo + "1" + SweetLibrary.RSCFileSuffixNo(SweetLibrary.unitNo) + ".rsc", FileMode.Open, FileAccess.Read);
            // s describes the current parsing step and, with endSectionTag, forms the error
            // message if any read or conversion fails.
            string AStr = ""; byte totalPartsNum; string s; string endSectionTag;
            s = " reading unit parts' data";endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_parts_beg}}";
            // If the unit's parts section is not found the method returns before the final
            // assignment, so TotalExerciseNum keeps its previous value.
            if (!SweetLibrary.SeekSection(fileStream, endSectionTag)) return;

            short totalExercise = 0;
            try
            {
                AStr = SweetLibrary.GetStringFromFile(fileStream);
                // The first line after the parts tag is the number of parts; Convert.ToByte throws
                // on non-numeric text or values over 255, which the catch below reports.
                totalPartsNum = Convert.ToByte(AStr);
                byte partNo, totalSubpartNum, subpartNo, catchCounter; short exercisCounter; string subpartType;

                s = " reading lessons' data of unit";
                for (partNo = 1; partNo <= totalPartsNum; partNo++)
                {
                    // Section tags nest by unit, part, subpart and item letter, so each deeper tag
                    // appends one more underscore-separated component before _beg}}.
                    endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_parts_beg}}";
                    // A part whose section is missing is skipped and contributes nothing to the
                    // total.
                    if (!SweetLibrary.SeekSection(fileStream, endSectionTag)) continue;
                    s = " reading lesson sub parts' data";
                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                    for (totalSubpartNum = Convert.ToByte(AStr), subpartNo = 1; subpartNo <= totalSubpartNum; subpartNo++)
                    {
                        endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_beg}}";
                        if (!SweetLibrary.SeekSection(fileStream, endSectionTag)) continue;
                        // The first line after the subpart tag is read and discarded; the second
                        // line gives the number of lettered items in this subpart.
                        AStr = SweetLibrary.GetStringFromFile(fileStream);
                        AStr = SweetLibrary.GetStringFromFile(fileStream);
                        byte subpartsNum = Convert.ToByte(AStr);
                        s = " reading lesson sub part type";
                        for (catchCounter = 1; catchCounter <= subpartsNum; catchCounter++)
                        {
                            // Items are addressed by letter, with SubPartNoToAlphabet turning the
                            // counter 1, 2, 3 into that item's tag component.
                            endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_beg}}";
                            if (!SweetLibrary.SeekSection(fileStream, endSectionTag)) continue;
                            // The type line is trimmed and upper-cased, so matching ignores case
                            // and padding; a type that matches no case adds nothing to the count.
                            subpartType = SweetLibrary.GetStringFromFile(fileStream).Trim().ToUpper();
                            switch (subpartType)
                            {
                                case "LISTENING1":
                                    s = " reading listening_practice1_answer for counting prcatices";
                                    // The tag base carries no suffix so the same text can be
                                    // completed with _beg}} to find the start and _end}} to
                                    // recognise the end.
                                    endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_listening_practice1_answer";
                                    if (!SweetLibrary.SeekSection(fileStream, endSectionTag + "_beg}}")) continue;
                                    exercisCounter = 0;
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    // Reading stops at the end tag or at the end of the file,
                                    // whichever comes first.
                                    while (AStr != endSectionTag + "_end}}" & fileStream.Position < fileStream.Length)
                                    {
                                        // Plain lines add one and lines starting with {4} take one
                                        // away; for example, six plain lines and two {4} lines
                                        // leave a counter of 4.
                                        if (AStr.Length >= 3 && AStr.Substring(0, 3) == "{4}")
                                            exercisCounter--;// This is not the first answer item so should ignored
                                        else
                                            exercisCounter++; 
                                        AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    }
                                    // Halving uses integer division, so a counter of 4 adds 2
                                    // exercises and a counter of 5 also adds 2.
                                    totalExercise += Convert.ToInt16(exercisCounter /2);// each line has 2 answers
                                    break;
                                case "READINGPRACTICE":
                                case "READINGPRACTICE2":
                                case "LISTENING2":
                                case "LISTENING3":
                                case "LISTENING4":
                                case "LISTENING5":
                                case "CONNECTIONPRACTICE":
                                    // These types share one counting loop and differ only in the
                                    // tag; listening types take their digit from the last
                                    // character, so LISTENING3 looks for
                                    // _listening_practice3_answer.
                                    if (subpartType == "READINGPRACTICE" | subpartType == "READINGPRACTICE2" | subpartType == "CONNECTIONPRACTICE")
                                    {
                                        if (subpartType == "CONNECTIONPRACTICE")
                                        {
                                            s = " reading connection_practice_answer for counting prcatices";
                                            endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_connection_practice_answer";
                                        }
                                        else
                                        {
                                            if (subpartType == "READINGPRACTICE") 
                                            {
                                                s = " reading reading_practice_answer for counting prcatices";
                                                endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_reading_practice_answer";
                                            }
                                            else
                                            {
                                                s = " reading reading_practice2_answer for counting prcatices";
                                                endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_reading_practice2_answer";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        s = " reading listening_practice2_answer for counting prcatices";
                                        endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_listening_practice"+ subpartType.Substring(subpartType.Length -1) + "_answer";
                                    }
                                    if (!SweetLibrary.SeekSection(fileStream, endSectionTag + "_beg}}")) continue;
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    // Every line before the end tag counts as one exercise unless
                                    // it starts with {4}; for example, three plain lines and one
                                    // {4} line add 3. An empty read also ends the loop.
                                    while (AStr != endSectionTag + "_end}}" & AStr != "") {
                                        if (AStr.Length < 3 || AStr.Substring(0, 3) != "{4}")
                                            totalExercise++;
                                        AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    }
                                    break;
                                case "WORDPOWER":// The wordpower exercise counting. A group consist of one question and four answers.(only for question is counted
                                    s = " reading wordpower  for counting prcatices";
                                    endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_wordpower";
                                    if (!SweetLibrary.SeekSection(fileStream, endSectionTag + "_beg}}")) continue;
                                    s = "_wordpower_beg}} for counting prcatices description";
                                    // The wordpower header is skipped in a fixed order:
                                    // description, group count, long list definition, title, then
                                    // one picture name per group and one group name per group.
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);//Description
                                    s = "_wordpower_beg}} for counting prcatices number of groups";
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    // The group count controls how many picture-name and
                                    // group-name lines the two loops below skip, so the word lines
                                    // start right after them.
                                    byte qustionsGroupNum = Convert.ToByte(AStr.Trim());
                                    s = "_wordpower_beg}} for counting prcatices long list definition";
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    s = "_wordpower_beg}} for counting prcatices title";
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    s = "_wordpower_beg}} for counting prcatices picture names";
                                    for (byte ai = 0; ai < qustionsGroupNum; ai++)
                                    { AStr = SweetLibrary.GetStringFromFile(fileStream); }
                                    s = "_wordpower_beg}} name of groups ";
                                    for (byte ai = 0; ai < qustionsGroupNum; ai++)
                                    { AStr = SweetLibrary.GetStringFromFile(fileStream); }
                                    s = "_wordpower_beg}} for counting prcatices words ";
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    // Every remaining line up to the end tag or an empty read is
                                    // counted as a word; after the decrement below, five word
                                    // lines add 4 exercises.
                                    while (AStr != endSectionTag + "_end}}" & AStr != "") {
                                        totalExercise++;
                                        AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    }
                                    totalExercise--;// One of the words is used a defintion not exercise
                                    break;
                                case "CONVERSATIONPRACTICE":
                                case "GRAMMARPRACTICE":
                                    // Both practice types count the same way and differ only in
                                    // the tag they look for.
                                    if (subpartType == "GRAMMARPRACTICE")
                                    {
                                        s = " reading grammar_practice_beg for counting prcatices";
                                        endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_grammar_practice";
                                    }
                                    else
                                    {
                                        s = " reading conversation_practice_beg for counting prcatices";
                                        endSectionTag = "{{unit" + SweetLibrary.RetUnitStringForRSCFile(SweetLibrary.unitNo) + "_" + partNo.ToString().Trim() + "_" + subpartNo.ToString().Trim() + "_" + SweetLibrary.SubPartNoToAlphabet(catchCounter) + "_conversation_practice";
                                    }
                                    if (!SweetLibrary.SeekSection(fileStream, endSectionTag + "_beg}}")) continue;
                                    AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    while (AStr != endSectionTag + "_end}}" & AStr != "")
                                    {
                                        // Only lines whose first character is 3 count as
                                        // exercises; the loop condition has already ruled out an
                                        // empty line, so taking the first character is in range.
                                        if (AStr.Substring(0, 1) == "3")
                                            totalExercise++;
                                        AStr = SweetLibrary.GetStringFromFile(fileStream);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The partial count reached before the failure is kept, because the total is
                // assigned after the finally block runs.
                MessageBox.Show("Exception " + e.Message + " at " + s + endSectionTag);
            }
            finally
            { fileStream.Close(); }
            // This runs after both normal completion and a caught exception, closing the file
            // first in either case.
            totalExerciseNum = totalExercise;
        }

        /// <summary>
        /// Adds every gathered per-subpart change onto whatever totalPoints and totalWrongAnswered
        /// already hold.
        /// </summary>
        private void SumLessonPoints()
        {
            for (int i = 0; i < gatheredAnswers.Count ; i++)
            { 
                totalPoints += gatheredAnswers[i].TotalPoints; 
                totalWrongAnswered += gatheredAnswers[i].TotalWrongAnswered;
            }
        }

        /// <summary>
        /// Writes the lesson's cumulative score as a new phase row in LessonPoint, keeping at most
        /// five phases per user, book and lesson, and then marks the unit's SubpartPoint rows
        /// valid.
        /// </summary>
        public void SavePoints()
        {
            // Set only once the transaction exists, so the catch block rolls back only when there
            // is a transaction to roll back.
            bool isfirststep = false;
   
            short presentCorrectAnswered = 0;
            short presentWrongAnswered = 0;
            SumLessonPoints();
            
            byte classBook; byte eqLessonNo;

            // The class-book flag is 1 for ClassBook and 0 otherwise; other books map their unit
            // to an equivalent lesson number through EquvalentLessonNo.
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                classBook = 1;
                eqLessonNo = SweetLibrary.unitNo;
            }
            else
            {
                classBook = 0;
                eqLessonNo = SweetLibrary.EquvalentLessonNo(SweetLibrary.unitNo);
            }
            oleDbConnection1.Open();
            System.Data.OleDb.OleDbTransaction trans = null;
            // The row count doubles as the latest phase number: with rows for phases 1 to 3 the
            // count is 3 and the row with Phase = 3 is read next.
            var sqlStrQry1 = "select count(*) from LessonPoint where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and LessonNo=" + SweetLibrary.unitNo;
            OleDbCommand sqlCommand1 = new System.Data.OleDb.OleDbCommand(sqlStrQry1, oleDbConnection1);
            try
            {
                int retCode = 0;
                // This count and the read below run before the transaction begins, so they are not
                // part of what a rollback undoes.
                int phaseCountDB = Convert.ToInt32(sqlCommand1.ExecuteScalar());

                if (phaseCountDB > 0) //If the lesson is green then exist the record, if not do not run, because I am looking for the last point of phase 1 for diagnostic 
                {
                    ds = new System.Data.DataSet();
                    daLessonPoint = new System.Data.OleDb.OleDbDataAdapter("select * from LessonPoint where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and LessonNo=" + SweetLibrary.unitNo + " and Phase =" + phaseCountDB, oleDbConnection1);
                    daLessonPoint.Fill(ds, "LessonPoint");
                    if (ds.Tables["LessonPoint"].Rows.Count != 0)
                    {
                        presentCorrectAnswered = Convert.ToInt16(ds.Tables["LessonPoint"].Rows[0]["TotalPoints"]);
                        presentWrongAnswered = Convert.ToInt16(ds.Tables["LessonPoint"].Rows[0]["TotalWrongAnswered"]);
                        // The newest phase's totals are carried forward; for example, gathered
                        // changes summing to 4 points on top of a last phase of 10 store 14.
                        totalPoints += presentCorrectAnswered;
                        totalWrongAnswered += presentWrongAnswered; 
                    }
                }
                trans = oleDbConnection1.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                sqlCommand1.Transaction = trans;
                isfirststep = true;
                // With fewer than five phases a new row is inserted at count plus one; a count of
                // 2 inserts Phase 3.
                if (phaseCountDB < 5)//If phase is 5 or more the phase can not insert to database
                {
                    // CreateDate is passed through the positional ? parameter, and all other
                    // values are written into the SQL text.
                    sqlCommand1.CommandText = "insert into LessonPoint (UserCode,CDNo,IsClassBook,LessonNo,EqLessonNo,Phase,CreateDate,TotalExercises,TotalPoints,TotalWrongAnswered) values(" + SweetLibrary.UserCode + "," + SweetLibrary.BookNo + "," + classBook + "," + SweetLibrary.unitNo + "," + eqLessonNo + "," + (phaseCountDB + 1) + ",?," + totalExerciseNum + "," + totalPoints + "," + totalWrongAnswered + ")";
                    sqlCommand1.Parameters.Add("CreateDate", OleDbType.Date).Value = DateTime.Now;
                    retCode = sqlCommand1.ExecuteNonQuery();
                }
                else 
                {//To update the top most record which has the phase of 5 
                    // At five phases the rows shift down: phase 1 is parked at 0, phases 2 to 5
                    // move to 1 to 4, and the parked row is rewritten as phase 5 with the new
                    // totals.
                    retCode = 0;
                    sqlCommand1.CommandText = "update LessonPoint set Phase =" + 0 + " where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and LessonNo=" + SweetLibrary.unitNo + " and Phase=" + 1;
                    retCode = sqlCommand1.ExecuteNonQuery();
                    if (retCode == 1) { 
                        // The shift runs only when exactly one phase-1 row was parked; retCode
                        // then reflects only the last update, the move from 5 to 4.
                        for (byte ai = 2; ai <= 5 ; ai++)
                        {
                            sqlCommand1.CommandText = "update LessonPoint set Phase =" + (ai - 1) + " where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and LessonNo=" + SweetLibrary.unitNo + " and Phase=" + ai;
                            retCode = sqlCommand1.ExecuteNonQuery();
                        }
                    }
                    if (retCode == 1)
                    {
                        // Targeting Phase = 0 reuses the oldest row's record for the newest result
                        // instead of inserting, so the lesson still has five rows.
                        sqlCommand1.CommandText = "update LessonPoint set Phase =" + 5 + ", CreateDate = ?, TotalExercises = " + totalExerciseNum + ", TotalPoints = " + totalPoints + ", TotalWrongAnswered = " + totalWrongAnswered + " where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and LessonNo=" + SweetLibrary.unitNo + " and Phase = 0";
                        sqlCommand1.Parameters.Add("CreateDate", OleDbType.Date).Value = DateTime.Now;
                        retCode = sqlCommand1.ExecuteNonQuery();
                    }
                }
                
                // Every SubpartPoint row of this unit becomes valid, so later GetSubpartLastPoints
                // calls use these saved counts as the baseline for new changes.
                sqlCommand1.CommandText = "update SubpartPoint set Valid = 1 where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and UnitNo=" + SweetLibrary.unitNo + "";
                retCode = sqlCommand1.ExecuteNonQuery();
                trans.Commit();
            }
            catch (System.Exception e)
            {
                // The rollback undoes the phase writes and the Valid update together, and the
                // exception text is then shown to the user.
                if (isfirststep) trans.Rollback();
                MessageBox.Show(e.ToString());
            }

            finally
            {
                oleDbConnection1.Close();
            }
        }
 
        /// <summary>
        /// A linear search that matches on both part and subpart number.
        /// </summary>
        public bool AlreadyGathered(byte partNo, byte subpartNo)
        {
            for (int i = 0; i < gatheredAnswers.Count; i++)
            {
                if (gatheredAnswers[i].PartNo == partNo & gatheredAnswers[i].SubpartNo == subpartNo)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Scores one subpart from per-answer statuses. Nothing is recorded if the pair was already
        /// gathered, if any answer is still NotAnsweredYet, or if no answer is correct or wrong.
        /// The database calls key on SweetLibrary's current lessonNo, partNo and subPartNo, not on
        /// these parameters.
        /// </summary>
        public void GatherAnswersStatus(byte partNo, byte subpartNo, List<AnswerStatusInfo> answersStatus)
        {
            if (AlreadyGathered(partNo,subpartNo)) return;
            subpartPointsType subParntPointsType;
            short lastSubpartCorrectAnswered, lastSubpartWrongAnswered;
            // Reads the counts last marked valid, which are zero when no valid row exists, as the
            // baseline for the change stored in gatheredAnswers.
            GetSubpartLastPoints(out lastSubpartCorrectAnswered, out lastSubpartWrongAnswered);
            short presentCorrectWordsNum = 0;
            short presentWrongWordsNum = 0;
            subParntPointsType.PartNo = partNo; subParntPointsType.SubpartNo = subpartNo;

            for (int i = 0; i < answersStatus.Count; i++)
            {
                switch (answersStatus[i].Status)
                {
                    case AnswerStatus.Correct: presentCorrectWordsNum++; break;
                    case AnswerStatus.Wrong: presentWrongWordsNum++; break;
                    // A single unanswered item leaves the method at once, so a subpart is only
                    // scored once every answer has been given.
                    case AnswerStatus.NotAnsweredYet: return;
                }
            }
            if (presentWrongWordsNum == 0 & presentCorrectWordsNum == 0) return;
                // The stored values are changes, not totals; for example, a baseline of 3 correct
                // and 1 wrong with 5 correct and 1 wrong now stores 2 points and 0 wrong.
                subParntPointsType.TotalWrongAnswered = Convert.ToInt16(presentWrongWordsNum - lastSubpartWrongAnswered);
                subParntPointsType.TotalPoints = Convert.ToInt16(presentCorrectWordsNum - lastSubpartCorrectAnswered);
            
            gatheredAnswers.Add(subParntPointsType);
            // The database receives the absolute current counts, not the changes, flagged as not
            // yet valid.
            SaveSubpartPoins(presentCorrectWordsNum, presentWrongWordsNum);
        }

        /// <summary>
        /// Save correct and wrong number in a exercise
        /// </summary>
        /// <param name="correctAnswered">number of question that the learner answered correctly</param>
        /// <param name="wrongAnswered">number of question that the learner answered incorrectly</param>
        private void SaveSubpartPoins(short correctAnswered, short wrongAnswered)
        {
            byte classBook;
            string sqlstr;
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                classBook = 1;
            }
            else
            {
                classBook = 0;
            }
            sqlstr = "select count(*) from SubpartPoint where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and UnitNo=" + SweetLibrary.unitNo + " and LessonNo=" + SweetLibrary.lessonNo + " and PartNo =" + SweetLibrary.partNo + " and SubpartNo =" + SweetLibrary.subPartNo;
            System.Data.OleDb.OleDbCommand sqlCommand1 = new System.Data.OleDb.OleDbCommand(sqlstr, oleDbConnection1);

            oleDbConnection1.Open();

            try
            {
                int phaseCount1 = Convert.ToInt32(sqlCommand1.ExecuteScalar());
                if (phaseCount1 > 0)
                {
                    sqlCommand1.CommandText = "update SubpartPoint set CorrectAnswered =" + correctAnswered + " , WrongAnswered =" + wrongAnswered + " , Valid = 0 where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and UnitNo=" + SweetLibrary.unitNo + " and LessonNo=" + SweetLibrary.lessonNo + " and PartNo =" + SweetLibrary.partNo + " and SubpartNo =" + SweetLibrary.subPartNo;
                    sqlCommand1.ExecuteNonQuery();
                }
                else
                {
                    sqlCommand1.CommandText = "insert into SubpartPoint (UserCode,CDNo,IsClassBook,UnitNo,LessonNo,PartNo,SubpartNo,CorrectAnswered,WrongAnswered,Valid) values(" + SweetLibrary.UserCode + "," + SweetLibrary.BookNo + "," + classBook + "," + SweetLibrary.unitNo + "," + SweetLibrary.lessonNo + "," + SweetLibrary.partNo + "," + SweetLibrary.subPartNo + "," + correctAnswered + "," + wrongAnswered + ",0)";
                    sqlCommand1.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // An error is only shown; the caller's gatheredAnswers entry has already been
                // added even if this write failed.
                MessageBox.Show(ex.ToString());
            }
            finally
            { oleDbConnection1.Close(); }
        }

        /// <summary>
        /// Same scoring as the overload above, but answer boxes whose CorrectAnswer is an empty
        /// string are ignored entirely, so they neither count nor block with NotAnsweredYet.
        /// </summary>
        public void GatherAnswersStatus(byte partNo, byte subpartNo, List<AnswerBoxInfo> answersStatus)
        {
            if (AlreadyGathered(partNo, subpartNo)) return;
            subpartPointsType subParntPointsType;
            short lastSubpartCorrectAnswered, lastSubpartWrongAnswered;
            GetSubpartLastPoints(out lastSubpartCorrectAnswered, out lastSubpartWrongAnswered);
            short presentCorrectWordsNum = 0;
            short presentWrongWordsNum = 0;
            subParntPointsType.PartNo = partNo; subParntPointsType.SubpartNo = subpartNo;

            for (int i = 0; i < answersStatus.Count; i++)
            {
                // Only boxes that carry a correct answer take part in the tally and the unanswered
                // check.
                if (answersStatus[i].CorrectAnswer != "") {
                    switch (answersStatus[i].Status)
                    {
                        case AnswerStatus.Correct: presentCorrectWordsNum++; break;
                        case AnswerStatus.Wrong: presentWrongWordsNum++; break;
                        case AnswerStatus.NotAnsweredYet: return;
                    }
                }
            }
            if (presentWrongWordsNum == 0 & presentCorrectWordsNum == 0) return;
            subParntPointsType.TotalWrongAnswered = Convert.ToInt16(presentWrongWordsNum - lastSubpartWrongAnswered);
            subParntPointsType.TotalPoints = Convert.ToInt16(presentCorrectWordsNum - lastSubpartCorrectAnswered);

            gatheredAnswers.Add(subParntPointsType);
            SaveSubpartPoins(presentCorrectWordsNum, presentWrongWordsNum);
        }

        /// <summary>
        /// Returns the counts of the valid SubpartPoint row for the current context from
        /// SweetLibrary, taking the first row if several match and zeros if none match.
        /// </summary>
        private void GetSubpartLastPoints (out short lastSubpartCorrectAnswered, out short lastSubpartWrongAnswered)
        {
            // Both outputs are set before the connection opens, so they stay zero when the query
            // fails and only a message is shown.
            lastSubpartCorrectAnswered = 0; lastSubpartWrongAnswered =0;
            byte classBook;
            if (SweetLibrary.selectedBook == SweetLibrary.BookTypes.ClassBook)
            {
                classBook = 1;
            }
            else
            {
                classBook = 0;
            }
            oleDbConnection1.Open();
            try
            {
                ds = new System.Data.DataSet();
                daLessonSubpart = new System.Data.OleDb.OleDbDataAdapter("select * from SubpartPoint where UserCode=" + SweetLibrary.UserCode + " and CDNo=" + SweetLibrary.BookNo + " and IsClassBook =" + classBook + " and UnitNo=" + SweetLibrary.unitNo + " and LessonNo=" + SweetLibrary.lessonNo + " and PartNo =" + SweetLibrary.partNo + " and SubpartNo =" + SweetLibrary.subPartNo + " and Valid =1", oleDbConnection1);
                daLessonSubpart.Fill(ds, "LessonSubpart");
                if (ds.Tables["LessonSubpart"].Rows.Count != 0)
                {
                    lastSubpartCorrectAnswered = Convert.ToInt16(ds.Tables["LessonSubpart"].Rows[0]["CorrectAnswered"]);
                    lastSubpartWrongAnswered = Convert.ToInt16(ds.Tables["LessonSubpart"].Rows[0]["WrongAnswered"]);
                }
                // The table is cleared after the two values are copied out, so the DataSet keeps
                // no rows once the read is done.
                ds.Clear();
               }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            { oleDbConnection1.Close(); }
        }
    }
}
