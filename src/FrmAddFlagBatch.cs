/*
 * Imports marker points from a shapefile into a database feature dataset as 3D models. Picking a
 * file loads it onto the globe as a layer and checks its fields with valiMarkerdata. When that
 * check passes, the code fills the three field combos and remembers the layer caption in
 * selectLayerName. Import finds that layer again by caption, so a file must be chosen first; it
 * then opens or creates the target dataset, deletes rows whose 编号 matches the incoming features
 * when appending, and writes one model feature per point. On success the shapefile layer is
 * replaced by a layer over the saved dataset, exposed as rukuLayer, and the form closes with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Web.Services;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using DevComponents.DotNetBar;

using GeoScene.Gx;
using GeoScene.Data;
using GeoScene.Display;
using GeoScene.Globe;
using GeoScene.Engine;
using GeoScene.SourceProvider.FileSystem;
using GeoScene.Common;

namespace Zallavo
{
    public partial class FrmAddFlagBatch : DevComponents.DotNetBar.Office2007Form
    {
        private GSOGlobeControl globeControl1;
        private GSODataSource ds;
        /// <summary>
        /// The shapefile layer added during file selection; after a successful import it points at
        /// the new dataset layer instead.
        /// </summary>
        GSOLayer layer;
        /// <summary>
        /// Caption of the validated shapefile layer; btn_imp_Click and CreateDBFeatureDataset use
        /// it to look the layer up on the globe.
        /// </summary>
        private string selectLayerName = "";
        public GSOLayer flags = null;
        /// <summary>
        /// Set only after a successful import, so a caller can read it once the dialog returns OK.
        /// </summary>
        public GSOLayer rukuLayer = null;
        /// <summary>
        /// Maps a field name to its expected type name; valiMarkerdata compares against it
        /// case-insensitively, and fields without an entry are not type-checked.
        /// </summary>
        private Hashtable fm_types = new Hashtable();
        /// <summary>
        /// Maps a shapefile field name to the column name used in the database; a name with no
        /// entry is kept as is.
        /// </summary>
        private Hashtable fm_cns = new Hashtable();
        public FrmAddFlagBatch(GSOGlobeControl _globeControl1, GSODataSource _ds)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
            ds = _ds;
        }

        private void btn_file_select_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFD = new OpenFileDialog();
                openFD.Filter = "*.shp|*.shp";
                openFD.Multiselect = false;
                if (openFD.ShowDialog() == DialogResult.OK)
                {
                    // The layer goes onto the globe before validation, so it has to be removed
                    // again on the failure path below.
                    layer = globeControl1.Globe.Layers.Add(openFD.FileName);
                    string valiresult = valiMarkerdata(layer);
                    // A non-empty result means at least one check failed; the form is reset so a
                    // stale file cannot be imported.
                    if (valiresult != "")
                    {
                        btn_imp.Enabled = false;
                        txt_layer_file.Text = "";
                        txt_layer_name.Text = "";
                        combo_model_path.Items.Clear();
                        combo_z_value.Items.Clear();
                        combo_model_name.Items.Clear();

                        globeControl1.Globe.Layers.Remove(layer);
                        FrmValiDataShowErrorMessage frmerrmes = new FrmValiDataShowErrorMessage(openFD.FileName, valiresult);
                        frmerrmes.Show();
                        return;
                    }
                    btn_imp.Enabled = true;
                    this.txt_layer_file.Text = openFD.FileName;
                    selectLayerName = layer.Caption;
                    this.txt_layer_name.Text = layer.Caption;

                    GSOFeatures features = layer.GetAllFeatures();
                    // With no features there is no record to read field names from, so the combos
                    // stay as they are and only the path and name are filled.
                    if (features.Length == 0)
                        return;
                    combo_model_path.Items.Clear();
                    combo_z_value.Items.Clear();
                    combo_model_name.Items.Clear();
                    // Field names come from the first feature, and all three combos get the same
                    // list.
                    for (int i = 0; i < features[0].GetFieldCount(); i++)
                    {
                        GSOFieldDefn fd = features[0].GetFieldDefn(i);
                        combo_model_path.Items.Add(fd.Name);
                        combo_z_value.Items.Add(fd.Name);
                        combo_model_name.Items.Add(fd.Name);

                    }
                    // Validation has already required 编号, 模型路径 and 标识器埋深, so these lines preselect
                    // those fields when they are in the list.
                    combo_model_name.SelectedItem = "编号";
                    combo_z_value.SelectedItem = "标识器埋深";
                    combo_model_path.SelectedItem = "模型路径";

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SHP文件选取失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_imp_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.txt_layer_file.Text.Trim()))
                {
                    MessageBox.Show("请选择一个图层文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (string.IsNullOrEmpty(this.txt_layer_name.Text.Trim()))
                {
                    MessageBox.Show("图层名称为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //名称不能以数字开头
                String ss = this.txt_layer_name.Text.Trim();
                // Matches only when the first character is a digit, for example "3管线" is rejected
                // and "管线3" passes.
                Regex r = new Regex(@"^[0-9]");
                Match mt = r.Match(ss);
                if (mt.Success)
                {
                    MessageBox.Show("图层名称不能以数字开头！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                GSODataset ods = ds.GetDatasetByName(this.txt_layer_name.Text.Trim());
                GSOFeatureDataset des = null;
                if (ods != null)
                {
                    DialogResult result = MessageBox.Show("标识器图层名称在数据库中已存在！是否向该表追加", "提示", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // On the append path the name must consist only of word characters, $ and
                        // #. For a new table, CreateDBFeatureDataset rejects a bad name when
                        // CreateFeatureDataset returns null.
                        if (!Regex.IsMatch(this.txt_layer_name.Text.Trim(), @"^[\w$#]+$"))
                        {
                            MessageBox.Show("图层名称不符合要求！", "提示");
                            return;
                        }
                        des = ods as GSOFeatureDataset;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    des = CreateDBFeatureDataset(this.txt_layer_name.Text.Trim());

                }
                des.Open();
                GSOLayer fLayer = globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
                // Every feature of the shapefile is read here; the same list feeds both the delete
                // and the copy loop.
                GSOFeatures fs = fLayer.GetAllFeatures(true);

                if (ods != null)
                {
                    // Existing rows whose 编号 equals an incoming feature's 编号 are deleted first, so
                    // appended features replace those rows instead of sitting beside them.
                    string sql = "delete from " + this.txt_layer_name.Text.Trim() + " where 编号 in (";
                    for (int j = 0; j < fs.Length; j++)
                    {
                        GSOFeature f = fs[j];
                        if (f == null )
                            continue;
                        if ( f.IsFieldValueNull("编号"))
                            continue;

                        string at = f.GetFieldAsString("编号").Trim();
                        if (string.IsNullOrEmpty(at))
                            continue;

                        // Single quotes inside a value are doubled for SQL. For two features, "A1"
                        // and "B'2", the list becomes 'A1','B''2', with a trailing comma.
                        sql += "'" + at.Replace("'", "''") + "',";
                    }
                    // Drops the last character, the trailing comma, before the closing parenthesis
                    // is added: "in ('A1','B2'," becomes "in ('A1','B2')".
                    sql = sql.Substring(0, sql.Length - 1);
                    sql += ")";
                    OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, sql);
                }
                des.Close();
                des.Open();

                for (int i = 0; i < fs.Length; i++)
                {

                    GSOFeature fr = fs[i];
                    GSOGeoPoint3D point = fr.Geometry as GSOGeoPoint3D;
                    double zValue = fr.GetFieldAsDouble(combo_z_value.SelectedItem.ToString());
                    // The depth field is divided by 100 and negated below, so a value of 150
                    // places the model at Z = -1.5 in absolute altitude.
                    double mj = zValue / 100;

                    GSOFeature f = des.CreateFeature();
                    GSOGeoModel m = new GSOGeoModel();
                    m.Position = new GSOPoint3d(point.X, point.Y, -mj);
                    m.AltitudeMode = EnumAltitudeMode.Absolute;

                    // Every feature uses the same model file, taken from a folder under the
                    // executable's directory.
                    m.FilePath = Application.StartupPath + @"\管道配件gcm\电子标识器\电子标识器黑.gcm";

                    // GetValue on the chosen name field is converted with ToString, so a null
                    // value here would throw and be reported by the catch below.
                    m.Name = fr.GetValue(combo_model_name.SelectedItem.ToString()).ToString();

                    f.Name = fr.GetValue(combo_model_name.SelectedItem.ToString()).ToString();

                    f.Geometry = m;

                    // The loop runs over the new feature's field count but reads source
                    // definitions at the same index. Copying therefore relies on the table's
                    // columns following the shapefile's field order, as CreateDBFeatureDataset
                    // builds them.
                    for (int j = 0; j < f.GetFieldCount(); j++)
                    {
                        GSOFieldDefn fd = fr.GetFieldDefn(j);
                        if (fd == null)
                            continue;
                        object v = fr.GetValue(fd.Name);
                        if (v == null)
                            continue;
                        // The value is written under the mapped column name, matching how
                        // CreateDBFeatureDataset named the column.
                        string fieldCn = fm_cns.ContainsKey(fd.Name) ? fm_cns[fd.Name].ToString() : fd.Name;//---------------若转换为中文名称
                        f.SetValue(fieldCn, v);
                    }
                    des.AddFeature(f);
                }
                // Nothing reaches the database table until Save; an exception before this point
                // leaves only the earlier SQL delete applied.
                des.Save();
                MessageBox.Show("入库成功！", "提示");
                if (fLayer != null)
                    globeControl1.Globe.Layers.Remove(fLayer);

                // The globe then shows the stored dataset instead of the source file.
                GSOLayer tlayer = globeControl1.Globe.Layers.Add(des);
                layer = tlayer;
                rukuLayer = tlayer;
                // Setting DialogResult to OK lets a caller that opened the form with ShowDialog
                // know that rukuLayer is set.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("批量导入失败：" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds the table from the first feature's field definitions. String columns get width
        /// 8000, the same limit valiMarkerdata checks. Returns null after showing its own message
        /// when there are no features or the name is rejected.
        /// </summary>
        private GSOFeatureDataset CreateDBFeatureDataset(String name)
        {
            GSOLayer fLayer = globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);

            GSOFeatures fs2 = fLayer.GetAllFeatures();
            if (fs2.Length == 0)
            {
                MessageBox.Show("图层要素个数为0！", "提示");
                return null;
            }
            GSOFeatureDataset ret = ds.CreateFeatureDataset(name) as GSOFeatureDataset;
            if (ret == null)
            {
                MessageBox.Show("图层名称不符合要求！", "提示");
                return null;
            }

            // Columns follow the first feature's field order. Short becomes Int and Single becomes
            // Double; any other type leaves the attribute's type and width unset.
            for (int i = 0; i < fs2[0].GetFieldCount(); i++)
            {
                GSOFieldDefn fd = fs2[0].GetFieldDefn(i);
                GSOFieldAttr att = new GSOFieldAttr();
                // The column name goes through fm_cns the same way the copy loop in btn_imp_Click
                // maps names, so values land in matching columns.
                att.Name = fm_cns.ContainsKey(fd.Name) ? fm_cns[fd.Name].ToString() : fd.Name;
                switch (fd.Type)
                {
                    case EnumFieldType.String:
                        att.Type = EnumFieldType.String;
                        att.Width = 8000;
                        break;
                    case EnumFieldType.Short:
                    case EnumFieldType.Int:
                        att.Type = EnumFieldType.Int;
                        att.Width = 4;
                        break;
                    case EnumFieldType.Single:
                    case EnumFieldType.Double:
                        att.Type = EnumFieldType.Double;
                        att.Width = 8;
                        break;
                    case EnumFieldType.Date:
                        att.Type = EnumFieldType.Date;
                        att.Width = 10;
                        break;
                    default:
                        break;
                }
                bool successAdd = ret.AddField(att);
            }
            ret.Save();

            return ret;
        }

        /// <summary>
        /// Returns all problems found as lines ending in "\r\n"; an empty string means the layer
        /// passed, and a null layer also yields an empty string.
        /// </summary>
        private string valiMarkerdata(GSOLayer layer)
        {
            string ret = "";
            if (layer != null)
            {
                GSOFeatureDataset tcs = layer.Dataset as GSOFeatureDataset;
                List<string> names = new List<string>();
                List<string> names_str = new List<string>();
                string key = "";
                for (int i = 0; i < tcs.FieldCount; i++)
                {
                    key = tcs.GetField(i).Name;
                    names.Add(key);
                    if (fm_types.ContainsKey(key))
                    {
                        // ToUpper on both sides makes the comparison ignore case, so "String" and
                        // "STRING" both match a string field.
                        String valiType = fm_types[key].ToString().ToUpper();
                        switch (tcs.GetField(i).Type)
                        {
                            case EnumFieldType.String:
                                if (valiType != "string".ToUpper())
                                {
                                    ret += key + "数据类型不正确" + "\r\n";
                                }
                                // Only string fields that have an entry in fm_types are recorded,
                                // so only they get the length check below.
                                names_str.Add(key);
                                break;
                            case EnumFieldType.Int:
                                // An integer field is accepted when "int" or "double" is expected,
                                // because integers fit either column type.
                                if (valiType != "int".ToUpper() && valiType != "double".ToUpper())
                                {
                                    ret += key + "数据类型不正确" + "\r\n";
                                }
                                break;
                            case EnumFieldType.Short:
                                if (valiType != "int".ToUpper() && valiType != "double".ToUpper())
                                {
                                    ret += key + "数据类型不正确" + "\r\n";
                                }
                                break;
                            case EnumFieldType.Double:
                                if (valiType != "double".ToUpper())
                                {
                                    ret += key + "数据类型不正确" + "\r\n";
                                }
                                break;
                            case EnumFieldType.Date:
                                if (valiType != "date".ToUpper())
                                {
                                    ret += key + "数据类型不正确" + "\r\n";
                                }
                                break;
                            default:
                                break;
                        }
                    }
                } 
                 //判断字段存在性
                if (!names.Contains("编号"))
                    ret += "编号字段不存在！\r\n";
                // Missing fields are reported independently, so a file lacking all three gets
                // three lines.
                if (!names.Contains("模型路径"))
                    ret += "模型路径字段不存在！\r\n";
                if (!names.Contains("标识器埋深"))
                    ret += "标识器埋深字段不存在！\r\n";
                else
                {
                    GSOFieldAttr att = tcs.GetField("标识器埋深");
                    // The depth field must be numeric, because import reads it with
                    // GetFieldAsDouble and divides it by 100.
                    if (att.Type != EnumFieldType.Double && att.Type != EnumFieldType.Single && att.Type != EnumFieldType.Int && att.Type != EnumFieldType.Short)
                    {
                        ret += "\"标识器埋深\"字段必须为数值类型 \r\n";
                    }
                }

                //检查文本字段长度
                for (int i = 0; i < layer.GetAllFeatures().Length; i++)
                {
                    GSOFeature fe = layer.GetAt(i);
                    for (int j = 0; j < names_str.Count; j++)
                    {
                        key = names_str[j];
                        if (fm_types.ContainsKey(key))
                        {
                            if (fe.GetValue(key).ToString().Trim().Length > 8000)
                            {
                                ret += "名称为" + fe.Name + "的要素的字段" + key + "的长度大于8000" + " ！\r\n";
                            }
                        }
                    }
                }
            }
            return ret;
        }
    }
}
