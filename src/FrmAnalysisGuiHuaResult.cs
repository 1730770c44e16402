/*
 * Lists, for one red line and one pipe layer, the pipes recorded as crossing it and the
 * attachments inside its outline. A click on a row highlights its feature and flies to it. Load
 * fills the grid through AddRow, which stores each feature in the row's Tag and in listed; the
 * click handler reads the Tag back, and listed is used to switch highlights off. RedRegion turns
 * the red line into the polygon that limits which attachments are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 红线审核结果的一行展开：侵入红线 redlineId 的 pipeType 管线（红线审核记下的 lineStruct 编号）和
    /// 该红线内的附属物（featsList 中 pipeType+附属物 图层的要素）；点击一行高亮并飞到该要素
    /// </summary>
    public partial class FrmAnalysisGuiHuaResult : Office2007Form
    {
        private GSOGlobeControl globeControl1;
        /// <summary>
        /// Entries are matched on layerName and hxName, and layerCode gives the pipe's 编号.
        /// </summary>
        private List<MainFrm.LineStruct> lineStruct;
        private List<GSOFeatures> featsList;
        private string pipeType;
        private string redlineId;
        /// <summary>
        /// Features that got a row, pipes first; used for the counts and to clear highlights.
        /// </summary>
        private List<GSOFeature> listed = new List<GSOFeature>();

        public FrmAnalysisGuiHuaResult(GSOGlobeControl _globeControl1, List<MainFrm.LineStruct> _lineStruct, List<GSOFeatures> _featsList,
            PanelEx _panelOfTable, DataGridViewX _dataGridViewX1, string _pipeType, string _redlineId)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
            lineStruct = _lineStruct;
            featsList = _featsList;
            pipeType = _pipeType;
            redlineId = _redlineId;
        }

        private void FrmAnalysisGuiHuaResult_Load(object sender, EventArgs e)
        {
            Text = "红线" + redlineId + "内的" + pipeType;
            GSOLayer pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption(pipeType);
            // Distinct gives one row per pipe code even when the code is recorded more than once.
            foreach (string code in lineStruct.Where(l => l.layerName == pipeType && l.hxName == redlineId).Select(l => l.layerCode).Distinct())
            {
                // With no pipe layer an empty feature set is used, so the code still gets a row,
                // with empty text and no feature.
                GSOFeatures found = pipeLayer != null ? pipeLayer.GetFeatureByFieldValue("编号", code, true) : new GSOFeatures();
                GSOFeature f = found.Length > 0 ? found[0] : null;
                AddRow("管线", code, f == null ? "" : "管径" + f.GetFieldAsString("管径_毫米") + "mm", f);
            }
            // Counts only pipe rows whose feature was found, since AddRow adds only non-null
            // features to listed.
            int pipes = listed.Count;
            // 附属物：featsList 收的是所有选中红线的，只留这条红线范围内的
            string annotLayerName = pipeType + "附属物";
            GSOLayer annotLayer = globeControl1.Globe.Layers.GetLayerByCaption(annotLayerName);
            GSOGeoPolygon3D region = RedRegion();
            HashSet<int> inside = null;
            // If the layer or the red line's polygon is missing, inside stays null and attachments
            // are not filtered by region.
            if (annotLayer != null && region != null)
            {
                inside = new HashSet<int>();
                GSOFeatures inRegion = annotLayer.FindFeaturesInPolygon(region, false);
                for (int i = 0; i < inRegion.Length; i++)
                    inside.Add(inRegion[i].ID);
            }
            HashSet<int> seen = new HashSet<int>();
            foreach (GSOFeatures feats in featsList)
                for (int i = 0; i < feats.Length; i++)
                {
                    GSOFeature f = feats[i];
                    // seen.Add is checked last, so an ID is recorded only when its row is added;
                    // the same feature in two lists gives one row.
                    if (f.Dataset == null || f.Dataset.Caption != annotLayerName || (inside != null && !inside.Contains(f.ID)) || !seen.Add(f.ID))
                        continue;
                    AddRow("附属物", f.GetFieldAsString("编号"), f.GetFieldAsString("附属物名称"), f);
                }
            lbl_count.Text = pipes + "条管线，" + (listed.Count - pipes) + "个附属物";
        }

        private void AddRow(string kind, string code, string text, GSOFeature f)
        {
            int row = dataGridViewX1.Rows.Add(kind, code, text);
            // The row keeps its feature so the click handler can find it; a null feature leaves
            // the row without effect when clicked.
            dataGridViewX1.Rows[row].Tag = f;
            if (f != null)
                listed.Add(f);
        }

        /// <summary>
        /// 名为 redlineId 的红线（线要素）围成的面，找不到为 null
        /// </summary>
        private GSOGeoPolygon3D RedRegion()
        {
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOFeatures features = globeControl1.Globe.Layers[i].GetFeatureByName(redlineId, true);
                for (int j = 0; j < features.Length; j++)
                {
                    GSOGeoPolyline3D line = features[j].Geometry as GSOGeoPolyline3D;
                    if (line == null || line.PartCount == 0)
                        continue;
                    GSOGeoPolygon3D region = new GSOGeoPolygon3D();
                    // Searching layer by layer, only the first part of the first matching polyline
                    // forms the polygon.
                    region.AddPart(line[0]);
                    return region;
                }
            }
            return null;
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and rows without a feature are ignored.
            GSOFeature feature = e.RowIndex >= 0 ? dataGridViewX1.Rows[e.RowIndex].Tag as GSOFeature : null;
            if (feature == null)
                return;
            // All listed features are switched off first, so only the clicked one stays
            // highlighted.
            foreach (GSOFeature f in listed)
                f.HighLight = false;
            feature.HighLight = true;
            globeControl1.Globe.FlyToFeature(feature);
            globeControl1.Refresh();
        }

        private void FrmAnalysisGuiHuaResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Leaves no highlight behind on the globe after the window closes.
            foreach (GSOFeature f in listed)
                f.HighLight = false;
            globeControl1.Refresh();
        }
    }
}
