/*
 * Adds one marker model to the globe's "标识器" layer. Coordinates come from the two text boxes,
 * either typed in or filled by a single map click that btn_pick arms. Attributes come from a grid
 * whose rows match the columns array by index. btn_add checks all inputs, builds a feature whose
 * model sits at minus the depth, stores plane coordinates and status, saves the layer, and then
 * clears the grid. The globe's MouseClick subscription is state shared with the globe control, so
 * it is removed before it is re-added, after a pick, and on close.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 手工添加标识器：输入或在地图上点取经纬度，填写属性，把一个电子标识器（模型，埋深处）加到“标识器”图层并保存到
    /// 标识器 表（使用状态 使用中，X坐标/Y坐标 为平面坐标）。模型与批量入库（FrmAddFlagBatch）相同。
    /// </summary>
    public partial class FrmAddSinMark : Office2007Form
    {
        /// <summary>
        /// Grid rows follow this order. btn_add_Click reads row i as columns[i] and treats index 0
        /// as the required, unique 编号.
        /// </summary>
        private static readonly string[] columns = { "编号", "标识器ID号", "标识器型号", "标识器埋深", "地面高程", "所属道路", "权属单位", "备注" };
        private GSOGlobeControl globeControl1;

        public FrmAddSinMark(GSOGlobeControl globeControl1)
        {
            InitializeComponent();
            this.globeControl1 = globeControl1;
            foreach (string column in columns)
                dgv_attr.Rows.Add(column, "");
        }

        private void btn_pick_Click(object sender, EventArgs e)
        {
            // Removing the handler first means a second press of the button still leaves only one
            // subscription.
            globeControl1.MouseClick -= globeControl1_MouseClick;
            globeControl1.MouseClick += globeControl1_MouseClick;
            lbl_state.Text = "请在地图上点击标识器位置";
        }

        private void globeControl1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            // Unsubscribes on the first left click, so later clicks on the globe don't overwrite
            // the boxes.
            globeControl1.MouseClick -= globeControl1_MouseClick;
            GSOPoint3d p = globeControl1.Globe.ScreenToScene(e.X, e.Y);
            txt_lon.Text = p.X.ToString("0.0000000");
            txt_lat.Text = p.Y.ToString("0.0000000");
            lbl_state.Text = "";
        }

        /// <summary>
        /// Sets or clears the error mark in the same call, so a corrected value loses its old mark.
        /// For example, "200" with a range of -180..180 parses but fails the range check, so the
        /// result is false.
        /// </summary>
        private bool readNumber(TextBox box, double min, double max, out double value)
        {
            bool ok = double.TryParse(box.Text.Trim(), out value) && value >= min && value <= max;
            errorProvider1.SetError(box, ok ? "" : "请输入" + min + "到" + max + "之间的数值");
            return ok;
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its typed text is in Value before the loop
            // reads it.
            dgv_attr.EndEdit();
            double lon, lat;
            bool ok = readNumber(txt_lon, -180, 180, out lon);
            // Uses &= rather than && so that latitude is still checked and marked when longitude
            // has already failed.
            ok &= readNumber(txt_lat, -90, 90, out lat);
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption("标识器");
            GSOFeature feature = new GSOFeature();
            double depth = 0;
            for (int i = 0; i < columns.Length; i++)
            {
                DataGridViewCell cell = dgv_attr.Rows[i].Cells[1];
                string text = Convert.ToString(cell.Value).Trim();
                bool numeric = columns[i] == "标识器埋深" || columns[i] == "地面高程";
                double number = 0;
                string error = "";
                // The duplicate check runs only when the layer is loaded. With no layer, the
                // number passes here and the null check below stops the add.
                if (i == 0 && text == "")
                    error = "编号不能为空";
                else if (i == 0 && layer != null && layer.GetFeatureByFieldValue("编号", text, true).Length > 0)
                    error = "编号已存在";
                else if (numeric && text != "" && !double.TryParse(text, out number))
                    error = "请输入数值";
                cell.ErrorText = error;
                ok &= error == "";
                // Text columns are always set, even to "". Empty numeric cells are not set at all.
                if (!numeric)
                    feature.SetValue(columns[i], text);
                else if (text != "")
                    feature.SetValue(columns[i], number);
                // An empty depth leaves number at 0, so the model sits at ground level. A
                // non-numeric depth has already made ok false.
                if (columns[i] == "标识器埋深")
                    depth = number;
            }
            if (!ok)
                return;
            if (layer == null)
            {
                MessageBox.Show("标识器图层未加载！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string no = Convert.ToString(dgv_attr.Rows[0].Cells[1].Value).Trim();
            GSOGeoModel model = new GSOGeoModel();
            model.FilePath = Application.StartupPath + @"\管道配件gcm\电子标识器\电子标识器黑.gcm";
            // the marker sits at its depth below the ground, as in the batch import
            model.Position = new GSOPoint3d(lon, lat, -depth);
            model.AltitudeMode = EnumAltitudeMode.Absolute;
            model.Name = no;
            feature.Name = no;
            feature.Geometry = model;
            try
            {
                // Any failure here, in AddFeature or in Save is shown in a message, and the grid
                // stays filled so the user can retry.
                GSOPoint2d xy = Utility.Latlon_2_XYZ(lon, lat);
                feature.SetValue("X坐标", xy.X);
                feature.SetValue("Y坐标", xy.Y);
                feature.SetValue("使用状态", "使用中");
                feature.SetValue("模型路径", model.FilePath);
                layer.AddFeature(feature);
                layer.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show("标识器添加失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            globeControl1.Globe.Refresh();
            lbl_state.Text = "已添加标识器 " + no;
            // Only attribute values are cleared. The coordinate boxes keep their last values.
            foreach (DataGridViewRow row in dgv_attr.Rows)
                row.Cells[1].Value = "";
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAddSinMark_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes a pending pick, so the globe control no longer calls into this form after it
            // closes.
            globeControl1.MouseClick -= globeControl1_MouseClick;
        }
    }
}
