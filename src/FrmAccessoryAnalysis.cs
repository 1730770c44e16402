/*
 * Finds accessory features around the scene's selected object, lists them in the grid and draws
 * the search area. A selected polyline is buffered by the distance in num_distance, and the search
 * narrows to the accessory layer named after the pipe's layer when one exists; a selected polygon
 * is used as it is. Loading the form and pressing the analyse button both run the same pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 附属物分析：场景中选中管线的附属物（该管线图层的“附属物”图层中、离管线不超过给定距离的），
    /// 或选中区域（面）内所有附属物图层的附属物，列出、高亮，范围画在临时图层上。
    /// </summary>
    public partial class FrmAccessoryAnalysis : FrmFeatureListBase
    {
        /// <summary>
        /// Analyse reads the current selection from the globe control passed in here.
        /// </summary>
        public FrmAccessoryAnalysis(GSOGlobeControl _ctl, GSOLayer _layerTemp)
        {
            InitializeComponent();
            globeControl1 = _ctl;
            layerTemp = _layerTemp;
        }

        private void FrmAccessoryAnalysis_Load(object sender, EventArgs e)
        {
            Analyse();
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
            Analyse();
        }

        /// <summary>
        /// 按当前选中的管线或区域分析
        /// </summary>
        private void Analyse()
        {
            GSOFeature selected = globeControl1.Globe.SelectedObject;
            GSOGeometry geometry = selected == null ? null : selected.Geometry;
            List<GSOLayer> layers = LayersEndingWith("附属物");
            GSOGeoPolygon3D area = null;
            if (geometry is GSOGeoPolyline3D)
            {
                area = ((GSOGeoPolyline3D)geometry).CreateBuffer((double)num_distance.Value, true, 5, true, false);
                GSOLayer pipeLayer = globeControl1.Globe.SelectedObjectLayer;
                // The caption comes from the selected layer, else from the feature's dataset; with
                // neither, the lookup below matches the bare suffix.
                string caption = pipeLayer != null ? pipeLayer.Caption : selected.Dataset != null ? selected.Dataset.Caption : null;
                List<GSOLayer> own = layers.Where(l => l.Caption == caption + "附属物").ToList();
                // If no layer carries that exact name, every accessory layer is searched.
                if (own.Count > 0)
                    layers = own;
            }
            else if (geometry is GSOGeoPolygon3D)
            {
                area = (GSOGeoPolygon3D)geometry;
            }
            // Nothing selected, or any geometry other than a line or polygon, clears the grid and
            // asks for a selection.
            if (area == null)
            {
                dataGridViewX1.Rows.Clear();
                lbl_count.Text = "请先在场景中选择一条管线或一个区域";
                return;
            }
            DrawArea(area);
            int count = ListFeatures(dataGridViewX1, layers, area, geometry);
            string kinds = "";
            // Rows are grouped by their third cell, so two rows of kind A and one blank give
            // "，A2个，其他1个".
            foreach (var kind in dataGridViewX1.Rows.Cast<DataGridViewRow>().GroupBy(r => r.Cells[2].Value as string))
                kinds += "，" + (kind.Key == "" ? "其他" : kind.Key) + kind.Count() + "个";
            lbl_count.Text = "附属物共有：" + count + "个" + kinds;
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            FlyToRow(dataGridViewX1, e.RowIndex);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
