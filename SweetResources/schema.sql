-- The program's database. The OleDb stand-in (stubs/OleDb.cs) runs this on a new, empty database
-- file. Column types are Access's: BYTE, SHORT, INTEGER (Long), DATETIME, TEXT, LONGTEXT (Memo);
-- INTEGER PRIMARY KEY AUTOINCREMENT is the AutoNumber.

CREATE TABLE Configuration (
    Id INTEGER PRIMARY KEY,
    Sweet TEXT(20),
    Version TEXT(6),
    LastLoggedInUserCodeForBook1 INTEGER,
    LastLoggedInUserCodeForBook2 INTEGER,
    LastLoggedInUserCodeForBook3 INTEGER,
    LastLoggedInUserCodeForBook4 INTEGER,
    LastLoggedInUserCodeForBook5 INTEGER,
    LastLoggedInUserCodeForBook6 INTEGER
);

INSERT INTO Configuration (Id, Sweet, Version) VALUES (1, 'TopNotch', '5');

CREATE TABLE SweetUser (
    Code INTEGER PRIMARY KEY AUTOINCREMENT,
    Name TEXT(20) NOT NULL COLLATE NOCASE,
    Passwordd TEXT(15) NOT NULL,
    IsNetWorkUser BYTE,
    SpeechConfidenceLevel SHORT,
    BookNo BYTE,
    IsClassBook BYTE,
    LessonNo BYTE,
    PartNo BYTE,
    SubpartNo BYTE,
    ShowResolutionMsg BYTE,
    IsInroductionMovieSeen BYTE,
    IsPasswordReset BYTE,
    HasAdminRights BYTE,
    LastInteractionTime DATETIME,
    IsLogin BYTE DEFAULT 0
);

CREATE TABLE LessonPoint (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UserCode INTEGER,
    CDNo BYTE,
    IsClassBook BYTE,
    LessonNo BYTE,
    EqLessonNo BYTE,
    Phase BYTE,
    CreateDate DATETIME,
    TotalExercises SHORT,
    TotalPoints SHORT,
    TotalWrongAnswered SHORT
);

CREATE TABLE SubpartPoint (
    UserCode INTEGER,
    CDNo BYTE,
    IsClassBook BYTE,
    UnitNo BYTE,
    LessonNo BYTE,
    PartNo BYTE,
    SubpartNo BYTE,
    CorrectAnswered SHORT,
    WrongAnswered SHORT,
    Valid BYTE,
    PRIMARY KEY (UserCode, CDNo, IsClassBook, UnitNo, LessonNo, PartNo, SubpartNo)
);

CREATE TABLE UserNote (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UserCode INTEGER,
    BookNo BYTE,
    IsClassBook BYTE,
    UnitNo BYTE,
    LessonNo BYTE,
    PartNo BYTE,
    SubpartNo BYTE,
    NoteText LONGTEXT,
    R BYTE,
    G BYTE,
    B BYTE,
    XOfs INTEGER,
    YOfs INTEGER,
    CharNo INTEGER,
    GroupNo BYTE,
    IsOnScrollableArea BYTE,
    WindowStatus BYTE,
    OnSurface BYTE,
    RightAlign BYTE
);

CREATE TABLE UserHistory (
    UserCode INTEGER,
    CDNo BYTE,
    IsClassBook BYTE,
    UnitNo BYTE,
    LessonNo BYTE,
    PartNo BYTE,
    SubpartNo BYTE,
    VisitedDate DATETIME
);

CREATE TABLE UserAnswer (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    UserCode INTEGER,
    BookNo BYTE,
    IsClassBook BYTE,
    UnitNo BYTE,
    LessonNo BYTE,
    PartNo BYTE,
    SubpartNo BYTE,
    AnswerText LONGTEXT,
    TextBoxNo INTEGER,
    TableRow INTEGER,
    TableColumn INTEGER
);
