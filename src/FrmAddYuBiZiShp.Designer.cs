namespace Zallavo
{
    partial class FrmAddYuBiZiShp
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
            this.labelFile = new System.Windows.Forms.Label();
            this.txtFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labelLayer = new System.Windows.Forms.Label();
            this.txtLayerName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelId = new System.Windows.Forms.Label();
            this.cmbId = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelCode = new System.Windows.Forms.Label();
            this.cmbCode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelName = new System.Windows.Forms.Label();
            this.cmbName = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelGround = new System.Windows.Forms.Label();
            this.cmbGround = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelZ = new System.Windows.Forms.Label();
            this.cmbZ = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelWellDepth = new System.Windows.Forms.Label();
            this.cmbWellDepth = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelUpGround = new System.Windows.Forms.Label();
            this.txtUpGround = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelMode = new System.Windows.Forms.Label();
            this.cmbMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(20, 19);
            this.labelFile.Text = "管点文件：";
            this.labelFile.Name = "labelFile";
            this.labelFile.TabIndex = 0;
            // 
            // txtFile
            // 
            this.txtFile.Border.Class = "TextBoxBorder";
            this.txtFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFile.Location = new System.Drawing.Point(125, 15);
            this.txtFile.Size = new System.Drawing.Size(165, 21);
            this.txtFile.ReadOnly = true;
            this.txtFile.Name = "txtFile";
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBrowse.Location = new System.Drawing.Point(295, 15);
            this.btnBrowse.Size = new System.Drawing.Size(50, 21);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.TabIndex = 2;
            // 
            // labelLayer
            // 
            this.labelLayer.AutoSize = true;
            this.labelLayer.Location = new System.Drawing.Point(20, 49);
            this.labelLayer.Text = "图层名称：";
            this.labelLayer.Name = "labelLayer";
            this.labelLayer.TabIndex = 3;
            // 
            // txtLayerName
            // 
            this.txtLayerName.Border.Class = "TextBoxBorder";
            this.txtLayerName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLayerName.Location = new System.Drawing.Point(125, 45);
            this.txtLayerName.Size = new System.Drawing.Size(220, 21);
            this.txtLayerName.Name = "txtLayerName";
            this.txtLayerName.TabIndex = 4;
            // 
            // labelId
            // 
            this.labelId.AutoSize = true;
            this.labelId.Location = new System.Drawing.Point(20, 79);
            this.labelId.Text = "编号字段：";
            this.labelId.Name = "labelId";
            this.labelId.TabIndex = 5;
            // 
            // cmbId
            // 
            this.cmbId.DisplayMember = "Text";
            this.cmbId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbId.FormattingEnabled = true;
            this.cmbId.ItemHeight = 15;
            this.cmbId.Location = new System.Drawing.Point(125, 75);
            this.cmbId.Size = new System.Drawing.Size(220, 21);
            this.cmbId.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbId.Name = "cmbId";
            this.cmbId.TabIndex = 6;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(20, 109);
            this.labelCode.Text = "管点编码字段：";
            this.labelCode.Name = "labelCode";
            this.labelCode.TabIndex = 7;
            // 
            // cmbCode
            // 
            this.cmbCode.DisplayMember = "Text";
            this.cmbCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCode.FormattingEnabled = true;
            this.cmbCode.ItemHeight = 15;
            this.cmbCode.Location = new System.Drawing.Point(125, 105);
            this.cmbCode.Size = new System.Drawing.Size(220, 21);
            this.cmbCode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.TabIndex = 8;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(20, 139);
            this.labelName.Text = "附属物名称字段：";
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 9;
            // 
            // cmbName
            // 
            this.cmbName.DisplayMember = "Text";
            this.cmbName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbName.FormattingEnabled = true;
            this.cmbName.ItemHeight = 15;
            this.cmbName.Location = new System.Drawing.Point(125, 135);
            this.cmbName.Size = new System.Drawing.Size(220, 21);
            this.cmbName.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbName.Name = "cmbName";
            this.cmbName.TabIndex = 10;
            // 
            // labelGround
            // 
            this.labelGround.AutoSize = true;
            this.labelGround.Location = new System.Drawing.Point(20, 169);
            this.labelGround.Text = "地面高程字段：";
            this.labelGround.Name = "labelGround";
            this.labelGround.TabIndex = 11;
            // 
            // cmbGround
            // 
            this.cmbGround.DisplayMember = "Text";
            this.cmbGround.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbGround.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGround.FormattingEnabled = true;
            this.cmbGround.ItemHeight = 15;
            this.cmbGround.Location = new System.Drawing.Point(125, 165);
            this.cmbGround.Size = new System.Drawing.Size(220, 21);
            this.cmbGround.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbGround.Name = "cmbGround";
            this.cmbGround.TabIndex = 12;
            // 
            // labelZ
            // 
            this.labelZ.AutoSize = true;
            this.labelZ.Location = new System.Drawing.Point(20, 199);
            this.labelZ.Text = "埋深字段：";
            this.labelZ.Name = "labelZ";
            this.labelZ.TabIndex = 13;
            // 
            // cmbZ
            // 
            this.cmbZ.DisplayMember = "Text";
            this.cmbZ.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZ.FormattingEnabled = true;
            this.cmbZ.ItemHeight = 15;
            this.cmbZ.Location = new System.Drawing.Point(125, 195);
            this.cmbZ.Size = new System.Drawing.Size(220, 21);
            this.cmbZ.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbZ.Name = "cmbZ";
            this.cmbZ.TabIndex = 14;
            // 
            // labelWellDepth
            // 
            this.labelWellDepth.AutoSize = true;
            this.labelWellDepth.Location = new System.Drawing.Point(20, 229);
            this.labelWellDepth.Text = "井深字段：";
            this.labelWellDepth.Name = "labelWellDepth";
            this.labelWellDepth.TabIndex = 15;
            // 
            // cmbWellDepth
            // 
            this.cmbWellDepth.DisplayMember = "Text";
            this.cmbWellDepth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbWellDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWellDepth.FormattingEnabled = true;
            this.cmbWellDepth.ItemHeight = 15;
            this.cmbWellDepth.Location = new System.Drawing.Point(125, 225);
            this.cmbWellDepth.Size = new System.Drawing.Size(220, 21);
            this.cmbWellDepth.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbWellDepth.Name = "cmbWellDepth";
            this.cmbWellDepth.TabIndex = 16;
            // 
            // labelUpGround
            // 
            this.labelUpGround.AutoSize = true;
            this.labelUpGround.Location = new System.Drawing.Point(20, 259);
            this.labelUpGround.Text = "高出地面：";
            this.labelUpGround.Name = "labelUpGround";
            this.labelUpGround.TabIndex = 17;
            // 
            // txtUpGround
            // 
            this.txtUpGround.Border.Class = "TextBoxBorder";
            this.txtUpGround.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUpGround.Location = new System.Drawing.Point(125, 255);
            this.txtUpGround.Size = new System.Drawing.Size(220, 21);
            this.txtUpGround.Text = "0";
            this.txtUpGround.Name = "txtUpGround";
            this.txtUpGround.TabIndex = 18;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(20, 289);
            this.labelMode.Text = "编号已存在时：";
            this.labelMode.Name = "labelMode";
            this.labelMode.TabIndex = 19;
            // 
            // cmbMode
            // 
            this.cmbMode.DisplayMember = "Text";
            this.cmbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.ItemHeight = 15;
            this.cmbMode.Location = new System.Drawing.Point(125, 285);
            this.cmbMode.Size = new System.Drawing.Size(220, 21);
            this.cmbMode.Items.AddRange(new object[] { "跳过（追加）", "替换（更新）" });
            this.cmbMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.TabIndex = 20;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(20, 315);
            this.lblMessage.Size = new System.Drawing.Size(325, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 21;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(185, 357);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Text = "入库";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 22;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(270, 357);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 23;
            // 
            // FrmAddYuBiZiShp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 392);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.txtUpGround);
            this.Controls.Add(this.labelUpGround);
            this.Controls.Add(this.cmbWellDepth);
            this.Controls.Add(this.labelWellDepth);
            this.Controls.Add(this.cmbZ);
            this.Controls.Add(this.labelZ);
            this.Controls.Add(this.cmbGround);
            this.Controls.Add(this.labelGround);
            this.Controls.Add(this.cmbName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.cmbCode);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.cmbId);
            this.Controls.Add(this.labelId);
            this.Controls.Add(this.txtLayerName);
            this.Controls.Add(this.labelLayer);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.labelFile);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmAddYuBiZiShp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "特征管点入库";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddYuBiZiShp_FormClosing);
            this.Load += new System.EventHandler(this.FrmAddYuBiZiShp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelFile;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFile;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private System.Windows.Forms.Label labelLayer;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLayerName;
        private System.Windows.Forms.Label labelId;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbId;
        private System.Windows.Forms.Label labelCode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbCode;
        private System.Windows.Forms.Label labelName;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbName;
        private System.Windows.Forms.Label labelGround;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbGround;
        private System.Windows.Forms.Label labelZ;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbZ;
        private System.Windows.Forms.Label labelWellDepth;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbWellDepth;
        private System.Windows.Forms.Label labelUpGround;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUpGround;
        private System.Windows.Forms.Label labelMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMode;
        private System.Windows.Forms.Label lblMessage;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
    }
}
