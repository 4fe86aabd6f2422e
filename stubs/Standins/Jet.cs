// Stand-in for the Access/Jet OLE DB engine (Microsoft.Jet.OLEDB through OleDb): a DbProviderFactory over
// Mono.Data.Sqlite that accepts the Access SQL the app writes (#date# literals, cDate, Format).
// Registered by App.config under the invariant name "ElreRex.Jet".
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Standins
{
    public sealed class JetProviderFactory : DbProviderFactory
    {
        public static readonly JetProviderFactory Instance = new JetProviderFactory();

        JetProviderFactory() { }

        public override DbConnection CreateConnection() { return new JetConnection(); }

        public override DbCommand CreateCommand() { return new JetCommand(); }

        public override DbParameter CreateParameter() { return new SqliteParameter(); }
    }

    // Wraps a SqliteConnection (sealed). "Data Source=ElreRex.db": a relative path is taken from
    // the application's base directory. An empty database gets DB.sql from that directory on Open.
    public sealed class JetConnection : DbConnection
    {
        static readonly object SchemaLock = new object();
        readonly SqliteConnection inner = new SqliteConnection();
        string connectionString = "";

        static JetConnection()
        {
            SqliteFunction.RegisterFunction(typeof(JetFormatFunction));
            SqliteFunction.RegisterFunction(typeof(JetCDateFunction));
        }

        public JetConnection() { }

        public JetConnection(string connectionString) { ConnectionString = connectionString; }

        internal SqliteConnection Inner { get { return inner; } }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? "";
                inner.ConnectionString = ToSqlite(connectionString);
            }
        }

        static string ToSqlite(string cs)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = cs };
            b.Remove("Provider");
            string path = null;
            foreach (var key in new[] { "Data Source", "DataSource" })
            {
                if (b.ContainsKey(key)) { path = Convert.ToString(b[key]); b.Remove(key); }
            }
            if (!string.IsNullOrEmpty(path) && path != ":memory:")
            {
                path = path.Replace("|DataDirectory|", AppDomain.CurrentDomain.BaseDirectory);
                if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
                if (!Path.IsPathRooted(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            }
            if (path != null) b["Data Source"] = path;
            if (!b.ContainsKey("Version")) b["Version"] = "3";
            return b.ConnectionString;
        }

        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }

        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }

        public override void Close() { inner.Close(); }

        public override void Open()
        {
            // On Open, SQLite creates an empty database when the file is missing, and then DB.sql
            // fills it if that script exists. The Jet engine would instead throw when the .mdb
            // file is missing.
            inner.Open();
            lock (SchemaLock)
            {
                using (var count = new SqliteCommand("select count(*) from sqlite_master where type='table'", inner))
                {
                    if (Convert.ToInt64(count.ExecuteScalar()) > 0) return;
                }
                string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB.sql");
                if (!File.Exists(schema)) return;
                using (var run = new SqliteCommand(File.ReadAllText(schema), inner))
                    run.ExecuteNonQuery();
            }
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return inner.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand() { return new JetCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    // Wraps a SqliteCommand; the Access SQL is rewritten just before it runs.
    public sealed class JetCommand : DbCommand
    {
        readonly SqliteCommand inner = new SqliteCommand();
        JetConnection connection;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (JetConnection)value;
                inner.Connection = connection == null ? null : connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return inner.Transaction; }
            set { inner.Transaction = (SqliteTransaction)value; }
        }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { Ready().Prepare(); }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return Ready().ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Ready().ExecuteScalar(); }

        SqliteCommand Ready()
        {
            inner.CommandText = AccessSql.Rewrite(CommandText);
            return inner;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    // Access SQL -> SQLite: #yyyy/M/d[ time]# (also #M/d/yyyy#, Access's own order) becomes
    // 'yyyy/MM/dd'. Quoted strings are left alone.
    public static class AccessSql
    {
        static readonly Regex Quoted = new Regex("('(?:[^']|'')*')");
        static readonly Regex YearFirst = new Regex(
            @"#\s*(\d{4})[/.-](\d{1,2})[/.-](\d{1,2})(?:[ T][0-9:. ]*(?:[AaPp][Mm])?)?\s*#");
        static readonly Regex YearLast = new Regex(
            @"#\s*(\d{1,2})[/.-](\d{1,2})[/.-](\d{4})(?:[ T][0-9:. ]*(?:[AaPp][Mm])?)?\s*#");

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql) || sql.IndexOf('#') < 0) return sql;
            var parts = Quoted.Split(sql);
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].StartsWith("'")) continue;
                // Any time part in the literal is dropped, so #2026/3/1 10:30# becomes
                // '2026/03/01'. The result is text that compares as a string, whereas Access keeps
                // the time and compares date values.
                parts[i] = YearFirst.Replace(parts[i], m => Literal(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value));
                parts[i] = YearLast.Replace(parts[i], m => Literal(m.Groups[3].Value, m.Groups[1].Value, m.Groups[2].Value));
            }
            return string.Concat(parts);
        }

        static string Literal(string y, string m, string d)
        {
            return "'" + y + "/" + m.PadLeft(2, '0') + "/" + d.PadLeft(2, '0') + "'";
        }

        static readonly string[] DateForms = Build();

        static string[] Build()
        {
            var dates = new[] { "dd/MM/yyyy", "d/M/yyyy", "yyyy/MM/dd", "yyyy/M/d", "yyyy-MM-dd", "yyyy-M-d" };
            var times = new[] { "", " HH:mm:ss", " H:mm:ss", " HH:mm", " H:mm", " hh:mm:ss tt", " h:mm:ss tt",
                                " HH:mm:ss.FFFFFFF", "THH:mm:ss", "THH:mm:ss.FFFFFFF" };
            var all = new System.Collections.Generic.List<string>();
            foreach (var d in dates) foreach (var t in times) all.Add(d + t);
            return all.ToArray();
        }

        // A date in dd/MM/yyyy or yyyy/MM/dd (either with a time part), invariant culture.
        public static bool TryDate(object value, out DateTime date)
        {
            if (value is DateTime) { date = (DateTime)value; return true; }
            var s = Convert.ToString(value, CultureInfo.InvariantCulture);
            date = default(DateTime);
            return s != null && DateTime.TryParseExact(s.Trim(), DateForms, CultureInfo.InvariantCulture,
                DateTimeStyles.AllowWhiteSpaces, out date);
        }
    }

    // Format(value, 'yyyy/MM/dd'): the value as a date in the given .NET format; otherwise the value as text.
    [SqliteFunction(Name = "Format", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class JetFormatFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            object value = args[0];
            if (value == null || value is DBNull) return DBNull.Value;
            DateTime date;
            string format = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(format) && AccessSql.TryDate(value, out date))
            {
                // Access writes months as mm too; with no hour in the format, m means month.
                if (format.IndexOf('h') < 0 && format.IndexOf('H') < 0) format = format.Replace('m', 'M');
                return date.ToString(format, CultureInfo.InvariantCulture);
            }
            // A value that is not a date comes back as plain text with the format ignored, whereas
            // Access's Format applies number formats such as "0.00" to numbers.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    // cDate(x): x as 'yyyy/MM/dd' text (plus ' HH:mm:ss' when it has a time of day) if it is a date,
    // else x unchanged; so cDate values compare as dates.
    [SqliteFunction(Name = "cDate", Arguments = 1, FuncType = FunctionType.Scalar)]
    public sealed class JetCDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime date;
            // A value that is not a date is returned unchanged, where Access's cDate raises a
            // type-mismatch error. A date is returned as text, not as a date value.
            if (!AccessSql.TryDate(args[0], out date)) return args[0];
            return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy/MM/dd" : "yyyy/MM/dd HH:mm:ss",
                CultureInfo.InvariantCulture);
        }
    }
}
