using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using GeoScene.Globe;

namespace Zallavo
{
    partial class FrmDiameterQuery
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            buttonX1 = new ButtonX();
            panelEx1 = new PanelEx();
            textBoxX1 = new TextBox();
            textBoxX2 = new TextBox();
            labelX4 = new LabelX();
            labelX3 = new LabelX();
            comboBoxEx2 = new ComboBoxEx();
            comboItem5 = new ComboItem();
            comboItem6 = new ComboItem();
            comboItem7 = new ComboItem();
            comboItem8 = new ComboItem();
            comboBoxEx1 = new ComboBoxEx();
            labelX2 = new LabelX();
            labelX1 = new LabelX();
            buttonX3 = new ButtonX();
            comboItem4 = new ComboItem();
            comboItem3 = new ComboItem();
            comboItem2 = new ComboItem();
            comboItem1 = new ComboItem();
            panelEx1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonX1
            // 
            buttonX1.AccessibleRole = AccessibleRole.PushButton;
            buttonX1.ColorTable = eButtonColor.Flat;
            buttonX1.Location = new Point(127, 151);
            buttonX1.Margin = new Padding(4, 4, 4, 4);
            buttonX1.Name = "buttonX1";
            buttonX1.Size = new Size(92, 29);
            buttonX1.Style = eDotNetBarStyle.Office2007;
            buttonX1.TabIndex = 1;
            buttonX1.Text = "查询";
            buttonX1.Click += new EventHandler(buttonX1_Click);
            // 
            // panelEx1
            // 
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            panelEx1.Controls.Add(textBoxX1);
            panelEx1.Controls.Add(textBoxX2);
            panelEx1.Controls.Add(labelX4);
            panelEx1.Controls.Add(labelX3);
            panelEx1.Controls.Add(comboBoxEx2);
            panelEx1.Controls.Add(comboBoxEx1);
            panelEx1.Controls.Add(labelX2);
            panelEx1.Controls.Add(labelX1);
            panelEx1.Location = new Point(16, 10);
            panelEx1.Margin = new Padding(4, 4, 4, 4);
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size(483, 128);
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            // 
            // textBoxX1
            // 
            textBoxX1.Location = new Point(341, 76);
            textBoxX1.Margin = new Padding(4, 4, 4, 4);
            textBoxX1.Name = "textBoxX1";
            textBoxX1.Size = new Size(71, 25);
            textBoxX1.TabIndex = 8;
            // 
            // textBoxX2
            // 
            textBoxX2.Location = new Point(111, 76);
            textBoxX2.Margin = new Padding(4, 4, 4, 4);
            textBoxX2.Name = "textBoxX2";
            textBoxX2.Size = new Size(71, 25);
            textBoxX2.TabIndex = 7;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            labelX4.BackgroundStyle.Class = "";
            labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            labelX4.Location = new Point(191, 75);
            labelX4.Margin = new Padding(4, 4, 4, 4);
            labelX4.Name = "labelX4";
            labelX4.Size = new Size(45, 29);
            labelX4.TabIndex = 6;
            labelX4.Text = "毫米";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            labelX3.BackgroundStyle.Class = "";
            labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            labelX3.Location = new Point(421, 75);
            labelX3.Margin = new Padding(4, 4, 4, 4);
            labelX3.Name = "labelX3";
            labelX3.Size = new Size(45, 29);
            labelX3.TabIndex = 5;
            labelX3.Text = "毫米";
            // 
            // comboBoxEx2
            // 
            comboBoxEx2.DisplayMember = "Text";
            comboBoxEx2.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxEx2.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEx2.FormattingEnabled = true;
            comboBoxEx2.ItemHeight = 15;
            comboBoxEx2.Items.AddRange(new object[] { comboItem5, comboItem6, comboItem7, comboItem8 });
            comboBoxEx2.Location = new Point(237, 76);
            comboBoxEx2.Margin = new Padding(4, 4, 4, 4);
            comboBoxEx2.Name = "comboBoxEx2";
            comboBoxEx2.Size = new Size(88, 21);
            comboBoxEx2.Style = eDotNetBarStyle.Office2007;
            comboBoxEx2.TabIndex = 4;
            comboBoxEx2.SelectedIndexChanged += new EventHandler(comboBoxEx2_SelectedIndexChanged);
            // 
            // comboItem5
            // 
            comboItem5.Text = "大于";
            // 
            // comboItem6
            // 
            comboItem6.Text = "小于";
            // 
            // comboItem7
            // 
            comboItem7.Text = "等于";
            // 
            // comboItem8
            // 
            comboItem8.Text = "区间";
            // 
            // comboBoxEx1
            // 
            comboBoxEx1.DisplayMember = "Text";
            comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
            comboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxEx1.FormattingEnabled = true;
            comboBoxEx1.ItemHeight = 15;
            comboBoxEx1.Location = new Point(111, 28);
            comboBoxEx1.Margin = new Padding(4, 4, 4, 4);
            comboBoxEx1.Name = "comboBoxEx1";
            comboBoxEx1.Size = new Size(345, 21);
            comboBoxEx1.Style = eDotNetBarStyle.Office2007;
            comboBoxEx1.TabIndex = 1;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            labelX2.BackgroundStyle.Class = "";
            labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            labelX2.Location = new Point(17, 75);
            labelX2.Margin = new Padding(4, 4, 4, 4);
            labelX2.Name = "labelX2";
            labelX2.Size = new Size(100, 29);
            labelX2.TabIndex = 0;
            labelX2.Text = "管径范围：";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            labelX1.BackgroundStyle.Class = "";
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Location = new Point(17, 26);
            labelX1.Margin = new Padding(4, 4, 4, 4);
            labelX1.Name = "labelX1";
            labelX1.Size = new Size(100, 29);
            labelX1.TabIndex = 0;
            labelX1.Text = "管线图层：";
            // 
            // buttonX3
            // 
            buttonX3.AccessibleRole = AccessibleRole.PushButton;
            buttonX3.ColorTable = eButtonColor.Flat;
            buttonX3.Location = new Point(320, 151);
            buttonX3.Margin = new Padding(4, 4, 4, 4);
            buttonX3.Name = "buttonX3";
            buttonX3.Size = new Size(99, 29);
            buttonX3.Style = eDotNetBarStyle.Office2007;
            buttonX3.TabIndex = 2;
            buttonX3.Text = "取消";
            buttonX3.Click += new EventHandler(buttonX3_Click);
            // 
            // comboItem4
            // 
            comboItem4.Text = "区间";
            // 
            // comboItem3
            // 
            comboItem3.Text = "等于";
            // 
            // comboItem2
            // 
            comboItem2.Text = "小于";
            // 
            // comboItem1
            // 
            comboItem1.Text = "大于";
            // 
            // FrmDiameterQuery
            // 
            AcceptButton = buttonX1;
            AutoScaleDimensions = new SizeF(8F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(515, 189);
            Controls.Add(buttonX3);
            Controls.Add(buttonX1);
            Controls.Add(panelEx1);
            DoubleBuffered = true;
            EnableGlass = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Margin = new Padding(4, 4, 4, 4);
            MaximizeBox = false;
            Name = "FrmDiameterQuery";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "管径查询";
            FormClosing += new FormClosingEventHandler(FrmDiameterQuery_FormClosing);
            Load += new EventHandler(FrmDiameterSel_Load);
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// 显示管径查询窗体
        /// </summary>
        /// <param name="_ctl"></param>
        public static void ShowForm(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            if (frm == null)
            {
                frm = new FrmDiameterQuery(_ctl, _list, _datagridview, p, t1, t2);
                frm.Show(_ctl.Parent);
            }
            else
            {
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
            }
        }

        #endregion

        private static FrmDiameterQuery frm;
        private List<string> layerNames = new List<string>();
        private int value = 0;
        private bool isBetween = false;

        private ButtonX buttonX1;
        private PanelEx panelEx1;
        private ComboBoxEx comboBoxEx1;
        private LabelX labelX2;
        private LabelX labelX1;
        private ButtonX buttonX3;
        private ComboBoxEx comboBoxEx2;
        private ComboItem comboItem4;
        private ComboItem comboItem3;
        private ComboItem comboItem2;
        private ComboItem comboItem1;
        private ComboItem comboItem5;
        private ComboItem comboItem6;
        private ComboItem comboItem7;
        private ComboItem comboItem8;
        private LabelX labelX3;
        private LabelX labelX4;
        private TextBox textBoxX2;
        private TextBox textBoxX1;
        private GSOGlobeControl globeControl1;
        private DataGridViewX dataGridView1;
        private PanelEx panel;
        private ToolStripStatusLabel toolStripNumbers;
        private ToolStripStatusLabel toolStripFeatureLength;
        public FrmDiameterQuery(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            InitializeComponent();
            globeControl1 = _ctl;
            layerNames = _list;
            dataGridView1 = _datagridview;
            panel = p;
            toolStripNumbers = t1;
            toolStripFeatureLength = t2;
        }

        /// <summary>
        ///  窗体初始化查询图层选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmDiameterSel_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < layerNames.Count; i++)
            {
                comboBoxEx1.Items.Add(layerNames[i]);
            }
            value = comboBoxEx2.Location.X - textBoxX2.Location.X;
            textBoxX2.Visible = false;
            textBoxX2.Text = "";
            labelX4.Visible = false;
            if (!isBetween)
            {
                textBoxX1.Location = new Point(textBoxX1.Location.X - value, textBoxX1.Location.Y);
                labelX3.Location = new Point(labelX3.Location.X - value, textBoxX1.Location.Y);
                comboBoxEx2.Location = new Point(comboBoxEx2.Location.X - value, comboBoxEx2.Location.Y);
                isBetween = true;
            }
        }

        /// <summary>
        /// 只能输入正整数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void textBoxX1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                e.Handled = true;
        }

        /// <summary>
        /// 下拉框选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>  
        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx2.SelectedIndex == 3)
            {
                textBoxX2.Visible = true;
                labelX4.Visible = true;
                if (isBetween)
                {
                    textBoxX1.Location = new Point(textBoxX1.Location.X + value, textBoxX1.Location.Y);
                    labelX3.Location = new Point(labelX3.Location.X + value, textBoxX1.Location.Y);
                    comboBoxEx2.Location = new Point(comboBoxEx2.Location.X + value, comboBoxEx2.Location.Y);
                    isBetween = false;
                }
            }
            else
            {
                textBoxX2.Visible = false;
                textBoxX2.Text = "";
                labelX4.Visible = false;
                if (!isBetween)
                {
                    textBoxX1.Location = new Point(textBoxX1.Location.X - value, textBoxX1.Location.Y);
                    labelX3.Location = new Point(labelX3.Location.X - value, textBoxX1.Location.Y);
                    comboBoxEx2.Location = new Point(comboBoxEx2.Location.X - value, comboBoxEx2.Location.Y);
                    isBetween = true;
                }
            }
        }

        /// <summary>
        /// 查询按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedIndex == -1)
            {
                MessageBox.Show("请选择管线图层！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx1.Text.Trim());
            if (layer == null)
            {
                MessageBox.Show("图层不存在", "提示");
                return;
            }

            if (comboBoxEx2.SelectedIndex == -1)
            {
                MessageBox.Show("请选择查询条件！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            if (textBoxX1.Text == "" || (textBoxX2.Visible && textBoxX2.Text == ""))
            {
                MessageBox.Show("请输入管径范围！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            double parsedDiameter;
            if (!double.TryParse(textBoxX1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedDiameter)
                || (textBoxX2.Visible && !double.TryParse(textBoxX2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedDiameter)))
            {
                MessageBox.Show("请输入正确的管径范围！");
                return;
            }
            if (textBoxX2.Visible && textBoxX2.Text != "")
            {
                try
                {
                    if (Convert.ToInt32(textBoxX2.Text) > Convert.ToInt32(textBoxX1.Text))
                    {
                        MessageBox.Show("管径范围最小值大于最大值，请重新输入！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return;
                    }
                }
                catch(Exception ex)
                {                    
                    LogError.PublishError(ex);
                    MessageBox.Show("请输入正确的管径范围！");
                    return;
                }
            }
            string sqlString = "select " + GetpipeLineFields.GetFields(comboBoxEx1.Text, globeControl1) + " from " + layer.Name + " where 管径_毫米";
            if (comboBoxEx2.SelectedIndex == 0)
            {
                sqlString += ">" + textBoxX1.Text;
            }
            else if (comboBoxEx2.SelectedIndex == 1)
            {
                sqlString += "<" + textBoxX1.Text;
            }
            else if (comboBoxEx2.SelectedIndex == 2)
            {
                sqlString += "=" + textBoxX1.Text;
            }
            else if (comboBoxEx2.SelectedIndex == 3)
            {
                sqlString += ">" + textBoxX2.Text + "and 管径_毫米<" + textBoxX1.Text;
            }
            //用oledb查询表
            System.Data.DataTable dt = OledbHelper.QueryTable(sqlString);
            //显示表格
            if (dt != null && dt.Rows.Count > 0)
            {
                MainFrm.m_CurrentQueryLayer = comboBoxEx1.Text;
                dataGridView1.DataSource = dt;
                panel.Visible = true;
                toolStripNumbers.Text = comboBoxEx1.Text;
                toolStripFeatureLength.Text = " 共有：" + dt.Rows.Count + "条";
            }
            else
            {
                MessageBox.Show("没有查到符合条件的数据！", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                dataGridView1.DataSource = null;
                toolStripNumbers.Text = "";
                toolStripFeatureLength.Text = " 管线里程：";
                panel.Visible = false;
            }
        }

        /// <summary>
        /// 取消按钮点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗口关闭事件：刷新表格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FrmDiameterQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            dataGridView1.DataSource = null;
            dataGridView1.Refresh();
            panel.Visible = false;
            toolStripNumbers.Text = "";
            toolStripFeatureLength.Text = " 管线里程：";
            frm = null; //窗口关闭时设置为null
        }
    
    }
}
