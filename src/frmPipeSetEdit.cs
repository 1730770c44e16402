using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 创建管段: choose the pipeline layer that receives the pipe about to be drawn (the globe's DestLayerFeatureAdd)
    /// and the pipe's diameter and colour. FrmLineCoordinate gives the drawn pipe this diameter and colour.
    /// </summary>
    public partial class frmPipeSetEdit : Office2007Form
    {
        /// <summary>Diameter (mm) and colour chosen last; the pipe drawn next gets them.</summary>
        internal static double pipeDiameter = 300;
        internal static Color pipeColor = Color.SteelBlue;
        private GSOGlobeControl globeControl;

        public frmPipeSetEdit(GSOGlobeControl globeControl, List<string> pipeLayers)
        {
            InitializeComponent();
            this.globeControl = globeControl;
            FrmSetGoalLayer.fillLayers(cmb_layer, globeControl, pipeLayers);
            txt_diameter.Text = pipeDiameter.ToString();
            btn_color.BackColor = pipeColor;
        }

        private void btn_color_Click(object sender, EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog { Color = btn_color.BackColor })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    btn_color.BackColor = dlg.Color;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            double diameter;
            bool ok = double.TryParse(txt_diameter.Text.Trim(), out diameter) && diameter > 0;
            errorProvider1.SetError(txt_diameter, ok ? "" : "管径须为大于0的数字（毫米）");
            if (!ok || FrmSetGoalLayer.setDestLayer(cmb_layer, errorProvider1, globeControl) == null)
                return;
            pipeDiameter = diameter;
            pipeColor = btn_color.BackColor;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
