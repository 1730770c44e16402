/*
 * Integration tests for the sensor screens on a MySQL database: the newest reading, the history
 * and the sensors of an area. The constructor points Utility's static sensor settings at the test
 * database, with one marker layer that maps Data_1a columns to the names the grids show;
 * SensorAlarmTests builds an instance to share that setup. Readings are inserted with AddReading
 * under EqtIDs beginning with tag, and Dispose deletes them. Field and Static read private fields
 * by reflection, Static from forms that keep a single instance in a static field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZedGraph;
using GeoScene.Data;
using GeoScene.Globe;
using MySql.Data.MySqlClient;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The sensor screens on the sensor database zallavo_sensor (table Data_1a, layer 液位传感器): the newest reading,
    /// the history and the sensors of an area. Readings carry this test's own EqtID prefix and are removed afterwards.
    /// </summary>
    public class SensorTests : IDisposable
    {
        /// <summary>
        /// internal so SensorAlarmTests can build its EqtIDs from the same prefix that this class's
        /// Dispose deletes.
        /// </summary>
        internal readonly string tag = "st" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public SensorTests()
        {
            Utility.sensorDatabase = "zallavo_sensor";
            Utility.sensorConnectString = "Server=127.0.0.1;Port=3306;Database=zallavo_sensor;Uid=zallavo;Pwd=zallavo";
            // The dictionary maps Data_1a columns to display names; the tests read the value
            // column as 液位.
            Utility.sensorMarkerLayers = new List<MarkerLayer> { new MarkerLayer("液位传感器", "Data_1a",
                new Dictionary<string, string> { { "EqtID", "设备编号" }, { "RecordDate", "记录日期" }, { "CollectValue", "液位" } }) };
        }

        public void Dispose()
        {
            // Exec always binds all three parameters, so a time and a value are passed here
            // although this statement uses only @e.
            Exec("delete from Data_1a where EqtID like @e", tag + "%", DateTime.Now, 0);
        }

        private static void Exec(string sql, string eqtId, DateTime time, double value)
        {
            using (MySqlConnection conn = new MySqlConnection(Utility.sensorConnectString))
            {
                conn.Open();
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@e", eqtId);
                cmd.Parameters.AddWithValue("@t", time);
                cmd.Parameters.AddWithValue("@v", value);
                cmd.ExecuteNonQuery();
            }
        }

        internal static void AddReading(string eqtId, DateTime time, double value)
        {
            // The one timestamp is split into RecordDate and RecordTime and stored whole in
            // CollectTime.
            Exec("insert into Data_1a (EqtID,RecordDate,RecordTime,CollectTime,CollectValue) values (@e,date(@t),time(@t),@t,@v)", eqtId, time, value);
        }

        internal static T Field<T>(object form, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field name ends in
            // NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static T Static<T>(string name)
        {
            // T is both the form type declaring the static field and the type of its value.
            return (T)typeof(T).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        [Fact]
        public void NewestReadingShowsInTheMessageWindow()
        {
            // Of the two readings, today's 2.5 is the newer, so order by RecordDate desc limit 1
            // keeps it.
            AddReading(tag, DateTime.Today.AddDays(-2), 1.25);
            AddReading(tag, DateTime.Today.AddHours(8), 2.5);
            // the query of MainFrm's 实时数据 command for a marker of layer 液位传感器
            DataTable dt = MySqlHelper.queryDataTable("select Data_1a.EqtID as 设备编号,Data_1a.RecordDate as 记录日期,Data_1a.CollectValue as 液位 from zallavo_sensor.Data_1a where EqtID='" + tag + "' order by RecordDate desc limit 1;");
            FrmQueryMessage.ShowForm(null, dt, "液位传感器");
            FrmQueryMessage form = Static<FrmQueryMessage>("frm");
            // DoEvents lets the newly shown form handle pending messages before its grid is read.
            Application.DoEvents();
            DataGridView grid = Field<DataGridView>(form, "dgv_data");
            Assert.Equal("液位传感器 - 实时数据", form.Text);
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(2.5, Convert.ToDouble(grid.Rows[0].Cells["液位"].Value));
            form.Close();
        }

        [Fact]
        public void HistoryListsAndChartsTheReadingsOfTheLastWeek()
        {
            // Readings 1 and 3 days old fall within the last week; the 10-day-old one and the
            // other EqtID are not expected in the list.
            AddReading(tag, DateTime.Today.AddDays(-1).AddHours(9), 1.5);
            AddReading(tag, DateTime.Today.AddDays(-3).AddHours(9), 1.0);
            AddReading(tag, DateTime.Today.AddDays(-10), 9.0);
            AddReading(tag + "b", DateTime.Today.AddHours(1), 7.0);
            using (FrmQueryHistory form = new FrmQueryHistory("Data_1a", tag))
            {
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dgv_data");
                Assert.Equal(2, grid.Rows.Count);
                // Rows come oldest first: 1.0 from three days ago, then 1.5.
                Assert.Equal(1.0, Convert.ToDouble(grid.Rows[0].Cells["液位"].Value));
                Assert.Equal(1.5, Convert.ToDouble(grid.Rows[1].Cells["液位"].Value));
                Assert.Equal(2, Field<ZedGraphControl>(form, "zedGraph").GraphPane.CurveList["液位"].Points.Count);
                Assert.Equal("共 2 条记录", Field<Control>(form, "lbl_count").Text);
            }
        }

        [Fact]
        public void HistoryEndBeforeStartKeepsTheList()
        {
            AddReading(tag, DateTime.Today.AddDays(-1), 1.5);
            using (FrmQueryHistory form = new FrmQueryHistory("Data_1a", tag))
            {
                form.Show();
                // An end date three days before the start date is rejected with an error on
                // dtp_end, and the grid keeps the one row it loaded on opening.
                Field<DateTimePicker>(form, "dtp_start").Value = DateTime.Today;
                Field<DateTimePicker>(form, "dtp_end").Value = DateTime.Today.AddDays(-3);
                Field<Button>(form, "btn_query").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(Field<DateTimePicker>(form, "dtp_end")));
                Assert.Equal(1, Field<DataGridView>(form, "dgv_data").Rows.Count);
            }
        }

        private GSOGlobeControl GlobeWithSensors(string folder)
        {
            GSOGlobeControl globe = new GSOGlobeControl();
            // Layers are loaded from kml paths in a temp folder named by tag; the first name
            // matches the marker layer, and each marker's Description holds its EqtID.
            GSOLayer sensors = globe.Globe.Layers.Add(Path.Combine(folder, "液位传感器.kml"));
            sensors.AddFeature(new GSOFeature { Name = "1号液位计", Description = tag + "a", Geometry = new GSOGeoMarker { Position = new GSOPoint3d(120.60, 31.16, 0) } });
            sensors.AddFeature(new GSOFeature { Name = "2号液位计", Description = tag + "b", Geometry = new GSOGeoMarker { Position = new GSOPoint3d(120.70, 31.16, 0) } });
            GSOLayer wells = globe.Globe.Layers.Add(Path.Combine(folder, "雨水管线附属物.kml"));
            wells.AddFeature(new GSOFeature { Name = "检查井", Geometry = new GSOGeoPoint3D { Position = new GSOPoint3d(120.61, 31.16, 0) } });
            return globe;
        }

        [Fact]
        public void SensorsOfTheWholeAreaShowTheirNewestReading()
        {
            string folder = Path.Combine(Path.GetTempPath(), tag);
            AddReading(tag + "a", DateTime.Today.AddHours(-5), 0.8);
            AddReading(tag + "a", DateTime.Today.AddHours(-1), 0.9);
            GSOGlobeControl globe = GlobeWithSensors(folder);
            // The last argument 0 lists the whole area; 1 instead starts polygon tracking on the
            // globe.
            FrmAccessoriesSensor.ShowForm(globe, new List<string> { "雨水管线附属物" }, 0);
            FrmAccessoriesSensor form = Static<FrmAccessoriesSensor>("frm");
            DataGridView grid = Field<DataGridView>(form, "dgv_sensor");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("1号液位计", grid.Rows[0].Cells["colName"].Value);
            // Sensor a shows its newest reading, 0.9; b has no readings, so its value cell stays
            // null.
            Assert.Equal(0.9, Convert.ToDouble(grid.Rows[0].Cells["colValue"].Value));
            Assert.Equal(tag + "b", grid.Rows[1].Cells["colEqtId"].Value);
            Assert.Null(grid.Rows[1].Cells["colValue"].Value);
            form.Close();
        }

        [Fact]
        public void SensorsInsideTheDrawnPolygonAreListed()
        {
            string folder = Path.Combine(Path.GetTempPath(), tag);
            GSOGlobeControl globe = GlobeWithSensors(folder);
            FrmAccessoriesSensor.ShowForm(globe, new List<string> { "雨水管线附属物" }, 1);
            FrmAccessoriesSensor form = Static<FrmAccessoriesSensor>("frm");
            Assert.Equal(EnumAction3D.TrackPolygon, globe.Globe.Action);
            GSOPoint3ds ring = new GSOPoint3ds();
            // The square from 120.55 to 120.65 and 31.10 to 31.20 holds sensor a at 120.60 but not
            // b at 120.70.
            foreach (double[] p in new[] { new[] { 120.55, 31.10 }, new[] { 120.65, 31.10 }, new[] { 120.65, 31.20 }, new[] { 120.55, 31.20 } })
                ring.Add(new GSOPoint3d(p[0], p[1], 0));
            GSOGeoPolygon3D polygon = new GSOGeoPolygon3D();
            polygon.AddPart(ring);
            // The form's private track-end handler is called directly with a ready-made polygon.
            form.GetType().GetMethod("globeControl1_TrackPolygonEndEvent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { globe, new TrackPolygonEndEventArgs { Polygon = polygon } });
            DataGridView grid = Field<DataGridView>(form, "dgv_sensor");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(tag + "a", grid.Rows[0].Cells["colEqtId"].Value);
            // Handling the polygon sets the globe's action back to None.
            Assert.Equal(EnumAction3D.None, globe.Globe.Action);
            form.Close();
        }
    }
}
