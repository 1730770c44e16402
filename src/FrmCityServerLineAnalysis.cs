/*
 * Runs RedLineAnalysisTool.Anaylysis once for each city line layer found on the globe by caption,
 * and adds one grid row per result with the result object kept in the row's Tag. Analyse runs on
 * load and again from the button, clearing the highlight and the rows first each time. The
 * highlighted field holds the features currently lit, so HighLight can unlight them before
 * lighting a new set. Closing the form passes an empty set, so nothing stays lit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 城市七线审查：七线图层（城市七线\*.lgd，标题即线名）上的每条线围成的范围内有哪些管线图层的管线、
    /// 管线在范围内的长度和附属物个数（RedLineAnalysisTool）；点击一行高亮这些管线并飞过去
    /// </summary>
    public partial class FrmCityServerLineAnalysis : Office2007Form
    {
        /// <summary>
        /// Layers are looked up in this order and missing ones are skipped, so grid rows follow
        /// this order of types.
        /// </summary>
        private static readonly string[] lineLayerNames = { "城市红线", "城市橙线", "城市黄线", "城市绿线", "城市蓝线", "城市紫线", "城市黑线" };
        private GSOGlobeControl globeControl1;
        private List<string> pipeLayers;
        /// <summary>
        /// Starts empty, so the first HighLight call has nothing to unlight.
        /// </summary>
        private GSOFeatures highlighted = new GSOFeatures();

        public FrmCityServerLineAnalysis(GSOGlobeControl _globeControl1, List<string> _pipeLayers)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
            pipeLayers = _pipeLayers;
        }

        private void FrmCityServerLineAnalysis_Load(object sender, EventArgs e)
        {
            Analyse();
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
            Analyse();
        }

        private void Analyse()
        {
            // Without this, features from the previous run would stay lit once their rows are
            // gone.
            HighLight(new GSOFeatures());
            dataGridViewX1.Rows.Clear();
            try
            {
                foreach (string lineLayerName in lineLayerNames)
                {
                    GSOLayer lineLayer = globeControl1.Globe.Layers.GetLayerByCaption(lineLayerName);
                    if (lineLayer == null)
                        continue;
                    foreach (RedLineAnalysisTool.RedLineResult r in RedLineAnalysisTool.Anaylysis(lineLayer.GetAllFeatures(true), pipeLayers, globeControl1))
                    {
                        // Values follow the designer's column order; length is text with two
                        // decimals (3.14159 gives "3.14"), and the point count is 0 when
                        // PointFeaturesInRedLine is null.
                        int row = dataGridViewX1.Rows.Add(lineLayerName, r.RedLineName, r.LayerName, r.LineFeaturesInRedLine.Length,
                            r.Length.ToString("0.00"), r.PointFeaturesInRedLine != null ? r.PointFeaturesInRedLine.Length : 0);
                        dataGridViewX1.Rows[row].Tag = r;
                    }
                }
                // Counts result rows, one per line and pipe layer pair, not pipes.
                lbl_count.Text = dataGridViewX1.Rows.Count == 0 ? "没有管线进入城市七线" : "共" + dataGridViewX1.Rows.Count + "条结果";
            }
            catch (Exception ex)
            {
                // An exception stops the remaining layers; rows added before it stay in the grid.
                LogError.PublishError(ex);
                lbl_count.Text = "分析失败：" + ex.Message;
            }
        }

        /// <summary>
        /// Unlights the old set, stores the new one, lights it, and refreshes once.
        /// </summary>
        private void HighLight(GSOFeatures features)
        {
            for (int i = 0; i < highlighted.Length; i++)
                highlighted[i].HighLight = false;
            highlighted = features;
            for (int i = 0; i < highlighted.Length; i++)
                highlighted[i].HighLight = true;
            globeControl1.Refresh();
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RedLineAnalysisTool.RedLineResult r = e.RowIndex >= 0 ? dataGridViewX1.Rows[e.RowIndex].Tag as RedLineAnalysisTool.RedLineResult : null;
            if (r == null)
                return;
            HighLight(r.LineFeaturesInRedLine);
            // An empty result still clears the old highlight above, but there is nothing to fly
            // to.
            if (r.LineFeaturesInRedLine.Length > 0)
                globeControl1.Globe.FlyToFeature(r.LineFeaturesInRedLine[0]);
        }

        private void FrmCityServerLineAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            HighLight(new GSOFeatures());
        }
    }
}
