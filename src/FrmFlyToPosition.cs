/*
 * Moves one or two globe views to a typed or preset position from a small tool window. The
 * constructor fills the place list from Utility.locationList. Picking a place copies its
 * coordinates into the three text boxes. The fly button validates those boxes, converts planar X/Y
 * to longitude/latitude when the second coordinate type is chosen, and sends every stored globe to
 * the same point. ShowForm keeps a single live instance in the static field, so repeated calls
 * bring the existing window forward instead of opening another.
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
    /// 快速定位 / 飞行到目标点 / 坐标查询：选择 Location.xml 的常用地点或输入经纬度（或平面坐标 X/Y，经 Utility.XYZ_2_Latlon
    /// 换算）与高度，飞到该位置；双屏对比时两个球同时飞。
    /// </summary>
    public partial class FrmFlyToPosition : Office2007Form
    {
        /// <summary>
        /// Shared across calls to ShowForm; a disposed form counts as absent, so closing the window
        /// lets the next call create a fresh one.
        /// </summary>
        private static FrmFlyToPosition frm;
        /// <summary>
        /// Holds one globe, or two when the two-globe constructor gets a second control; every fly
        /// request is applied to each entry in order.
        /// </summary>
        private List<GSOGlobeControl> globes = new List<GSOGlobeControl>();

        public FrmFlyToPosition(GSOGlobeControl globeControl)
            : this(globeControl, null)
        {
        }

        public FrmFlyToPosition(GSOGlobeControl globeControl1, GSOGlobeControl globeControl2)
        {
            InitializeComponent();
            globes.Add(globeControl1);
            if (globeControl2 != null)
                globes.Add(globeControl2);
            cmb_type.SelectedIndex = 0;
            if (Utility.locationList != null)
            {
                cmb_place.DisplayMember = "NAME";
                cmb_place.DataSource = Utility.locationList;
            }
        }

        /// <summary>
        /// 打开定位窗体（只开一个）
        /// </summary>
        public static void ShowForm(GSOGlobeControl globeControl)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new FrmFlyToPosition(globeControl);
                frm.Show(globeControl.Parent);
            }
            else
            {
                if (frm.WindowState == FormWindowState.Minimized)
                    frm.WindowState = FormWindowState.Normal;
                frm.Activate();
            }
        }

        private void cmb_place_SelectedIndexChanged(object sender, EventArgs e)
        {
            Zallavo.Location place = cmb_place.SelectedItem as Zallavo.Location;
            if (place == null)
                return;
            // Preset places are applied as longitude/latitude, so the type switches back to mode 0
            // whenever a place is picked.
            cmb_type.SelectedIndex = 0;
            // The blank first entry of Utility.locationList clears the fields.
            bool blank = place.NAME == "";
            txt_x.Text = blank ? "" : place.X.ToString();
            txt_y.Text = blank ? "" : place.Y.ToString();
            txt_z.Text = blank ? "" : place.Z.ToString();
        }

        private void cmb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbl_x.Text = cmb_type.SelectedIndex == 0 ? "经度" : "X坐标";
            lbl_y.Text = cmb_type.SelectedIndex == 0 ? "纬度" : "Y坐标";
        }

        /// <summary>
        /// A field that is not a number (or a longitude/latitude out of range) is marked and nothing moves.
        /// </summary>
        private bool readNumber(TextBox box, double min, double max, out double value)
        {
            // Trims before parsing; an empty or non-numeric box fails TryParse, and a parsed value
            // outside [min, max] fails as well.
            bool ok = double.TryParse(box.Text.Trim(), out value) && value >= min && value <= max;
            // An empty message clears any earlier mark on the box, so a corrected field loses its
            // error icon on the next click.
            errorProvider1.SetError(box, ok ? "" : "请输入有效的数值");
            return ok;
        }

        private void btn_fly_Click(object sender, EventArgs e)
        {
            bool latlon = cmb_type.SelectedIndex == 0;
            double x, y, z;
            // The longitude/latitude bounds apply only in mode 0; planar coordinates accept any
            // finite double.
            bool ok = readNumber(txt_x, latlon ? -180 : double.MinValue, latlon ? 180 : double.MaxValue, out x);
            // The non-short-circuit &= makes all three boxes get checked and marked in one click:
            // with x "abc" and y "95", both get an error icon, not just the first.
            ok &= readNumber(txt_y, latlon ? -90 : double.MinValue, latlon ? 90 : double.MaxValue, out y);
            // The height must lie between 1 and 100000000, and it is truncated to int when flying,
            // so 1500.7 becomes 1500.
            ok &= readNumber(txt_z, 1, 100000000, out z);
            if (!ok)
                return;
            if (!latlon)
            {
                GSOPoint2d lonlat = Utility.XYZ_2_Latlon(x, y);
                x = lonlat.X;
                y = lonlat.Y;
            }
            // Both globes receive the same target, which keeps the two-screen comparison aligned.
            foreach (GSOGlobeControl globe in globes)
            {
                // Straight down (heading 0, tilt 0) from the given height.
                globe.Globe.FlyToPosition(new GSOPoint3d(x, y, 0), EnumAltitudeMode.RelativeToGround, 0, 0, (int)z);
                globe.Refresh();
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
