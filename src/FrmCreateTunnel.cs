using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 创建隧道: the line just drawn into the 隧道 layer becomes a tunnel of the given name, width and height (metres,
    /// kept in its fields 宽度/高度): a closed rectangular section swept along the line. The layer is saved; a line
    /// that does not become a tunnel is taken off the layer again.
    /// </summary>
    public partial class FrmCreateTunnel : Office2007Form
    {
        private GSOGlobeControl globeControl;
        private GSOFeature line;
        private bool saved;

        public FrmCreateTunnel(GSOGlobeControl globeControl, GSOFeature line)
        {
            InitializeComponent();
            this.globeControl = globeControl;
            this.line = line;
            txt_name.Text = line.Name;
        }

        private bool readSize(TextBox box, out double value)
        {
            bool ok = double.TryParse(box.Text.Trim(), out value) && value > 0;
            errorProvider1.SetError(box, ok ? "" : "请输入大于0的数字（米）");
            return ok;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            double width, height;
            string name = txt_name.Text.Trim();
            errorProvider1.SetError(txt_name, name == "" ? "请输入隧道名称" : "");
            if (!(readSize(txt_width, out width) & readSize(txt_height, out height)) || name == "")
                return;
            line.Name = name;
            line.SetValue("宽度", width);
            line.SetValue("高度", height);
            GSOPoint3ds section = new GSOPoint3ds();
            section.Add(new GSOPoint3d(width / -2, height / 2, 0));
            section.Add(new GSOPoint3d(width / -2, height / -2, 0));
            section.Add(new GSOPoint3d(width / 2, height / -2, 0));
            section.Add(new GSOPoint3d(width / 2, height / 2, 0));
            GSOExtendSectionLineStyle3D style = new GSOExtendSectionLineStyle3D();
            style.LineColor = Color.Gray;
            style.SetSectionPoints(section);
            style.IsClosed = true;
            style.SetAnchorByAlign(EnumAlign.Center);
            line.Geometry.Style = style;
            if (line.Dataset != null)
                line.Dataset.Save();
            saved = true;
            globeControl.Globe.Refresh();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmCreateTunnel_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (saved)
                return;
            line.Delete();
            globeControl.Globe.Refresh();
        }
    }
}
