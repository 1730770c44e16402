namespace Zallavo
{
    partial class FrmDatabaseParaSetting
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
            this.labelDb = new System.Windows.Forms.Label();
            this.cmbDb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelIp = new System.Windows.Forms.Label();
            this.txtIp = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelName = new System.Windows.Forms.Label();
            this.txtName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelUser = new System.Windows.Forms.Label();
            this.txtUser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelPassword = new System.Windows.Forms.Label();
            this.txtPassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelDb
            // 
            this.labelDb.AutoSize = true;
            this.labelDb.Location = new System.Drawing.Point(20, 19);
            this.labelDb.Text = "数据库：";
            this.labelDb.Name = "labelDb";
            this.labelDb.TabIndex = 0;
            // 
            // cmbDb
            // 
            this.cmbDb.DisplayMember = "Text";
            this.cmbDb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDb.FormattingEnabled = true;
            this.cmbDb.ItemHeight = 15;
            this.cmbDb.Location = new System.Drawing.Point(125, 15);
            this.cmbDb.Size = new System.Drawing.Size(220, 21);
            this.cmbDb.SelectedIndexChanged += new System.EventHandler(this.cmbDb_SelectedIndexChanged);
            this.cmbDb.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDb.Name = "cmbDb";
            this.cmbDb.TabIndex = 1;
            // 
            // labelIp
            // 
            this.labelIp.AutoSize = true;
            this.labelIp.Location = new System.Drawing.Point(20, 49);
            this.labelIp.Text = "服务器：";
            this.labelIp.Name = "labelIp";
            this.labelIp.TabIndex = 2;
            // 
            // txtIp
            // 
            this.txtIp.Border.Class = "TextBoxBorder";
            this.txtIp.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtIp.Location = new System.Drawing.Point(125, 45);
            this.txtIp.Size = new System.Drawing.Size(220, 21);
            this.txtIp.Name = "txtIp";
            this.txtIp.TabIndex = 3;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(20, 79);
            this.labelName.Text = "数据库名：";
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 4;
            // 
            // txtName
            // 
            this.txtName.Border.Class = "TextBoxBorder";
            this.txtName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtName.Location = new System.Drawing.Point(125, 75);
            this.txtName.Size = new System.Drawing.Size(220, 21);
            this.txtName.Name = "txtName";
            this.txtName.TabIndex = 5;
            // 
            // labelUser
            // 
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new System.Drawing.Point(20, 109);
            this.labelUser.Text = "用户名：";
            this.labelUser.Name = "labelUser";
            this.labelUser.TabIndex = 6;
            // 
            // txtUser
            // 
            this.txtUser.Border.Class = "TextBoxBorder";
            this.txtUser.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUser.Location = new System.Drawing.Point(125, 105);
            this.txtUser.Size = new System.Drawing.Size(220, 21);
            this.txtUser.Name = "txtUser";
            this.txtUser.TabIndex = 7;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new System.Drawing.Point(20, 139);
            this.labelPassword.Text = "密码：";
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 8;
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPassword.Location = new System.Drawing.Point(125, 135);
            this.txtPassword.Size = new System.Drawing.Size(220, 21);
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.TabIndex = 9;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(20, 165);
            this.lblMessage.Size = new System.Drawing.Size(325, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(185, 207);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Text = "连接";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(270, 207);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 12;
            // 
            // FrmDatabaseParaSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 242);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.txtIp);
            this.Controls.Add(this.labelIp);
            this.Controls.Add(this.cmbDb);
            this.Controls.Add(this.labelDb);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmDatabaseParaSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "链接数据库";
            this.Load += new System.EventHandler(this.FrmDatabaseParaSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDb;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDb;
        private System.Windows.Forms.Label labelIp;
        private DevComponents.DotNetBar.Controls.TextBoxX txtIp;
        private System.Windows.Forms.Label labelName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtName;
        private System.Windows.Forms.Label labelUser;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUser;
        private System.Windows.Forms.Label labelPassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPassword;
        private System.Windows.Forms.Label lblMessage;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
