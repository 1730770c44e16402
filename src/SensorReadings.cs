using System.Data;

namespace Zallavo
{
    /// <summary>
    /// 传感器读数：the sensor tables of sensorConfig.xml, read through MySqlHelper. A table keeps its reading in
    /// InstantValue (Data_3a) or CollectValue, as MainFrm.checkSensor reads them.
    /// </summary>
    internal static class SensorReadings
    {
        public static string ValueColumn(string tableName)
        {
            return tableName == "Data_3a" ? "InstantValue" : "CollectValue";
        }

        /// <summary>
        /// `database`.`table` of the sensor database.
        /// </summary>
        public static string Table(string tableName)
        {
            return "`" + (Utility.sensorDatabase ?? "").Replace("`", "``") + "`.`" + (tableName ?? "").Replace("`", "``") + "`";
        }

        /// <summary>
        /// The newest reading of every equipment of a table: columns EqtID, CollectTime, Reading.
        /// </summary>
        public static DataTable Latest(string tableName)
        {
            string table = Table(tableName);
            return MySqlHelper.queryDataTable("select a.EqtID, a.CollectTime, a." + ValueColumn(tableName) + " as Reading from " + table
                + " a where a.CollectTime = (select max(b.CollectTime) from " + table + " b where b.EqtID = a.EqtID)");
        }
    }
}
