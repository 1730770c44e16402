/*
 * Opens a shapefile, shows its fields and attribute rows, and rewrites the file with fields
 * renamed and retyped to targets read from FormText.xml. OpenFile loads the features, the target
 * names and both grids. btnSave_Click builds a new field list from the chosen targets and copies
 * every feature, with its edited values converted by Value, into a temporary dataset; it saves
 * that over the original path and reopens it. Both methods rely on one index order: field grid
 * rows, attribute table columns and dataset fields follow dataset.GetField order, and attribute
 * rows follow features.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 数据预处理：打开一个 shp 文件，显示并可修改其属性表，把字段改名为 FormText.xml 中入库所要的字段（管线取
    /// Field，点要素取 FuShuWu）并按其类型转换取值，保存回该文件。
    /// </summary>
    public partial class FrmEditShapeFile : Office2007Form
    {
        /// <summary>
        /// 入库字段的定义文件（程序目录下的 FormText.xml）
        /// </summary>
        internal static string formTextFile = Application.StartupPath + "\\FormText.xml";
        private GSOGlobeControl globeControl1;
        private string filePath;
        private GSOFeatureDataset dataset;
        private List<GSOFeature> features = new List<GSOFeature>();
        private DataTable attributes;
        // FormText.xml 中的字段名 → 类型（string/int/double/date）
        private Dictionary<string, string> targetTypes = new Dictionary<string, string>();

        public FrmEditShapeFile(GSOGlobeControl globeControl)
        {
            InitializeComponent();
            globeControl1 = globeControl;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Shapefile(*.shp)|*.shp";
            if (dlg.ShowDialog() == DialogResult.OK) OpenFile(dlg.FileName);
        }

        /// <summary>
        /// 读入文件：字段对应表和属性表
        /// </summary>
        private void OpenFile(string path)
        {
            // The cast yields null both when the file cannot be opened and when it is not a
            // feature dataset.
            dataset = globeControl1.Globe.DataManager.AddFileDataset(path) as GSOFeatureDataset;
            if (dataset == null)
            {
                lblMessage.Text = "无法打开文件：" + path;
                return;
            }
            filePath = path;
            txtPath.Text = path;
            features.Clear();
            GSOFeatures all = dataset.GetAllFeatures();
            for (int i = 0; i < all.Length; i++) features.Add(all[i]);
            // Only the first feature's geometry decides: a polyline selects the Field entries,
            // anything else or an empty file selects FuShuWu.
            LoadTargets(features.Count > 0 && features[0].Geometry is GSOGeoPolyline3D ? "Field" : "FuShuWu");

            dgvFields.Rows.Clear();
            colTarget.Items.Clear();
            // The empty entry means keep the field as it is.
            colTarget.Items.Add("");
            foreach (string name in targetTypes.Keys) colTarget.Items.Add(name);
            attributes = new DataTable();
            for (int i = 0; i < dataset.FieldCount; i++)
            {
                GSOFieldAttr field = dataset.GetField(i);
                // A field already named like a target starts mapped to itself.
                dgvFields.Rows.Add(field.Name, field.Type.ToString(), targetTypes.ContainsKey(field.Name) ? field.Name : "");
                // All columns are text so any edit fits; the field type is applied only on save.
                attributes.Columns.Add(field.Name, typeof(string));
            }
            foreach (GSOFeature feature in features)
            {
                DataRow row = attributes.NewRow();
                foreach (DataColumn column in attributes.Columns) row[column] = feature.GetFieldAsString(column.ColumnName);
                attributes.Rows.Add(row);
            }
            dgvAttributes.DataSource = attributes;
            lblMessage.Text = "共 " + features.Count + " 个要素，" + dataset.FieldCount + " 个字段";
        }

        private void LoadTargets(string element)
        {
            targetTypes.Clear();
            // Without the file there are no targets, so every field keeps its name.
            if (!File.Exists(formTextFile)) return;
            XmlDocument doc = new XmlDocument();
            doc.Load(formTextFile);
            foreach (XmlNode node in doc.DocumentElement.SelectNodes(element))
            {
                string label = node.Attributes["label"] == null ? node.InnerText.Trim() : node.Attributes["label"].Value;
                // A repeated label keeps the type of its last node.
                targetTypes[label] = node.Attributes["type"] == null ? "string" : node.Attributes["type"].Value;
            }
        }

        private static EnumFieldType FieldType(string type)
        {
            switch (type)
            {
                case "int": return EnumFieldType.Int;
                case "double": return EnumFieldType.Double;
                case "date": return EnumFieldType.Date;
                default: return EnumFieldType.String;
            }
        }

        /// <summary>
        /// 表格中的文字按字段类型取值；空或不能转换的为 null
        /// </summary>
        private static object Value(string text, EnumFieldType type)
        {
            // Convert.ToString turns a DBNull cell into "", so text is not null here.
            text = text.Trim();
            if (text == "") return null;
            double d;
            DateTime t;
            switch (type)
            {
                case EnumFieldType.String: return text;
                case EnumFieldType.Date: return DateTime.TryParse(text, out t) ? (object)t : null;
                case EnumFieldType.Double: case EnumFieldType.Single: return double.TryParse(text, out d) ? (object)d : null;
                // Int and any other type are rounded half to even, e.g. "2.5" gives 2 and "3.6"
                // gives 4.
                default: return double.TryParse(text, out d) ? (object)Convert.ToInt64(Math.Round(d)) : null;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dataset == null)
            {
                lblMessage.Text = "请先打开文件";
                return;
            }
            // Commits the cell being edited so its value is read below.
            dgvFields.EndEdit();
            dgvAttributes.EndEdit();
            // 新字段：选了目标字段的改名并取其类型，其余照旧
            List<GSOFieldAttr> fields = new List<GSOFieldAttr>();
            // The comparison ignores case, so mapping two fields to one target, or renaming onto
            // another kept field's name, aborts before anything is written.
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataGridViewRow row in dgvFields.Rows)
            {
                GSOFieldAttr old = dataset.GetField(row.Index);
                string target = Convert.ToString(row.Cells[colTarget.Index].Value);
                GSOFieldAttr field = target == ""
                    ? new GSOFieldAttr { Name = old.Name, Type = old.Type, Width = old.Width }
                    : new GSOFieldAttr { Name = target, Type = FieldType(targetTypes[target]), Width = old.Width };
                if (!names.Add(field.Name))
                {
                    lblMessage.Text = "字段重复：" + field.Name;
                    return;
                }
                fields.Add(field);
            }
            GSODataSource source = dataset.DataSource;
            // The ticks make the temporary dataset name unique.
            string name = "预处理" + DateTime.Now.Ticks;
            GSOFeatureDataset result = source.CreateFeatureDataset(name);
            string prj = Path.ChangeExtension(filePath, ".prj");
            if (File.Exists(prj)) result.LoadProjectionFromESRIFile(prj);
            foreach (GSOFieldAttr field in fields) result.AddField(field);
            for (int i = 0; i < features.Count; i++)
            {
                GSOFeature feature = result.CreateFeature();
                feature.Geometry = features[i].Geometry;
                feature.Name = features[i].Name;
                for (int j = 0; j < fields.Count; j++)
                    feature.SetValue(fields[j].Name, Value(Convert.ToString(attributes.Rows[i][j]), fields[j].Type));
                result.AddFeature(feature);
            }
            // The dataset is written through a temporary layer, which is removed and the dataset
            // deleted afterwards.
            GSOLayer layer = globeControl1.Globe.Layers.Add(result);
            layer.SaveAs(filePath);
            globeControl1.Globe.Layers.Remove(layer);
            source.DeleteDatasetByName(name);
            // Reloading shows the new names and types from the saved file.
            OpenFile(filePath);
            lblMessage.Text = "已保存：" + filePath;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
