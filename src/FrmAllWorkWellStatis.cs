/*
 * Draws one bar per count key, and a click on a bar queries that key's features from the database
 * into the main window's grid while highlighting them on the globe. The dictionary's key order is
 * the shared index: bar i, key i and featuresList[i] must line up. BarAt turns a mouse position
 * into that index for both the click and the hand cursor. shownFeatures remembers the highlighted
 * set so that the next click or the closing can switch it off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 井盖数量统计 and 阀门数量统计: a column per "&lt;layer prefix&gt;&lt;kind&gt;" key with its count; a click on a
    /// column lists that key's features in the main window's result grid and highlights them.
    /// </summary>
    public partial class FrmAllWorkWellStatis : Office2007Form
    {
        /// <summary>
        /// Keys give the bar labels and values the bar heights; ShowFeatures finds a key again by
        /// its position.
        /// </summary>
        private Dictionary<string, int> counts;
        private List<GSOFeatures> featuresList = new List<GSOFeatures>();
        private DataGridViewX dataGridViewX1;
        private ToolStripStatusLabel toolStripNumbers;
        private GSOGlobeControl globeControl1;
        private PanelEx panel;
        private string kind;
        /// <summary>
        /// The feature set currently highlighted, or null before the first click.
        /// </summary>
        private GSOFeatures shownFeatures;

        /// <param name="workWellLen">个数，键为图层前缀加类型（如 给水阀门）</param>
        /// <param name="_list">各键的要素，与键同序</param>
        /// <param name="_kind">统计对象：井盖 或 阀门</param>
        public FrmAllWorkWellStatis(Dictionary<string, int> workWellLen, List<GSOFeatures> _list, DataGridViewX dataGridViewX11, ToolStripStatusLabel toolStripNumbers1, GSOGlobeControl ctl, PanelEx p, string _kind = "井盖")
        {
            InitializeComponent();
            counts = workWellLen;
            // A layer missing from the globe gives a null entry and no key, so nulls are left out to
            // keep the lists in step with the keys.
            foreach (GSOFeatures features in _list)
                if (features != null)
                    featuresList.Add(features);
            dataGridViewX1 = dataGridViewX11;
            toolStripNumbers = toolStripNumbers1;
            globeControl1 = ctl;
            panel = p;
            kind = _kind;
            Text = kind + "数量统计";
        }

        private void FrmAllWorkWellStatis_Load(object sender, EventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = kind + "类型";
            pane.YAxis.Title.Text = kind + "个数";
            pane.XAxis.Type = AxisType.Text;
            // Keys and Values of one Dictionary enumerate in the same order, so label i sits under
            // value i.
            pane.XAxis.Scale.TextLabels = counts.Keys.ToArray();
            // No x values are given because a text axis places bars by their ordinal position.
            pane.AddBar(kind, null, counts.Values.Select(n => (double)n).ToArray(), Color.SteelBlue);
            // Labels each bar with its count in the "0" format, so without decimals.
            BarItem.CreateBarLabels(pane, false, "0");
            // Rescales the axes to the new data; without it the bars are drawn against the default
            // scale.
            zedGraph.AxisChange();
        }

        /// <summary>
        /// 点中的柱子序号，未点中为-1
        /// </summary>
        private int BarAt(Point location)
        {
            CurveItem curve;
            int index;
            // Only a hit on a bar counts, and the point index is the bar's position among the
            // keys.
            return zedGraph.GraphPane.FindNearestPoint(location, out curve, out index) && curve is BarItem ? index : -1;
        }

        private void zedGraph_MouseClick(object sender, MouseEventArgs e)
        {
            int index = BarAt(e.Location);
            if (index >= 0)
                ShowFeatures(index);
        }

        private void zedGraph_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor = BarAt(e.Location) >= 0 ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// 列出一个柱子（键）的要素并高亮
        /// </summary>
        private void ShowFeatures(int index)
        {
            string key = counts.Keys.ElementAt(index);
            // The old set is switched off before shownFeatures is replaced; otherwise it would
            // stay highlighted.
            SetHighLight(false);
            // A key beyond the end of featuresList gets no features, so the grid is emptied and
            // the count reads 0.
            shownFeatures = index < featuresList.Count ? featuresList[index] : null;
            SetHighLight(true);
            GSOLayer layer = GetLayerOfKey(key);
            DataTable dt = null;
            if (layer != null && shownFeatures != null && shownFeatures.Length > 0)
            {
                string names = "";
                OracleParameter[] ops = new OracleParameter[shownFeatures.Length];
                for (int i = 0; i < shownFeatures.Length; i++)
                {
                    // For three features this builds ":p0,:p1,:p2", and each parameter is bound to
                    // that feature's 编号 value.
                    names += (i == 0 ? ":p" : ",:p") + i;
                    ops[i] = new OracleParameter("p" + i, shownFeatures[i].GetFieldAsString("编号"));
                }
                dt = OledbHelper.ExecuteDataTable("select " + GetpipeLineFields.GetFields(layer.Caption, globeControl1) + " from " + layer.Name + " where 编号 in (" + names + ")", ops);
                // Records the queried layer's caption in MainFrm's shared field.
                MainFrm.m_CurrentQueryLayer = layer.Caption;
            }
            dataGridViewX1.DataSource = dt;
            // The panel shows only when the query returned rows, and the status count is the
            // number of rows returned, not the bar height.
            panel.Visible = dt != null && dt.Rows.Count > 0;
            toolStripNumbers.Text = key + " 共有：" + (dt == null ? 0 : dt.Rows.Count) + "个";
        }

        /// <summary>
        /// 键所属的附属物图层：最长的匹配图层前缀加“管线附属物”
        /// </summary>
        private GSOLayer GetLayerOfKey(string key)
        {
            // With LayerNamesList holding "A" and "AB", key "AB阀门" matches both and the longer
            // "AB" wins, giving layer "AB管线附属物". No match or a null list gives null.
            string prefix = "";
            if (Utility.LayerNamesList != null)
                foreach (object name in Utility.LayerNamesList)
                    if (key.StartsWith(name.ToString()) && name.ToString().Length > prefix.Length)
                        prefix = name.ToString();
            return prefix == "" ? null : globeControl1.Globe.Layers.GetLayerByCaption(prefix + "管线附属物");
        }

        private void SetHighLight(bool on)
        {
            if (shownFeatures == null)
                return;
            for (int i = 0; i < shownFeatures.Length; i++)
                shownFeatures[i].HighLight = on;
            // Refreshes the globe so the change in highlight shows at once.
            globeControl1.Globe.Refresh();
        }

        private void FrmAllWorkWellStatis_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main window's grid, panel and label outlive this form, so they are cleared here.
            SetHighLight(false);
            dataGridViewX1.DataSource = null;
            dataGridViewX1.Refresh();
            panel.Visible = false;
            toolStripNumbers.Text = "";
        }
    }
}
