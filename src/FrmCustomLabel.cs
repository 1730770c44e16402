using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 自定义标注 / 扯旗标注: the text of a label for the selected pipe or model. The caller writes labelText into
    /// the label layer with MarkTools; the text starts as the feature's name.
    /// </summary>
    public partial class FrmCustomLabel : Office2007Form
    {
        private GSOFeature feature;
        public string labelText = "";

        public FrmCustomLabel(GSOGlobeControl globeControl, GSOLayer layer, GSOFeature feature)
        {
            InitializeComponent();
            this.feature = feature;
            if (feature != null)
            {
                lbl_feature.Text = (layer != null ? layer.Caption + "：" : "") + feature.Name;
                txt_text.Text = feature.Name;
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // MarkTools places such a label only in the middle of a pipe or on a model.
            if (feature == null || !(feature.Geometry is GSOGeoPolyline3D || feature.Geometry is GSOGeoModel))
            {
                MessageBox.Show("请先选中一根管线或一个模型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string text = txt_text.Text.Trim();
            errorProvider1.SetError(txt_text, text == "" ? "请输入标注内容" : "");
            if (text == "")
                return;
            labelText = text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
