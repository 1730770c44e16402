/*
 * Shows one sensor's readings between two picked days as a grid and a date-axis line chart,
 * loading the last seven days on opening and again on each 查询 click. LoadData checks the range,
 * takes a marker layer's caption for the value column when one exists, then queries MySQL and
 * fills both views.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MySql.Data.MySqlClient;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 传感器历史数据：the readings of one sensor (EqtID) of a sensor table between two days (the last 7 days at
    /// first), as a grid and a line chart over the collect time.
    /// </summary>
    public partial class FrmQueryHistory : Office2007Form
    {
        private string tableName;
        private string eqtId;

        public FrmQueryHistory(string tableName, string eqtId)
        {
            InitializeComponent();
            this.tableName = tableName;
            this.eqtId = eqtId;
            Text = "历史数据 - " + eqtId;
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = eqtId;
            pane.XAxis.Title.Text = "采集时间";
            pane.XAxis.Type = AxisType.Date;
            pane.XAxis.Scale.Format = "MM-dd HH:mm";
            // With the end made exclusive in LoadData, today minus 6 through today covers seven
            // whole days.
            dtp_start.Value = DateTime.Today.AddDays(-6);
            dtp_end.Value = DateTime.Today;
            LoadData();
        }

        public static void ShowForm(Form owner, string tableName, string eqtId)
        {
            new FrmQueryHistory(tableName, eqtId).Show(owner);
        }

        private void LoadData()
        {
            // Only dates count; end moves to the next midnight, so picking one day for both gives
            // a 24-hour window.
            DateTime start = dtp_start.Value.Date, end = dtp_end.Value.Date.AddDays(1);
            bool ok = start < end;
            errorProvider1.SetError(dtp_end, ok ? "" : "终止日期不能早于起始日期");
            if (!ok)
                return;
            // The first marker layer of this table whose fields map holds the raw column name
            // supplies its caption.
            string label = SensorReadings.ValueColumn(tableName);
            if (Utility.sensorMarkerLayers != null)
                foreach (MarkerLayer layer in Utility.sensorMarkerLayers)
                    if (layer.tableName == tableName && layer.fields != null && layer.fields.ContainsKey(label))
                    {
                        label = layer.fields[label];
                        break;
                    }
            DataTable dt = MySqlHelper.queryDataTable("select CollectTime, " + SensorReadings.ValueColumn(tableName) + " as Reading from "
                + SensorReadings.Table(tableName) + " where EqtID=@eqtId and CollectTime>=@start and CollectTime<@end order by CollectTime",
                new MySqlParameter("@eqtId", eqtId), new MySqlParameter("@start", start), new MySqlParameter("@end", end));
            // Fewer than two columns counts as a failed query; grid and chart keep what they
            // showed.
            if (dt.Columns.Count < 2)
            {
                lbl_count.Text = "查询失败";
                return;
            }
            dt.Columns["CollectTime"].ColumnName = "采集时间";
            dt.Columns["Reading"].ColumnName = label;
            dgv_data.DataSource = dt;
            PointPairList points = new PointPairList();
            // Rows with a null reading stay in the grid and the count but are not plotted.
            foreach (DataRow row in dt.Rows)
                if (row[1] != DBNull.Value)
                    points.Add(new XDate((DateTime)row[0]), Convert.ToDouble(row[1]));
            GraphPane pane = zedGraph.GraphPane;
            // Clearing makes a repeat query replace the curve; AxisChange rescales before
            // Invalidate repaints.
            pane.CurveList.Clear();
            pane.YAxis.Title.Text = label;
            pane.AddCurve(label, points, Color.SteelBlue, SymbolType.Circle);
            zedGraph.AxisChange();
            zedGraph.Invalidate();
            lbl_count.Text = "共 " + dt.Rows.Count + " 条记录";
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
