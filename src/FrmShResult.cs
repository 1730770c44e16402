/*
 * Finds pipes in the review layer whose clearance to other pipe layers is too small, shows them in
 * a grid, and undoes the highlighting when the window closes. Call analysis() before the window
 * loads: the Load handler only reads the problems list that analysis() has already filled. The
 * main window's shresultLists is filled only when Owner is a MainFrm at the time analysis() runs.
 * When the window closes, it clears all highlights and the globe's memory layer, then resets the
 * main window's boolfrmShResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 一键审核结果：analysis() 在主窗口的工作线程上把审核图层的每条管线与各管线图层做净距检查
    /// （ClassYJSHAlgorithm），不足的记入主窗口的 shresultLists（模拟设计修改用）；窗口打开时列出这些问题，
    /// 并关闭等待提示。点击一行飞到该管线并高亮。
    /// </summary>
    public partial class FrmShResult : Office2007Form
    {
        private GSOGlobeControl globeControl1;
        private string shLayerName;
        private List<string> pipeLayers;
        /// <summary>
        /// analysis() 找到的问题：管线要素、编号、比较图层、比较管线、方向、净距、规范净距
        /// </summary>
        private List<object[]> problems = new List<object[]>();

        public FrmShResult(double len, double wide, string _shLayerName, GSOGlobeControl _globeControl1, List<string> _pipeLayers)
        {
            InitializeComponent();
            shLayerName = _shLayerName;
            globeControl1 = _globeControl1;
            pipeLayers = _pipeLayers;
        }

        /// <summary>
        /// 在工作线程上运行，不碰界面；出错只记日志，已找到的问题照常列出
        /// </summary>
        public void analysis()
        {
            // Both lists are cleared first, so running the check again replaces the old results
            // instead of adding duplicates.
            problems.Clear();
            MainFrm mainfrm = Owner as MainFrm;
            if (mainfrm != null)
                mainfrm.shresultLists.Clear();
            try
            {
                // Looks the layer up by caption first, then falls back to the layers indexer with
                // the same string.
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(shLayerName) ?? globeControl1.Globe.Layers[shLayerName];
                if (layer == null)
                    return;
                GSOFeatures features = layer.GetAllFeatures(true);
                for (int i = 0; i < features.Length; i++)
                {
                    GSOFeature feature = features[i];
                    // Only polylines are checked; models and other geometries in the review layer
                    // are skipped.
                    if (!(feature.Geometry is GSOGeoPolyline3D))
                        continue;
                    List<ClassDataTableParam> shV, shH;
                    ClassYJSHAlgorithm.distanceAnalysis(feature, pipeLayers, globeControl1, out shV, out shH);
                    // Uses the feature name, or the 编号 field when the name is empty.
                    string id = feature.Name != "" ? feature.Name : feature.GetFieldAsString("编号");
                    // Vertical and horizontal shortfalls each become a separate problem row, so
                    // one pipe can appear several times.
                    foreach (ClassDataTableParam p in shV)
                        AddProblem(mainfrm, feature, id, p, "垂直");
                    foreach (ClassDataTableParam p in shH)
                        AddProblem(mainfrm, feature, id, p, "水平");
                }
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
            }
        }

        private void AddProblem(MainFrm mainfrm, GSOFeature feature, string id, ClassDataTableParam p, string direction)
        {
            // A null target name becomes "", so the grid and the message text show nothing for it.
            string target = p.targetFeatureName ?? "";
            // Index 0 holds the feature for the row Tag, and indexes 1 to 6 fill the grid columns
            // in order.
            problems.Add(new object[] { feature, id, p.targetFeatureCaption, target, direction, p.resultDis, p.dis });
            if (mainfrm != null)
                mainfrm.shresultLists.Add(new ShResult(id, "与" + p.targetFeatureCaption + target + "的" + direction + "净距" + p.resultDis + "米，小于规范" + p.dis + "米"));
        }

        private void FrmShResult_Load(object sender, EventArgs e)
        {
            // ToList copies the open wait windows first, because closing them changes
            // Application.OpenForms during the loop.
            foreach (FrmWait wait in Application.OpenForms.OfType<FrmWait>().ToList())
                wait.Close();
            foreach (object[] p in problems)
            {
                int row = dataGridViewX1.Rows.Add(p[1], p[2], p[3], p[4], p[5], p[6]);
                dataGridViewX1.Rows[row].Tag = p[0];
            }
            lbl_count.Text = problems.Count == 0 ? "审核图层“" + shLayerName + "”未发现净距不足的管线" : "共" + problems.Count + "处净距不足";
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored.
            GSOFeature feature = e.RowIndex >= 0 ? dataGridViewX1.Rows[e.RowIndex].Tag as GSOFeature : null;
            if (feature == null)
                return;
            // Clears every listed pipe first, so only the clicked one stays highlighted.
            foreach (object[] p in problems)
                ((GSOFeature)p[0]).HighLight = false;
            feature.HighLight = true;
            globeControl1.Globe.FlyToFeature(feature);
            globeControl1.Refresh();
        }

        private void FrmShResult_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (object[] p in problems)
                ((GSOFeature)p[0]).HighLight = false;
            // 净距检查高亮过的管线和标注的距离
            foreach (string name in pipeLayers)
            {
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(name);
                // A pipe layer that is no longer loaded yields an empty collection and is skipped.
                GSOFeatures features = layer != null ? layer.GetAllFeatures(true) : new GSOFeatures();
                for (int i = 0; i < features.Length; i++)
                    features[i].HighLight = false;
            }
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            globeControl1.Refresh();
            MainFrm mainfrm = Owner as MainFrm;
            if (mainfrm != null)
                mainfrm.boolfrmShResult = false;
        }
    }
}
