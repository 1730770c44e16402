/*
 * Runs a parameterized SQL query against the sensor MySQL database and returns the rows as a
 * DataTable. The connection string is the one Utility.SetParams builds from the sensor
 * configuration. Errors are logged, not thrown, so on failure the caller gets an empty table, or
 * whatever was loaded before the error.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace Zallavo
{
    internal class MySqlHelper
    {
        /// <summary>
        /// 查询传感器数据库
        /// </summary>
        public static DataTable queryDataTable(string sql, params MySqlParameter[] parameters)
        {
            // Stays null until Utility.SetParams has read a ConnectString element, so SetParams
            // must run before any sensor query.
            string connectString = Utility.sensorConnectString;
            DataTable table = new DataTable();
            MySqlDataReader reader = null;
            MySqlConnection conn = null;
            try
            {
                conn = new MySqlConnection(connectString);
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                // With no parameters, params yields an empty array and nothing is added;
                // placeholders in sql must match the parameter names.
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                reader = cmd.ExecuteReader();
                table.Load(reader);
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
            }
            finally
            {
                // The reader is closed before its connection; either may be null if construction
                // or Open failed.
                if (reader != null)
                {
                    reader.Close();
                }
                if (conn != null)
                {
                    conn.Close();
                }
            }
            return table;
        }
    }
}
