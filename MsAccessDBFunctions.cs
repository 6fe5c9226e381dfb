/*
 * Builds SQL text for Microsoft Access through IDBFunctions: a server-time query and a
 * minutes-since-now expression, while every table-creation method returns an empty string.
 */
namespace Fennoro
{
    public class MsAccessDBFunctions : IDBFunctions
    {
        public string GetServerDate()
        {
            return "select now()";
        }
        public string DateDifferenceFrowNow(string firstDateTime)
        {
            // Interval 'n' gives whole minutes from firstDateTime to now(); the argument is pasted
            // in verbatim, so it must already be an Access expression.
            return "DATEDIFF('n'," + firstDateTime + ", now())";
        }
        public string CreateConfigurationTable()
        {
            return "";
        }

        public string CreateUserTable()
        {
            return "";
        }

        public string CreateLessonPointTable()
        {
            return "";
        }

        public string CreateSubpartPointTable()
        {
            return "";
        }

        public string CreateUserNoteTable()
        {
            return "";
        }
    }
}
