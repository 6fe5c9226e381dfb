using System.Data;

namespace SweetOther
{
  /// <summary>
  /// The tables of the progress report that ProgressReport fills for the one-lesson charts and
  /// the visit history. Each table makes its columns when it is created.
  /// </summary>
  public static class ProgressReportDataSet
  {
    /// <summary>
    /// Percent of right answers of one lesson per phase (1 to 5); Percent is 0 to 1 or empty.
    /// </summary>
    public class OneLessonPercentTableDataTable : DataTable
    {
      public OneLessonPercentTableDataTable()
        : base("OneLessonPercentTable")
      {
        this.Columns.Add("Phase", typeof(int));
        this.Columns.Add("Percent", typeof(double));
      }
    }

    /// <summary>
    /// Right, wrong and unanswered exercises of one lesson per phase (1 to 5).
    /// </summary>
    public class OneLessonAnswerdedTableDataTable : DataTable
    {
      public OneLessonAnswerdedTableDataTable()
        : base("OneLessonAnswerdedTable")
      {
        this.Columns.Add("Phase", typeof(short));
        this.Columns.Add("Correct", typeof(short));
        this.Columns.Add("Wrong", typeof(short));
        this.Columns.Add("NotAnswered", typeof(short));
      }
    }

    /// <summary>
    /// The user's last visits, as shown: row number, book, Farsi date, unit, lesson and part
    /// names, and the sub-part letter.
    /// </summary>
    public class UserHistoryTableDataTable : DataTable
    {
      public UserHistoryTableDataTable()
        : base("UserHistoryTable")
      {
        this.Columns.Add("Row", typeof(string));
        this.Columns.Add("BookType", typeof(string));
        this.Columns.Add("VisitedDate", typeof(string));
        this.Columns.Add("Unit", typeof(string));
        this.Columns.Add("Lesson", typeof(string));
        this.Columns.Add("Part", typeof(string));
        this.Columns.Add("Subpart", typeof(string));
      }
    }
  }
}
