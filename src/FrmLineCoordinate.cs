using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 创建管段, second step: the vertices (longitude, latitude, height) and the attributes of the pipe just drawn,
    /// editable. 保存 makes it a pipe of the diameter in its 管径 field (else the one chosen in frmPipeSetEdit) and the
    /// chosen colour, named after its 编号, and saves the layer; a pipe that is not saved is taken off the layer again.
    /// </summary>
    public partial class FrmLineCoordinate : Office2007Form
    {
        private GSOFeature pipe;
        private GSOGlobeControl globeControl;
        private string layerCaption;
        private bool saved;

        public FrmLineCoordinate(GSOFeature newPipe, GSOGlobeControl globeControl, string layerCaption)
        {
            InitializeComponent();
            pipe = newPipe;
            this.globeControl = globeControl;
            this.layerCaption = layerCaption;
            GSOGeoPolyline3D line = newPipe.Geometry as GSOGeoPolyline3D;
            if (line != null && line.PartCount > 0)
            {
                GSOPoint3ds pts = line[0];
                for (int i = 0; i < pts.Count; i++)
                    dgv_points.Rows.Add(i + 1, pts[i].X, pts[i].Y, pts[i].Z);
                lbl_info.Text = "图层：" + layerCaption + "    长度：" + line.GetSpaceLength(false).ToString("0.00") + " 米";
            }
            fillFields(dgv_fields, newPipe);
            foreach (DataGridViewRow row in dgv_fields.Rows)
                if (row.Cells[0].Value.ToString().Contains("管径") && row.Cells[1].Value.ToString() == "")
                    row.Cells[1].Value = frmPipeSetEdit.pipeDiameter.ToString();
        }

        /// <summary>
        /// Lists the feature's fields and values in a grid of two columns (字段, 值).
        /// </summary>
        internal static void fillFields(DataGridView grid, GSOFeature feature)
        {
            grid.Rows.Clear();
            for (int i = 0; i < feature.GetFieldCount(); i++)
                grid.Rows.Add(feature.GetFieldDefn(i).Name, feature.GetFieldAsString(i));
        }

        /// <summary>
        /// Writes the grid's values into the feature's fields, but only when every value suits its field's type;
        /// a row that does not is marked. An empty value clears the field.
        /// </summary>
        internal static bool readFields(DataGridView grid, GSOFeature feature)
        {
            object[] values = new object[grid.Rows.Count];
            bool ok = true;
            foreach (DataGridViewRow row in grid.Rows)
            {
                string text = Convert.ToString(row.Cells[1].Value).Trim();
                GSOFieldDefn defn = feature.GetFieldDefn(Convert.ToString(row.Cells[0].Value));
                EnumFieldType type = defn == null ? EnumFieldType.String : defn.Type;
                double number;
                DateTime date;
                if (text == "" || type == EnumFieldType.String)
                    values[row.Index] = text == "" ? null : text;
                else if (type == EnumFieldType.Date && DateTime.TryParse(text, out date))
                    values[row.Index] = date;
                else if (type != EnumFieldType.Date && double.TryParse(text, out number))
                    values[row.Index] = number;
                else
                    ok = false;
                row.ErrorText = values[row.Index] != null || text == "" ? "" : (type == EnumFieldType.Date ? "须为日期" : "须为数字");
            }
            if (ok)
                foreach (DataGridViewRow row in grid.Rows)
                    feature.SetValue(row.Cells[0].Value.ToString(), values[row.Index]);
            return ok;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            GSOPoint3ds pts = new GSOPoint3ds();
            bool ok = true;
            foreach (DataGridViewRow row in dgv_points.Rows)
            {
                double x, y, z;
                bool fits = double.TryParse(Convert.ToString(row.Cells[1].Value), out x)
                    & double.TryParse(Convert.ToString(row.Cells[2].Value), out y)
                    & double.TryParse(Convert.ToString(row.Cells[3].Value), out z);
                row.ErrorText = fits ? "" : "坐标须为数字";
                ok &= fits;
                pts.Add(new GSOPoint3d(x, y, z));
            }
            if (!ok || !readFields(dgv_fields, pipe))
                return;

            double diameter = 0;
            for (int i = 0; i < pipe.GetFieldCount(); i++)
                if (pipe.GetFieldDefn(i).Name.Contains("管径"))
                    diameter = pipe.GetFieldAsDouble(i);
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(pts);
            line.AltitudeMode = EnumAltitudeMode.RelativeToGround;
            line.Style = new GSOPipeLineStyle3D { LineColor = frmPipeSetEdit.pipeColor, Radius = (diameter > 0 ? diameter : frmPipeSetEdit.pipeDiameter) / 2000.0 };
            pipe.Geometry = line;
            if (pipe.GetFieldAsString("编号") != "")
                pipe.Name = pipe.GetFieldAsString("编号");

            GSOLayer layer = globeControl.Globe.Layers.GetLayerByCaption(layerCaption);
            if (layer != null)
                layer.Save();
            saved = true;
            globeControl.Globe.Refresh();
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmLineCoordinate_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (saved)
                return;
            pipe.Delete();
            globeControl.Globe.Refresh();
        }
    }
}
