/*
 * Imports attachment-point shapefile layers from the globe into the database as 3D well models. On
 * load, the form lists the globe's .shp layers and reads a field-name and type table from
 * FormText.xml into gj_cns and gj_types. Picking a file adds it as a globe layer and checks it
 * with valiFuShuWudata; only a layer that passes enables the OK button and fills the field combos.
 * The OK handler then creates or appends to a database dataset, builds one model feature per
 * source point, saves, swaps the shapefile layer for the database layer and closes with OK.
 * selectLayerName carries the validated layer's caption from the selection handler to the import
 * code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using GeoScene.Globe.Widgets;
using GeoScene.Data;
using System.Xml;
namespace Zallavo.Form_RK
{
    public partial class FrmAddWellShp : DevComponents.DotNetBar.Office2007Form
    {
        GeoScene.Globe.GSOGlobeControl globeControl1;
        /// <summary>
        /// Target database data source, used for the dataset name lookup and for dataset creation;
        /// it is replaced by a reopened Oracle source after a successful import.
        /// </summary>
        GeoScene.Engine.GSODataSource ds;
        Hashtable gj_cns = new Hashtable();//管井东西的图层字段,取出对应的中文。
        Hashtable gj_types = new Hashtable();//管井东西的图层字段，取出对应的类型。
        /// <summary>
        /// Caption of the layer that last passed validation; the import code and
        /// CreateDBFeatureDataset look the layer up again by this caption.
        /// </summary>
        string selectLayerName = "";
        /// <summary>
        /// Set to the layer built from the saved database dataset just before the form closes with
        /// DialogResult.OK, so the caller can read it.
        /// </summary>
        public GeoScene.Globe.GSOLayer rukuLayer = null;
        /// <summary>
        /// Full paths of the globe's .shp layers, filled in the same order as the file names added
        /// to comboBoxEx1, so a chosen short name can be mapped back to its path.
        /// </summary>
        List<string> layernamelist = new List<string>();
        ArrayList files = new ArrayList();
        ArrayList modeltypes = new ArrayList();
        ArrayList deeps = new ArrayList();

        /// <summary>
        /// The globe control and data source are stored before InitializeComponent; every handler
        /// reaches layers through globeControl1 and the database through ds.
        /// </summary>
        public FrmAddWellShp(GeoScene.Globe.GSOGlobeControl _globeControl1, GeoScene.Engine.GSODataSource _ds)
        {
            this.globeControl1 = _globeControl1;
            this.ds = _ds;
            InitializeComponent();
        }
        /// <summary>
        /// Builds a newline-separated list of problems with the layer's schema and data; an empty
        /// string means the layer passed, and a null layer also yields an empty string.
        /// </summary>
        private string valiFuShuWudata(GeoScene.Globe.GSOLayer layer)
        {
            string message = "";
            if (layer != null)
            {
                // Field types are read from the dataset schema, while the text length check
                // further down reads values from the layer's features.
                GeoScene.Engine.GSOFeatureDataset pFeatureDataset = layer.Dataset as GeoScene.Engine.GSOFeatureDataset;
                List<string> filednamelist = new List<string>();
                List<string> filedMemolist = new List<string>();
                // Only fields with an entry in gj_types are type-checked; other fields pass
                // unchecked. The XML type names are upper-cased, so "double" and "DOUBLE" match
                // alike.
                for (int i = 0; i < pFeatureDataset.FieldCount; i++)
                {
                    string fieldName = pFeatureDataset.GetField(i).Name;
                    filednamelist.Add(fieldName);
                    if (gj_types.ContainsKey(fieldName))
                    {
                        string typestr = gj_types[fieldName].ToString().ToUpper();
                        // Allowed pairs: Text needs STRING, Int and Int16 accept INT or DOUBLE,
                        // Double needs DOUBLE, DateTime needs DATE. Other field types are not
                        // compared here.
                        switch (pFeatureDataset.GetField(i).Type)
                        {
                            case GeoScene.Data.EnumFieldType.Text:
                                if (typestr != "string".ToUpper())
                                {
                                    message += fieldName + "数据类型不正确\r\n";
                                }
                                // Text fields named in gj_types are noted here so their values can
                                // be checked against the 8000-character width that
                                // CreateDBFeatureDataset gives text columns.
                                filedMemolist.Add(fieldName);
                                break;
                            case GeoScene.Data.EnumFieldType.Int:
                                if (typestr != "int".ToUpper() && typestr != "double".ToUpper())
                                {
                                    message += fieldName + "数据类型不正确\r\n";
                                }
                                break;
                            case GeoScene.Data.EnumFieldType.Int16:
                                if (typestr != "int".ToUpper() && typestr != "double".ToUpper())
                                {
                                    message += fieldName + "数据类型不正确\r\n";
                                }
                                break;
                            case GeoScene.Data.EnumFieldType.Double:
                                if (typestr != "double".ToUpper())
                                {
                                    message += fieldName + "数据类型不正确\r\n";
                                }
                                break;
                            case GeoScene.Data.EnumFieldType.DateTime:
                                if (typestr != "date".ToUpper())
                                {
                                    message += fieldName + "数据类型不正确\r\n";
                                }
                                break;
                        }
                    }
                }
                // Fixed required fields are checked by exact name. The import reads 附属物编码 and 井深
                // by name when choosing a model file, and 编号 is the default model-name field.
                if (!filednamelist.Contains("编号"))
                {
                    message += "编号字段不存在！\r\n";
                }
                if (!filednamelist.Contains("附属物编码"))
                {
                    message += "附属物编码字段不存在！\r\n";
                }

                if (!filednamelist.Contains("井深"))
                {
                    message += "井深字段不存在！\r\n";
                }
                else
                {
                    // Depth and both coordinates must use one of four numeric types: Double,
                    // Single, Int or Int16.
                    GeoScene.Data.GSOFieldAttr m_FieldAsset = pFeatureDataset.GetField("井深");
                    if (m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Double &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Single &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Int &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Int16)
                    {
                        message = message + "\"井深\"字段必须为数值类型 \r\n";
                    }
                }
                if (!filednamelist.Contains("X坐标"))
                {
                    message += "X坐标字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr m_FieldAsset = pFeatureDataset.GetField("X坐标");
                    if (m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Double &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Single &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Int &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Int16)
                    {
                        message = message + "\"X坐标\"字段必须为数值类型 \r\n";
                    }
                }
                if (!filednamelist.Contains("Y坐标"))
                {
                    message += "Y坐标字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr m_FieldAsset = pFeatureDataset.GetField("Y坐标");
                    if (m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Double &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Single &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Int &&
                        m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Int16)
                    {
                        message = message + "\"Y坐标\"字段必须为数值类型 \r\n";
                    }
                }
                if (!filednamelist.Contains("附属物名称"))
                {
                    message += "附属物名称字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr m_FieldAsset = pFeatureDataset.GetField("附属物名称");
                    if (m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Text)
                    {
                        message = message + "\"附属物名称\"字段必须为数值类型 \r\n";
                    }
                }
                if (!filednamelist.Contains("所属道路"))
                {
                    message += "所属道路字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr m_FieldAsset = pFeatureDataset.GetField("所属道路");
                    if (m_FieldAsset.Type != GeoScene.Data.EnumFieldType.Text)
                    {
                        message = message + "\"所属道路\"字段必须为数值类型 \r\n";
                    }
                }
                // Every feature is scanned, and each long text value adds its own line. A layer
                // with 3 features over the limit gives 3 lines.
                for (int j = 0; j < layer.GetAllFeatures().Length; j++)
                {
                    GeoScene.Data.GSOFeature pFeature = layer.GetAt(j);
                    for (int m = 0; m < filedMemolist.Count; m++)
                    {
                        string fieldname = filedMemolist[m];
                        if (gj_types.ContainsKey(fieldname))
                        {
                            // The value is trimmed before its length is measured, so surrounding
                            // spaces do not count toward the 8000 limit.
                            if (pFeature.GetValue(fieldname).ToString().Trim().Length > 8000)
                            {
                                message = message + "名称为" + pFeature.Name + "的要素的字段" + fieldname + "的长度大于8000 ！\r\n";
                            }
                        }
                    }
                }
            }
            return message;
        }

        /// <summary>
        /// Imports the validated layer. Checks run in order: file chosen, name not empty, name not
        /// starting with a digit. Next comes the choice between appending to an existing dataset or
        /// creating one, and only then are features copied.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
             if (comboBoxEx1.SelectedItem == null || comboBoxEx1.SelectedItem.ToString().Trim()=="")
            {
                MessageBox.Show("请选择一个图层文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                if (txtLayerName.Text.Trim() == "")
                {
                    MessageBox.Show("图层名称为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string reName = txtLayerName.Text.Trim();
                // For example, "3井" is rejected here while "井3" is accepted.
                System.Text.RegularExpressions.Regex reg = new Regex("^[0-9]");    //判断是否以数字开头
                Match ma = reg.Match(reName);
                if (ma.Success)
                {
                    MessageBox.Show("图层名称不能以数字开头！", "警告"); return;
                }

                Regex reg1 = new Regex("^[0-9]");
                // Decides between appending and creating. An existing name asks the user first,
                // and answering No leaves without changes.
                GeoScene.Engine.GSODataset dt = ds.GetDatasetByName(txtLayerName.Text.Trim());
                GeoScene.Engine.GSOFeatureDataset pFeatureClass = null;

                if (dt != null)
                {
                    DialogResult r = MessageBox.Show("附属物图层名称在数据库中已存在！是否向该表追加", "提示", MessageBoxButtons.YesNo);
                    if (r == DialogResult.Yes)
                    {
                        pFeatureClass = dt as GeoScene.Engine.GSOFeatureDataset;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Returns null after showing its own message when the layer is empty or
                    // creation fails, and the null check below then leaves quietly.
                    pFeatureClass = CreateDBFeatureDataset(txtLayerName.Text.Trim());
                }
                if (pFeatureClass == null)
                {
                    return;
                }
                pFeatureClass.Open();
                GeoScene.Globe.GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
                if (layer == null) return;
                // Source features are taken from the globe layer; the names already stored in the
                // target are collected next, so repeats can be skipped when appending.
                GeoScene.Data.GSOFeatures features = layer.GetAllFeatures(true);
                GeoScene.Data.GSOFeatures oldfeatures = pFeatureClass.GetAllFeatures();
                List<string> oldfeaturelist = new List<string>();
                if (oldfeatures.Length != 0)
                {
                    for (int j = 0; j < oldfeatures.Length; j++)
                    {
                        GeoScene.Data.GSOFeature f = oldfeatures[j];
                        oldfeaturelist.Add(f.Name);
                    }
                }
                for (int i = 0; i < features.Length; i++)
                {
                    GeoScene.Data.GSOFeature pFeature = features[i];

                    if (pFeature != null)
                    {
                        // A source feature is skipped when its model-name value equals the name of
                        // any feature already stored in the target dataset.
                        if (oldfeaturelist.Contains(pFeature.GetValue(combModelName.SelectedItem.ToString()).ToString()))
                        {
                            continue;
                        }
                        // The source point supplies only X and Y; the height comes from the field
                        // chosen in comboBoxGC.
                        GeoScene.Data.GSOGeoPoint3D pt = pFeature.Geometry as GeoScene.Data.GSOGeoPoint3D;
                        double deep = pFeature.GetFieldAsDouble(combDeep.SelectedItem.ToString());
                        // The angle field value is unboxed straight to double, so it must hold a
                        // double rather than an integer or text.
                        double angle = (double)pFeature.GetValue(combAngle.SelectedItem.ToString());
                        string code = pFeature.GetValue(combCode.SelectedItem.ToString()).ToString();
                        double gc = pFeature.GetFieldAsDouble(comboBoxGC.SelectedItem.ToString());
                        GeoScene.Data.GSOFeature pFeaturenew = pFeatureClass.CreateFeature();
                        GeoScene.Data.GSOGeoModel model = new GeoScene.Data.GSOGeoModel();
                        GeoScene.Data.GSOPoint3d wordpt;
                        wordpt.X = pt.X;
                        wordpt.Y = pt.Y;
                        // The elevation value becomes the model's Z.
                        wordpt.Z = gc;
                        model.Position = wordpt;
                        model.Align = GeoScene.Data.EnumEntityAlign.ModelizationGround;
                        model.AltitudeMode = GeoScene.Data.EnumAltitudeMode.RelativeToGroud;
                        // The stored angle is treated as radians and turned into degrees with the
                        // sign flipped and a 90-degree offset: 0 gives 90, and π/2 gives -90 + 90
                        // = 0.
                        model.RotateZ = -1 * angle * 180 / System.Math.PI + 90;
                        // The model file is located from the fixed fields 附属物编码 and 井深, not from
                        // the combo selections. Code "A" with depth 1.234 rounds to 1.23 and gives
                        // 雨篦工井模型\A-1.23.gcm under the startup folder.
                        string weiyi = pFeature.GetFieldAsString( "附属物编码");
                        double shendu = pFeature.GetFieldAsDouble("井深");
                        shendu =System.Math.Round(shendu,2);
                        string name = shendu.ToString("0.00");
                        string modelPath = @"雨篦工井模型\" + weiyi + "-" + name + ".gcm";
                        double deep1 = shendu;
                        string exitPath = Application.StartupPath + "\\" + modelPath;
                        if (File.Exists(exitPath))
                        {
                            model.FilePath = exitPath;
                        }
                        else
                        {
                            // When the exact file is missing, the depth is rounded to one decimal
                            // and up to five larger depths are tried in 0.1 steps. For 1.234 that
                            // is 1.2, then 1.30, 1.40, 1.50, 1.60 and 1.70. The first file found
                            // wins; if none exists, FilePath is left unset.
                            deep1 = System.Math.Round(deep1, 1);
                            for (int k = 0; k < 5; k++)
                            {
                                deep1 = deep1 + 0.1;
                                string name1 = deep1.ToString("0.00");
                                string path = Application.StartupPath + @"\雨篦工井模型\" + weiyi + "-" + name1 + ".gcm";
                                if (File.Exists(path))
                                {
                                    model.FilePath = path;
                                    break;
                                }
                            }
                        }

                        // The model and the new feature share the name from the model-name field;
                        // this is the same name used above to skip features already in the target.
                        model.Name = pFeature.GetValue(combModelName.SelectedItem.ToString()).ToString();
                        pFeaturenew.Name = pFeature.GetValue(combModelName.SelectedItem.ToString()).ToString();
                        pFeaturenew.Geometry = model;

                        // Loops over the target's field count but takes the source field at the
                        // same index. It writes by name, mapped through gj_cns when the source
                        // name has an entry, and skips source values that are null.
                        for (int j = 0; j < pFeaturenew.GetFieldCount(); j++)
                        {
                            if (pFeature.GetFieldCount() > j)
                            {
                                GeoScene.Data.GSOFieldDefn fieldDef = pFeature.GetFieldDefn(j); //指点字段
                                if (fieldDef == null) continue;
                                object v = pFeature.GetValue(fieldDef.Name);    //执行点字段的值
                                if (v != null)
                                {
                                    string fieldname = gj_cns.ContainsKey(fieldDef.Name) ? gj_cns[fieldDef.Name].ToString() : fieldDef.Name;
                                    pFeaturenew.SetValue(fieldname, v);
                                }
                            }
                        }
                        pFeatureClass.AddFeature(pFeaturenew);
                    }
                }
                // Save runs once, after every feature has been added.
                pFeatureClass.Save();
                MessageBox.Show("入库成功！", "提示");
                // The data source is reopened from the connection settings in Utility, and the new
                // source replaces ds for later use.
                ds = this.globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.DBServer.Trim() + "/" + Utility.dbdatabase.Trim(), "", "", Utility.userID, Utility.DBPassword);
                if (layer != null)
                {
                    // The temporary shapefile layer is removed from the globe, and the saved
                    // database dataset is added in its place and exposed through rukuLayer.
                    this.globeControl1.Globe.Layers.Remove(layer);
                }
                GeoScene.Globe.GSOLayer newlayer = this.globeControl1.Globe.Layers.Add(pFeatureClass);
                rukuLayer = newlayer;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Builds the target schema from the first feature of the selected layer, renaming each
        /// field through gj_cns. Text fields get width 8000, Int 4, Double 8 and DateTime 10;
        /// fields of other types are added with the defaults of a new GSOFieldAttr. The dataset is
        /// saved before it is returned.
        /// </summary>
        private GeoScene.Engine.GSOFeatureDataset CreateDBFeatureDataset(string name)//将当前的图层入库--建立要素集
        {
            GeoScene.Globe.GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
            GeoScene.Data.GSOFeatures features = layer.GetAllFeatures();
            if (features.Length == 0)
            {
                MessageBox.Show("图层要素个数为0！", "提示");
                return null;
            }
            // A null return from CreateFeatureDataset is reported as an unacceptable layer name.
            GeoScene.Engine.GSOFeatureDataset pDataset = ds.CreateFeatureDataset(name);
            if (pDataset == null)
            {
                MessageBox.Show("图层名称不符合要求！", "提示");
                return null;
            }
            for (int i = 0; i < features[0].GetFieldCount(); i++)
            {
                GeoScene.Data.GSOFieldDefn field3 = features[0].GetFieldDefn(i);//获取设置的字段
                GeoScene.Data.GSOFieldAttr field4 = new GeoScene.Data.GSOFieldAttr();

                field4.Name = gj_cns.ContainsKey(field3.Name) ? gj_cns[field3.Name].ToString() : field3.Name;
                switch (field3.Type)
                {
                    case GeoScene.Data.EnumFieldType.Text:
                        field4.Type = GeoScene.Data.EnumFieldType.Text;
                        field4.Width = 8000;
                        break;
                    case GeoScene.Data.EnumFieldType.Int:
                        field4.Type = GeoScene.Data.EnumFieldType.Int;
                        field4.Width = 4;
                        break;
                    case GeoScene.Data.EnumFieldType.Double:
                        field4.Type = GeoScene.Data.EnumFieldType.Double;
                        field4.Width = 8;
                        break;
                    case GeoScene.Data.EnumFieldType.DateTime:
                        field4.Type = GeoScene.Data.EnumFieldType.DateTime;
                        field4.Width = 10;
                        break;
                }
                bool bResult = pDataset.AddField(field4);
            }
            pDataset.Save();
            return pDataset;
        }

        /// <summary>
        /// Runs once when the form loads. It fills the file list and the parallel path list, then
        /// loads the field table the validation and import rely on.
        /// </summary>
        private void FrmAddWellShp_Load(object sender, EventArgs e)
        {
            comboBoxEx1.Items.Clear();
            if (globeControl1 != null)
            {
                for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
                {
                    GeoScene.Globe.GSOLayer pLayer = globeControl1.Globe.Layers[i];
                    // Layers are matched by a case-insensitive .shp suffix; the combo shows only
                    // the file name, and the trimmed full path goes into layernamelist.
                    if (pLayer != null && pLayer.Name.ToLower().EndsWith(".shp"))
                    {
                        string name = System.IO.Path.GetFileName(pLayer.Name);
                        comboBoxEx1.Items.Add(name);
                        layernamelist.Add(pLayer.Name.Trim());
                    }
                }
            }

            string exitPath1 = Application.StartupPath + "\\FormText.xml";
            if (File.Exists(exitPath1))
            {
                XmlTextReader textread = new XmlTextReader(exitPath1);
                try
                {
                    while (textread.Read())
                    {
                        // Each FuShuWu element adds one entry to both tables: its label attribute
                        // is the key, its text is the database field name, and its type attribute
                        // is the expected type.
                        if (textread.Name == "FuShuWu")
                        {
                            string field = textread["label"];
                            string type = textread["type"];
                            string content = textread.ReadElementString();
                            // Hashtable.Add throws on a repeated label; the catch below reports
                            // it, and entries after that point are not read.
                            gj_cns.Add(field, content);
                            gj_types.Add(field, type);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogError.PublishError(ex);
                    MessageBox.Show(ex.Message);
                }

            }
        }
        /// <summary>
        /// Refills the five field combos from the first feature of the layer named by
        /// selectLayerName and preselects the standard field names. It leaves the combos untouched
        /// when that layer has no features.
        /// </summary>
        private void cmbLayer_SelectedIndexChanged(object sender, EventArgs e)
        {

            GeoScene.Globe.GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
            GeoScene.Data.GSOFeatures features = layer.GetAllFeatures();
            if (features.Length == 0) return;
            combCode.Items.Clear();
            combDeep.Items.Clear();
            combModelName.Items.Clear();
            combAngle.Items.Clear();
            comboBoxGC.Items.Clear();
            for (int i = 0; i < features[0].GetFieldCount(); i++)
            {
                GeoScene.Data.GSOFieldDefn field1 = features[0].GetFieldDefn(i);
                combCode.Items.Add(field1.Name);//add管点编码
                combDeep.Items.Add(field1.Name);//add井深
                combModelName.Items.Add(field1.Name);
                combAngle.Items.Add(field1.Name);
                comboBoxGC.Items.Add(field1.Name);
            }
            combCode.SelectedItem = "附属物编码";
            combDeep.SelectedItem = "井深";
            combModelName.SelectedItem="编号";
            combAngle.SelectedItem = "符号角度";
            comboBoxGC.SelectedItem = "地面高程";
        }

        /// <summary>
        /// Refreshes the globe on close so layer changes made by the form are redrawn.
        /// </summary>
        private void FrmAddWellShp_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// Handles a new file choice: the file is loaded as a globe layer and validated before any
        /// field can be mapped.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedIndex != -1)
            {
                string filePath=null;
                // The loop does not stop at the first match, so when two paths share a file name,
                // the later one is used.
                for (int i = 0; i < layernamelist.Count; i++)
                {
                    if (System.IO.Path.GetFileName(layernamelist[i]) == comboBoxEx1.SelectedItem.ToString().Trim())
                    {
                        filePath = layernamelist[i];
                    }
                }
                // Each selection adds the file as another globe layer. A layer that fails
                // validation is removed again, while a layer that passes stays until the import
                // removes it.
                GeoScene.Globe.GSOLayer pFeatureLayer = this.globeControl1.Globe.Layers.Add(filePath);
                string resultmessage = valiFuShuWudata(pFeatureLayer);
                // On failure, the OK button is disabled and the combos are emptied, so no mapping
                // from an earlier file can be imported. The problem list is then shown in a
                // separate dialog.
                if (resultmessage != "")
                {
                    button3.Enabled = false;
                    comboBoxGC.Items.Clear();
                    combCode.Items.Clear();
                    combDeep.Items.Clear();
                    combModelName.Items.Clear();
                    combAngle.Items.Clear();
                    this.globeControl1.Globe.Layers.Remove(pFeatureLayer);
                    FrmValiDataShowErrorMessage Ftm = new FrmValiDataShowErrorMessage(filePath, resultmessage);
                    Ftm.ShowDialog();
                }
                else
                {
                    button3.Enabled = true;
                    // The caption is remembered for the import and offered as the default dataset
                    // name; an empty layer leaves the combos unchanged.
                    selectLayerName = pFeatureLayer.Caption;
                    txtLayerName.Text = pFeatureLayer.Caption;
                    GeoScene.Data.GSOFeatures features = pFeatureLayer.GetAllFeatures();
                    if (features.Length == 0) return;
                    comboBoxGC.Items.Clear();
                    combCode.Items.Clear();
                    combDeep.Items.Clear();
                    combModelName.Items.Clear();
                    combAngle.Items.Clear();
                    for (int i = 0; i < features[0].GetFieldCount(); i++)
                    {
                        GeoScene.Data.GSOFieldDefn field1 = features[0].GetFieldDefn(i);
                        comboBoxGC.Items.Add(field1.Name);
                        combCode.Items.Add(field1.Name);//add管点编码
                        combDeep.Items.Add(field1.Name);//add井深
                        combModelName.Items.Add(field1.Name);
                        combAngle.Items.Add(field1.Name);

                    }
                    // Preselection works only when the named field exists; a name missing from the
                    // list leaves that combo with no selection. Validation guarantees 附属物编码, 井深
                    // and 编号, but not 符号角度 or 地面高程.
                    combCode.SelectedItem = "附属物编码";
                    combDeep.SelectedItem = "井深";
                    combModelName.SelectedItem = "编号";
                    combAngle.SelectedItem = "符号角度";
                    comboBoxGC.SelectedItem = "地面高程";
                }
            }
        }
        
    }
}
