namespace Fennoro
{
    /// <summary>
    /// The SQL that differs between the database kinds (MsAccessDBFunctions, MsSQLDBFunctions,
    /// OracleDBFunctions). SweetLibraryNetwork.dbFunction holds the one that fits the connection.
    /// </summary>
    public interface IDBFunctions
    {
        string GetServerDate();
        string DateDifferenceFrowNow(string firstDateTime);
        string CreateConfigurationTable();
        string CreateUserTable();
        string CreateLessonPointTable();
        string CreateSubpartPointTable();
        string CreateUserNoteTable();
    }
}
