/*
 * Counts how often each function appears in the operation log between two chosen dates and charts
 * the busiest ones as horizontal bars. The chart runs once on load and again on each button press.
 * Each run clears the old bars, queries the database with bound dates and keeps the top rows. Text
 * labels go on the Y axis.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 热点功能统计：操作日志（raldeza_loginfo 连 raldeza_funclist）在所选日期内各功能的使用次数，按次数从多到少画条形图。
    /// </summary>
    public partial class FrmHotFuncStat : Office2007Form
    {
        /// <summary>
        /// 图上最多显示的功能数
        /// </summary>
        private const int maxFuncs = 20;

        public FrmHotFuncStat()
        {
            InitializeComponent();
            // The default range is one month back to today.
            datetime1.Value = DateTime.Today.AddMonths(-1);
            datetime2.Value = DateTime.Today;
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = "热点功能统计";
            pane.XAxis.Title.Text = "使用次数";
            pane.YAxis.Title.Text = "功能";
            pane.YAxis.Type = AxisType.Text;
            // Reversed so the first and most used function is at the top.
            pane.YAxis.Scale.IsReverse = true;
            pane.BarSettings.Base = BarBase.Y;
        }

        private void FrmHotFuncStat_Load(object sender, EventArgs e)
        {
            stat();
        }

        private void btn_stat_Click(object sender, EventArgs e)
        {
            stat();
        }

        private void stat()
        {
            GraphPane pane = zedGraph.GraphPane;
            pane.CurveList.Clear();
            try
            {
                // The end bound is the day after the second date with a strict less-than, so the
                // whole last day is included. Choosing the same day in both pickers counts that
                // one day. Ties in count are ordered by name.
                DataTable table = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                    "select raldeza_funclist.\"OPERNAME\",count(*) from raldeza_loginfo join raldeza_funclist on raldeza_loginfo.\"LOGOPER\"=raldeza_funclist.\"OPERID\"" +
                    " where raldeza_loginfo.\"LOGDATE\">=:fromdate and raldeza_loginfo.\"LOGDATE\"<:todate group by raldeza_funclist.\"OPERNAME\" order by count(*) desc,raldeza_funclist.\"OPERNAME\"",
                    new OracleParameter("fromdate", datetime1.Value.Date), new OracleParameter("todate", datetime2.Value.Date.AddDays(1))).Tables[0];
                // Only the first maxFuncs rows are shown; the query has already sorted them by
                // count.
                int n = Math.Min(table.Rows.Count, maxFuncs);
                string[] names = new string[n];
                double[] counts = new double[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = table.Rows[i][0].ToString();
                    counts[i] = Convert.ToDouble(table.Rows[i][1]);
                }
                pane.YAxis.Scale.TextLabels = names;
                // With BarBase.Y the counts are the bar lengths, and the null Y array leaves bars
                // in label order.
                pane.AddBar("使用次数", counts, null, Color.SteelBlue);
            }
            catch (Exception ex)
            {
                // The bars were already cleared, so a failed query leaves an empty chart, and the
                // axes are still recomputed below.
                MessageBox.Show("统计失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            zedGraph.AxisChange();
            zedGraph.Invalidate();
        }
    }
}
