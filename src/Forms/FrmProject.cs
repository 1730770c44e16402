/*
 * Converts typed coordinates between longitude/latitude and plane X/Y in the project projection
 * held in the shared Utility.projectStr, and lets the user replace that projection from a .prj
 * file. The constructor lists the .prj files in the startup folder's Coordinate Systems directory,
 * and Apply turns the chosen one into a Proj4 string and stores it. Both conversion buttons first
 * pass their inputs through ReadPair, then hand the numbers to Utility and write the result into
 * the opposite pair of boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;

namespace Zallavo.Forms
{
    /// <summary>
    /// 坐标转换：输入的经纬度与工程投影（Utility.projectStr）平面坐标互相转换；工程投影可从
    /// Coordinate Systems 下的 .prj 文件中选取。
    /// </summary>
    public partial class FrmProject : Office2007Form
    {
        public FrmProject()
        {
            InitializeComponent();
            // Only bare file names are listed; btnApply_Click rebuilds the full path from this
            // same folder, so the two must stay in step.
            string dir = Application.StartupPath + "\\Coordinate Systems";
            if (Directory.Exists(dir))
                foreach (string prj in Directory.GetFiles(dir, "*.prj"))
                    cmbPrj.Items.Add(Path.GetFileNameWithoutExtension(prj));
            txtProj4.Text = Utility.projectStr;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (cmbPrj.SelectedItem == null)
            {
                lblMessage.Text = "请选择坐标系文件";
                return;
            }
            // An empty result counts as a failed read and leaves the projection unchanged.
            string proj4 = GSODataEngineUtility.ConvertEsriPrjFileToProj4(Application.StartupPath + "\\Coordinate Systems\\" + cmbPrj.SelectedItem + ".prj");
            if (string.IsNullOrEmpty(proj4))
            {
                lblMessage.Text = "无法读取坐标系：" + cmbPrj.SelectedItem;
                return;
            }
            Utility.projectStr = proj4;
            txtProj4.Text = proj4;
            lblMessage.Text = "工程投影已设为 " + cmbPrj.SelectedItem;
        }

        /// <summary>
        /// 两个输入框的数值；有一个不是数字时给出提示并返回 false
        /// </summary>
        private bool ReadPair(TextBox a, TextBox b, out double va, out double vb)
        {
            // vb needs a value up front because the || skips the second TryParse when the first
            // fails.
            vb = 0;
            if (!double.TryParse(a.Text.Trim(), out va) || !double.TryParse(b.Text.Trim(), out vb))
            {
                lblMessage.Text = "请输入数字坐标";
                return false;
            }
            // Checked after parsing, so bad numbers are reported before a missing projection.
            if (string.IsNullOrEmpty(Utility.projectStr))
            {
                lblMessage.Text = "未设置工程投影";
                return false;
            }
            return true;
        }

        private void btnToXY_Click(object sender, EventArgs e)
        {
            double lon, lat;
            if (!ReadPair(txtLon, txtLat, out lon, out lat)) return;
            GSOPoint2d p = Utility.Latlon_2_XYZ(lon, lat);
            // Plane results get 3 decimals; lon/lat results in btnToLonLat_Click get 8.
            txtX.Text = p.X.ToString("F3");
            txtY.Text = p.Y.ToString("F3");
            lblMessage.Text = "";
        }

        private void btnToLonLat_Click(object sender, EventArgs e)
        {
            double x, y;
            if (!ReadPair(txtX, txtY, out x, out y)) return;
            GSOPoint2d p = Utility.XYZ_2_Latlon(x, y);
            txtLon.Text = p.X.ToString("F8");
            txtLat.Text = p.Y.ToString("F8");
            lblMessage.Text = "";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
