/*
 * Imports point features from a shapefile layer already loaded on the globe into a database
 * feature dataset, turning each point into a 3D model placed at the point. Loading the form lists
 * the globe's .shp layers and reads per-field name and type mappings from FormText.xml into gj_cns
 * and gj_types. Picking a file adds it as a globe layer and checks its schema with
 * valiFuShuWudata; if the check passes, its caption goes into selectLayerName and the field combos
 * are filled. The confirm button then finds or creates the target dataset, copies each new
 * feature, saves, and hands the resulting globe layer back through rukuLayer with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using DevComponents.DotNetBar;
namespace Zallavo
{
    /// <summary>
    /// Dialog built on the DotNetBar Office2007Form; callers pass in the globe control and an open
    /// data source, then read rukuLayer after the dialog returns OK.
    /// </summary>
    public class FrmAddWellShp : Office2007Form
    {
        private Label label2;
        private TextBox txtUpGround;
        private Label label3;
        private Label label5;
        private TextBox txtLayerName;
        private Label label7;
        private Label label8;
        private Label label11;
        private Label label12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combCode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combDeep;
        private ButtonX button3;
        private Label label9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combAngle;
        private Label label13;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private Label label10;
        private Label label6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx combModelName;
        private Label label1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxGC;
        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout; besides placing controls it wires the four handlers the workflow
        /// depends on: button3 Click, comboBoxEx1 SelectedIndexChanged, form Load and FormClosing.
        /// label1 and comboBoxGC are created hidden, and txtUpGround starts at 0.01.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.txtUpGround = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLayerName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.combCode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.combDeep = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.button3 = new DevComponents.DotNetBar.ButtonX();
            this.label9 = new System.Windows.Forms.Label();
            this.combAngle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.combModelName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxGC = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "图层文件：";
            // 
            // txtUpGround
            // 
            this.txtUpGround.Location = new System.Drawing.Point(131, 132);
            this.txtUpGround.Name = "txtUpGround";
            this.txtUpGround.Size = new System.Drawing.Size(196, 21);
            this.txtUpGround.TabIndex = 4;
            this.txtUpGround.Text = "0.01";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "高出地面：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(54, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "图层名称：";
            // 
            // txtLayerName
            // 
            this.txtLayerName.Location = new System.Drawing.Point(131, 95);
            this.txtLayerName.Name = "txtLayerName";
            this.txtLayerName.Size = new System.Drawing.Size(196, 21);
            this.txtLayerName.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 203);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "管点编码字段：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(54, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "井深字段：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(333, 207);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 3;
            this.label11.Text = "工井类型标识";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(30, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(337, 45);
            this.label12.TabIndex = 75;
            this.label12.Text = "shp字段名要求是中文字段，入库后的字段名称和shp一致。\r\n工井模型文件夹必须和程序可执行文件在同一个目录下" +
    "\r\n模型名称 = 管点编码字段名称 + \"-\" + 井深字段名称";
            // 
            // combCode
            // 
            this.combCode.DisplayMember = "Text";
            this.combCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combCode.FormattingEnabled = true;
            this.combCode.ItemHeight = 15;
            this.combCode.Location = new System.Drawing.Point(131, 203);
            this.combCode.Name = "combCode";
            this.combCode.Size = new System.Drawing.Size(196, 21);
            this.combCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.combCode.TabIndex = 78;
            // 
            // combDeep
            // 
            this.combDeep.DisplayMember = "Text";
            this.combDeep.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combDeep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combDeep.FormattingEnabled = true;
            this.combDeep.ItemHeight = 15;
            this.combDeep.Location = new System.Drawing.Point(131, 238);
            this.combDeep.Name = "combDeep";
            this.combDeep.Size = new System.Drawing.Size(196, 21);
            this.combDeep.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.combDeep.TabIndex = 79;
            // 
            // button3
            // 
            this.button3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button3.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.button3.Location = new System.Drawing.Point(334, 316);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.button3.TabIndex = 81;
            this.button3.Text = "确定";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 278);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "符号角度字段：";
            // 
            // combAngle
            // 
            this.combAngle.DisplayMember = "Text";
            this.combAngle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combAngle.FormattingEnabled = true;
            this.combAngle.ItemHeight = 15;
            this.combAngle.Location = new System.Drawing.Point(131, 278);
            this.combAngle.Name = "combAngle";
            this.combAngle.Size = new System.Drawing.Size(196, 21);
            this.combAngle.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.combAngle.TabIndex = 85;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(30, 356);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(0, 12);
            this.label13.TabIndex = 86;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 15;
            this.comboBoxEx1.Location = new System.Drawing.Point(131, 56);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(197, 21);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxEx1.TabIndex = 89;
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(335, 172);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 3;
            this.label10.Text = "鼠标提示的名称";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(55, 167);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "名称字段：";
            // 
            // combModelName
            // 
            this.combModelName.DisplayMember = "Text";
            this.combModelName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combModelName.FormattingEnabled = true;
            this.combModelName.ItemHeight = 15;
            this.combModelName.Location = new System.Drawing.Point(131, 167);
            this.combModelName.Name = "combModelName";
            this.combModelName.Size = new System.Drawing.Size(196, 21);
            this.combModelName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.combModelName.TabIndex = 77;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(78, 316);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 91;
            this.label1.Text = "高程：";
            this.label1.Visible = false;
            // 
            // comboBoxGC
            // 
            this.comboBoxGC.DisplayMember = "Text";
            this.comboBoxGC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxGC.FormattingEnabled = true;
            this.comboBoxGC.ItemHeight = 15;
            this.comboBoxGC.Location = new System.Drawing.Point(132, 316);
            this.comboBoxGC.Name = "comboBoxGC";
            this.comboBoxGC.Size = new System.Drawing.Size(196, 21);
            this.comboBoxGC.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.comboBoxGC.TabIndex = 92;
            this.comboBoxGC.Visible = false;
            // 
            // FrmAddWellShp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 358);
            this.Controls.Add(this.comboBoxGC);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxEx1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.combAngle);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.combDeep);
            this.Controls.Add(this.combCode);
            this.Controls.Add(this.combModelName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtLayerName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtUpGround);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmAddWellShp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "附属物模型批量入库-数据库";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddWellShp_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddWellShp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region -------------变量

        /// <summary>
        /// 组件容器。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Globe passed to the constructor; its layer list is both the source of shapefile layers
        /// and the place the imported dataset is added.
        /// </summary>
        GeoScene.Globe.GSOGlobeControl globeControl1 = null;

        /// <summary>
        /// Maps a field label from FormText.xml to the name used in the database; fields with no
        /// entry keep their shapefile name when the schema is built and values are copied.
        /// </summary>
        System.Collections.Hashtable gj_cns = new System.Collections.Hashtable();
        /// <summary>
        /// Maps the same labels to an expected type string (compared upper-cased against STRING,
        /// INT, DOUBLE or DATE) for the checks in valiFuShuWudata.
        /// </summary>
        System.Collections.Hashtable gj_types = new System.Collections.Hashtable();

        /// <summary>
        /// Database source that datasets are looked up in and created on; button3_Click replaces it
        /// with a freshly opened Oracle source after a successful import.
        /// </summary>
        GeoScene.Engine.GSODataSource ds;

        /// <summary>
        /// Caption of the shapefile layer that passed validation; button3_Click and
        /// CreateDBFeatureDataset use it to find the source layer again, so it stays empty until a
        /// file is picked and validated.
        /// </summary>
        string selectLayerName = "";
        /// <summary>
        /// Set only after a successful import to the globe layer created from the target dataset.
        /// </summary>
        public GeoScene.Globe.GSOLayer rukuLayer=null; //入库图层

        /// <summary>
        /// Full paths of the globe's .shp layers, gathered on Load; the combo shows only file
        /// names, so this list is how a selection is turned back into a path.
        /// </summary>
        private System.Collections.Generic.List<string> layernamelist = new System.Collections.Generic.List<string>();

        System.Collections.ArrayList files = new System.Collections.ArrayList();
        System.Collections.ArrayList modeltypes = new System.Collections.ArrayList();
        System.Collections.ArrayList deeps = new System.Collections.ArrayList();
        #endregion

        #region  ---------入库构造函数
        /// <summary>
        /// The globe and data source are stored before InitializeComponent so that they are
        /// available once the Load handler runs.
        /// </summary>
        public FrmAddWellShp(GeoScene.Globe.GSOGlobeControl _globeControl1, GeoScene.Engine.GSODataSource _ds)
        {
            this.globeControl1 = _globeControl1;
            this.ds = _ds;

            InitializeComponent();
        }
        #endregion

        #region 数据验证
        /// <summary>
        /// 数据验证
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        private string valiFuShuWudata(GeoScene.Globe.GSOLayer layer)
        {
            // Messages are appended one per line, so an empty result means the layer passed and a
            // null layer also yields an empty string.
            string error = "";
            if (layer != null)
            {
                GeoScene.Engine.GSOFeatureDataset ds = layer.Dataset as GeoScene.Engine.GSOFeatureDataset;
                //shp文件中的字符型字段
                List<string> shpFieldNames = new List<string>();
                List<string> charFieldNames = new List<string>();
                // First pass over the shapefile schema: every field name is recorded, and fields
                // with a gj_types entry are checked for a compatible type. String needs STRING,
                // Int32 and Int64 accept INT or DOUBLE, Double needs DOUBLE and DateTime needs
                // DATE; other field types are not checked.
                for (int i = 0; i < ds.FieldCount; i++)
                {
                    string name = ds.GetField(i).Name;
                    shpFieldNames.Add(name);
                    if (gj_types.ContainsKey(name))
                    {
                        string ff_type = gj_types[name].ToString().ToUpper();
                        switch (ds.GetField(i).Type)
                        {
                            case GeoScene.Data.EnumFieldType.String:
                                if (ff_type != "string".ToUpper()) { error += name + "数据类型不正确\r\n"; }
                                // String fields are remembered whatever the outcome of the type
                                // check, so their values can be length-checked in the second pass.
                                charFieldNames.Add(name); break;
                            case GeoScene.Data.EnumFieldType.Int64:
                                if (ff_type != "int".ToUpper() && ff_type != "double".ToUpper()) { error += name + "数据类型不正确\r\n"; } break;
                            case GeoScene.Data.EnumFieldType.Int32:
                                if (ff_type != "int".ToUpper() && ff_type != "double".ToUpper()) { error += name + "数据类型不正确\r\n"; } break;
                            case GeoScene.Data.EnumFieldType.Double:
                                if (ff_type != "double".ToUpper()) { error += name + "数据类型不正确\r\n"; } break;
                            case GeoScene.Data.EnumFieldType.DateTime:
                                if (ff_type != "date".ToUpper()) { error += name + "数据类型不正确\r\n"; } break;
                        }
                    }
                }

                // Fields the import reads by fixed name must exist; 井深, X坐标 and Y坐标 must also be
                // Int16, Int32, Int64 or Double, while 附属物名称 and 所属道路 must be strings.
                if (!shpFieldNames.Contains("编号"))
                {
                    error += "编号字段不存在！\r\n";
                }
                if (!shpFieldNames.Contains("附属物编码"))
                {
                    error += "附属物编码字段不存在！\r\n";
                }
                if (!shpFieldNames.Contains("井深"))
                {
                    error += "井深字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr fdattr = ds.GetField("井深");
                    if (fdattr.Type != GeoScene.Data.EnumFieldType.Double && fdattr.Type != GeoScene.Data.EnumFieldType.Int16 && fdattr.Type != GeoScene.Data.EnumFieldType.Int32 && fdattr.Type != GeoScene.Data.EnumFieldType.Int64)
                    {
                        error += "\"井深\"字段必须为数值类型 \r\n";
                    }
                }
                if (!shpFieldNames.Contains("X坐标"))
                {
                    error += "X坐标字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr fdattr = ds.GetField("X坐标");
                    if (fdattr.Type != GeoScene.Data.EnumFieldType.Double && fdattr.Type != GeoScene.Data.EnumFieldType.Int16 && fdattr.Type != GeoScene.Data.EnumFieldType.Int32 && fdattr.Type != GeoScene.Data.EnumFieldType.Int64)
                    {
                        error += "\"X坐标\"字段必须为数值类型 \r\n";
                    }
                }
                if (!shpFieldNames.Contains("Y坐标"))
                {
                    error += "Y坐标字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr fdattr = ds.GetField("Y坐标");
                    if (fdattr.Type != GeoScene.Data.EnumFieldType.Double && fdattr.Type != GeoScene.Data.EnumFieldType.Int16 && fdattr.Type != GeoScene.Data.EnumFieldType.Int32 && fdattr.Type != GeoScene.Data.EnumFieldType.Int64)
                    {
                        error += "\"Y坐标\"字段必须为数值类型 \r\n";
                    }
                }
                if (!shpFieldNames.Contains("附属物名称"))
                {
                    error += "附属物名称字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr fdattr = ds.GetField("附属物名称");
                    if (fdattr.Type != GeoScene.Data.EnumFieldType.String)
                    {
                        error += "\"附属物名称\"字段必须为字符类型 \r\n";
                    }
                }
                if (!shpFieldNames.Contains("所属道路"))
                {
                    error += "所属道路字段不存在！\r\n";
                }
                else
                {
                    GeoScene.Data.GSOFieldAttr fdattr = ds.GetField("所属道路");
                    if (fdattr.Type != GeoScene.Data.EnumFieldType.String)
                    {
                        error += "\"所属道路\"字段必须为字符类型 \r\n";
                    }
                }

                // Second pass over the features: any mapped string value longer than 8000
                // characters after trimming is reported, matching the 8000 width that
                // CreateDBFeatureDataset gives string columns.
                for (int i = 0; i < layer.GetAllFeatures().Length; i++)
                {
                    GeoScene.Data.GSOFeature feature = layer.GetAt(i);
                    for (int j = 0; j < charFieldNames.Count; j++)
                    {
                        string f_name = charFieldNames[j];
                        if (gj_types.ContainsKey(f_name))
                        {
                            if (feature.GetValue(f_name).ToString().Trim().Length > 8000)
                            {
                                error += "名称为" + feature.Name + "的要素的字段" + f_name + "的长度大于8000 ！\r\n";
                            }
                        }
                    }
                }
            }

            return error;

        }
        #endregion

        #region 上传管线入库的方法
        /// <summary>
        /// 入库
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Checks run in order and each one stops the import with a message: a file must be
            // chosen, a layer name entered, and the name must not start with a digit.
            if (comboBoxEx1.SelectedItem == null || comboBoxEx1.SelectedItem.ToString().Trim() == "")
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

                string strname3 = txtLayerName.Text.Trim();
                // The pattern only tests the first character, so a name like "a1" passes and "1a"
                // is rejected.
                System.Text.RegularExpressions.Regex r3 = new System.Text.RegularExpressions.Regex("^[0-9]");//类名格式,可以自己指定
                System.Text.RegularExpressions.Match m3 = r3.Match(strname3);
                if (m3.Success)
                {
                    MessageBox.Show("图层名称不能以数字开头！", "警告");
                    return;
                }

                // An existing dataset with the same name is only appended to after the user
                // confirms; otherwise a new one is created from the source schema.
                GeoScene.Engine.GSODataset d = ds.GetDatasetByName(txtLayerName.Text.Trim());
                GeoScene.Engine.GSOFeatureDataset ds2;
                if (d != null)
                {
                    DialogResult dr2 = MessageBox.Show("附属物图层名称在数据库中已存在！是否向该表追加", "提示", MessageBoxButtons.YesNo);
                    if (dr2 == DialogResult.Yes)
                    {
                        ds2 = d as GeoScene.Engine.GSOFeatureDataset;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    ds2 = CreateDBFeatureDataset(txtLayerName.Text.Trim());
                }
                // Null when creation failed (CreateDBFeatureDataset has already shown why) or when
                // the existing dataset is not a feature dataset.
                if (ds2 == null) { return; }

                ds2.Open();

                // The source layer is looked up again by the caption saved at validation time.
                GeoScene.Globe.GSOLayer layer = this.globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
                if (layer == null) return;
                GeoScene.Data.GSOFeatures features = layer.GetAllFeatures(true);
                GeoScene.Data.GSOFeatures features2 = ds2.GetAllFeatures();
                List<string> names = new List<string>();
                // Names already in the target dataset are collected so that appending the same
                // file twice skips features whose 编号 value is already present as a name.
                if (features2.Length != 0)
                {
                    for (int i = 0; i < features2.Length; i++)
                    {
                        GeoScene.Data.GSOFeature f = features2[i];
                        names.Add(f.Name);
                    }
                }

                for (int i = 0; i < features.Length; i++)
                {
                    GeoScene.Data.GSOFeature feature = features[i];
                    if (feature != null)
                    {
                        if (names.Contains(feature.GetFieldAsString("编号").Trim())) continue;

                        GeoScene.Data.GSOGeoPoint3D pt = feature.Geometry as GeoScene.Data.GSOGeoPoint3D;
                        // Depth, angle and code come from whichever fields the combos select; if a
                        // combo has no selection, ToString throws and the catch below reports it.
                        double deep = feature.GetFieldAsDouble(combDeep.SelectedItem.ToString());
                        double G = (double)feature.GetValue(combAngle.SelectedItem.ToString());
                        string f_code = feature.GetValue(combCode.SelectedItem.ToString()).ToString();

                        double bgc = Convert.ToDouble(txtUpGround.Text);
                        //计算方位角
                        GeoScene.Data.GSOFeature fw = ds2.CreateFeature();
                        GeoScene.Data.GSOGeoModel model = new GeoScene.Data.GSOGeoModel();
                        GeoScene.Data.GSOPoint3d p3d = new GeoScene.Data.GSOPoint3d();
                        p3d.X = pt.X;
                        p3d.Y = pt.Y;
                        p3d.Z = bgc;
                        model.Position = p3d;
                        model.Align = GeoScene.Data.EnumEntityAlign.EA_BOTTOM;
                        model.AltitudeMode = GeoScene.Data.EnumAltitudeMode.atAbsoluteGround;
                        //弧度制
                        model.RotateZ = -G * 180 / Math.PI + 90;
                        string type1 = feature.GetFieldAsString("附属物名称");
                        string code = feature.GetFieldAsString("附属物编码");
                        double pdeep = feature.GetFieldAsDouble("井深");
                        pdeep = Math.Round(pdeep, 1);
                        // Features named 阀门 all share one valve model; every other feature gets a
                        // well model chosen from 附属物编码 and 井深.
                        if (type1 == "阀门")
                        {
                            model.FilePath = Application.StartupPath + "\\管道配件gcm\\闸阀\\闸阀DN150.gcm";
                        }
                        else
                        {
                            // The depth is rounded to one decimal and printed with two, so code K
                            // with a depth of 1.23 looks for 雨篦工井模型\K-1.20.gcm under the startup
                            // folder.
                            string midll = pdeep.ToString("0.00");
                            string modelpath = "雨篦工井模型\\" + code + "-" + midll + ".gcm";
                            double newdeep = pdeep;

                            string wellpath = Application.StartupPath + "\\" + modelpath;
                            if (System.IO.File.Exists(wellpath))
                            {
                                model.FilePath = wellpath;
                            }
                            else
                            {
                                newdeep = Math.Round(newdeep, 1);
                                // When no exact file exists, up to ten deeper sizes are tried in
                                // 0.1 steps; for 1.20 these are 1.30 through 2.20, and the first
                                // file found wins. If none exists, FilePath is left unset.
                                for (int mi = 0; mi < 10; mi++)
                                {
                                    newdeep = newdeep + 0.1;
                                    string midd = newdeep.ToString("0.00");
                                    string glmodelpath = Application.StartupPath + "\\雨篦工井模型\\" + code + "-" + midd + ".gcm";
                                    if (System.IO.File.Exists(glmodelpath))
                                    {
                                        model.FilePath = glmodelpath;
                                        break;
                                    }
                                }
                            }
                        }
                        // Both the model and the new feature are named from the field chosen in
                        // combModelName, which defaults to 编号, the same field the duplicate check
                        // compares against.
                        model.Name = feature.GetValue(combModelName.SelectedItem.ToString()).ToString();
                        fw.Name = feature.GetValue(combModelName.SelectedItem.ToString()).ToString();
                        fw.Geometry = model;

                        // Values are copied by position: field k of the source supplies the value,
                        // and gj_cns decides the target field name. This relies on the target
                        // schema having been built in the source's field order; source fields
                        // beyond the target's count are ignored, and null values are skipped.
                        for (int k = 0; k < fw.GetFieldCount(); k++)
                        {
                            if (feature.GetFieldCount() > k)
                            {
                                GeoScene.Data.GSOFieldDefn fieldDefn = feature.GetFieldDefn(k);
                                if (fieldDefn != null)
                                {
                                    object value = feature.GetValue(fieldDefn.Name);
                                    if (value != null)
                                    {
                                        string fieldName = gj_cns.ContainsKey(fieldDefn.Name) ? gj_cns[fieldDefn.Name].ToString() : fieldDefn.Name;
                                        fw.SetValue(fieldName, value);
                                    }
                                }
                            }
                        }
                        ds2.AddFeature(fw);
                    }
                }

                // Nothing reaches the database until Save; an exception before this point leaves
                // the new features unsaved.
                ds2.Save();
                //将得到的图层添加到地图中
                MessageBox.Show("入库成功！", "提示");

                // Reopens the Oracle data source from the connection settings in Utility and
                // replaces the one passed to the constructor.
                ds = globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.DBServer.Trim() + "/" + Utility.dbdatabase.Trim(), "", "", Utility.userID, Utility.DBPassword);

                // The temporary shapefile layer is taken off the globe and the imported dataset is
                // added in its place; the new layer is handed back through rukuLayer.
                if (layer != null)
                {
                    globeControl1.Globe.Layers.Remove(layer);
                }

                GeoScene.Globe.GSOLayer layer2 = globeControl1.Globe.Layers.Add(ds2);
                rukuLayer = layer2;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                MessageBox.Show(ex.Message);
            }
        }//上传管线
        #endregion

        #region  --------创建数据库要素数据集
        /// <summary>
        /// 创建要素数据集
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private GeoScene.Engine.GSOFeatureDataset CreateDBFeatureDataset(string name)
        {
            // Builds the target schema from the source layer chosen at validation time; an empty
            // layer or a rejected name shows a message and returns null so that button3_Click
            // stops.
            GeoScene.Globe.GSOLayer layer = this.globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
            GeoScene.Data.GSOFeatures features = layer.GetAllFeatures();
            if (features.Length == 0) { MessageBox.Show("图层要素个数为0！", "提示"); return null; }
            GeoScene.Engine.GSOFeatureDataset fds = ds.CreateFeatureDataset(name);
            if (fds == null)
            {
                MessageBox.Show("图层名称不符合要求！", "提示");
                return null;
            }
            else
            {
                // The schema is taken from the first feature only, with names mapped through
                // gj_cns. Only the listed types set a type and width.
                for (int i = 0; i < features[0].GetFieldCount(); i++)
                {
                    GeoScene.Data.GSOFieldDefn fdefn = features[0].GetFieldDefn(i);
                    GeoScene.Data.GSOFieldAttr fieldattr = new GeoScene.Data.GSOFieldAttr();
                    fieldattr.Name = gj_cns.ContainsKey(fdefn.Name) ? gj_cns[fdefn.Name].ToString() : fdefn.Name;
                    switch (fdefn.Type)
                    {
                        // Shapefile types become database types: String gets width 8000, all
                        // integer sizes become Int64 with width 4, Double gets width 8 and
                        // DateTime width 10. Any other type is added with the attribute's default
                        // type.
                        case GeoScene.Data.EnumFieldType.String: fieldattr.Type = GeoScene.Data.EnumFieldType.String; fieldattr.Width = 8000; break;
                        case GeoScene.Data.EnumFieldType.Int16:
                        case GeoScene.Data.EnumFieldType.Int32:
                        case GeoScene.Data.EnumFieldType.Int64: fieldattr.Type = GeoScene.Data.EnumFieldType.Int64; fieldattr.Width = 4; break;
                        case GeoScene.Data.EnumFieldType.Double: fieldattr.Type = GeoScene.Data.EnumFieldType.Double; fieldattr.Width = 8; break;
                        case GeoScene.Data.EnumFieldType.DateTime: fieldattr.Type = GeoScene.Data.EnumFieldType.DateTime; fieldattr.Width = 10; break;
                    }
                    bool bl = fds.AddField(fieldattr);
                }
                // The schema is saved before the dataset is returned, so button3_Click can open it
                // and create features against it.
                fds.Save();
                return fds;
            }
        }
        #endregion

        #region 选择图层文件
        /// <summary>
        /// Only globe layers whose name ends in .shp, in any letter case, are offered. The combo
        /// shows the file name while layernamelist keeps the full path for
        /// comboBoxEx1_SelectedIndexChanged.
        /// </summary>
        private void FrmAddWellShp_Load(object sender, EventArgs e)
        {
            this.comboBoxEx1.Items.Clear();
            if (globeControl1 != null)
            {
                for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
                {
                    GeoScene.Globe.GSOLayer l = globeControl1.Globe.Layers[i];
                    if (l != null && l.Name.ToLower().EndsWith(".shp"))
                    {
                        string fileName = Path.GetFileName(l.Name);
                        comboBoxEx1.Items.Add(fileName);
                        layernamelist.Add(l.Name.Trim());
                    }
                }
            }

            // FormText.xml is optional; without it both maps stay empty, so no type checks run and
            // field names pass through unchanged.
            string mFile = Application.StartupPath + @"\FormText.xml";
            if (File.Exists(mFile))
            {
                System.Xml.XmlTextReader m_Reader = new System.Xml.XmlTextReader(mFile);
                // With no resolver set, external resources referenced from the XML are not
                // fetched.
                m_Reader.XmlResolver = null;
                try
                {
                    while (m_Reader.Read())
                    {
                        // Every FuShuWu element adds one label: its type attribute goes into
                        // gj_types and its text into gj_cns. ReadElementString also moves the
                        // reader past the element. A label that appears twice makes Hashtable.Add
                        // throw, and the catch shows that message.
                        if (m_Reader.Name == "FuShuWu")
                        {
                            string lable = m_Reader["label"];
                            string type = m_Reader["type"];
                            string cnName = m_Reader.ReadElementString();
                            gj_cns.Add(lable, cnName);
                            gj_types.Add(lable, type);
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
        /// Fills the five field combos from the first feature of the layer named by selectLayerName
        /// and preselects the expected fields; an empty layer leaves the combos as they were.
        /// </summary>
        private void cmbLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            GeoScene.Globe.GSOLayer layer = this.globeControl1.Globe.Layers.GetLayerByCaption(selectLayerName);
            GeoScene.Data.GSOFeatures features = layer.GetAllFeatures();
            if (features.Length == 0) return;
            combCode.Items.Clear();
            combDeep.Items.Clear();
            combModelName.Items.Clear();
            combAngle.Items.Clear();
            comboBoxGC.Items.Clear();
            for (int i = 0; i < features[0].GetFieldCount(); i++)
            {
                GeoScene.Data.GSOFieldDefn fdefn = features[0].GetFieldDefn(i);
                combCode.Items.Add(fdefn.Name);
                combDeep.Items.Add(fdefn.Name);
                combModelName.Items.Add(fdefn.Name);
                combAngle.Items.Add(fdefn.Name);
                comboBoxGC.Items.Add(fdefn.Name);
            }
            combCode.SelectedItem = "附属物编码";
            combDeep.SelectedItem = "井深";
            combModelName.SelectedItem = "编号";
            combAngle.SelectedItem = "符号角度";
            comboBoxGC.SelectedItem = "地面高程";
        }
        #endregion

        /// <summary>
        /// Refreshes the globe when the dialog closes so that layers added or removed while it was
        /// open are redrawn.
        /// </summary>
        private void FrmAddWellShp_FormClosing(object sender, FormClosingEventArgs e)
        {
            globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// Validates the picked shapefile and prepares the form for import, or rejects the file and
        /// shows the reasons.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex becomes -1 when no item is selected, so the handler ignores that case.
            if (comboBoxEx1.SelectedIndex == -1) return;

            string url = null;
            // Matches by file name only; the loop does not stop early, so if two loaded layers
            // share a file name the last path wins.
            for (int i = 0; i < layernamelist.Count; i++)
            {
                if (Path.GetFileName(layernamelist[i]) == comboBoxEx1.SelectedItem.ToString().Trim())
                {
                    url = layernamelist[i];
                }

            }

            // The shapefile is added as a new globe layer for validation; its caption becomes the
            // key that later steps use to find it.
            GeoScene.Globe.GSOLayer layer = globeControl1.Globe.Layers.Add(url);

            string error = valiFuShuWudata(layer);
            if (error != "")
            {
                // On failure the import button is disabled, the field lists are emptied and the
                // layer added above is removed before the error form opens with the path and
                // messages.
                button3.Enabled = false;

                comboBoxGC.Items.Clear();
                combCode.Items.Clear();
                combDeep.Items.Clear();
                combModelName.Items.Clear();
                combAngle.Items.Clear();
                globeControl1.Globe.Layers.Remove(layer);

                FrmValiDataShowErrorMessage f = new FrmValiDataShowErrorMessage(url, error);
                f.ShowDialog();
            }
            else
            {
                button3.Enabled = true;
                selectLayerName = layer.Caption;
                // The layer caption doubles as the default dataset name, which the user can edit
                // before confirming.
                txtLayerName.Text = layer.Caption;
                GeoScene.Data.GSOFeatures features = layer.GetAllFeatures();
                if (features.Length == 0) return;

                comboBoxGC.Items.Clear();
                combCode.Items.Clear();
                combDeep.Items.Clear();
                combModelName.Items.Clear();
                combAngle.Items.Clear();
                // The field lists come from the first feature's fields. The preselected names
                // below match the fields the import and validation expect, so a valid file is
                // usually ready without changes.
                for (int i = 0; i < features[0].GetFieldCount(); i++)
                {
                    GeoScene.Data.GSOFieldDefn fdefn = features[0].GetFieldDefn(i);
                    comboBoxGC.Items.Add(fdefn.Name);
                    combCode.Items.Add(fdefn.Name);
                    combDeep.Items.Add(fdefn.Name);
                    combModelName.Items.Add(fdefn.Name);
                    combAngle.Items.Add(fdefn.Name);
                }
                combCode.SelectedItem = "附属物编码";
                combDeep.SelectedItem = "井深";
                combModelName.SelectedItem = "编号";
                combAngle.SelectedItem = "符号角度";
                comboBoxGC.SelectedItem = "地面高程";
            }
        }
    }
}
