using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Fennoro
{
    /// <summary>
    /// The state every screen shares (level, user, position, paths, shared forms) and the helpers
    /// they call. All static, except the three first-time methods SweetInit calls on an instance.
    /// </summary>
    public class SweetLibrary
    {
        #region Types

        public struct RectArea
        {
            public int left;
            public int top;
            public int width;
            public int height;
        }

        public struct ColorBandType
        {
            public int X1;
            public int Y1;
            public int X2;
            public int Y2;
            public int ViewHight;
            public double BegTime;
            public double EndTime;
            public string FarsiText;
            public bool AlreadyPlayed;
        }

        public struct TwoAnswerPractice
        {
            public string AnswerA;
            public string AnswerB;
            public byte Answer;
        }

        /// <summary>
        /// Text and UserBook are the class book (notes and answers store IsClassBook from them,
        /// while they are read back by ClassBook); WorkStudentBook is the work book Main opens.
        /// </summary>
        public enum BookTypes
        {
            ClassBook, WorkBook, Book1, Book2, Begin1, ThirdEd, Sweet, StudentBook,
            Text = ClassBook, UserBook = ClassBook, WorkStudentBook = WorkBook, Student = StudentBook
        }

        public enum AnimationTypes
        {
            eyeLooksFastUD, eyeMoveMove, eyePlusMoveArmHead, SlideRightToLeft, SlideBottomToTop,
            CollapseLeftToRight, CollapseBottomToTop, RollRightToLeft, CenterFadedIn
        }

        /// <summary>
        /// A label with no answer box keeps simpleAnswer, which the collection tests as NotExists.
        /// </summary>
        public enum AnswerBoxType
        {
            NotExists, OnTheRightOfText, OnTheUpOfText, OnTheDownOfText,
            simpleAnswer = NotExists
        }

        /// <summary>
        /// One meaning under the names of each caller: outside a dialog (none), the first line
        /// of a statement, which starts a new row (the "not completed" state the answer-box
        /// collection tests; the Start and Finish its callers set before each new item or
        /// sentence), a first text with its own time, a line that flows on inside the statement
        /// (Middle, Continue), and its last line.
        /// </summary>
        public enum LangTextDialogStatus
        {
            none, firstLangText, noDependenTime, dependenTime, lastLangText,
            None = none,
            FirstLineOfCharacter = firstLangText, Start = firstLangText, Finish = firstLangText, IsNotCompleted = firstLangText,
            Middle = dependenTime, Continue = dependenTime,
            LastLine = lastLangText, End = lastLangText, Stop = lastLangText
        }

        /// <summary>
        /// RolePlay asks which API to use, Dictionary which engine generation: the SAPI engines
        /// go with SpeechLib, the newest with System.Speech.
        /// </summary>
        public enum SpeechEngineType
        {
            notset, UV3_5, UCE_3_2, UV4,
            SpeechLib = UV3_5, SpeechSystem = UV4
        }

        /// <summary>
        /// The values are the BookNo of each level.
        /// </summary>
        public enum Level : byte
        {
            Fundamental = 1, Zero = 2, One = 3, Two = 4, Three = 5, Four = 6
        }

        public enum DataMediaType
        {
            DVDROM, COOLDISC
        }

        public enum AnimFlags
        {
            AW_ACTIVATE = 0x00020000
        }

        public static class ApplicationSettings
        {
            public static string TempFileDir
            {
                get { return SweetLibrary.TempFileDir; }
            }
        }

        #endregion

        #region State

        public static byte BookNo;
        public static byte unitNo = 1;
        public static byte lessonNo = 1;
        // 255 marks a part or sub-part that was never set.
        public static byte partNo = 255;
        public static byte subPartNo = 255;
        public static byte endUnit;
        public static byte lastSelectedUnitNo = 1;
        public static byte lastSelectedLessonNo = 1;
        public static byte lastSelectedPartNo = 1;
        public static BookTypes selectedBook = BookTypes.ClassBook;
        public static LearningLanguage learningLanguage = LearningLanguage.English;
        public static bool subpartVisited;
        public static List<string> contentButtons = new List<string>();
        public static List<string> unitTitles = new List<string>();
        public static List<string> unitDescriptions = new List<string>();
        public static string AxNestdeLevelStr = "_1";
        public static string VirtualLearningMovieFileName = "";

        public static int UserCode = -1;
        public static string UserName = "";
        public static bool newUserDefined;
        public static short SpeechConfidenceLevel;

        public static string dbConnectionString = "";
        public static string unicodePrefixForDatabase = "";
        public static string unicodeTextSearch = "=";
        public static int[] myArry = new int[10];

        /// <summary>
        /// The level's data folder, ending in a separator: fullInstallationPath + BookNo.
        /// </summary>
        public static string avDataPath = "";
        /// <summary>
        /// The folder holding one numbered folder per installed level, ending in a separator.
        /// </summary>
        public static string fullInstallationPath = "";
        public static string TempFileDir = "";
        public static bool[] FullInstallation = new bool[6];
        public static DataMediaType dataMediaType = DataMediaType.DVDROM;
        public static bool NetworkVersion;
        public static bool SweetLiteVersion;
        public static bool is64BitOS;
        public static bool canChangeResolutionInThisOS;
        public static int lastHeightRes;
        public static int lastWidthRes;
        public static int cacheDurationInMinte = 30;
        public static bool isCaseSensitive;
        public static List<string> ignoreWords = new List<string>();
        public static bool isMicrophoneReady;
        public static SpeechEngineType crnSpeechEngineVersion = SpeechEngineType.notset;

        public static Main mainForm;
        public static LearningPartBackgroundOnly backgroundForm;
        public static LoadingProgress loadingProgress;
        public static FormWindowState FormsWindowState = FormWindowState.Maximized;
        public static int MainFormLeft;
        public static int MainFormTop;
        public static bool TransferControlFromMain = true;
        public static bool exitApplication;
        public static bool isInSureExitDialog;
        public static bool keyPressedOrMouseClickedByUser;
        public static bool firstPass;
        public static bool repeatedPlay;
        public static bool isInroductionMovieSeen;

        public static Color langTextForeColor = Color.Black;
        public static Color langTextBackColor = Color.LightYellow;
        public static Color IgnoreTextBoxBackColor = Color.LightGray;
        public static int NoteOfsFromLabelTop = 8;

        #endregion

        #region Level and user at the start

        //==============================
        /// <summary>
        /// The level dialog until a level whose data is found is chosen, then the login. False when
        /// either is cancelled.
        /// </summary>
        public bool GetLevelAndUserForFirstTime()
        {
            Form fLevel = new LevelSelect();
            fLevel.ShowInTaskbar = false;

            while (true)
            {
                fLevel.ShowDialog();

                // LevelSelect leaves 255 when cancelled.
                if (BookNo == 255)
                {
                    return false;
                }

                if (IsLevel(BookNo) && (FullInstallation[BookNo - 1] || SearchForAVData(BookNo, 0, "", false)))
                {
                    break;
                }

                FarsiMsg f = new FarsiMsg();
                f.ShowMsg("اطلاعات این سطح پیدا نشد، سطح دیگری را انتخاب کنید", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
            }

            if (FullInstallation[BookNo - 1])
            {
                avDataPath = fullInstallationPath + BookNo.ToString() + Path.DirectorySeparatorChar;
            }

            Form fLogin = new Login();
            fLogin.ShowInTaskbar = false;
            fLogin.ShowDialog();

            // Login leaves -1 when cancelled.
            if (UserCode == -1)
            {
                return false;
            }

            GetUserInfo(UserCode);
            return true;
        }

        //==============================
        /// <summary>
        /// For a product unlocked for one level. CheckProductLock reports it locked here, so no
        /// such level exists.
        /// </summary>
        public bool GetLevelAndUserForFirstTimeSpecial()
        {
            return false;
        }

        //==============================
        /// <summary>
        /// For a level unlocked on a licensed cool disk. No such disk is found here.
        /// </summary>
        public bool GetLevelAndUserForFirstTimeSpecialCooldisk()
        {
            return false;
        }

        //==============================
        /// <summary>
        /// The licence gate. There is no lock key here: the product is reported locked.
        /// </summary>
        public static bool CheckProductLock(string code)
        {
            return false;
        }

        //==============================
        /// <summary>
        /// True when the level is unlocked through the product lock; never, as it is locked.
        /// </summary>
        public static bool IsLevelSpecial(byte bookNo)
        {
            return false;
        }

        //==============================
        /// <summary>
        /// True when the level is unlocked on a licensed cool disk; never, as none is found.
        /// </summary>
        public static bool IsLevelSpecialCooldisk(byte bookNo)
        {
            return false;
        }

        //==============================
        /// <summary>
        /// True when the book number is one of the regular levels, whether or not its data is here.
        /// </summary>
        public static bool IsLevel(byte bookNo)
        {
            return bookNo >= 1 && bookNo <= FullInstallation.Length;
        }

        //==============================
        /// <summary>
        /// Looks for the level on the DVD or removable drives and sets avDataPath to it. Asks for
        /// the disk when showMessage is set and it is not found. The callers pass 0 and "".
        /// </summary>
        public static bool SearchForAVData(byte bookNo, int unitNo, string fileName, bool showMessage)
        {
            string path = FindLevelOnMedia(bookNo);

            if (path != null)
            {
                avDataPath = path;
                return true;
            }

            if (showMessage)
            {
                FarsiMsg f = new FarsiMsg();
                f.ShowMsg("لطفا دیسک سطح انتخاب شده را در دستگاه قرار دهید", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
            }

            return false;
        }

        //==============================
        private static string FindLevelOnMedia(byte bookNo)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if ((drive.DriveType == DriveType.CDRom || drive.DriveType == DriveType.Removable) && drive.IsReady)
                {
                    string path = Path.Combine(drive.RootDirectory.FullName, bookNo.ToString()) + Path.DirectorySeparatorChar;

                    if (File.Exists(path + "lssn" + bookNo.ToString() + "00.rsc"))
                    {
                        return path;
                    }
                }
            }

            return null;
        }

        //==============================
        /// <summary>
        /// The unit's data is present. Otherwise asks for the disk and returns false.
        /// </summary>
        public static bool IsReadyForLoadPartBasedOnDvd(byte unitNo)
        {
            if (File.Exists(LanguageFileName(unitNo)))
            {
                return true;
            }

            FarsiMsg f = new FarsiMsg();
            f.ShowMsg("لطفا دیسک این سطح را در دستگاه قرار دهید", "", MessageBoxButtons.OK, FarsiMsg.MsgType.Information);
            return false;
        }

        #endregion

        #region Configuration

        //==============================
        public static void SetLearningLangauge()
        {
            learningLanguage = LearningLanguage.English;
        }

        //==============================
        /// <summary>
        /// avPath (config AV, relative to the program folder) holds one folder per level, named by
        /// its BookNo. A level counts as installed when its index file is there.
        /// </summary>
        public static void SearchForFullInstallation(string avPath)
        {
            fullInstallationPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, avPath.Replace('\\', Path.DirectorySeparatorChar));

            for (byte i = 1; i <= FullInstallation.Length; i++)
            {
                FullInstallation[i - 1] = File.Exists(fullInstallationPath + i.ToString() + Path.DirectorySeparatorChar + "lssn" + i.ToString() + "00.rsc");
            }
        }

        //==============================
        /// <summary>
        /// After ReadConfig set the connection string: the Unicode text literal prefix and text
        /// comparison of its SQL dialect (Access needs neither).
        /// </summary>
        public static void SetDBConnectionString()
        {
            if (SweetLibraryNetwork.dbFunction is MsAccessDBFunctions)
            {
                unicodePrefixForDatabase = "";
                unicodeTextSearch = "=";
            }
            else
            {
                unicodePrefixForDatabase = "N";
                unicodeTextSearch = " like ";
            }
        }

        //==============================
        public static void Check64BitOperatingSystem()
        {
            is64BitOS = Environment.Is64BitOperatingSystem;
        }

        //==============================
        /// <summary>
        /// Decodes a hidden key. The keys are not here, so nothing decodes: the result is empty.
        /// </summary>
        public static string Decrypt3DES(string key, string encoded, bool useHashing, char separator)
        {
            return "";
        }

        //==============================
        public static void ShowSpecialMessage(int code)
        {
            string text;

            switch (code)
            {
                case 9999:
                    text = "قفل نرم افزار پیدا نشد";
                    break;

                case 9997:
                    text = "ارتباط با سرور قفل نرم افزار برقرار نشد";
                    break;

                default:
                    text = "بروز مشکل شماره " + code.ToString();
                    break;
            }

            FarsiMsg f = new FarsiMsg();
            f.ShowMsg(text, "", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
        }

        #endregion

        #region Users

        //==============================
        /// <summary>
        /// Loads the user's row: name, speech confidence and the last visited place (its LessonNo
        /// column holds the unit) and book.
        /// </summary>
        public static void GetUserInfo(int userCode)
        {
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = dbConnectionString;

            OleDbCommand cmd = new OleDbCommand("select * from SweetUser where Code=?", conn);
            cmd.Parameters.AddWithValue("@Code", userCode);

            DataSet ds = new DataSet();
            conn.Open();

            try
            {
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                da.Fill(ds, "SweetUser");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
                return;
            }
            finally
            {
                conn.Close();
            }

            if (ds.Tables["SweetUser"].Rows.Count == 0)
            {
                return;
            }

            DataRow row = ds.Tables["SweetUser"].Rows[0];

            UserName = row["Name"].ToString();
            SpeechConfidenceLevel = (row["SpeechConfidenceLevel"] == DBNull.Value) ? (short)0 : Convert.ToInt16(row["SpeechConfidenceLevel"]);
            unitNo = ByteOrDefault(row["LessonNo"], 1);
            partNo = ByteOrDefault(row["PartNo"], 255);
            subPartNo = ByteOrDefault(row["SubpartNo"], 255);
            selectedBook = (Convert.ToInt32(row["IsClassBook"]) != 0) ? BookTypes.ClassBook : BookTypes.WorkBook;
            isInroductionMovieSeen = Convert.ToInt32(row["IsInroductionMovieSeen"]) != 0;
        }

        //==============================
        private static byte ByteOrDefault(object value, byte defaultValue)
        {
            return (value == DBNull.Value) ? defaultValue : Convert.ToByte(value);
        }

        //==============================
        public static void SaveUserLastVisitedPartAndSpeechConfidenceLevel(short confidence, byte bookNo, byte unitNo, byte partNo, byte subPartNo, BookTypes selectedBook, int userCode)
        {
            ExecuteUserUpdate("update SweetUser set SpeechConfidenceLevel=?, LessonNo=?, PartNo=?, SubpartNo=?, IsClassBook=? where Code=? and BookNo=?",
                confidence, unitNo, partNo, subPartNo, (selectedBook == BookTypes.ClassBook) ? 1 : 0, userCode, bookNo);
        }

        //==============================
        public static void SaveUserLogout(int userCode)
        {
            ExecuteUserUpdate("update SweetUser set IsLogin=0 where Code=?", userCode);
        }

        //==============================
        public static void SaveUserLoginTime(DateTime serverDate)
        {
            ExecuteUserUpdate("update SweetUser set LastInteractionTime=?, IsLogin=1 where Code=?", serverDate, UserCode);
        }

        //==============================
        private static void ExecuteUserUpdate(string sql, params object[] values)
        {
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = dbConnectionString;

            OleDbCommand cmd = new OleDbCommand(sql, conn);

            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value);
            }

            conn.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.ToString());
            }
            finally
            {
                conn.Close();
            }
        }

        //==============================
        /// <summary>
        /// Asks before leaving the program. On yes the user's place is saved for the next start.
        /// </summary>
        public static bool SureExit()
        {
            isInSureExitDialog = true;

            FarsiMsg f = new FarsiMsg();
            bool sure = (f.ShowMsg("آیا میخواهید از برنامه خارج شوید؟", "", MessageBoxButtons.YesNo, FarsiMsg.MsgType.Question) == FarsiMsg.MsgResults.Yes);

            isInSureExitDialog = false;

            if (sure)
            {
                exitApplication = true;
                SaveUserLastVisitedPartAndSpeechConfidenceLevel(SpeechConfidenceLevel, BookNo, unitNo, partNo, subPartNo, selectedBook, UserCode);

                if (NetworkVersion)
                {
                    SaveUserLogout(UserCode);
                }
            }

            return sure;
        }

        #endregion

        #region Level data

        //==============================
        /// <summary>
        /// The level's contents, one button name per line of {{contents_beg}} (class book) or
        /// {{wcontents_beg}} (work book) in the level index file lssn&lt;BookNo&gt;00.rsc.
        /// </summary>
        public static bool ReadContents()
        {
            string section = (selectedBook == BookTypes.ClassBook) ? "contents" : "wcontents";

            contentButtons.Clear();

            FileStream fs = new FileStream(avDataPath + "lssn" + BookNo.ToString() + "00.rsc", FileMode.Open, FileAccess.Read);

            try
            {
                if (!SeekSection(fs, "{{" + section + "_beg}}"))
                {
                    FarsiMsg f = new FarsiMsg();
                    f.ShowMsg("بروز مشکل", "{{" + section + "_beg}} not found", MessageBoxButtons.OK, FarsiMsg.MsgType.Error);
                    return false;
                }

                while (fs.Position != fs.Length)
                {
                    string line = GetStringFromFile(fs);

                    if (string.Compare(line.Trim(), "{{" + section + "_end}}", true) == 0)
                    {
                        break;
                    }

                    contentButtons.Add(line.Trim());
                }
            }
            finally
            {
                fs.Close();
            }

            return true;
        }

        //==============================
        /// <summary>
        /// endUnit is the number of units the level index file lists in {{units_beg}}.
        /// </summary>
        public static void SetBegEndLesson()
        {
            byte count = 0;

            FileStream fs = new FileStream(avDataPath + "lssn" + BookNo.ToString() + "00.rsc", FileMode.Open, FileAccess.Read);

            try
            {
                if (SeekSection(fs, "{{units_beg}}"))
                {
                    while (fs.Position != fs.Length && string.Compare(GetStringFromFile(fs).Trim(), "{{units_end}}", true) != 0)
                    {
                        count++;
                    }
                }
            }
            finally
            {
                fs.Close();
            }

            endUnit = count;
        }

        //==============================
        /// <summary>
        /// Opens the current unit's language file, lssn (class book) or wlssn (work book), past
        /// its byte-order mark.
        /// </summary>
        public static void OpenLanguageFile(ref FileStream languageFile)
        {
            languageFile = new FileStream(LanguageFileName(unitNo), FileMode.Open, FileAccess.Read);
            ReadUnicodePrefixIfExists(languageFile);
        }

        //==============================
        private static string LanguageFileName(byte unitNo)
        {
            string prefix = (selectedBook == BookTypes.ClassBook) ? "lssn" : "wlssn";

            return avDataPath + prefix + BookNo.ToString() + "1" + RSCFileSuffixNo(unitNo) + ".rsc";
        }

        //==============================
        /// <summary>
        /// The unit part of the unit file names: unit 1 gives "01", as in lssn2101.rsc.
        /// </summary>
        public static string RSCFileSuffixNo(byte unitNo)
        {
            return unitNo.ToString("00");
        }

        //==============================
        /// <summary>
        /// The unit key inside section names, e.g. "3" in {{unit3_parts_beg}}.
        /// </summary>
        public static string RetUnitStringForRSCFile(byte unitNo)
        {
            return unitNo.ToString();
        }

        //==============================
        public static string RetUnitStringForRSCFile(BookTypes book, int unitNo)
        {
            return unitNo.ToString();
        }

        //==============================
        public static string RetUnitString(BookTypes book, byte unitNo, bool b)
        {
            return unitNo.ToString();
        }

        //==============================
        /// <summary>
        /// Work book units have the class book unit's number.
        /// </summary>
        public static byte EquvalentLessonNo(byte unitNo)
        {
            return unitNo;
        }

        //==============================
        public static string RetLevelStr()
        {
            switch (BookNo)
            {
                case (byte)Level.Zero:
                    return "Level 1";

                case (byte)Level.One:
                    return "Level 2";

                case (byte)Level.Two:
                    return "Level 3";

                case (byte)Level.Three:
                    return "Summit 1";

                case (byte)Level.Four:
                    return "Summit 2";

                default:
                    return "Fundamental";
            }
        }

        //==============================
        /// <summary>
        /// 1 gives "A", 2 "B" and so on.
        /// </summary>
        public static string SubPartNoToAlphabet(byte subPartNo)
        {
            return Convert.ToChar(65 + subPartNo - 1).ToString();
        }

        //==============================
        /// <summary>
        /// Every video part shares the VIDEO button images, whatever follows the word.
        /// </summary>
        public static string CheckAndSetPartBtnImageName(string name)
        {
            if (name.Trim().ToUpper().StartsWith("VIDEO"))
            {
                return "VIDEO";
            }

            return name;
        }

        #endregion

        #region Resource files

        //==============================
        /// <summary>
        /// The text is not hidden by a code table here, so there is none to build.
        /// </summary>
        public static void InitCodesForDecoding()
        {
        }

        //==============================
        /// <summary>
        /// Skips a UTF-16 LE byte-order mark (FF FE) at the current position.
        /// </summary>
        public static void ReadUnicodePrefixIfExists(Stream file)
        {
            long start = file.Position;

            if (file.ReadByte() == 0xFF && file.ReadByte() == 0xFE)
            {
                return;
            }

            file.Position = start;
        }

        //==============================
        /// <summary>
        /// Searches from the start of the file for the line equal to sectionTag, ignoring case,
        /// and leaves the position after it.
        /// </summary>
        public static bool SeekSection(Stream file, string sectionTag)
        {
            file.Position = 0;
            ReadUnicodePrefixIfExists(file);

            while (file.Position != file.Length)
            {
                if (string.Compare(GetStringFromFile(file).Trim(), sectionTag, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        //==============================
        public static bool FileSectionExists(Stream file, string sectionTag)
        {
            return SeekSection(file, sectionTag);
        }

        //==============================
        /// <summary>
        /// Reads one UTF-16 LE line and leaves the position right after its line end. "" at the
        /// end of the file.
        /// </summary>
        public static string GetStringFromFile(Stream file)
        {
            StringBuilder line = new StringBuilder();
            int low, high;

            while ((low = file.ReadByte()) != -1 && (high = file.ReadByte()) != -1)
            {
                char c = (char)(low | (high << 8));

                if (c == '\n')
                {
                    break;
                }

                line.Append(c);
            }

            if (line.Length > 0 && line[line.Length - 1] == '\r')
            {
                line.Length--;
            }

            return line.ToString();
        }

        //==============================
        public static bool SeekSectionNotEncoded(Stream file, string sectionTag)
        {
            return SeekSection(file, sectionTag);
        }

        //==============================
        public static string GetStringFromFileNotEncoded(Stream file)
        {
            return GetStringFromFile(file);
        }

        //==============================
        /// <summary>
        /// A dictionary field: len bytes of UTF-16 LE text.
        /// </summary>
        public static string StrDecode(byte[] bytes, short len)
        {
            return Encoding.Unicode.GetString(bytes, 0, len);
        }

        #endregion

        #region Strings and values

        //==============================
        public static string RemoveBlanks(string s)
        {
            return s.Replace(" ", "");
        }

        //==============================
        public static string RemoveMoreThanOneBlank(string s)
        {
            return Regex.Replace(s, " {2,}", " ");
        }

        //==============================
        /// <summary>
        /// Cuts from statement the longest run of whole words that fits in wishedWidth and returns
        /// it with the blanks after it. "" when nothing fits or nothing is left.
        /// </summary>
        public static string RetStrWithWishedWidthforLabel(Font font, ref string statement, int wishedWidth)
        {
            int end = 0;
            int pos = statement.IndexOf(' ');

            while (true)
            {
                int wordEnd = (pos == -1) ? statement.Length : pos;

                if (wordEnd > 0 && TextRenderer.MeasureText(statement.Substring(0, wordEnd), font).Width > wishedWidth)
                {
                    break;
                }

                end = wordEnd;

                if (pos == -1)
                {
                    break;
                }

                pos = statement.IndexOf(' ', pos + 1);
            }

            while (end < statement.Length && statement[end] == ' ')
            {
                end++;
            }

            string result = statement.Substring(0, end);
            statement = statement.Substring(end);
            return result;
        }

        //==============================
        /// <summary>
        /// Seconds from "s.ff", "m:s.ff" or "h:m:s.ff".
        /// </summary>
        public static double TimeStringToDouble(string time)
        {
            double seconds = 0;

            foreach (string part in time.Trim().Split(':'))
            {
                seconds = seconds * 60 + double.Parse(part, CultureInfo.InvariantCulture);
            }

            return seconds;
        }

        //==============================
        public static string FarsiDate(DateTime d)
        {
            PersianCalendar pc = new PersianCalendar();

            return pc.GetYear(d).ToString() + "/" + pc.GetMonth(d).ToString("00") + "/" + pc.GetDayOfMonth(d).ToString("00");
        }

        //==============================
        /// <summary>
        /// A Win32 COLORREF: red in the low byte.
        /// </summary>
        public static uint ColorToUint(Color c)
        {
            return (uint)(c.R | (c.G << 8) | (c.B << 16));
        }

        #endregion

        #region Screen helpers

        //==============================
        public static Cursor GetButtonMouseIcon()
        {
            return Cursors.Hand;
        }

        //==============================
        public static void DeleteTmpFiles(List<string> fileNames)
        {
            foreach (string fileName in fileNames)
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception)
                {
                }
            }
        }

        //==============================
        /// <summary>
        /// Waits while the form's messages keep running.
        /// </summary>
        public static void DelayWithDoEvents(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);

            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
            while (DateTime.Now < end);
        }

        //==============================
        public static void DelayTicksWithDoEvents(int ticks)
        {
            DelayWithDoEvents(ticks);
        }

        [DllImport("user32.dll", EntryPoint = "AnimateWindow")]
        private static extern bool AnimateWindowUser32(IntPtr hwnd, int time, int flags);

        //==============================
        /// <summary>
        /// The Win32 window animation. Where user32 is missing the window is only shown, or hidden
        /// for AW_HIDE (0x10000).
        /// </summary>
        public static int AnimateWindow(IntPtr hwnd, int time, int flags)
        {
            try
            {
                return AnimateWindowUser32(hwnd, time, flags) ? 1 : 0;
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }

            Control ctrl = Control.FromHandle(hwnd);

            if (ctrl != null)
            {
                ctrl.Visible = (flags & 0x10000) == 0;
            }

            return 0;
        }

        //==============================
        public static void ShowControlWithEffectRightToLeft(Control ctrl, int left, int formWidth, Control frame, int frameWidth)
        {
            if (frame != null)
            {
                frame.Visible = true;
            }

            ctrl.Left = left;
            ctrl.Visible = true;
        }

        //==============================
        public static void ShowControlWithEffectBottomToTop(Control ctrl, int top, int formHeight)
        {
            ctrl.Top = top;
            ctrl.Visible = true;
        }

        //==============================
        public static void ShowControlWithDiagonallyLeftToRightBottomToUp(Control ctrl, int left, int top, int formHeight)
        {
            ctrl.Left = left;
            ctrl.Top = top;
            ctrl.Visible = true;
        }

        //==============================
        public static void HideControlWithDiagonallyRightToLeftUpToBottom(Control ctrl, int left, int formHeight)
        {
            ctrl.Visible = false;
        }

        //==============================
        public static void ShowTextBoxFromRightToLeftEffect(Control ctrl, int formWidth)
        {
            ctrl.Visible = true;
        }

        //==============================
        public static void HideTextBoxFromLeftToRightEffect(Control ctrl, int formWidth)
        {
            ctrl.Visible = false;
        }

        //==============================
        /// <summary>
        /// Makes the given buttons (null ones skipped) grow for a moment, to draw the eye to them.
        /// </summary>
        public static void BigSmallAnimation(MyButton b0, MyButton b1, MyButton b2, MyButton b3, MyButton b4)
        {
            MyButton[] buttons = { b0, b1, b2, b3, b4 };

            foreach (MyButton b in buttons)
            {
                if (b != null)
                {
                    b.SetBounds(b.Left - 3, b.Top - 3, b.Width + 6, b.Height + 6);
                }
            }

            DelayWithDoEvents(200);

            foreach (MyButton b in buttons)
            {
                if (b != null)
                {
                    b.SetBounds(b.Left + 3, b.Top + 3, b.Width - 6, b.Height - 6);
                }
            }
        }

        //==============================
        /// <summary>
        /// The index of the last practice button that exists, -1 when there is none.
        /// </summary>
        public static int LastPracticeBtnNdx(MyPictureBox[] practiceBtn)
        {
            for (int i = practiceBtn.Length - 1; i >= 0; i--)
            {
                if (practiceBtn[i] != null)
                {
                    return i;
                }
            }

            return -1;
        }

        #endregion

        #region Sounds and speech

        //==============================
        private static void PlayResourceSound(AxWMPLib.AxWindowsMediaPlayer player, string fileName)
        {
            player.URL = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SweetResources"), fileName);
            player.Ctlcontrols.play();
        }

        //==============================
        public static void SayRight(AxWMPLib.AxWindowsMediaPlayer player)
        {
            PlayResourceSound(player, "correct.wav");
        }

        //==============================
        public static void SayCorrect(AxWMPLib.AxWindowsMediaPlayer player)
        {
            PlayResourceSound(player, "correct.wav");
        }

        //==============================
        public static void SayNotRight(AxWMPLib.AxWindowsMediaPlayer player)
        {
            PlayResourceSound(player, "sorry.wav");
        }

        //==============================
        public static void SaySorry(AxWMPLib.AxWindowsMediaPlayer player)
        {
            PlayResourceSound(player, "sorry.wav");
        }

        //==============================
        /// <summary>
        /// notset when there is no recogniser; otherwise the System.Speech engine.
        /// </summary>
        public static SpeechEngineType CheckForUsingSpeechLib(string recognizerTokenId)
        {
            if (string.IsNullOrEmpty(recognizerTokenId))
            {
                return SpeechEngineType.notset;
            }

            return SpeechEngineType.SpeechSystem;
        }

        //==============================
        public static System.Speech.Recognition.SpeechRecognitionEngine RecognizerInit()
        {
            return new System.Speech.Recognition.SpeechRecognitionEngine();
        }

        #endregion
    }
}
