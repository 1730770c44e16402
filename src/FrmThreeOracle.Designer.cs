namespace Zallavo
{
    partial class FrmThreeOracle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelSource = new System.Windows.Forms.Label();
            this.cmbSource = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lstDatasets = new System.Windows.Forms.ListBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelSource
            // 
            this.labelSource.AutoSize = true;
            this.labelSource.Location = new System.Drawing.Point(20, 19);
            this.labelSource.Text = "数据源：";
            this.labelSource.Name = "labelSource";
            this.labelSource.TabIndex = 0;
            // 
            // cmbSource
            // 
            this.cmbSource.DisplayMember = "Text";
            this.cmbSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSource.FormattingEnabled = true;
            this.cmbSource.ItemHeight = 15;
            this.cmbSource.Location = new System.Drawing.Point(125, 15);
            this.cmbSource.Size = new System.Drawing.Size(220, 21);
            this.cmbSource.Items.AddRange(new object[] { "主数据库", "规划数据库", "审核数据库" });
            this.cmbSource.SelectedIndexChanged += new System.EventHandler(this.cmbSource_SelectedIndexChanged);
            this.cmbSource.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.TabIndex = 1;
            // 
            // lstDatasets
            // 
            this.lstDatasets.FormattingEnabled = true;
            this.lstDatasets.ItemHeight = 12;
            this.lstDatasets.Location = new System.Drawing.Point(20, 45);
            this.lstDatasets.Size = new System.Drawing.Size(325, 220);
            this.lstDatasets.Name = "lstDatasets";
            this.lstDatasets.TabIndex = 2;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(20, 273);
            this.lblMessage.Size = new System.Drawing.Size(325, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(185, 315);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Text = "加载";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(270, 315);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 5;
            // 
            // FrmThreeOracle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 350);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lstDatasets);
            this.Controls.Add(this.cmbSource);
            this.Controls.Add(this.labelSource);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmThreeOracle";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看数据";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSource;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSource;
        private System.Windows.Forms.ListBox lstDatasets;
        private System.Windows.Forms.Label lblMessage;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
