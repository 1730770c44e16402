namespace Zallavo
{
    partial class FrmFlagManagers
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
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.标识对象ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.txt_no = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.combo_street = new DevComponents.DotNetBar.ComboBoxItem();
            this.btn_query = new DevComponents.DotNetBar.ButtonItem();
            this.btn_add_batch = new DevComponents.DotNetBar.ButtonItem();
            this.btn_add_menu = new DevComponents.DotNetBar.ButtonItem();
            this.winGridViewPager1 = new WHC.Pager.WinControl.WinGridViewPager();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.标识对象ToolStripMenuItem,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // 标识对象ToolStripMenuItem
            // 
            this.标识对象ToolStripMenuItem.Name = "标识对象ToolStripMenuItem";
            this.标识对象ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.标识对象ToolStripMenuItem.Text = "标识对象";
            this.标识对象ToolStripMenuItem.Click += new System.EventHandler(this.标识对象ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem2.Text = "查看位置";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.txt_no,
            this.labelItem2,
            this.combo_street,
            this.btn_query,
            this.btn_add_batch,
            this.btn_add_menu});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(881, 28);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar1.TabIndex = 8;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "编号";
            // 
            // txt_no
            // 
            this.txt_no.Name = "txt_no";
            this.txt_no.TextBoxWidth = 200;
            this.txt_no.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "街道";
            // 
            // combo_street
            // 
            this.combo_street.ComboWidth = 200;
            this.combo_street.DropDownHeight = 106;
            this.combo_street.ItemHeight = 17;
            this.combo_street.Name = "combo_street";
            // 
            // btn_query
            // 
            this.btn_query.Name = "btn_query";
            this.btn_query.Text = "查询";
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // btn_add_batch
            // 
            this.btn_add_batch.Name = "btn_add_batch";
            this.btn_add_batch.Text = "批量添加";
            this.btn_add_batch.Visible = false;
            this.btn_add_batch.Click += new System.EventHandler(this.btn_add_batch_Click);
            // 
            // btn_add_menu
            // 
            this.btn_add_menu.Name = "btn_add_menu";
            this.btn_add_menu.Text = "手工添加";
            this.btn_add_menu.Visible = false;
            this.btn_add_menu.Click += new System.EventHandler(this.btn_add_menu_Click);
            // 
            // winGridViewPager1
            // 
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winGridViewPager1.Location = new System.Drawing.Point(0, 28);
            this.winGridViewPager1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.PrintTitle = "";
            this.winGridViewPager1.Size = new System.Drawing.Size(881, 446);
            this.winGridViewPager1.TabIndex = 9;
            // 
            // FrmFlagManagers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 474);
            this.Controls.Add(this.winGridViewPager1);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.Name = "FrmFlagManagers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标识器管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFlagManagers_FormClosing);
            this.Load += new System.EventHandler(this.FrmFlagManagers_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        public static bool IS_OPEN = false;
        //最大行数
        private int pageSize = 20;
        //总行数
        private int rows = 0;
        //管理分成根节点
        private System.Windows.Forms.TreeNode layerManagerNode = null;
        private GeoScene.Globe.GSOGlobeControl globeControl1 = null;
        private string LSSYS_ID_VALUE = "标识器自增编号";
        public static GeoScene.Engine.GSODataSource ds = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 标识对象ToolStripMenuItem;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.TextBoxItem txt_no;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ComboBoxItem combo_street;
        private DevComponents.DotNetBar.ButtonItem btn_query;
        private DevComponents.DotNetBar.ButtonItem btn_add_batch;
        private DevComponents.DotNetBar.ButtonItem btn_add_menu;
        private WHC.Pager.WinControl.WinGridViewPager winGridViewPager1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    }
}
