/*
 * Static helpers that run SQL text against SQL Server, using connection strings built from the
 * Utility server, database, user and password values. Each call opens a connection, executes, and
 * closes it. Errors are shown in a message box and turned into a return of null, 0 or -1 instead
 * of being thrown. QueryTable creates the shared conn field only when it is null, while
 * ExecuteDataTable, sqlExecuteNonQuery and ExecuteScalar assign a new connection to it on every
 * call, so QueryTable reuses whichever one was stored last.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Zallavo
{
    class OledbHelper1
    {


        /// <summary>
        /// These fields are shared by every static method that touches them, so one call's command
        /// or reader replaces another's.
        /// </summary>
        private static System.Data.SqlClient.SqlConnection conn = null;
        private static System.Data.SqlClient.SqlCommand sqlCmd = null;
        private static System.Data.SqlClient.SqlDataReader sqlReader = null;

        /// <summary>
        /// Returns every row of the first result set loaded through a DataTable, or null after
        /// closing the reader and connection on any error.
        /// </summary>
        public static DataTable QueryTable(string cmdText)
        {
            try
            {
                if (conn == null)
                    conn = new SqlConnection("Data Source=" + Utility.DBServer + ";Initial Catalog=" + Utility.dbdatabase + ";Persist Security Info=True;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword);

                // Because conn survives between calls, this Open depends on the previous user of
                // conn having closed it.
                conn.Open();
                sqlCmd = conn.CreateCommand();
                sqlCmd.CommandText = cmdText;
                sqlReader = sqlCmd.ExecuteReader();
                DataTable tb = new DataTable();
                tb.Load(sqlReader);
                sqlReader.Close();
                conn.Close();
                return tb;
            }
            catch (Exception ee)
            {
                if (sqlReader != null)
                {
                    sqlReader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
                System.Windows.Forms.MessageBox.Show(ee.Message, "提示");
                return null;
            }

        }

        //传入非查询SQL语句
        public static int ExecuteNonQuery(string cmdText)
        {
            // Uses a local connection instead of the shared field. A failure also returns 0, which
            // cannot be told apart from a statement that affected no rows.
            SqlConnection conn = new SqlConnection("Data Source=" + Utility.DBServer + ";Initial Catalog=" + Utility.dbdatabase + ";Persist Security Info=True;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword);
            SqlCommand cmd = new SqlCommand();
            cmd.Connection = conn;

            cmd.CommandText = cmdText;
            int count = 0;
            try
            {
                conn.Open();
                count = cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "提示");
            }
            finally
            {
                // The connection is closed only if Open succeeded, so a failed Open does not
                // trigger a second exception here.
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return count;
        }

        /// <summary>
        /// Builds a connection to the master database with SQL authentication and does not open it.
        /// The caller must open and close it.
        /// </summary>
        public static SqlConnection sqlConnection()
        {
            SqlConnection conn = new SqlConnection("Server=" + Utility.DBServer + ";Database=master;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword + ";Trusted_Connection=false");
            return conn;
        }

        /// <summary>
        /// Each SqlParameter can belong to only one command's parameter collection, and these
        /// commands are kept, so each call needs fresh parameter instances.
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, params SqlParameter[] ops)
        {
            conn = new SqlConnection("Data Source=" + Utility.DBServer + ";Initial Catalog=" + Utility.dbdatabase + ";Persist Security Info=True;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword);
            try
            {
                conn.Open();
                sqlCmd = conn.CreateCommand();
                sqlCmd.CommandText = sql;
                foreach (SqlParameter op in ops)
                {
                    sqlCmd.Parameters.Add(op);
                }
                SqlDataAdapter ada = new SqlDataAdapter(sqlCmd);
                DataSet ds = new DataSet();
                ada.Fill(ds);
                conn.Close();
                // Only the first table is returned. A statement that produces no result set leaves
                // the DataSet empty, so this index throws and the method returns null.
                return ds.Tables[0];
            }
            catch (Exception ee)
            {
                System.Windows.Forms.MessageBox.Show(ee.Message, "提示");
                return null;
            }


        }

        /// <summary>
        /// This matches ExecuteNonQuery, but failure returns -1. ADO.NET also returns -1 for a
        /// successful statement that reports no row count, so -1 does not always mean an error.
        /// </summary>
        public static int sqlExecuteNonQuery(string sql)
        {
            conn = new SqlConnection("Data Source=" + Utility.DBServer + ";Initial Catalog=" + Utility.dbdatabase + ";Persist Security Info=True;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword);
            sqlCmd = conn.CreateCommand();
            sqlCmd.CommandText = sql;
            int result = 0;
            try
            {
                conn.Open();
                result = sqlCmd.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                result = -1;
                System.Windows.Forms.MessageBox.Show(ee.Message, "提示");

            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return result;

        }

        public static int ExecuteScalar(string sql)
        {
            conn = new SqlConnection("Data Source=" + Utility.DBServer + ";Initial Catalog=" + Utility.dbdatabase + ";Persist Security Info=True;User ID=" + Utility.userID + ";pwd=" + Utility.DBPassword);
            sqlCmd = conn.CreateCommand();
            sqlCmd.CommandText = sql;
            int result = 0;
            try
            {
                conn.Open();
                // For example, a scalar of 42 becomes 42. No rows (a null result), DBNull (an
                // empty string) or a value such as 3.5 all throw here, so the method returns -1.
                result = Convert.ToInt32(sqlCmd.ExecuteScalar().ToString());
            }
            catch (Exception ee)
            {
                result = -1;
                System.Windows.Forms.MessageBox.Show(ee.Message, "提示");

            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return result;
        }

    }
}
