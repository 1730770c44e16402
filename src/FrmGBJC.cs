/*
 * Collects the inputs for a national-standard comparison between a surveyed pipeline layer and a
 * construction-drawing layer on one road, then runs it. On load, the first globe's feature layers
 * are sorted into the two lists by caption, and the last buffer width is restored. Choosing a
 * surveyed layer fills the road list from its 所属道路 field. The check button validates the choices,
 * writes the globes, temporary layers and width into DoublePanelAnalysis's static fields, clears
 * earlier highlights and runs lineFeatureCompare. It then either reports full compliance or opens
 * FrmGBJCresult with the returned rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 国标检测：一条道路上实测管线与施工图管线逐段比对（DoublePanelAnalysis.lineFeatureCompare：给排水、燃气、供电
    /// 各按其规范的水平/垂直允许偏差），超标和未设计的管段在检测结果窗口（FrmGBJCresult）列出
    /// </summary>
    public partial class FrmGBJC : Office2007Form
    {
        private GSOGlobeControl globeControl1;
        private GSOGlobeControl globeControl2;
        /// <summary>
        /// Passed through unchanged to DoublePanelAnalysis and to the result window; this form
        /// never reads them itself.
        /// </summary>
        private GSOLayer layerTemp;
        private GSOLayer layerTemp2;

        public FrmGBJC(GSOGlobeControl _globeControl1, GSOGlobeControl _globeControl2, GSOLayer _layerTemp, GSOLayer _layerTemp2)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
            globeControl2 = _globeControl2;
            layerTemp = _layerTemp;
            layerTemp2 = _layerTemp2;
        }

        private void FrmGBJC_Load(object sender, EventArgs e)
        {
            // bufferWidth is static and is overwritten on every successful check, so the width
            // used last becomes the default the next time the form loads.
            txt_buffer.Text = DoublePanelAnalysis.bufferWidth.ToString();
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers[i];
                string caption = layer.Caption ?? "";
                // Only layers backed by a feature dataset are offered; other layers are skipped
                // before their caption is tested.
                if (!(layer.Dataset is GeoScene.Engine.GSOFeatureDataset))
                    continue;
                // The 施工 prefix test runs first, so a layer such as 施工给水 goes only to the
                // construction list even though it also contains 给水.
                if (caption.StartsWith("施工"))
                    cmb_sg.Items.Add(layer);
                // lineFeatureCompare 只检测这几类管线
                else if (caption.Contains("给水") || caption.Contains("雨水") || caption.Contains("污水") || caption.Contains("雨污") || caption.Contains("燃气") || caption.Contains("供电"))
                    cmb_sc.Items.Add(layer);
            }
        }

        private void cmb_Format(object sender, ListControlConvertEventArgs e)
        {
            // The items are the layer objects themselves, so this supplies the caption as the
            // displayed text.
            GSOLayer layer = e.ListItem as GSOLayer;
            if (layer != null)
                e.Value = layer.Caption;
        }

        /// <summary>
        /// 实测图层的所属道路
        /// </summary>
        private void cmb_sc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so a null selection leaves an empty road list rather than the
            // previous layer's roads.
            cmb_road.Items.Clear();
            GSOLayer layer = cmb_sc.SelectedItem as GSOLayer;
            if (layer == null)
                return;
            GSOFeatures features = layer.GetAllFeatures();
            for (int i = 0; i < features.Length; i++)
            {
                string road = features[i].GetFieldAsString("所属道路");
                // Keeps each non-empty road name once, in the order it is first met among the
                // features.
                if (road != "" && !cmb_road.Items.Contains(road))
                    cmb_road.Items.Add(road);
            }
            if (cmb_road.Items.Count > 0)
                cmb_road.SelectedIndex = 0;
        }

        private void btn_check_Click(object sender, EventArgs e)
        {
            GSOLayer scLayer = cmb_sc.SelectedItem as GSOLayer;
            GSOLayer sgLayer = cmb_sg.SelectedItem as GSOLayer;
            int width = 0;
            // The checks run top to bottom and only the first problem is shown; width stays 0
            // unless the earlier checks pass, and "abc" or "-5" both give the positive-integer
            // message.
            string error = scLayer == null ? "请选择实测图层！"
                : sgLayer == null ? "请选择施工图层！"
                : cmb_road.Text.Trim() == "" ? "请选择道路！"
                : !int.TryParse(txt_buffer.Text.Trim(), out width) || width <= 0 ? "缓冲宽度必须为正整数！"
                : "";
            if (error != "")
            {
                lbl_message.Text = error;
                return;
            }
            // These statics are assigned before clearFeatureHighLight and lineFeatureCompare are
            // called, and they keep their values after this form closes.
            DoublePanelAnalysis.globeControl1 = globeControl1;
            DoublePanelAnalysis.globeControl2 = globeControl2;
            DoublePanelAnalysis.layerTemp = layerTemp;
            DoublePanelAnalysis.layerTemp2 = layerTemp2;
            DoublePanelAnalysis.bufferWidth = width;
            DoublePanelAnalysis.clearFeatureHighLight();
            DataTable dt = DoublePanelAnalysis.lineFeatureCompare(scLayer, sgLayer, cmb_road.Text.Trim());
            globeControl1.Refresh();
            // An empty table means no segment was returned, which is reported as the whole road
            // conforming.
            if (dt.Rows.Count == 0)
            {
                lbl_message.Text = cmb_road.Text.Trim() + "的" + scLayer.Caption + "全部符合国标";
                return;
            }
            lbl_message.Text = "发现" + dt.Rows.Count + "处管段不符合国标";
            FrmGBJCresult frmResult = new FrmGBJCresult(globeControl1, globeControl2, dt, layerTemp, layerTemp2);
            // Owned by this form; each check opens a new result window.
            frmResult.Show(this);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
