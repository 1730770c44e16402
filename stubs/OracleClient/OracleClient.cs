// Stand-in for System.Data.OracleClient (Microsoft's Oracle provider), which needs Oracle's native
// client and an Oracle server. It keeps the types and members the program calls and hands the
// program's Oracle SQL to MariaDB in its Oracle mode through MySql.Data: the connection opens the
// database SID on HOST (port 3306) as User Id/Password, each statement has its :name parameters
// turned into @name, and only the Oracle forms MariaDB rejects are mended (see OracleSql.Mend).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : IDisposable
    {
        internal readonly MySqlConnection inner = new MySqlConnection();

        public OracleConnection() { }

        public OracleConnection(string connectionString)
        {
            inner.ConnectionString = ToMySql(connectionString);
        }

        public ConnectionState State { get { return inner.State; } }

        public void Open()
        {
            inner.Open();
            // Oracle's string literals take a backslash as it is, hence NO_BACKSLASH_ESCAPES.
            using (MySqlCommand c = new MySqlCommand("SET SESSION sql_mode='ORACLE,NO_BACKSLASH_ESCAPES'", inner))
                c.ExecuteNonQuery();
        }

        public void Close() { inner.Close(); }

        public void Dispose() { inner.Dispose(); }

        public OracleCommand CreateCommand() { return new OracleCommand(null, this); }

        // "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=h)(PORT=1521))(CONNECT_DATA=(SID=db)));User Id=u; Password=p"
        static string ToMySql(string oracle)
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder();
            b.Server = Part(oracle, @"\(HOST=([^)]*)\)");
            b.Port = 3306;
            b.Database = Part(oracle, @"\(SID=([^)]*)\)");
            b.UserID = Part(oracle, @"User Id=([^;]*)");
            b.Password = Part(oracle, @"Password=([^;]*)");
            b.CharacterSet = "utf8mb4";
            b.SslMode = MySqlSslMode.Disabled;
            return b.ConnectionString;
        }

        static string Part(string s, string pattern)
        {
            Match m = Regex.Match(s ?? "", pattern, RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value.Trim() : "";
        }
    }

    public sealed class OracleParameter
    {
        public OracleParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        internal readonly string ParameterName;
        internal readonly object Value;
    }

    public sealed class OracleParameterCollection
    {
        internal readonly List<OracleParameter> items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter value)
        {
            items.Add(value);
            return value;
        }
    }

    public sealed class OracleCommand : IDisposable
    {
        readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand() { CommandType = CommandType.Text; }

        public OracleCommand(string commandText, OracleConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OracleConnection Connection { get; set; }
        public OracleParameterCollection Parameters { get { return parameters; } }

        public int ExecuteNonQuery()
        {
            using (MySqlCommand c = ToMySql()) return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (MySqlCommand c = ToMySql()) return c.ExecuteScalar();
        }

        public OracleDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        // The rows are read at once: Oracle lets a connection hold several open readers, MySQL does not.
        public OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            DataTable table = new DataTable();
            // The adapter opens a closed connection for this query and closes it again afterwards,
            // so a reader comes back even when Open was never called, whereas the real
            // OracleCommand throws InvalidOperationException when its connection is not open.
            using (MySqlCommand c = ToMySql()) new MySqlDataAdapter(c).Fill(table);
            // With CloseConnection the connection is closed here, before the caller reads a single
            // row, while the real provider closes it only when the reader is closed; reading still
            // works because every row is already in the table.
            if ((behavior & CommandBehavior.CloseConnection) != 0)
                Connection.Close();
            return new OracleDataReader(table.CreateDataReader());
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas the real OracleCommand is a Component and its
        /// Dispose runs component disposal.
        /// </summary>
        public void Dispose() { }

        internal MySqlCommand ToMySql()
        {
            if (Connection == null)
                throw new InvalidOperationException("OracleCommand has no connection.");
            MySqlCommand c = new MySqlCommand(OracleSql.Mend(CommandText), Connection.inner);
            c.CommandType = CommandType;
            foreach (OracleParameter p in parameters.items)
                c.Parameters.AddWithValue("@" + p.ParameterName.TrimStart(':'), p.Value ?? DBNull.Value);
            if (c.Parameters.Count > 0) c.Prepare();
            return c;
        }
    }

    public sealed class OracleDataAdapter
    {
        readonly OracleCommand selectCommand;

        public OracleDataAdapter(OracleCommand selectCommand) { this.selectCommand = selectCommand; }

        public int Fill(DataSet dataSet)
        {
            using (MySqlCommand c = selectCommand.ToMySql()) return new MySqlDataAdapter(c).Fill(dataSet);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (MySqlCommand c = selectCommand.ToMySql()) return new MySqlDataAdapter(c).Fill(dataSet, srcTable);
        }
    }

    /// <summary>
    /// A reader over rows already fetched; DataTable.Load and using blocks take it as any data reader.
    /// </summary>
    public sealed class OracleDataReader : DbDataReader
    {
        readonly DbDataReader rows;

        internal OracleDataReader(DbDataReader rows) { this.rows = rows; }

        public override bool Read() { return rows.Read(); }
        public override void Close() { rows.Close(); }
        public override DataTable GetSchemaTable() { return rows.GetSchemaTable(); }
        public override bool NextResult() { return rows.NextResult(); }
        public override int Depth { get { return rows.Depth; } }
        public override int FieldCount { get { return rows.FieldCount; } }
        public override bool HasRows { get { return rows.HasRows; } }
        public override bool IsClosed { get { return rows.IsClosed; } }
        public override int RecordsAffected { get { return rows.RecordsAffected; } }
        public override object this[int ordinal] { get { return rows[ordinal]; } }
        public override object this[string name] { get { return rows[name]; } }
        public override string GetName(int ordinal) { return rows.GetName(ordinal); }
        public override int GetOrdinal(string name) { return rows.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return rows.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return rows.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return rows.GetValue(ordinal); }
        public override int GetValues(object[] values) { return rows.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return rows.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return rows.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return rows.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return rows.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return rows.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return rows.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return rows.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return rows.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return rows.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return rows.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return rows.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return rows.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return rows.GetString(ordinal); }
        public override IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
    }

    /// <summary>
    /// The few Oracle forms that MariaDB's Oracle mode rejects, rewritten; everything else is passed as written.
    /// </summary>
    static class OracleSql
    {
        static readonly Regex DeleteWithoutFrom = new Regex(@"^\s*delete\s+(?!from\b)", RegexOptions.IgnoreCase);
        static readonly Regex InsertAlias = new Regex(@"^(\s*insert\s+into\s+[^\s(]+)\s+(?!values\b|select\b)(\w+)\s*\(([^)]*)\)", RegexOptions.IgnoreCase);
        static readonly Regex Parameter = new Regex(@"(?<![\w:@]):([A-Za-z_]\w*)");
        static readonly Regex GluedAndOr = new Regex(@"(?<![\w.])(\d+(?:\.\d+)?)(and|or)(?!\w)", RegexOptions.IgnoreCase);
        // a column that Oracle allows bare and MariaDB reserves
        static readonly Regex ReservedColumn = new Regex(@"(?<=[\s,.(])DESCRIBE(?![\w""])", RegexOptions.IgnoreCase);

        internal static string Mend(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            // delete T where ...  ->  delete from T where ...
            sql = DeleteWithoutFrom.Replace(sql, "delete from ", 1);
            // insert into T t (t.a, t.b) ...  ->  insert into T (a, b) ...
            sql = InsertAlias.Replace(sql, m => m.Groups[1].Value + " (" +
                Regex.Replace(m.Groups[3].Value, @"\b" + Regex.Escape(m.Groups[2].Value) + @"\s*\.\s*", "", RegexOptions.IgnoreCase) + ")", 1);
            // Outside quoted text: :name -> @name, 1=1and -> 1=1 and, and the reserved column quoted.
            StringBuilder sb = new StringBuilder(sql.Length + 8);
            int i = 0;
            while (i < sql.Length)
            {
                char q = sql[i];
                if (q == '\'' || q == '"')
                {
                    int end = i + 1;
                    while (end < sql.Length)
                    {
                        if (sql[end] == q)
                        {
                            if (end + 1 < sql.Length && sql[end + 1] == q) { end += 2; continue; }
                            break;
                        }
                        end++;
                    }
                    end = Math.Min(end + 1, sql.Length);
                    sb.Append(sql, i, end - i);
                    i = end;
                    continue;
                }
                int next = sql.IndexOfAny(new[] { '\'', '"' }, i);
                if (next < 0) next = sql.Length;
                string plain = sql.Substring(i, next - i);
                plain = Parameter.Replace(plain, "@$1");
                plain = GluedAndOr.Replace(plain, "$1 $2");
                plain = ReservedColumn.Replace(plain, "\"DESCRIBE\"");
                sb.Append(plain);
                i = next;
            }
            return sb.ToString();
        }
    }
}
