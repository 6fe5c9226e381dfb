using System;
using System.Data.OleDb;

namespace Fennoro
{
    /// <summary>
    /// State and database helpers of the network edition.
    /// </summary>
    public static class SweetLibraryNetwork
    {
        public static bool HasCurrentUserAdminRights = false;

        // "" until ChangePassword stores the encoded new password; "" again when it is cancelled
        public static string NewPassword = "";

        // a user whose last interaction is this many minutes old or more counts as inactive
        public static int UserCheckActivationInterval = 10;

        private static IDBFunctions dbFunctionObj;

        //==============================
        // the SQL dialect of the database that SweetLibrary.dbConnectionString names
        public static IDBFunctions dbFunction
        {
            get
            {
                if (dbFunctionObj == null)
                {
                    string provider = ConnectionStringValue("Provider").ToUpper();

                    if (provider.StartsWith("SQLOLEDB") || provider.StartsWith("SQLNCLI"))
                        dbFunctionObj = new MsSQLDBFunctions();
                    else if (provider.StartsWith("ORAOLEDB") || provider.StartsWith("MSDAORA"))
                        dbFunctionObj = new OracleDBFunctions();
                    else
                        dbFunctionObj = new MsAccessDBFunctions();
                }
                return dbFunctionObj;
            }
        }

        //==============================
        // the machine that holds the database: the server of a SQL Server or Oracle connection,
        // the host of a shared (\\host\share\...) database file, else this machine
        public static string ServerIPOrName
        {
            get
            {
                string dataSource = ConnectionStringValue("Data Source");

                if (dataSource.StartsWith(@"\\"))
                    return dataSource.Substring(2).Split('\\')[0];
                if (dbFunction is MsAccessDBFunctions)
                    return Environment.MachineName;
                return dataSource.Split('\\', ':', '/')[0];
            }
        }

        //==============================
        private static string ConnectionStringValue(string key)
        {
            System.Data.Common.DbConnectionStringBuilder builder = new System.Data.Common.DbConnectionStringBuilder();
            builder.ConnectionString = SweetLibrary.dbConnectionString;

            object value;
            if (builder.TryGetValue(key, out value))
                return value.ToString();
            return "";
        }

        //==============================
        // the date and time of the database server
        public static DateTime GetServerDate()
        {
            OleDbConnection conn = new OleDbConnection();
            conn.ConnectionString = SweetLibrary.dbConnectionString;

            OleDbCommand cmd = new OleDbCommand(dbFunction.GetServerDate(), conn);

            conn.Open();
            try
            {
                return Convert.ToDateTime(cmd.ExecuteScalar());
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
