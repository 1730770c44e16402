using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 属性标注: the user ticks fields of the selected pipe or model; labelText is one "field:value" line per ticked
    /// field, which the caller writes into the 属性标注 layer with MarkTools.
    /// </summary>
    public partial class FrmPropertiesMarker : Office2007Form
    {
        private GSOFeature feature;
        public string labelText = "";

        public FrmPropertiesMarker(GSOGlobeControl globeControl, GSOLayer layer, GSOFeature feature)
        {
            InitializeComponent();
            this.feature = feature;
            if (feature == null)
                return;
            lbl_feature.Text = (layer != null ? layer.Caption + "：" : "") + feature.Name;
            for (int i = 0; i < feature.GetFieldCount(); i++)
                clb_fields.Items.Add(feature.GetFieldDefn(i).Name + ":" + feature.GetFieldAsString(i));
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // MarkTools places such a label only in the middle of a pipe or on a model.
            if (feature == null || !(feature.Geometry is GSOGeoPolyline3D || feature.Geometry is GSOGeoModel))
            {
                MessageBox.Show("请先选中一根管线或一个模型！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> lines = new List<string>();
            foreach (object item in clb_fields.CheckedItems)
                lines.Add(item.ToString());
            errorProvider1.SetError(clb_fields, lines.Count == 0 ? "请勾选要标注的属性" : "");
            if (lines.Count == 0)
                return;
            labelText = string.Join("\r\n", lines);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
