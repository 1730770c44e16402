/*
 * Only the passed layer names that exist in the globe are listed. The chosen layer is run through
 * flow-direction analysis, and the pipes now showing arrows are counted. Load fills the list, the
 * click analyses, and closing clears the arrows by any route.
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
    /// 流向分析: shows the flow direction (arrows from each pipe's first point to its last) on every pipe of the
    /// chosen layer through NetworkAnalysisTool; the arrows are cleared when the window closes.
    /// </summary>
    public partial class FrmFlow : Office2007Form
    {
        private GSOGlobeControl globeControl;
        private List<string> layerNames;

        public FrmFlow(GSOGlobeControl _ctl, List<string> _layerNames)
        {
            InitializeComponent();
            globeControl = _ctl;
            layerNames = _layerNames;
        }

        private void FrmFlow_Load(object sender, EventArgs e)
        {
            foreach (string name in layerNames)
            {
                if (globeControl.Globe.Layers.GetLayerByCaption(name) != null)
                    comboBoxEx1.Items.Add(name);
            }
            // If no names matched, nothing is selected, and clicking 分析 only shows the prompt.
            if (comboBoxEx1.Items.Count > 0)
                comboBoxEx1.SelectedIndex = 0;
        }

        /// <summary>
        /// 分析：显示所选图层的流向
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The layer is looked up again by caption at click time, so a layer removed after
            // loading gives null and the prompt.
            GSOLayer layer = comboBoxEx1.SelectedItem == null ? null : globeControl.Globe.Layers.GetLayerByCaption(comboBoxEx1.SelectedItem.ToString());
            if (layer == null)
            {
                MessageBox.Show("请选择管线图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            NetworkAnalysisTool.FlowDirectionAnalysis(layer);
            // The tool returns no count, so features are scanned afterwards. A feature counts when
            // its geometry has a line style with ArrowVisible set, whatever set it. Features
            // without geometry or with another style are skipped.
            int count = 0;
            GSOFeatures feats = layer.GetAllFeatures();
            for (int i = 0; i < feats.Length; i++)
            {
                GSOLineStyle3D style = feats[i].Geometry == null ? null : feats[i].Geometry.Style as GSOLineStyle3D;
                if (style != null && style.ArrowVisible)
                    count++;
            }
            labelX2.Text = "共" + count + "条管线显示流向";
            globeControl.Globe.Refresh();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFlow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing takes no layer, so it runs even when no analysis was made.
            NetworkAnalysisTool.ClearFlowDirectionAnalysis();
            globeControl.Globe.Refresh();
        }
    }
}
