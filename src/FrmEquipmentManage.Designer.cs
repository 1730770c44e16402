namespace Zallavo
{
    partial class FrmEquipmentManage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.txtMacId = new DevComponents.DotNetBar.TextBoxItem();
            this.btnQueryDev = new DevComponents.DotNetBar.ButtonItem();
            this.btnAddDev = new DevComponents.DotNetBar.ButtonItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.winGridViewPager1 = new WHC.Pager.WinControl.WinGridViewPager();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "MAC地址:";
            // 
            // txtMacId
            // 
            this.txtMacId.Name = "txtMacId";
            this.txtMacId.TextBoxWidth = 160;
            this.txtMacId.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // btnQueryDev
            // 
            this.btnQueryDev.Name = "btnQueryDev";
            this.btnQueryDev.Text = "查询";
            this.btnQueryDev.Click += new System.EventHandler(this.btnQueryDev_Click);
            // 
            // btnAddDev
            // 
            this.btnAddDev.Name = "btnAddDev";
            this.btnAddDev.Text = "新增";
            this.btnAddDev.Click += new System.EventHandler(this.btnAddDev_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.txtMacId,
            this.btnQueryDev,
            this.btnAddDev});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(702, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 2;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // winGridViewPager1
            // 
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winGridViewPager1.Location = new System.Drawing.Point(0, 27);
            this.winGridViewPager1.MinimumSize = new System.Drawing.Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.PrintTitle = "";
            this.winGridViewPager1.Size = new System.Drawing.Size(702, 296);
            this.winGridViewPager1.TabIndex = 3;
            // 
            // FrmEquipmentManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(702, 323);
            this.Controls.Add(this.winGridViewPager1);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEquipmentManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "探测仪管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEquipmentManage_FormClosing);
            this.Load += new System.EventHandler(this.FrmEquipmentManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.TextBoxItem txtMacId;
        private DevComponents.DotNetBar.ButtonItem btnQueryDev;
        private DevComponents.DotNetBar.ButtonItem btnAddDev;
        private DevComponents.DotNetBar.Bar bar1;
        private WHC.Pager.WinControl.WinGridViewPager winGridViewPager1;

    }
}
