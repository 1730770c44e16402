using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 创建附属物 / 创建特征管点: choose the layer that receives the new feature. OK makes it the globe's
    /// DestLayerFeatureAdd (editable and visible), which the main window then finds again in its layer tree.
    /// </summary>
    public partial class FrmSetGoalLayer : Office2007Form
    {
        private GSOGlobeControl globeControl;

        public FrmSetGoalLayer(GSOGlobeControl globeControl, List<string> layers, string kind)
        {
            InitializeComponent();
            this.globeControl = globeControl;
            Text = "选择" + kind + "图层";
            fillLayers(cmb_layer, globeControl, layers);
        }

        /// <summary>
        /// Lists the named layers that are loaded on the globe; the one now receiving new features is preselected.
        /// </summary>
        internal static void fillLayers(ComboBox box, GSOGlobeControl globeControl, List<string> layers)
        {
            box.Items.Clear();
            foreach (string caption in layers ?? new List<string>())
            {
                GSOLayer layer = globeControl.Globe.Layers.GetLayerByCaption(caption);
                if (layer == null || box.Items.Contains(caption))
                    continue;
                box.Items.Add(caption);
                if (layer.IsDestLayerFeatureAdd())
                    box.SelectedIndex = box.Items.Count - 1;
            }
            if (box.SelectedIndex < 0 && box.Items.Count > 0)
                box.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes the chosen layer the globe's target for new features; null (and the box marked) when none is chosen.
        /// </summary>
        internal static GSOLayer setDestLayer(ComboBox box, ErrorProvider errorProvider, GSOGlobeControl globeControl)
        {
            GSOLayer layer = box.SelectedItem == null ? null : globeControl.Globe.Layers.GetLayerByCaption(box.SelectedItem.ToString());
            errorProvider.SetError(box, layer == null ? "请选择图层（图层需已加载）" : "");
            if (layer == null)
                return null;
            layer.Visible = true;
            layer.Editable = true;
            globeControl.Globe.DestLayerFeatureAdd = layer;
            return layer;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (setDestLayer(cmb_layer, errorProvider1, globeControl) == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
