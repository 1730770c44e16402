/*
 * Builds a DataTable and a ZedGraph bar chart from the same results in one pass on Load, with one
 * table row and one bar label per result, in list order. The columns depend on groupTitle: null
 * drops the group column and names the first column 名称. They also depend on whether any result has
 * a non-zero sum, which adds a length column and a second bar series on the right Y axis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevComponents.DotNetBar;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 分段/分类统计 (管径分段, 埋深分段, 管径分类, 材质分类, 附属物分类): FeatureStatisticsService's results as a
    /// table and a column chart of the counts, with the lengths beside them when there are any.
    /// </summary>
    partial class FrmClassfyStatis : Office2007Form
    {
        private List<FeaturesClassfyResult> results;
        private string groupTitle;

        /// <param name="title">窗口标题，如 管径分段统计</param>
        /// <param name="_groupTitle">groupFieldValue 的列名，如 管径(毫米)；null 时结果只有 layerName（附属物分类：附属物名称）</param>
        public FrmClassfyStatis(string title, string _groupTitle, List<FeaturesClassfyResult> _results)
        {
            InitializeComponent();
            Text = title;
            groupTitle = _groupTitle;
            results = _results;
        }

        private void FrmClassfyStatis_Load(object sender, EventArgs e)
        {
            // If every sum is 0, both the length column and the length series are left out.
            bool hasLength = results.Exists(r => r.sum != 0);
            DataTable dt = new DataTable();
            dt.Columns.Add(groupTitle == null ? "名称" : "图层");
            if (groupTitle != null)
                dt.Columns.Add(groupTitle);
            dt.Columns.Add("数量", typeof(int));
            if (hasLength)
                dt.Columns.Add("长度(米)", typeof(double));

            List<string> labels = new List<string>();
            List<double> counts = new List<double>();
            List<double> lengths = new List<double>();
            foreach (FeaturesClassfyResult r in results)
            {
                DataRow row = dt.NewRow();
                // Filled by position because the first column's name changes with groupTitle.
                row[0] = r.layerName;
                if (groupTitle != null)
                    row[1] = r.groupFieldValue;
                row["数量"] = r.ncount;
                if (hasLength)
                    row["长度(米)"] = Math.Round(r.sum, 2);
                dt.Rows.Add(row);
                // A layer "L" with group value "100" gives the label "L 100".
                labels.Add(groupTitle == null ? r.layerName : r.layerName + " " + r.groupFieldValue);
                counts.Add(r.ncount);
                // Collected always but plotted only when hasLength is true.
                lengths.Add(Math.Round(r.sum, 2));
            }

            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = Text;
            // On a text axis, bars are placed by index, so labels[i] matches counts[i] and
            // lengths[i].
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.Scale.TextLabels = labels.ToArray();
            pane.YAxis.Title.Text = "数量";
            pane.AddBar("数量", null, counts.ToArray(), Color.SteelBlue);
            if (hasLength)
            {
                // Length goes on Y2 so that meters and counts each get their own scale.
                pane.AddBar("长度(米)", null, lengths.ToArray(), Color.Orange).IsY2Axis = true;
                pane.Y2Axis.IsVisible = true;
                pane.Y2Axis.Title.Text = "长度(米)";
            }
            // Runs after all bars are added so every series gets labels; "0.##" shows 12.5 as
            // "12.5" and 3 as "3".
            BarItem.CreateBarLabels(pane, false, "0.##");
            zedGraph.AxisChange();
            dataGridViewX1.DataSource = dt;
        }
    }
}
