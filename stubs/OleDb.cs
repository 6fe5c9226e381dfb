// Stands in for the OLE DB provider and the Access (.mdb) database: Mono's System.Data.OleDb throws
// NotImplementedException. These classes keep the System.Data.OleDb names and members that the
// program uses and hand the work on to SQLite through Mono.Data.Sqlite. The connection string's
// Data Source names the database file (relative to the program folder); a missing file is created
// from SweetResources/schema.sql. Values come back typed as Access gives them, by the declared
// column type: BYTE byte, SHORT short, INTEGER int, DATETIME DateTime, BIT bool, TEXT string.
// Access SQL that SQLite lacks: now() and DATEDIFF() are added as functions, @@IDENTITY becomes
// last_insert_rowid(), and '/' divides as floating point, as in Access.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
        Double = 5,
        Date = 7,
        Boolean = 11,
        UnsignedTinyInt = 17,
        VarWChar = 202
    }

    //==========================================
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public string ConnectionString { get; set; }

        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(AccessNow));
            SqliteFunction.RegisterFunction(typeof(AccessDateDiff));
        }

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        //==========================================
        public void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection is already open.");

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString;
            string path = builder["Data Source"].ToString().Replace('\\', '/');
            if (!Path.IsPathRooted(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);

            bool isNew = !File.Exists(path);
            sqlite = new SqliteConnection("Data Source=" + path);
            sqlite.Open();
            if (isNew)
            {
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SweetResources/schema.sql"));
                using (SqliteCommand cmd = new SqliteCommand(schema, sqlite))
                    cmd.ExecuteNonQuery();
            }
        }

        //==========================================
        public void Close()
        {
            if (sqlite != null)
            {
                sqlite.Dispose();
                sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        //==========================================
        public OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return new OleDbTransaction(sqlite.BeginTransaction());
        }

        public OleDbTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }
    }

    //==========================================
    public class OleDbTransaction
    {
        internal SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            sqlite = transaction;
        }

        public void Commit()
        {
            sqlite.Commit();
        }

        public void Rollback()
        {
            sqlite.Rollback();
        }
    }

    //==========================================
    public class OleDbParameter
    {
        public string ParameterName;
        public OleDbType OleDbType;
        public object Value;
    }

    //==========================================
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter();
            parameter.ParameterName = parameterName;
            parameter.Value = value;
            Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter parameter = AddWithValue(parameterName, null);
            parameter.OleDbType = oleDbType;
            return parameter;
        }
    }

    //==========================================
    public class OleDbCommand : IDisposable
    {
        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }

        private OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        //==========================================
        // parameters bind to the ? markers by position, as in OLE DB; their names are ignored
        private SqliteCommand MakeSqliteCommand()
        {
            if (Connection == null || Connection.sqlite == null)
                throw new InvalidOperationException("The command requires an open connection.");

            SqliteCommand cmd = new SqliteCommand(Translate(CommandText), Connection.sqlite);
            if (Transaction != null)
                cmd.Transaction = Transaction.sqlite;

            foreach (OleDbParameter parameter in parameters)
            {
                object value = parameter.Value ?? DBNull.Value;
                if (value != DBNull.Value && (parameter.OleDbType == OleDbType.Date || value is DateTime))
                    value = Convert.ToDateTime(value).ToString(AccessNow.DateFormat, CultureInfo.InvariantCulture);
                SqliteParameter sqliteParameter = new SqliteParameter();
                sqliteParameter.Value = value;
                cmd.Parameters.Add(sqliteParameter);
            }
            return cmd;
        }

        //==========================================
        // Access SQL to SQLite, outside quoted text
        private static string Translate(string sql)
        {
            StringBuilder sb = new StringBuilder();
            bool inText = false;
            for (int i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'')
                    inText = !inText;

                if (!inText && sql[i] == '/')
                    sb.Append("*1.0/");
                else if (!inText && string.Compare(sql, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    sb.Append("last_insert_rowid()");
                    i += 9;
                }
                else
                    sb.Append(sql[i]);
            }
            return sb.ToString();
        }

        //==========================================
        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = MakeSqliteCommand())
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                if (reader.Read() && reader.FieldCount > 0)
                    return reader[0];
                return null;
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(MakeSqliteCommand().ExecuteReader());
        }

        public void Dispose()
        {
        }
    }

    //==========================================
    public class OleDbDataReader : IDisposable
    {
        internal SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            sqlite = reader;
        }

        public int FieldCount
        {
            get { return sqlite.FieldCount; }
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public object this[int i]
        {
            get { return ToAccessValue(sqlite.GetValue(i), AccessType(i)); }
        }

        public object this[string name]
        {
            get { return this[sqlite.GetOrdinal(name)]; }
        }

        public void Close()
        {
            sqlite.Close();
        }

        public void Dispose()
        {
            Close();
        }

        //==========================================
        // the type Access gives for the column's declared type; null for an expression
        internal Type AccessType(int i)
        {
            string declType = sqlite.GetDataTypeName(i).ToUpperInvariant();
            if (declType.IndexOf('(') >= 0)
                declType = declType.Substring(0, declType.IndexOf('('));

            switch (declType.Trim())
            {
                case "BYTE":
                    return typeof(byte);
                case "SHORT":
                case "SMALLINT":
                    return typeof(short);
                case "INTEGER":
                case "LONG":
                case "COUNTER":
                    return typeof(int);
                case "DATETIME":
                    return typeof(DateTime);
                case "BIT":
                case "YESNO":
                    return typeof(bool);
                case "DOUBLE":
                    return typeof(double);
                case "TEXT":
                case "LONGTEXT":
                case "MEMO":
                    return typeof(string);
            }
            return null;
        }

        internal static object ToAccessValue(object value, Type type)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (type != null)
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

            // an expression: numbers such as count(*) come as Access's Long, now() as a date
            DateTime date;
            if (value is long)
                return Convert.ToInt32(value);
            if (value is string && DateTime.TryParseExact((string)value, AccessNow.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return value;
        }
    }

    //==========================================
    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        //==========================================
        // adds the rows to the named table, creating it and any missing columns
        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable);

            bool wasClosed = SelectCommand.Connection.State == ConnectionState.Closed;
            if (wasClosed)
                SelectCommand.Connection.Open();
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader[i];
                        rows.Add(values);
                    }

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.sqlite.GetName(i);
                        if (table.Columns.Contains(name))
                            continue;
                        Type type = reader.AccessType(i);
                        foreach (object[] values in rows)
                            if (type == null && values[i] != DBNull.Value)
                                type = values[i].GetType();
                        table.Columns.Add(name, type ?? typeof(object));
                    }

                    foreach (object[] values in rows)
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < values.Length; i++)
                            row[reader.sqlite.GetName(i)] = values[i];
                        table.Rows.Add(row);
                    }
                    return rows.Count;
                }
            }
            finally
            {
                if (wasClosed)
                    SelectCommand.Connection.Close();
            }
        }
    }

    //==========================================
    // Access's Now(), as text in the format the stand-in stores dates in
    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class AccessNow : SqliteFunction
    {
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
        }
    }

    //==========================================
    // Access's DATEDIFF(interval, date1, date2) for the interval the program uses, 'n': the number
    // of minute boundaries between the two dates
    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal class AccessDateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime date1, date2;
            if (!DateTime.TryParse(Convert.ToString(args[1], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out date1) ||
                !DateTime.TryParse(Convert.ToString(args[2], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out date2))
                return DBNull.Value;
            return date2.Ticks / TimeSpan.TicksPerMinute - date1.Ticks / TimeSpan.TicksPerMinute;
        }
    }
}
