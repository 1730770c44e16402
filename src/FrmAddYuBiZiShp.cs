using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using Zallavo.Forms;

namespace Zallavo
{
    /// <summary>
    /// 特征管点入库: takes a point file (.shp of fittings, rain grates, wells) into a dataset of the
    /// connected database as models through PointBuilder. EnumBuildMode.Depth reads burial depths,
    /// Alititude absolute elevations (特征管点入库-高程).
    /// </summary>
    public partial class FrmAddYuBiZiShp : Office2007Form
    {
        GSOGlobeControl globeControl1;
        GSODataSource ds;
        EnumBuildMode buildMode;
        /// <summary>
        /// The chosen file, shown on the globe until the import replaces it by the stored dataset.
        /// </summary>
        GSOLayer fileLayer = null;
        /// <summary>
        /// The stored dataset's layer; set only when the dialog ends with OK.
        /// </summary>
        public GSOLayer rukuLayer = null;

        public FrmAddYuBiZiShp(GSOGlobeControl _globeControl1, GSODataSource _ds)
            : this(_globeControl1, _ds, EnumBuildMode.Depth)
        {
        }

        public FrmAddYuBiZiShp(GSOGlobeControl _globeControl1, GSODataSource _ds, EnumBuildMode mode)
        {
            globeControl1 = _globeControl1;
            ds = _ds;
            buildMode = mode;
            InitializeComponent();
        }

        private void FrmAddYuBiZiShp_Load(object sender, EventArgs e)
        {
            Text = buildMode == EnumBuildMode.Depth ? "特征管点入库" : "特征管点入库-高程";
            labelZ.Text = buildMode == EnumBuildMode.Depth ? "埋深字段：" : "高程字段：";
            cmbMode.SelectedIndex = 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "矢量数据(*.shp)|*.shp";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                LoadFile(ofd.FileName);
            }
        }

        /// <summary>
        /// Puts the file on the globe, checks it and offers its fields; a file that fails the check
        /// is taken off again and the problems are shown.
        /// </summary>
        private void LoadFile(string path)
        {
            RemoveFileLayer();
            txtFile.Text = path;
            ComboBox[] combos = { cmbId, cmbCode, cmbName, cmbGround, cmbZ, cmbWellDepth };
            foreach (ComboBox c in combos) c.Items.Clear();
            GSOLayer layer = globeControl1.Globe.Layers.Add(path);
            string error = layer == null ? "文件无法打开！" : FrmPipelineModelDB.CheckLayer(layer, "FuShuWu", typeof(GSOGeoPoint3D));
            if (error != "")
            {
                if (layer != null) globeControl1.Globe.Layers.Remove(layer);
                lblMessage.Text = error;
                return;
            }
            fileLayer = layer;
            txtLayerName.Text = Path.GetFileNameWithoutExtension(path);
            GSOFeatureDataset fds = layer.Dataset as GSOFeatureDataset;
            for (int i = 0; i < fds.FieldCount; i++)
            {
                foreach (ComboBox c in combos) c.Items.Add(fds.GetField(i).Name);
            }
            FrmPipelineModelDB.Pick(cmbId, "编号");
            FrmPipelineModelDB.Pick(cmbCode, "管点编码", "附属物编码");
            FrmPipelineModelDB.Pick(cmbName, "附属物名称");
            FrmPipelineModelDB.Pick(cmbGround, "地面高程");
            FrmPipelineModelDB.Pick(cmbZ, buildMode == EnumBuildMode.Depth ? new[] { "埋深" } : new[] { "高程", "管点高程" });
            FrmPipelineModelDB.Pick(cmbWellDepth, "井深");
            lblMessage.Text = "";
        }

        private static string Field(ComboBox c)
        {
            return c.SelectedItem == null ? null : c.SelectedItem.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string layerName = txtLayerName.Text.Trim();
            double upGround = 0;
            string error = fileLayer == null ? "请选择管点文件！"
                : layerName == "" ? "图层名称为空！"
                : Regex.IsMatch(layerName, "^[0-9]") ? "图层名称不能以数字开头！"
                : cmbId.SelectedItem == null ? "请选择编号字段！"
                : !double.TryParse(txtUpGround.Text.Trim(), out upGround) ? "高出地面必须为数值！"
                : "";
            if (error != "")
            {
                lblMessage.Text = error;
                return;
            }
            PointParam param = new PointParam();
            param.layerName = layerName;
            param.uniqueIdFieldName = Field(cmbId);
            param.pointEncodingFieldName = Field(cmbCode);
            param.attachNameFieldName = Field(cmbName);
            param.altitudeFieldName = Field(cmbGround);
            param.z = Field(cmbZ);
            param.wellDepthFiledName = Field(cmbWellDepth);
            param.upGround = upGround;
            try
            {
                new PointBuilder(ds).build(fileLayer, cmbMode.SelectedIndex == 1 ? EnumUpdateMode.Update : EnumUpdateMode.Append, buildMode, param);
                RemoveFileLayer();
                rukuLayer = globeControl1.Globe.Layers.Add(ds.GetDatasetByName(layerName));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                lblMessage.Text = "入库失败：" + ex.Message;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RemoveFileLayer()
        {
            if (fileLayer != null)
            {
                globeControl1.Globe.Layers.Remove(fileLayer);
                fileLayer = null;
            }
        }

        private void FrmAddYuBiZiShp_FormClosing(object sender, FormClosingEventArgs e)
        {
            RemoveFileLayer();
            globeControl1.Globe.Refresh();
        }
    }
}
