// Stand-in for SQL Server: an ADO.NET provider over SQLite (Mono.Data.Sqlite). It runs the program's T-SQL on the
// SQLite file that the connection string names, after rewriting only the SQL Server forms that the code sends.
// mm40Database reaches it through the provider name in the program's config, as it would reach SqlClient.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        public static readonly StandInFactory Instance = new StandInFactory();

        static StandInFactory()
        {
            SqliteFunction.RegisterFunction(typeof(mm全角数字));
            SqliteFunction.RegisterFunction(typeof(mm_left));
            SqliteFunction.RegisterFunction(typeof(mm_right));
        }

        /// <summary>
        /// Only CreateConnection is overridden, so CreateCommand, CreateParameter and the other
        /// factory methods fall back to DbProviderFactory and give null, unlike SqlClientFactory,
        /// which returns SqlClient objects.
        /// </summary>
        public override DbConnection CreateConnection() => new StandInConnection();
    }

    public sealed class StandInConnection : DbConnection
    {
        readonly SqliteConnection inner = new SqliteConnection();
        string connectionString = "";

        public override string ConnectionString
        {
            get { return connectionString; }
            // A relative Data Source is resolved against the application's base directory;
            // SqlConnection takes no file path here and expects SQL Server keywords.
            set
            {
                connectionString = value;
                var b = new SqliteConnectionStringBuilder(value);
                if (!Path.IsPathRooted(b.DataSource))
                {
                    b.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, b.DataSource);
                }
                inner.ConnectionString = b.ConnectionString;
            }
        }
        public override string Database => inner.Database;
        public override string DataSource => inner.DataSource;
        public override string ServerVersion => inner.ServerVersion;
        public override ConnectionState State => inner.State;
        public override void ChangeDatabase(string databaseName) => inner.ChangeDatabase(databaseName);
        public override void Open() => inner.Open();
        public override void Close() => inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new StandInCommand(inner.CreateCommand()) { Connection = this };
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) => inner.GetSchema(collectionName, restrictionValues);
        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInCommand : DbCommand
    {
        readonly SqliteCommand inner;
        DbConnection connection;

        internal StandInCommand(SqliteCommand inner) { this.inner = inner; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get { return connection; } set { connection = value; } }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        /// <summary>
        /// The transaction is only stored and never handed to the SQLite command, and there is no
        /// check like SqlCommand's, which throws when its connection has a pending local
        /// transaction that the command does not carry.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() => inner.Cancel();
        /// <summary>
        /// Does nothing, where SqlCommand.Prepare builds a prepared statement on the server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        public override int ExecuteNonQuery()
        {
            inner.CommandText = ToSqlite(CommandText);
            return inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            var dt = xQuery();
            return dt.Rows.Count == 0 || dt.Columns.Count == 0 ? null : dt.Rows[0][0];
        }

        /// <summary>
        /// The behavior argument is ignored, so CommandBehavior.CloseConnection and similar flags
        /// have no effect here, unlike in SqlCommand.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => xQuery().CreateDataReader();

        /// <summary>結果を読み切り、宣言された型で返す。宣言のない整数は SQL Server の int と同じく Int32 に、すべて NULL の列は文字列にする。</summary>
        DataTable xQuery()
        {
            inner.CommandText = ToSqlite(CommandText);
            var dt = new DataTable();
            using (var r = inner.ExecuteReader())
            {
                var rows = new List<object[]>();
                while (r.Read())
                {
                    var values = new object[r.FieldCount];
                    r.GetValues(values);
                    rows.Add(values);
                }
                for (int i = 0; i < r.FieldCount; i++)
                {
                    Type t = r.GetDataTypeName(i) == "" ? null : r.GetFieldType(i);
                    if (t == null)
                    {
                        foreach (var ro in rows)
                        {
                            var v = ro[i];
                            if (v == DBNull.Value) continue;
                            var vt = v is long l && l >= int.MinValue && l <= int.MaxValue ? typeof(int) : v.GetType();
                            t = t == null || t == vt ? vt : (t == typeof(int) && vt == typeof(long) ? vt : typeof(object));
                        }
                    }
                    string name = r.GetName(i);
                    // Repeated column names get a number suffix, so id, id, id become id, id1,
                    // id2, where SqlDataReader reports each name as the query gives it.
                    for (int n = 1; dt.Columns.Contains(name); n++) name = r.GetName(i) + n;
                    dt.Columns.Add(name, t ?? typeof(string));
                }
                foreach (var ro in rows)
                {
                    for (int i = 0; i < ro.Length; i++)
                    {
                        if (ro[i] != DBNull.Value && dt.Columns[i].DataType != typeof(object)) ro[i] = Convert.ChangeType(ro[i], dt.Columns[i].DataType);
                    }
                    dt.Rows.Add(ro);
                }
            }
            return dt;
        }

        /// <summary>プログラムが送る SQL Server の書き方だけを SQLite の書き方に直す。</summary>
        public static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"(\[multimarker\]\.)?\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b(left|right)\s*\(", "mm_$1(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"=\s*any\s*\(", "in (", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @",\s*\)", ")");
            sql = Regex.Replace(sql, @"'(\d{4})/(\d{2})/(\d{2})'", "'$1-$2-$3'");
            // 日付を bigint にすると、SQL Server と同じく 1900-01-01 からの日数にする（日付でない値はそのまま）
            sql = Regex.Replace(sql, @"\bcast\s*\(\s*([\w.\[\]]+)\s+as\s+bigint\s*\)",
                "cast(case when $1 like '____-__-__%' then julianday($1) - julianday('1900-01-01') else $1 end as bigint)", RegexOptions.IgnoreCase);
            sql = xConvert(sql);
            return xConcat(sql);
        }

        /// <summary>convert(nvarchar(n), x) → cast(x as nvarchar(n))</summary>
        static string xConvert(string sql)
        {
            var m = Regex.Match(sql, @"\bconvert\s*\(\s*(\w+(\s*\(\s*\d+\s*\))?)\s*,", RegexOptions.IgnoreCase);
            while (m.Success)
            {
                int depth = 1, end = m.Index + m.Length;
                for (; end < sql.Length && depth > 0; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')') depth--;
                }
                string value = sql.Substring(m.Index + m.Length, end - 1 - m.Index - m.Length);
                string cast = "cast(" + value + " as " + m.Groups[1].Value + ")";
                sql = sql.Substring(0, m.Index) + cast + sql.Substring(end);
                m = Regex.Match(sql, @"\bconvert\s*\(\s*(\w+(\s*\(\s*\d+\s*\))?)\s*,", RegexOptions.IgnoreCase);
            }
            return sql;
        }

        /// <summary>文字列リテラルの隣の + を || にする。</summary>
        static string xConcat(string sql)
        {
            var sb = new StringBuilder();
            bool inLiteral = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') inLiteral = !inLiteral;
                if (c != '+' || inLiteral)
                {
                    sb.Append(c);
                    continue;
                }
                int p = i - 1, n = i + 1;
                while (p >= 0 && char.IsWhiteSpace(sql[p])) p--;
                while (n < sql.Length && char.IsWhiteSpace(sql[n])) n++;
                bool literal = (p >= 0 && sql[p] == '\'') || (n < sql.Length && sql[n] == '\'');
                sb.Append(literal ? "||" : "+");
            }
            return sb.ToString();
        }
    }

    /// <summary>データベースの関数 dbo.mm全角数字: 半角数字を全角にする。</summary>
    [SqliteFunction(Name = "mm全角数字", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class mm全角数字 : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value) return DBNull.Value;
            var sb = new StringBuilder();
            foreach (char c in Convert.ToString(args[0])) sb.Append(c >= '0' && c <= '9' ? (char)(c - '0' + '０') : c);
            return sb.ToString();
        }
    }

    [SqliteFunction(Name = "mm_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class mm_left : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value) return DBNull.Value;
            string s = Convert.ToString(args[0]);
            // A NULL length throws InvalidCastException from Convert.ToInt32, as it does in
            // mm_right, whereas SQL Server's LEFT and RIGHT return NULL.
            int n = Convert.ToInt32(args[1]);
            return s.Length <= n ? s : s.Substring(0, n);
        }
    }

    [SqliteFunction(Name = "mm_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    public class mm_right : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] == DBNull.Value) return DBNull.Value;
            string s = Convert.ToString(args[0]);
            int n = Convert.ToInt32(args[1]);
            return s.Length <= n ? s : s.Substring(s.Length - n);
        }
    }
}
