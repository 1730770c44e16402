/*
 * Static helpers that run SQL text against an Oracle database and return tables, data sets, counts
 * or scalars. Each method except sqlConnection and the five-argument overload builds the same
 * connection string from Utility's server, database, user and password settings. Each opens, runs
 * and closes the connection within the call. Most methods store their connection and command in
 * the shared static fields, overwriting what the previous call left there. Failures are handled
 * differently per method: a message box plus null, null, -1, 0 or a rethrown exception.
 */
using System;

using System.Data;
using System.Windows.Forms;
using System.Data.OracleClient;
using WHC.Pager.WinControl;
using WHC.Pager.Entity;
using System.Data.Odbc;
using System.Data.Sql;

namespace Zallavo
{
    class OledbHelper
    {
        /// <summary>
        /// Shared across the methods and overwritten by each call, so they hold only the most
        /// recent connection, command and reader.
        /// </summary>
        private static OracleConnection conn = null;
        private static OracleCommand oracleCmd = null;
        private static OracleDataReader oracleReader = null;
        /// <summary>
        /// 查询数据表
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static DataTable QueryTable(string cmdText)
        {
            // Port 1521 is fixed; the host, SID, user and password are read from Utility at each
            // call.
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST="+Utility.DBServer+")(PORT=1521))(CONNECT_DATA=(SID="+Utility.dbdatabase+")));Persist Security Info=True;User Id="+Utility.userID+"; Password="+Utility.DBPassword;
            try
            {
                // A connection is only created when conn is null. After another method has set
                // conn, including the five-argument overload when its Open failed, this method
                // opens that connection and ignores connStr.
                if (conn == null)
                    conn = new OracleConnection(connStr);
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = cmdText;
                oracleReader = oracleCmd.ExecuteReader();
                DataTable dt = new DataTable();
                // Load reads every row from the reader; the reader and the connection are then
                // closed before returning.
                dt.Load(oracleReader);
                oracleReader.Close();
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                if (oracleReader != null)
                    oracleReader.Close();
                if (conn != null)
                    conn.Close();
                // The error is shown to the user in a message box and null is returned, so callers
                // must check for null.
                MessageBox.Show(ex.Message, "提示");
                return null;
            }

        }

        /// <summary>
        /// 返回数据行
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string cmdText)
        {
            // This method uses the same Oracle descriptor as the other methods.
            OracleConnection conn = sqlConnection();
            // Any failure, including in Open, is caught and leaves r at 0, so a caller cannot tell
            // a failure from a statement that affected no rows.
            OracleCommand cmd = new OracleCommand();
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            int r = 0;
            try
            {
                conn.Open();
                r = cmd.ExecuteNonQuery();
       
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closes only when Open succeeded.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            return r;
        }


        /// <summary>
        /// 返回conn表
        /// </summary>
        /// <returns></returns>
        public static OracleConnection sqlConnection()
        {
            // Returns a new, unopened connection on each call rather than the shared conn; the
            // caller opens and closes it.
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            OracleConnection conn = new OracleConnection(connStr);
            return conn;
        }
        /// <summary>
        /// 返回dataTable数据表，参数查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable ExecuteDataTable(string sql, params OracleParameter[] ops)
        {
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            // Replaces the shared conn with a new connection.
            conn = new OracleConnection(connStr);
            try
            {
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = sql;
                // Parameters are added as given, so an empty ops array runs the SQL with none.
                foreach (OracleParameter op in ops)
                {
                    oracleCmd.Parameters.Add(op);
                }
                // Fill is called on an already opened connection and leaves it open, which is why
                // Close follows explicitly.
                OracleDataAdapter adapter = new OracleDataAdapter(oracleCmd);
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                conn.Close();
                // Returns the first table of the filled DataSet. Any exception gives null.
                return ds.Tables[0];
            }
            catch (Exception)
            {
                // Closed here too: QueryTable opens the held connection again.
                if (conn.State == ConnectionState.Open)
                    conn.Close();
                return null;
            }
        }

        /// <summary>
        /// 返回影响列数，无参数查询
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static int sqlExecuteNonQuery(string sql)
        {
            // Runs a statement and returns the affected-row count, or -1 on any failure, which
            // lets callers tell a failure apart from 0 rows.
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new OracleConnection(connStr);
            oracleCmd = conn.CreateCommand();
            oracleCmd.CommandText = sql;
            int r = 0;
            try
            {
                conn.Open();
                r = oracleCmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                r = -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            return r;
        }
        /// <summary>
        /// 返回第一行第一列
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static int ExecuteScalar(string sql)
        {
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new OracleConnection(connStr);
            oracleCmd = conn.CreateCommand();
            oracleCmd.CommandText = sql;
            int r = 0;
            try
            {
                conn.Open();
                // Reads the first column of the first row and parses its text as an int. No rows
                // (a null result), a database null (empty text) or a non-integer such as 3.5 all
                // throw and give -1. A real value of -1 looks the same as a failure.
                r = Convert.ToInt32(oracleCmd.ExecuteScalar().ToString());

            }
            catch (Exception)
            {
                r = -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
            return r;
        }


        /// <summary>
        /// Fills a DataSet under the given table name, so callers can read ds.Tables[tableName]. It
        /// returns null on error.
        /// </summary>
        public static DataSet getDataSet(string SQLstr, string tableName)
        {
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new OracleConnection(connStr);
            try
            {
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = SQLstr;
                OracleDataAdapter ad = new OracleDataAdapter(oracleCmd);
                DataSet ds = new DataSet();
                ad.Fill(ds, tableName);
                // Returning from inside try still runs the finally block, which closes the
                // connection.
                return ds;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }

        /// <summary>
        /// Unlike the other helpers, errors reach the caller; the finally block still closes the
        /// connection.
        /// </summary>
        public static void getsqlcom(string SQLstr)
        {
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));Persist Security Info=True;User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new OracleConnection(connStr);
            try
            {
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = SQLstr;
                // Runs a command with no result. An error is passed on to the caller.
                oracleCmd.ExecuteNonQuery();
                oracleCmd.Dispose();
                conn.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                    conn.Close();
            }
        }
        /// <summary>
        /// 动态设置连接
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dbip"></param>
        /// <param name="dbname"></param>
        /// <param name="usrname"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static int sqlExecuteNonQuery(string sql, string dbip, string dbname, string usrname, string pwd)
        {
            // Same string shape, but the host, SID, user and password come from the arguments, so
            // it can target a different database than the Utility settings.
            string connStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + dbip + ")(PORT=1521))(CONNECT_DATA=(SID=" + dbname + ")));Persist Security Info=True;User Id=" + usrname + "; Password=" + pwd;
            conn = new OracleConnection(connStr);
            oracleCmd = conn.CreateCommand();
            oracleCmd.CommandText = sql;
            int r = 0;
            try
            {
                conn.Open();
                r = oracleCmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                r = -1;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                    // conn is cleared only after an opened connection is closed, so the next
                    // QueryTable builds a fresh connection from the Utility settings. If Open
                    // failed, conn keeps this connection.
                    conn = null;
                }
            }
            return r;
        }

    }
}
