using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo.Forms
{
    /// <summary>
    /// 管线入库: takes a pipe file (.shp) into a dataset of the connected database through LineBuilder.
    /// EnumBuildMode.Depth reads burial depths (管线入库, 多孔入库), Alititude absolute elevations
    /// (管线入库-高程); rectangular (多孔入库) builds ducts sized by a width and a height field (mm).
    /// </summary>
    public partial class FrmPipelineModelDB : FrmShpImportBase
    {
        bool rectangular;

        public FrmPipelineModelDB(GSOGlobeControl _globeControl1, GSODataSource _ds)
            : this(_globeControl1, _ds, EnumBuildMode.Depth, false)
        {
        }

        public FrmPipelineModelDB(GSOGlobeControl _globeControl1, GSODataSource _ds, EnumBuildMode mode, bool _rectangular)
        {
            globeControl1 = _globeControl1;
            ds = _ds;
            buildMode = mode;
            rectangular = _rectangular;
            InitializeComponent();
        }

        private void FrmPipelineModelDB_Load(object sender, EventArgs e)
        {
            bool depth = buildMode == EnumBuildMode.Depth;
            Text = rectangular ? "多孔管线入库" : depth ? "管线入库" : "管线入库-高程";
            labelStart.Text = depth ? "起点埋深字段：" : "起点高程字段：";
            labelEnd.Text = depth ? "终点埋深字段：" : "终点高程字段：";
            labelDiameter.Text = rectangular ? "宽度字段：" : "管径字段：";
            labelHeight.Visible = cmbHeight.Visible = rectangular;
            chkRevert.Checked = depth;
            cmbRelative.SelectedIndex = depth ? 0 : 1;
            cmbMode.SelectedIndex = 0;
        }

        protected override void LoadFile(string path)
        {
            if (!OpenFile(path, "Field", typeof(GSOGeoPolyline3D), new ComboBox[] { cmbId, cmbDiameter, cmbHeight, cmbStart, cmbEnd }, txtFile, txtLayerName, lblMessage))
                return;
            bool depth = buildMode == EnumBuildMode.Depth;
            Pick(cmbId, "编号");
            Pick(cmbDiameter, rectangular ? new[] { "宽_毫米", "宽度" } : new[] { "管径_毫米", "管径" });
            Pick(cmbHeight, "高_毫米", "高度");
            Pick(cmbStart, depth ? new[] { "起始埋深", "起点埋深" } : new[] { "起始管底高程", "起始高程" });
            Pick(cmbEnd, depth ? new[] { "终止埋深", "终点埋深" } : new[] { "终止管底高程", "终止高程" });
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = btnColor.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = colorDialog1.Color;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string layerName = txtLayerName.Text.Trim();
            int slices = 0;
            string error = NameError(layerName, "请选择管线文件！")
                ?? (cmbId.SelectedItem == null || cmbDiameter.SelectedItem == null || cmbStart.SelectedItem == null || cmbEnd.SelectedItem == null
                    || (rectangular && cmbHeight.SelectedItem == null) ? "请选择全部字段！"
                : !int.TryParse(txtSlice.Text.Trim(), out slices) || slices < 3 ? "截面边数必须为不小于3的整数！"
                : "");
            if (error != "")
            {
                lblMessage.Text = error;
                return;
            }
            LineParam param = new LineParam();
            param.layerName = layerName;
            param.uniqueIdFieldName = cmbId.SelectedItem.ToString();
            // a duct's height stands for the diameter where the depth is corrected
            param.diameterFieldName = rectangular ? cmbHeight.SelectedItem.ToString() : cmbDiameter.SelectedItem.ToString();
            param.channelWidth = rectangular ? cmbDiameter.SelectedItem.ToString() : "";
            param.channelHeight = rectangular ? cmbHeight.SelectedItem.ToString() : "";
            param.startDepthFieldName = cmbStart.SelectedItem.ToString();
            param.endDepthFieldName = cmbEnd.SelectedItem.ToString();
            param.isRevert = chkRevert.Checked;
            param.relativeMode = cmbRelative.SelectedIndex;
            param.sliceNum = slices;
            param.lineColor = btnColor.BackColor;
            Store(new LineBuilder(ds), cmbMode.SelectedIndex == 1, param, lblMessage);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmPipelineModelDB_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseFile();
        }
    }

    /// <summary>
    /// 管线入库 and 特征管点入库 share this: the chosen .shp is shown on the globe, checked against FormText.xml
    /// and offered field by field until a builder stores it as a dataset of ds, whose layer replaces it.
    /// </summary>
    public class FrmShpImportBase : Office2007Form
    {
        protected GSOGlobeControl globeControl1;
        protected GSODataSource ds;
        protected EnumBuildMode buildMode;
        /// <summary>
        /// The chosen file, shown on the globe until the import replaces it by the stored dataset.
        /// </summary>
        protected GSOLayer fileLayer = null;
        /// <summary>
        /// The stored dataset's layer; set only when the dialog ends with OK.
        /// </summary>
        public GSOLayer rukuLayer = null;

        protected virtual void LoadFile(string path)
        {
        }

        protected void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "矢量数据(*.shp)|*.shp";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                LoadFile(ofd.FileName);
            }
        }

        /// <summary>
        /// Puts the file on the globe, checks it and offers its fields in the combos; a file that fails the check
        /// is taken off again and the problems are shown.
        /// </summary>
        protected bool OpenFile(string path, string element, Type geometry, ComboBox[] combos, TextBox txtFile, TextBox txtLayerName, Label lblMessage)
        {
            RemoveFileLayer();
            txtFile.Text = path;
            foreach (ComboBox c in combos) c.Items.Clear();
            GSOLayer layer = globeControl1.Globe.Layers.Add(path);
            string error = layer == null ? "文件无法打开！" : CheckLayer(layer, element, geometry);
            lblMessage.Text = error;
            if (error != "")
            {
                if (layer != null) globeControl1.Globe.Layers.Remove(layer);
                return false;
            }
            fileLayer = layer;
            txtLayerName.Text = Path.GetFileNameWithoutExtension(path);
            GSOFeatureDataset fds = layer.Dataset as GSOFeatureDataset;
            for (int i = 0; i < fds.FieldCount; i++)
            {
                foreach (ComboBox c in combos) c.Items.Add(fds.GetField(i).Name);
            }
            return true;
        }

        /// <summary>
        /// Selects the first of the names the combo offers; none stays unselected.
        /// </summary>
        protected static void Pick(ComboBox c, params string[] names)
        {
            foreach (string n in names)
            {
                if (c.Items.Contains(n)) { c.SelectedItem = n; return; }
            }
        }

        /// <summary>
        /// "" when the file layer has features of the wanted geometry and its fields listed in
        /// FormText.xml (under the given element) have the declared types; else one line per problem.
        /// </summary>
        protected static string CheckLayer(GSOLayer layer, string element, Type geometry)
        {
            GSOFeatureDataset fds = layer.Dataset as GSOFeatureDataset;
            GSOFeatures features = layer.GetAllFeatures(true);
            if (fds == null || features.Length == 0) return "图层要素个数为0！";
            if (!geometry.IsInstanceOfType(features[0].Geometry)) return "图层的几何类型不符合要求！";
            Hashtable types = new Hashtable();
            string file = Application.StartupPath + "\\FormText.xml";
            if (File.Exists(file))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(file);
                foreach (XmlElement x in doc.DocumentElement.GetElementsByTagName(element)) types[x.GetAttribute("label")] = x.GetAttribute("type").ToLower();
            }
            string error = "";
            for (int i = 0; i < fds.FieldCount; i++)
            {
                GSOFieldAttr field = fds.GetField(i);
                if (!types.ContainsKey(field.Name)) continue;
                string t = types[field.Name].ToString();
                bool ok = true;
                switch (field.Type)
                {
                    case EnumFieldType.Text: ok = t == "string"; break;
                    case EnumFieldType.Int:
                    case EnumFieldType.Int16:
                    case EnumFieldType.Int64: ok = t == "int" || t == "double"; break;
                    case EnumFieldType.Double:
                    case EnumFieldType.Single: ok = t == "double"; break;
                    case EnumFieldType.DateTime: ok = t == "date"; break;
                }
                if (!ok) error += field.Name + "数据类型不正确\r\n";
            }
            return error;
        }

        /// <summary>
        /// The problem with the file or the dataset name; null when there is none.
        /// </summary>
        protected string NameError(string layerName, string noFile)
        {
            return fileLayer == null ? noFile
                : layerName == "" ? "图层名称为空！"
                : Regex.IsMatch(layerName, "^[0-9]") ? "图层名称不能以数字开头！"
                : null;
        }

        /// <summary>
        /// Stores the file as the dataset param.layerName and ends the dialog with OK and its layer; a failure
        /// is shown in lblMessage.
        /// </summary>
        protected void Store(ModelBuilder builder, bool update, BaseParam param, Label lblMessage)
        {
            try
            {
                builder.build(fileLayer, update ? EnumUpdateMode.Update : EnumUpdateMode.Append, buildMode, param);
                RemoveFileLayer();
                rukuLayer = globeControl1.Globe.Layers.Add(ds.GetDatasetByName(param.layerName));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                lblMessage.Text = "入库失败：" + ex.Message;
            }
        }

        private void RemoveFileLayer()
        {
            if (fileLayer != null)
            {
                globeControl1.Globe.Layers.Remove(fileLayer);
                fileLayer = null;
            }
        }

        /// <summary>
        /// On closing: the file is taken off the globe.
        /// </summary>
        protected void CloseFile()
        {
            RemoveFileLayer();
            globeControl1.Globe.Refresh();
        }
    }
}
