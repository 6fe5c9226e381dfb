/*
 * Produces Oracle SQL strings for the same IDBFunctions contract: a query for the server clock, a
 * minutes-elapsed expression, and CREATE TABLE statements for five tables. Nothing here runs SQL;
 * callers execute the returned text, and each Create method yields one statement with no trailing
 * semicolon. The point and note tables carry a UserCode column matching SweetUser's Code key, but
 * no foreign key constraints are declared, so that link holds only through the data written.
 */
using System;


namespace Fennoro
{
    public class OracleDBFunctions: IDBFunctions
    {

        public string GetServerDate()
        {
            // dual is Oracle's one-row table, so this query returns exactly one row holding the
            // database server's current date and time.
            return "select sysdate from dual";
        }

        public string DateDifferenceFrowNow(string firstDateTime)
        {
            // Subtracting Oracle DATEs gives days as a fraction; multiplying by 24*60 turns that
            // into minutes and round makes it whole, matching the Access version's minute count.
            // Example: a time 90 minutes ago gives 0.0625 days, times 1440 is 90. The scalar
            // subquery lets the result sit inside a larger statement, and firstDateTime is
            // concatenated verbatim, so it must be an Oracle date expression or column.
            return "(select round((sysdate - " + firstDateTime + ")*24*60) from dual)";
        }



        public string CreateConfigurationTable()
        {
            // Only Id is NOT NULL; the four LastLoggedInUserCodeForBook columns are nullable, so a
            // row can be inserted with just its Id set.
            return "CREATE TABLE Configuration"
              + " ( "
              + "Id NUMBER(10) NOT NULL ,"
              + "Sweet NVARCHAR2(20) NULL ,"
              + "Version NVARCHAR2(6) NULL ,"
              + "LastLoggedInUserCodeForBook1 NUMBER(10) NULL ,"
              + "LastLoggedInUserCodeForBook2 NUMBER(10) NULL ,"
              + "LastLoggedInUserCodeForBook3 NUMBER(10) NULL ,"
              + "LastLoggedInUserCodeForBook4 NUMBER(10) NULL ,"
              + "CONSTRAINT PK_Configuration PRIMARY KEY (Id)"
              + " )";
        }

        public string CreateUserTable()
        {
            return "CREATE TABLE SweetUser"
              + " ("
              + "Code NUMBER(10) NOT NULL ,"
              + "Name NVARCHAR2(20) NOT NULL ,"
              + "Passwordd NVARCHAR2(15) NOT NULL ,"
              + "IsNetWorkUser NUMBER(3) NOT NULL ,"
              + "SpeechConfidenceLevel NUMBER(5) NULL ,"
              + "BookNo NUMBER(3) NULL ,"
              + "IsClassBook NUMBER(3) NOT NULL ,"
              + "LessonNo NUMBER(3) NULL ,"
              + "PartNo NUMBER(3) NULL ,"
              + "SubpartNo NUMBER(3) NULL ,"
              + "ShowResolutionMsg NUMBER(3) NOT NULL ,"

              + "IsInroductionMovieSeen NUMBER(3) NOT NULL ,"
              + "IsPasswordReset NUMBER(3) NULL ,"
              + "HasAdminRights NUMBER(3) NOT NULL ,"
              + "LastInteractionTime DATE NULL ,"
               + "IsLogin NUMBER(3) NULL ,"
              + "CONSTRAINT PK_SweetUser PRIMARY KEY (Code)"
              + " )";
        }

        /// <summary>
        /// Keyed by a surrogate Id rather than by user and lesson, so several rows for the same
        /// UserCode and LessonNo can coexist, for example one per Phase.
        /// </summary>
        public string CreateLessonPointTable()
        {
            return "CREATE TABLE LessonPoint"
              + " ("
              + "Id NUMBER(10) NOT NULL ,"
              + "UserCode NUMBER(10) NOT NULL ,"
              + "CDNo NUMBER(3) NOT NULL ,"
              + "IsClassBook NUMBER(3) NOT NULL ,"
              + "LessonNo NUMBER(3) NOT NULL ,"
              + "EqLessonNo NUMBER(3) NULL ,"
              + "Phase NUMBER(3) NOT NULL ,"
              + "CreateDate DATE NULL ,"
              + "TotalExercises NUMBER(5) NOT NULL ,"
              + "TotalPoints NUMBER(5) NOT NULL ,"
              + "TotalWrongAnswered NUMBER(5) NULL ,"
              + "CONSTRAINT PK_LessonPoint PRIMARY KEY (Id)"
              + " )";
        }

        public string CreateSubpartPointTable()
        {
            // Unlike LessonPoint, the primary key is the whole six-column location, so each user
            // has at most one row per CDNo, IsClassBook, LessonNo, PartNo and SubpartNo, and a
            // second insert for the same spot fails.
            return "CREATE TABLE SubpartPoint"
              + " ("
              + "UserCode NUMBER(10) NOT NULL ,"
              + "CDNo NUMBER(3) NOT NULL ,"
              + "IsClassBook NUMBER(3) NOT NULL ,"
              + "LessonNo NUMBER(3) NOT NULL ,"
              + "PartNo NUMBER(3) NOT NULL ,"
              + "SubpartNo NUMBER(3) NOT NULL ,"
              + "CorrectAnswered NUMBER(5) NULL ,"
              + "WrongAnswered NUMBER(5) NULL ,"
              + "Valid NUMBER(3) NOT NULL ,"
              + "CONSTRAINT PK_SubpartPoint PRIMARY KEY (UserCode,CDNo,IsClassBook,LessonNo,PartNo,SubpartNo)"
              + ")";
        }

        public string CreateUserNoteTable()
        {
            // Among the display columns only RightAlign is NOT NULL, so every insert must supply
            // it, while NoteText may be null and holds at most 2000 characters.
            return "CREATE TABLE UserNote"
              + " ("
              + "Id NUMBER(10) NOT NULL ,"
              + "UserCode NUMBER(10) NOT NULL ,"
              + "BookNo NUMBER(3) NOT NULL ,"
              + "IsClassBook NUMBER(3) NOT NULL ,"
              + "LessonNo NUMBER(3) NOT NULL ,"
              + "PartNo NUMBER(3) NOT NULL ,"
              + "SubpartNo NUMBER(3) NOT NULL ,"
              + "NoteText NVARCHAR2(2000) NULL ,"
              + "R NUMBER(3) NULL ,"
              + "G NUMBER(3) NULL ,"
              + "B NUMBER(3) NULL ,"
              + "XOfs NUMBER(10) NULL ,"
              + "YOfs NUMBER(10) NULL ,"
              + "CharNo NUMBER(10) NULL ,"
              + "GroupNo NUMBER(3) NULL ,"
              + "IsOnScrollableArea NUMBER(3) NULL ,"
              + "WindowStatus NUMBER(3) NULL ,"
              + "OnSurface NUMBER(3) NULL ,"
              + "RightAlign NUMBER(3) NOT NULL ,"
              + "CONSTRAINT PK_UserNote PRIMARY KEY (Id)"
              + ")";
        }
    }
}
