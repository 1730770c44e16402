using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 创建附属物 / 创建特征管点: place one accessory or fitting model in the target layer, at a longitude/latitude typed
    /// in or picked on the globe, with the layer's attributes. The model file follows the attributes the way the
    /// import does it (FrmAddWellShp, PointBuilder).
    /// </summary>
    public partial class FrmAddInstrument : Office2007Form
    {
        private GSOGlobeControl globeControl;
        private GSOLayer layer;
        // the new feature, made by the layer's dataset so that it has the layer's fields
        private GSOFeature feature;

        public FrmAddInstrument(GSOGlobeControl globeControl, GSOLayer destLayer)
        {
            InitializeComponent();
            this.globeControl = globeControl;
            layer = destLayer;
            GSOFeatureDataset ds = destLayer.Dataset as GSOFeatureDataset;
            feature = ds != null ? ds.CreateFeature() : new GSOFeature();
            lbl_layer.Text = destLayer.Caption;
            FrmLineCoordinate.fillFields(dgv_fields, feature);
        }

        /// <summary>
        /// The model file of an accessory or fitting: a fitting layer (field 管点编码) takes
        /// 管道配件gcm\名称\名称.gcm; a valve the gate valve; other accessories 雨篦工井模型\编码-井深.gcm, the depth to one
        /// decimal, else the first of the next ten deeper models that exists ("" when none does).
        /// </summary>
        internal static string modelPath(GSOFeature f)
        {
            string dir = Application.StartupPath + "\\";
            string name = f.GetFieldAsString("附属物名称");
            if (f.GetFieldDefn("管点编码") != null)
                return dir + "管道配件gcm\\" + name + "\\" + name + ".gcm";
            if (name == "阀门")
                return dir + "管道配件gcm\\闸阀\\闸阀DN150.gcm";
            string code = f.GetFieldDefn("附属物编码") != null ? f.GetFieldAsString("附属物编码") : f.GetFieldAsString("编码");
            double depth = Math.Round(f.GetFieldAsDouble("井深"), 1);
            for (int i = 0; i <= 10; i++)
            {
                string path = dir + "雨篦工井模型\\" + code + "-" + (depth + i * 0.1).ToString("0.00") + ".gcm";
                if (File.Exists(path))
                    return path;
            }
            return "";
        }

        private void btn_pick_Click(object sender, EventArgs e)
        {
            globeControl.MouseClick -= globeControl_MouseClick;
            globeControl.MouseClick += globeControl_MouseClick;
            btn_pick.Text = "请点击地图";
        }

        private void globeControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            globeControl.MouseClick -= globeControl_MouseClick;
            GSOPoint3d p = globeControl.Globe.ScreenToScene(e.X, e.Y);
            txt_x.Text = p.X.ToString("0.00000000");
            txt_y.Text = p.Y.ToString("0.00000000");
            btn_pick.Text = "地图拾取";
        }

        /// <summary>
        /// A field that is not a number in the range is marked.
        /// </summary>
        private bool readNumber(TextBox box, double min, double max, out double value)
        {
            bool ok = double.TryParse(box.Text.Trim(), out value) && value >= min && value <= max;
            errorProvider1.SetError(box, ok ? "" : "请输入" + min + "到" + max + "之间的数字");
            return ok;
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            double x, y, z;
            bool ok = readNumber(txt_x, -180, 180, out x) & readNumber(txt_y, -90, 90, out y) & readNumber(txt_z, -1000, 10000, out z);
            if (!ok || !FrmLineCoordinate.readFields(dgv_fields, feature))
                return;
            GSOGeoModel model = new GSOGeoModel();
            model.Position = new GSOPoint3d(x, y, z);
            // the position is the model's top, so a well hangs down from it
            model.Align = EnumEntityAlign.空间物体为顶端;
            model.AltitudeMode = EnumAltitudeMode.RelativeToGround;
            model.FilePath = modelPath(feature);
            model.Name = feature.GetFieldAsString("编号");
            feature.Name = model.Name;
            feature.Geometry = model;
            layer.AddFeature(feature);
            layer.Save();
            globeControl.Globe.Refresh();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAddInstrument_FormClosed(object sender, FormClosedEventArgs e)
        {
            globeControl.MouseClick -= globeControl_MouseClick;
        }
    }
}
