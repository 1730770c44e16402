/*
 * Shows the layers listed in the XML settings file as a tree and, for a selected node without
 * children, lists the column names, types and lengths of the matching database table in a grid
 * that can be exported. The constructor builds the tree once through loadTreeView, which also
 * sorts layer names into pipeline, work-well, valve and instrument lists by their flag attributes.
 * Selecting a node records its text in layernamePub and may run searchLayerDicInfo with the table
 * name taken from the node's Tag. The export button writes the grid as tab-separated text under an
 * .xls name built from layernamePub.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using GeoScene.Globe;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using System.Data;

namespace Zallavo
{
    public class FrmMDDictory : Office2007Form
    {
        private TreeView layerTree;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private LabelX labelX1;
        private LabelX labelX2;
        private ButtonX buttonX1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Taken from Utility.filename when the form is created, so later changes to that value do
        /// not reach this form.
        /// </summary>
        string filename = Utility.filename; //配置文件路径
        private static SqlConnection conn = null;//获取或设置用于连接 SQL Server 的连接。
        private static SqlCommand sqlCmd = null;//表示要对数据源执行的 Transact-SQL 语句或存储过程。
        private static SqlDataReader sqlReader = null;//表示只提供对数据源中行的只读向前访问的方式。此类不能继承。
        //定义专业图层集合
        public static string layernamePub;
        /// <summary>
        /// Filled by loadTreeView: a layer name is added whenever its element carries the flag
        /// attribute, whatever the attribute's value, so one layer can land in several lists and a
        /// layer listed twice is added twice.
        /// </summary>
        private List<string> pipelineLayerNames = new List<string>();
        private List<string> workwellLayerNames = new List<string>();
        private List<string> valveLayerNames = new List<string>();
        private List<string> instrumenLayerNames = new List<string>();

        /// <summary>
        /// This class has no other call to loadTreeView, so edits to the settings file show only in
        /// a new window.
        /// </summary>
        public FrmMDDictory()
        {
            InitializeComponent();
            //图层读取================    
            loadTreeView(layerTree);
        }

        #region 图层树选择事件  
        private void layerTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's display text is kept in layernamePub even for group nodes. Leaves query
            // the layer stored in Tag as the table name.
            string _name = layerTree.SelectedNode.Text;
            layernamePub = _name;
            // GetNodeCount(true) counts all descendants, so any node without children qualifies,
            // including a group element that had none in the settings file; such nodes are queried
            // too.
            if (layerTree.SelectedNode.GetNodeCount(true) == 0)
            {
                string _tag = layerTree.SelectedNode.Tag as string;
                // A layer node's Tag of t|ABC queries table ABC. Group nodes hold a Tag without |
                // and fall back to the node text. Only the text after the first | is kept, so
                // t|A|B gives A|B.
                searchLayerDicInfo(_tag != null && _tag.Contains("|") ? _tag.Substring(_tag.IndexOf('|') + 1) : _name);
            }
        }
        #endregion
        //搜索数据元字典表结果
        void searchLayerDicInfo( string layername)   
        {
            // Reads the table's columns from the user_tab_columns view under Chinese aliases,
            // which become the grid headers and later the export header row. The result is bound
            // as it is, replacing whatever the grid showed.
            string sqlAttr = "select COLUMN_NAME 字段名, DATA_TYPE 类型编号, DATA_LENGTH 长度 from "
                    +" user_tab_columns where TABLE_NAME='" + layername.Replace("'", "''") + "'";
            DataTable dc = OledbHelper.QueryTable(sqlAttr);
            dataGridViewX1.DataSource = dc;
        }
        #region 加载图层树列表
        //加载图层树列表
        private void loadTreeView(TreeView tv)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(filename);

                // Expects /Params/layers elements whose child elements each become a top-level
                // node named by their label attribute. Every element read here needs label, and
                // layer elements also need type and layer.
                XmlNodeList xnl = doc.SelectNodes("/Params/layers");
                tv.ShowLines = true;
                tv.CheckBoxes = false;
                foreach(XmlNode dc in xnl)
                {
                    foreach (XmlNode node in dc)
                    {
                        TreeNode tnode = new TreeNode();
                        string pname = node.Attributes["label"].Value;
                        tnode.Text = pname;
                        if (node.HasChildNodes)
                        {
                            // The top-level node is added before its children are read, so it
                            // stays in the tree even if reading one of them throws.
                            tv.Nodes.Add(tnode);
                            foreach (XmlNode cnode in node)
                            {
                                //加载本地图层
                                if (cnode.Name == "layerchild")
                                {
                                    TreeNode ctnode = new TreeNode();
                                    string ctype = cnode.Attributes["type"].Value;
                                    string cname = cnode.Attributes["label"].Value;
                                    if (ctype == "locaserver")
                                    {
                                        //本地服务图层不加入图层树
                                    }
                                    else
                                    {
                                        string clayer;
                                        clayer = cnode.Attributes["layer"].Value;
                                        if (cnode.Attributes["isPipeLine"] != null)
                                        {
                                            pipelineLayerNames.Add(clayer);
                                        }
                                        if (cnode.Attributes["isWorkWell"] != null)
                                        {
                                            workwellLayerNames.Add(clayer);
                                        }
                                        if (cnode.Attributes["isValve"] != null)
                                        {
                                            valveLayerNames.Add(clayer);
                                        }
                                        if (cnode.Attributes["isInstrument"] != null)
                                        {
                                            instrumenLayerNames.Add(clayer);
                                        }
                                        ctnode.Text = cname;
                                        // layerTree_AfterSelect takes the part after the first |
                                        // as the table name, so the layer attribute is what gets
                                        // queried while label is only displayed.
                                        ctnode.Tag = ctype + "|" + clayer;
                                        tnode.Nodes.Add(ctnode);
                                    }

                                }
                                else if (cnode.Name == "layertype")
                                {
                                    // A layertype element becomes a group node whose Tag is its
                                    // label; its children are layers or one further group level.
                                    TreeNode ctnode = new TreeNode();
                                    string ctype = cnode.Attributes["label"].Value;
                                    ctnode.Text = ctype;
                                    ctnode.Tag = ctype;
                                    ctnode.Checked = true;
                                    tnode.Nodes.Add(ctnode);
                                    if (cnode.HasChildNodes)
                                    {
                                        foreach (XmlNode lnode in cnode)
                                        {
                                            // A child with children of its own is a subgroup, and
                                            // each of its children is a layer; a child without
                                            // children is a layer placed directly in the group.
                                            // Nothing deeper is read.
                                            if (lnode.HasChildNodes)
                                            {
                                                TreeNode ltnode = new TreeNode();
                                                string lname = lnode.Attributes["label"].Value;
                                                ltnode.Text = lname;
                                                ltnode.Tag = lname;
                                                ltnode.Checked = true;
                                                ctnode.Nodes.Add(ltnode);
                                                foreach (XmlNode lltnode in lnode)
                                                {
                                                    TreeNode ltnode1 = new TreeNode();
                                                    string lyr = lltnode.Attributes["layer"].Value;
                                                    string label = lltnode.Attributes["label"].Value;
                                                    string ltype = lltnode.Attributes["type"].Value;
                                                    if (lltnode.Attributes["isPipeLine"] != null)
                                                    {
                                                        pipelineLayerNames.Add(lyr);
                                                    }
                                                    if (lltnode.Attributes["isWorkWell"] != null)
                                                    {
                                                        workwellLayerNames.Add(lyr);
                                                    }
                                                    if (lltnode.Attributes["isValve"] != null)
                                                    {
                                                        valveLayerNames.Add(lyr);
                                                    }
                                                    if (lltnode.Attributes["isInstrument"] != null)
                                                    {
                                                        instrumenLayerNames.Add(lyr);
                                                    }
                                                    ltnode1.Text = label;
                                                    ltnode1.Tag = ltype + "|" + lyr ;
                                                    ltnode.Nodes.Add(ltnode1);
                                                }
                                            }
                                            else
                                            {
                                                TreeNode ltnode = new TreeNode();
                                                string lyr = lnode.Attributes["layer"].Value;
                                                string label = lnode.Attributes["label"].Value;
                                                string ltype = lnode.Attributes["type"].Value;
                                                if (lnode.Attributes["isPipeLine"] != null)
                                                {
                                                    pipelineLayerNames.Add(lyr);
                                                }
                                                if (lnode.Attributes["isWorkWell"] != null)
                                                {
                                                    workwellLayerNames.Add(lyr);
                                                }
                                                if (lnode.Attributes["isValve"] != null)
                                                {
                                                    valveLayerNames.Add(lyr);
                                                }
                                                if (lnode.Attributes["isInstrument"] != null)
                                                {
                                                    instrumenLayerNames.Add(lyr);
                                                }
                                                ltnode.Text = label;
                                                ltnode.Tag = ltype + "|" + lyr;
                                                ctnode.Nodes.Add(ltnode);
                                            }

                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            tv.Nodes.Add(tnode);
                        }


                    }

                }
            }
            catch (System.Exception ex)
            {
                
                // Any exception, such as a missing attribute, is logged and ends loading; nodes
                // and list entries added before it remain.
                LogError.PublishError(ex);
            }
            
        }
        #endregion

        #region 导出Excel按钮
        //导出Excel
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The export does nothing when the grid has no rows.
            if (this.dataGridViewX1.Rows.Count > 0)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel files (*.xls)|*.xls";
                dlg.FilterIndex = 0;
                dlg.RestoreDirectory = true;
                dlg.Title = "保存为Excel文件";
                // The suggested name is the last selected node text, the fixed suffix 图层-, the
                // date as eight digits yyyyMMdd and an .xls extension, though the content is plain
                // text.
                dlg.FileName = layernamePub + "图层-" + DateTime.Now.ToString("yyyyMMdd") + ".xls";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    System.IO.Stream myStream = dlg.OpenFile();
                    // Code page 0 selects the runtime's default encoding.
                    System.IO.StreamWriter sw = new System.IO.StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                    string columnTitle = "";
                    try
                    {
                        //写表的标题（列名）
                        sw.WriteLine("内容：操作日志；日期：" + DateTime.Now.ToString("yyyy-MM-dd"));
                        //写入列标题
                        for (int i = 0; i < this.dataGridViewX1.ColumnCount; i++)
                        {
                            if (i > 0)
                            {
                                columnTitle += "\t";
                            }
                            columnTitle += this.dataGridViewX1.Columns[i].HeaderText;
                        }
                        // The header row is the HeaderText values joined by tabs with no trailing
                        // tab, written after a fixed title line that carries the date.
                        sw.WriteLine(columnTitle);
                        //每行数据的输出
                        for (int i = 0; i < this.dataGridViewX1.Rows.Count; i++)
                        {
                            string columnValue = "";
                            for (int j = 0; j < this.dataGridViewX1.Columns.Count; j++)
                            {
                                if (j > 0)
                                {
                                    columnValue += "\t";
                                }
                                // A null cell adds nothing, since appending null to a string adds
                                // an empty string; other values are written trimmed.
                                if (this.dataGridViewX1.Rows[i].Cells[j].Value == null)
                                    columnValue += this.dataGridViewX1.Rows[i].Cells[j].Value;
                                else
                                    columnValue += this.dataGridViewX1.Rows[i].Cells[j].Value.ToString().Trim();
                            }
                            sw.WriteLine(columnValue);
                        }
                        // Closing here flushes the file before it can be opened below; the second
                        // close in finally has no further effect on the already closed streams.
                        sw.Close();
                        myStream.Close();
                        if (MessageBox.Show("导出Excel文件成功！是否打开？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(dlg.FileName);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        sw.Close();
                        myStream.Close();
                    }
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the tree on the left and the grid on the right; the grid defines no columns, so
        /// its columns come from the table bound in searchLayerDicInfo.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layerTree = new System.Windows.Forms.TreeView();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // layerTree
            // 
            this.layerTree.Location = new System.Drawing.Point(2, 29);
            this.layerTree.Name = "layerTree";
            this.layerTree.Size = new System.Drawing.Size(234, 392);
            this.layerTree.TabIndex = 1;
            this.layerTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.layerTree_AfterSelect);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(242, 29);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(400, 392);
            this.dataGridViewX1.TabIndex = 3;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Location = new System.Drawing.Point(242, 2);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(103, 23);
            this.labelX1.TabIndex = 4;
            this.labelX1.Text = "数据元字典结果";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.Location = new System.Drawing.Point(2, 2);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(103, 23);
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "数据图层";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(548, 2);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(75, 23);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 6;
            this.buttonX1.Text = "导出Excel";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // FrmMDDictory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(654, 422);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.layerTree);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmMDDictory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据元字典管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
