/*
 * Runs SQL text against an Oracle database through System.Data.OracleClient. Each call builds its
 * connection string from Utility.DBServer, Utility.dbdatabase (used as the SID), Utility.userID
 * and Utility.DBPassword on port 1521, so changes to those values apply to the next call. A call
 * opens a connection, runs one command and closes it on the success path. Failures inside the try
 * blocks come back as return values: null for tables and data sets, -1 for counts and scalars, 0
 * on the OleDb path. The static conn and oracleCmd fields are shared by all methods, and the last
 * overload takes host, SID, user and password as arguments instead of Utility.
 */
using System;

using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace Zallavo
{
    class OledbHelper
    {
        /// <summary>
        /// Connection stored by the last call of any method here. QueryTable reopens it when set
        /// instead of building one from connectStr, the other Oracle methods replace it, and the
        /// five-argument sqlExecuteNonQuery sets it back to null after closing an open one.
        /// </summary>
        static System.Data.OracleClient.OracleConnection conn = null;
        /// <summary>
        /// Command of the last call; every Oracle method except sqlConnection overwrites it.
        /// </summary>
        static System.Data.OracleClient.OracleCommand oracleCmd = null;
        /// <summary>
        /// Used only by QueryTable, and kept in a field so the catch block can close it when
        /// loading fails.
        /// </summary>
        static System.Data.OracleClient.OracleDataReader oracleReader = null;

        /// <summary>
        /// 根据SQL语句查询表信息
        /// </summary>
        public static System.Data.DataTable QueryTable(string cmdText)
        {
            // HOST is Utility.DBServer, the port is fixed at 1521 and SID is Utility.dbdatabase,
            // so DBServer gis01 with dbdatabase orcl gives HOST=gis01 and SID=orcl.
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
                "Persist Security Info=True;" +
                "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            try
            {
                // connectStr is used only while conn is null. Otherwise the connection an earlier
                // call left in conn is reopened with its own connection string, which may name
                // another server after the five-argument sqlExecuteNonQuery.
                if (conn == null)
                    conn = new System.Data.OracleClient.OracleConnection(connectStr);
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = cmdText;
                oracleReader = oracleCmd.ExecuteReader();
                DataTable dt = new DataTable();
                // Load pulls every row before the reader is closed, so the returned table stays
                // usable after the connection closes.
                dt.Load(oracleReader);
                oracleReader.Close();
                conn.Close();
                return dt;
            }
            catch (Exception ex)
            {
                // Either object may be null or left over from an earlier call. Closing them here
                // lets the next call open conn again, since Open on an already open connection
                // fails.
                if (oracleReader != null)
                {
                    oracleReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
                // The message box is the only report of the error; the method then falls through
                // to return null.
                MessageBox.Show(ex.Message, "提示");
            }
            return null;
        }

        /// <summary>
        /// 执行一条sql语句
        /// </summary>
        public static int ExecuteNonQuery(string cmdText)
        {
            // Builds its own local OleDb connection from the same Utility values and leaves the
            // shared Oracle fields untouched. The constructor runs outside the try, so an error
            // there reaches the caller.
            OleDbConnection sql = new OleDbConnection("Data Source=" + Utility.DBServer + ";Initial Catalog=" + Utility.dbdatabase + ";Persist Security Info=True;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword);
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = sql;
            cmd.CommandText = cmdText;
            int ret = 0;
            try
            {

                sql.Open();
                // Any exception is swallowed, so ret stays 0, the same value a statement that
                // changes no rows returns.
                ret = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Open may have failed, so the connection is closed only if it reached the Open
                // state.
                if (sql.State == System.Data.ConnectionState.Open)
                {
                    sql.Close();
                }
            }
            return ret;
        }

        #region OracleAPI
        /// <summary>
        /// 获取数据库连接
        /// </summary>
        public static System.Data.OracleClient.OracleConnection sqlConnection()
        {
            // Returns a new, unopened connection that is not stored in conn; the caller opens,
            // uses and closes it.
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
                "Persist Security Info=True;" +
                "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            System.Data.OracleClient.OracleConnection sqlconn = new System.Data.OracleClient.OracleConnection(connectStr);
            return sqlconn;
        }

        /// <summary>
        /// 根据SQL语句查询表信息
        /// </summary>
        public static System.Data.DataTable ExecuteDataTable(string sql, params System.Data.OracleClient.OracleParameter[] ops)
        {
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
                "Persist Security Info=True;" +
                "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            // Replaces the shared conn, so a later QueryTable reopens this connection.
            conn = new System.Data.OracleClient.OracleConnection(connectStr);
            try
            {
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = sql;
                // ops comes from params, so a call with no parameters passes an empty array and
                // nothing is added.
                foreach (System.Data.OracleClient.OracleParameter op in ops)
                {
                    oracleCmd.Parameters.Add(op);
                }
                System.Data.OracleClient.OracleDataAdapter adapter = new System.Data.OracleClient.OracleDataAdapter(oracleCmd);
                DataSet ds = new DataSet();
                // The DataSet gets one table per result set, and only the first is returned.
                adapter.Fill(ds);
                conn.Close();
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 执行一条sql语句
        /// </summary>
        public static int sqlExecuteNonQuery(string sql)
        {
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
                "Persist Security Info=True;" +
                "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new System.Data.OracleClient.OracleConnection(connectStr);
            oracleCmd = conn.CreateCommand();
            oracleCmd.CommandText = sql;
            int ret = 0;
            try
            {
                conn.Open();
                // ret is the row count from ExecuteNonQuery; any exception turns it into -1.
                ret = oracleCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ret = -1;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// 执行一条sql语句
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>查询结果</returns>
        public static int ExecuteScalar(string sql)
        {
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
                "Persist Security Info=True;" +
                "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new System.Data.OracleClient.OracleConnection(connectStr);
            oracleCmd = conn.CreateCommand();
            oracleCmd.CommandText = sql;
            int ret = 0;
            try
            {
                conn.Open();
                // ExecuteScalar gives the first column of the first row, converted through its
                // text. A COUNT(*) of 42 comes back as 42. No rows gives null, whose ToString
                // throws, and a fractional value like 3.5 fails to parse; both cases end as -1.
                ret = Convert.ToInt32(oracleCmd.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                ret = -1;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return ret;
        }

        /// <summary>
        /// Fills a DataSet with the rows of SQLstr under the table name tableName, or returns null
        /// on any failure.
        /// </summary>
        public static DataSet getDataSet(string SQLstr, string tableName)
        {
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
               "Persist Security Info=True;" +
               "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new System.Data.OracleClient.OracleConnection(connectStr);
            DataSet ds = new DataSet();
            try
            {
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = SQLstr;
                System.Data.OracleClient.OracleDataAdapter OraAd = new System.Data.OracleClient.OracleDataAdapter(oracleCmd);
                OraAd.Fill(ds, tableName);
                // finally runs after return ds is evaluated, so the connection closes before the
                // caller receives the DataSet, which keeps its rows because it is disconnected.
                return ds;
            }
            catch (System.Exception)
            {
                return null;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }

        }

        /// <summary>
        /// Runs a statement for its effect only: the row count is discarded and every exception is
        /// ignored, so callers get no sign of failure.
        /// </summary>
        public static void getsqlcom(string SQLstr)
        {
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + Utility.DBServer + ")(PORT=1521))(CONNECT_DATA=(SID=" + Utility.dbdatabase + ")));" +
               "Persist Security Info=True;" +
               "User Id=" + Utility.userID + "; Password=" + Utility.DBPassword;
            conn = new System.Data.OracleClient.OracleConnection(connectStr);
            try
            {
                conn.Open();
                oracleCmd = conn.CreateCommand();
                oracleCmd.CommandText = SQLstr;
                oracleCmd.ExecuteNonQuery();
                oracleCmd.Dispose();
                conn.Close();
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                    conn.Close();
            }

        }
        #endregion


        /// <summary>
        /// Same as sqlExecuteNonQuery, but against host dbip, SID dbname and the given user and
        /// password instead of the Utility values; returns the affected row count or -1.
        /// </summary>
        public static int sqlExecuteNonQuery(string sql, string dbip, string dbname, string usrname, string pwd)
        {
            string connectStr = "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST=" + dbip + ")(PORT=1521))(CONNECT_DATA=(SID=" + dbname + ")));" +
                "Persist Security Info=True;" +
                "User Id=" + usrname + "; Password=" + pwd;
            conn = new System.Data.OracleClient.OracleConnection(connectStr);
            oracleCmd = conn.CreateCommand();
            oracleCmd.CommandText = sql;
            int ret = 0;
            try
            {
                conn.Open();
                ret = oracleCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                ret = -1;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                    // conn is cleared only after an open connection is closed, so QueryTable then
                    // builds its own connection from Utility instead of reusing this one.
                    conn = null;
                }
            }
            return ret;
        }

    }
}
