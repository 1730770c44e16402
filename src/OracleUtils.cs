using System;
using System.Data;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// Oracle数据访问 (patrol, equipment, marker, user and log screens). Each call opens its own
    /// connection and closes it again; errors are thrown to the caller.
    /// </summary>
    class OracleUtils
    {
        /// <summary>
        /// The main database, as OledbHelper reaches it. Utility's values arrive at login, so the
        /// string is built from them each time it is asked for.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            }
        }

        /// <summary>
        /// 返回DataSet
        /// </summary>
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
        {
            using (OracleConnection conn = new OracleConnection(connectionString))
            {
                conn.Open();
                DataSet ds = new DataSet();
                new OracleDataAdapter(CreateCommand(conn, commandType, commandText, commandParameters)).Fill(ds);
                return ds;
            }
        }

        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params OracleParameter[] commandParameters)
        {
            using (OracleConnection conn = new OracleConnection(connectionString))
            {
                conn.Open();
                return CreateCommand(conn, commandType, commandText, commandParameters).ExecuteScalar();
            }
        }

        /// <summary>
        /// 返回影响行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText)
        {
            using (OracleConnection conn = new OracleConnection(connectionString))
            {
                conn.Open();
                return CreateCommand(conn, commandType, commandText, null).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 返回DataReader; disposing the reader closes its connection.
        /// </summary>
        public static OracleDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            OracleConnection conn = new OracleConnection(connectionString);
            try
            {
                conn.Open();
                return CreateCommand(conn, commandType, commandText, null).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception)
            {
                conn.Close();
                throw;
            }
        }

        private static OracleCommand CreateCommand(OracleConnection conn, CommandType commandType, string commandText, OracleParameter[] commandParameters)
        {
            OracleCommand cmd = new OracleCommand(commandText, conn);
            cmd.CommandType = commandType;
            if (commandParameters != null)
            {
                foreach (OracleParameter p in commandParameters)
                    cmd.Parameters.Add(p);
            }
            return cmd;
        }
    }
}
