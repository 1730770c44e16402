/*
 * Handles ribbon and right-click commands of the main form: clearing all analysis results, the
 * clearance and spacing analyses, cross-section line tracking, queries and statistics. Every
 * handler first logs its own item text for the current user. Several commands reuse an existing SH
 * handler instead of repeating its logic. Statistics either run at once over the whole area with a
 * null polygon, or store a flag in trackflag and switch the globe to polygon tracking so the
 * finished polygon can be counted later. Classification results come from FeatureStatisticsService
 * per layer, empty groups are dropped, and the rest are shown in FrmClassfyStatis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// The commands of the hidden 基础管理 ribbon groups and of the globe's right-click menu that
    /// had no handler: 清除分析, 碰撞/覆土/间距/垂直净距/水平净距分析, 横断面分析, 基本/复合/关联查询 and the
    /// eight 统计 commands, each over the whole area (_ALL) or over a drawn polygon (_DRAW).
    /// </summary>
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// 管径分段统计的区间（毫米，两端都含）；管径按整毫米记录，所以区间不重叠
        /// </summary>
        private static readonly double?[][] diameterSections = { new double?[] { 0, 100 }, new double?[] { 101, 300 },
            new double?[] { 301, 500 }, new double?[] { 501, 1000 }, new double?[] { 1001, null } };
        /// <summary>
        /// 埋深分段统计的区间（米，两端都含；埋深记到厘米）
        /// </summary>
        private static readonly double?[][] depthSections = { new double?[] { 0, 0.99 }, new double?[] { 1, 1.99 },
            new double?[] { 2, 2.99 }, new double?[] { 3, null } };

        #region 清除分析
        /// <summary>
        /// Undoes every analysis overlay and tracking state in one go, so it can be used whatever
        /// analysis ran last.
        /// </summary>
        private void buttonItemClear_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemClear.Text);
            // ActionToolMenuChecked below clears the connectivity and close-valve results
            ClearBoosterValvesAnalysis();
            ClearUpDownTraceAnalysis();
            ClearAffectedPipeLine();
            NetworkAnalysisTool.ClearTraceUpDownAnalysis();
            NetworkAnalysisTool.ClearConnexityAnalysis();
            NetworkAnalysisTool.ClearValvesAnalysis();
            NetworkAnalysisTool.ClearExplodeAnalysis(globeControl1);
            NetworkAnalysisTool.ClearFlowDirectionAnalysis();
            SectionAnalysisTool.ClearHDMAnalysis(globeControl1);
            clearFeatureHighLight();
            // also empties layerTemp
            ClearRedlineAnalyseResult();
            // Clears the globe's own analysis graphics and the last tracked polygon and polyline,
            // so a stale outline cannot be reused.
            globeControl1.Globe.ClearAnalysis();
            globeControl1.Globe.ClearLastTrackPolygon();
            globeControl1.Globe.ClearLastTrackPolyline();
            // Dropping trackflag discards any statistic still waiting for a polygon from
            // TrackStatisPolygon.
            trackflag = "";
            // Setting the action to none ends any tracking in progress before
            // ActionToolMenuChecked runs.
            globeControl1.Globe.Action = EnumAction3D.none;
            ActionToolMenuChecked();
            globeControl1.Refresh();
        }
        #endregion

        #region 净距分析
        private void buttonItemFX1_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFX1_1.Text);
            // The FX item only logs its own text and then runs the SH command's handler with the
            // same sender and args; FX1_2 and FX1_5 do the same.
            buttonItemSH1_Click(sender, e);
        }

        private void buttonItemFX1_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFX1_2.Text);
            buttonItemSH2_Click(sender, e);
        }

        /// <summary>
        /// 间距分析：panel1 里的间距分析面板（其按钮在 MainFrm.SpacingAnalysis.cs 的“间距分析”一节）
        /// </summary>
        private void buttonItemFX1_3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFX1_3.Text);
            // Earlier temp features and highlights are removed before the panel opens, so old
            // results are not mistaken for the new analysis.
            layerTemp.RemoveAllFeature();
            clearFeatureHighLight();
            globeControl1.Refresh();

            // Shows the side bar and renames sideBarPanelItem4 to 间距分析, since that item also hosts
            // other analysis panels.
            sideBar1.Visible = true;
            sideBarPanelItem3.Visible = true;
            buttonItem1.Checked = true;
            controlContainerItem3.Visible = true;
            sideBarPanelItem4.Visible = true;
            sideBarPanelItem4.Text = "间距分析";
            // Only panel1 may stay visible in the container, so the panels of the other analyses
            // are hidden.
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;
            panel5.Visible = false;
            // panel1 is placed into controlContainerItem5, filling it.
            controlContainerItem5.Control = panel1;
            panel1.Dock = DockStyle.Fill;
            panel1.Visible = true;
            // The spacing panel fills panel1 and is brought to the front over any other controls
            // panel1 holds.
            panelSpacingAnalysis.Dock = DockStyle.Fill;
            panelSpacingAnalysis.Visible = true;
            panelSpacingAnalysis.BringToFront();

            // Expanding sideBarPanelItem4 makes the panel visible without the user opening it.
            sideBar1.ExpandedPanel = sideBarPanelItem4;
            sideBar1.Refresh();
            this.Refresh();
        }

        private void buttonItemFX1_4_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFX1_4.Text);
            // panel1 also hosts the spacing panel, which would cover the vertical clearance controls
            panelSpacingAnalysis.Visible = false;
            buttonItemSH4_Click(sender, e);
        }

        private void buttonItemFX1_5_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFX1_5.Text);
            buttonItemSH3_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// 横断面分析：与道路断面分析一样切换画线；画完后由 globeControl1_TrackPolylineEndEvent 打开 FrmHDMAnalysis3
        /// </summary>
        private void buttonItemFX2_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFX2_1.Text);
            if (!buttonItemFX2_1.Checked)
            {
                // Starts polyline tracking with vertical guide lines.
                globeControl1.Globe.Action = EnumAction3D.atTrackPolyline;
                globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = true;
                buttonItemFX2_1.Checked = true;
                // FX2_3 and FX2_4 are unchecked, so at most one of the three line-tracking
                // commands shows as checked.
                buttonItemFX2_3.Checked = false;
                buttonItemFX2_4.Checked = false;
            }
            else
            {
                // A second click on the checked item turns tracking off and hides the vertical
                // lines again.
                globeControl1.Globe.Action = EnumAction3D.atNull;
                buttonItemFX2_1.Checked = false;
                globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = false;
            }
            // Runs in both branches so the other tool menu items follow the new action.
            ActionToolMenuChecked();
        }

        #region 查询
        private void buttonItemSearch6_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch6.Text);
            // The keyword query searches the pipeline layers and writes into the shared result
            // grid and the two status labels.
            FrmKeywordQuery.ShowForm(this.globeControl1, m_PipelineLayerNames, this.dataGridViewX1, this.panelOfTable, this.toolStripNumbers, this.toolStripFeatureLength);
        }

        /// <summary>
        /// 复合查询：buttonItem107 的查询窗体，图层为管线图层
        /// </summary>
        private void buttonItemSearch7_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch7.Text);
            // A result left from an earlier query is cleared and the count label reset before the
            // new form opens, for example "给水管线|| 共有：0 条记录 || " when m_CurrentQueryLayer is 给水管线.
            if (this.dataGridViewX1.DataSource != null)
            {
                this.dataGridViewX1.DataSource = null;
                toolStripNumbers.Text = (m_CurrentQueryLayer + "|| 共有：0 条记录 || ");
            }
            FrmQuerySQL.ShowForm(globeControl1, this.dataGridViewX1, Utility.userName, m_PipelineLayerNames);
        }

        /// <summary>
        /// 关联查询：高亮选中管线两端容差内的附属物，或选中点周围容差内的管线
        /// </summary>
        private void buttonItemSearch8_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch8.Text);
            // Works on the globe's currently selected feature; one without geometry is treated
            // like no selection.
            GSOFeature feature = globeControl1.Globe.SelectedObject;
            if (feature == null || feature.Geometry == null)
            {
                MessageBox.Show("请先选择一个管线或附属物！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The tolerance defaults to 1 m; null means the dialog was cancelled and nothing
            // changes.
            double? allowance = AskValue(buttonItemSearch8.Text, "容差(米)：", 1);
            if (allowance == null)
                return;
            // Old highlights are removed first, so only the new relation result stays highlighted.
            clearFeatureHighLight();
            // All five layer-name lists are passed, so the analysis can search accessories as well
            // as pipelines.
            ClassSearchAnalysis.ResultRelationAnalysis(globeControl1, feature, valveLayerNames, workwellLayerNames, instrumenLayerNames,
                pipefittingLayerNames, m_PipelineLayerNames, allowance.Value);
            globeControl1.Refresh();
        }

        /// <summary>
        /// 输入一个数值；取消为 null
        /// </summary>
        private double? AskValue(string title, string label, double value)
        {
            // The dialog is built in code. The using block disposes it and the controls added to
            // it once the value has been read.
            using (Office2007Form dlg = new Office2007Form())
            {
                dlg.Text = title;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MaximizeBox = dlg.MinimizeBox = false;
                dlg.ClientSize = new Size(250, 85);
                // The initializer sets Maximum before Value, so defaults up to 10000 are accepted;
                // the default minimum is 0. A value outside 0 to 10000 makes the Value setter
                // throw.
                NumericUpDown input = new NumericUpDown { Location = new Point(100, 12), Width = 130, DecimalPlaces = 2, Maximum = 10000, Value = (decimal)value };
                ButtonX ok = new ButtonX { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(74, 50), Size = new Size(75, 23) };
                ButtonX cancel = new ButtonX { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(155, 50), Size = new Size(75, 23) };
                dlg.Controls.AddRange(new Control[] { new LabelX { Text = label, Location = new Point(12, 14), AutoSize = true }, input, ok, cancel });
                // Enter acts as OK and Esc as cancel. Closing by the title bar also gives Cancel,
                // so it returns null.
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                // The decimal is converted to double only when OK was pressed.
                return dlg.ShowDialog(this) == DialogResult.OK ? (double?)input.Value : null;
            }
        }
        #endregion

        #region 统计：全区域
        private void buttonItemTJ1_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ1_ALL.Text);
            // A null polygon makes each statistic cover the whole area; the TJ handlers below
            // differ only in which statistic they call.
            ShowPipelineDistanceStatis(null);
        }

        private void buttonItemTJ2_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ2_ALL.Text);
            ShowValveStatis(null);
        }

        private void buttonItemTJ3_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ3_ALL.Text);
            ShowWorkWellStatis(null);
        }

        private void buttonItemTJ4_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ4_ALL.Text);
            // These flag strings are the ones ShowClassfyStatis switches on, so a changed spelling
            // falls through to the accessory case.
            ShowClassfyStatis("DiameterSectionStatis", null);
        }

        private void buttonItemTJ5_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ5_ALL.Text);
            ShowClassfyStatis("DepthSectionStatis", null);
        }

        private void buttonItemTJ6_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ6_ALL.Text);
            ShowClassfyStatis("DiameterClassfyStatis", null);
        }

        private void buttonItemTJ7_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ7_ALL.Text);
            ShowClassfyStatis("MaterialClassfyStatis", null);
        }

        private void buttonItemTJ8_ALL_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ8_ALL.Text);
            // AccessoryClassfyStatis has no case of its own; it is handled by the default branch.
            ShowClassfyStatis("AccessoryClassfyStatis", null);
        }
        #endregion

        #region 统计：绘制区域（多边形画完后由 globeControl1_TrackPolygonEndEvent 按 trackflag 统计）
        private void buttonItemTJ1_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ1_DRAW.Text);
            // The first three DRAW flags differ from the method names used on the ALL side. TJ4 to
            // TJ8 reuse the ShowClassfyStatis flag strings.
            TrackStatisPolygon("PipelineDistanceStatistics");
        }

        private void buttonItemTJ2_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ2_DRAW.Text);
            TrackStatisPolygon("valvequery");
        }

        private void buttonItemTJ3_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ3_DRAW.Text);
            TrackStatisPolygon("workwellquery");
        }

        private void buttonItemTJ4_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ4_DRAW.Text);
            TrackStatisPolygon("DiameterSectionStatis");
        }

        private void buttonItemTJ5_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ5_DRAW.Text);
            TrackStatisPolygon("DepthSectionStatis");
        }

        private void buttonItemTJ6_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ6_DRAW.Text);
            TrackStatisPolygon("DiameterClassfyStatis");
        }

        private void buttonItemTJ7_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ7_DRAW.Text);
            TrackStatisPolygon("MaterialClassfyStatis");
        }

        private void buttonItemTJ8_DRAW_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemTJ8_DRAW.Text);
            TrackStatisPolygon("AccessoryClassfyStatis");
        }

        private void TrackStatisPolygon(string flag)
        {
            // The flag is stored before tracking starts, so it is already set when the polygon is
            // finished.
            trackflag = flag;
            // the polygon completion runs only while the action is trackPolygon
            globeControl1.Globe.Action = EnumAction3D.trackPolygon;
        }
        #endregion

        /// <summary>
        /// 管径分段、埋深分段、管径分类、材质分类、附属物分类统计（FeatureStatisticsService）；polygon 为 null 时统计全区域。
        /// 没有要素的分组不列出。
        /// </summary>
        private void ShowClassfyStatis(string statisFlag, GSOGeoPolygon3D polygon)
        {
            // One service instance is shared by all the lambdas below.
            FeatureStatisticsService service = new FeatureStatisticsService();
            // Every case reads the pipeline layers except the accessory case, which swaps in
            // instrumenLayerNames.
            List<string> layerNames = m_PipelineLayerNames;
            string title, groupTitle;
            // classfy turns one layer into its group results. Each lambda captures polygon and
            // service, and runs only when the loop below calls it.
            Func<GSOLayer, IEnumerable<FeaturesClassfyResult>> classfy;
            switch (statisFlag)
            {
                case "DiameterSectionStatis":
                    title = "管径分段统计";
                    groupTitle = "管径(毫米)";
                    // Yields one result per section. For example, a pipe with 管径_毫米 = 200 lies in
                    // {101, 300}; the last section passes null as its upper bound.
                    classfy = layer => diameterSections.Select(s => service.getPipesInfoByValueSection(polygon, layer, s[0], s[1], "管径_毫米"));
                    break;
                case "DepthSectionStatis":
                    title = "埋深分段统计";
                    groupTitle = "埋深(米)";
                    // a pipe is counted by the depth at its start point
                    classfy = layer => depthSections.Select(s => service.getPipesInfoByValueSection(polygon, layer, s[0], s[1], "起始埋深"));
                    break;
                case "DiameterClassfyStatis":
                    title = "管径分类统计";
                    groupTitle = "管径(毫米)";
                    // Here the service makes the groups itself, one per diameter value.
                    classfy = layer => service.groupPipeByDiameter(polygon, layer);
                    break;
                case "MaterialClassfyStatis":
                    title = "材质分类统计";
                    groupTitle = "材质";
                    // The distinct materials are gathered first, then one group is counted per
                    // material. For example, materials PE and 无 lead to two groupPipeByMaterial
                    // calls.
                    classfy = layer => GetMaterials(polygon, layer).Select(m => service.groupPipeByMaterial(polygon, layer, m));
                    break;
                default:
                    title = "附属物分类统计";
                    // A null groupTitle is what FrmClassfyStatis receives for the accessory
                    // statistic.
                    groupTitle = null;
                    layerNames = instrumenLayerNames;
                    // groupAccessories puts the accessory name in layerName; the layer's prefix
                    // keeps the kinds of different layers apart (给水阀门井, 天然气阀门井)
                    classfy = layer => service.groupAccessories(polygon, layer).Select(r => { r.layerName = layer.Caption.Replace("管线附属物", "") + r.layerName; return r; });
                    break;
            }
            // Results of all layers go into one list, in the order of the layer-name list.
            List<FeaturesClassfyResult> results = new List<FeaturesClassfyResult>();
            foreach (string layerName in layerNames)
            {
                // Layers are looked up by caption; a name with no loaded layer is skipped.
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(layerName);
                if (layer != null)
                    results.AddRange(classfy(layer).Where(r => r != null && r.ncount > 0));
            }
            // The result window is modeless and owned by the main form.
            new FrmClassfyStatis(title, groupTitle, results).Show(this);
        }

        /// <summary>
        /// 区域内管线的各种材质；空材质为“无”（groupPipeByMaterial 的约定）
        /// </summary>
        private static List<string> GetMaterials(GSOGeoPolygon3D polygon, GSOLayer layer)
        {
            // With no polygon the whole layer is read; otherwise only the features
            // FindFeaturesInPolygon returns.
            GSOFeatures feats = polygon == null ? layer.GetAllFeatures() : layer.FindFeaturesInPolygon(polygon, false);
            List<string> materials = new List<string>();
            for (int i = 0; i < feats.Length; i++)
            {
                string material = feats[i].GetFieldAsString("材质");
                // Null and empty materials both become 无, so they form a single group.
                material = string.IsNullOrEmpty(material) ? "无" : material;
                // Keeps first-seen order without duplicates. For example, PE, "", PE, null gives
                // [PE, 无].
                if (!materials.Contains(material))
                    materials.Add(material);
            }
            return materials;
        }
    }
}
