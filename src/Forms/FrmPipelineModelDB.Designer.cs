namespace Zallavo.Forms
{
    partial class FrmPipelineModelDB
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
            this.labelDiameter = new System.Windows.Forms.Label();
            this.cmbDiameter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelHeight = new System.Windows.Forms.Label();
            this.cmbHeight = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelStart = new System.Windows.Forms.Label();
            this.cmbStart = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelEnd = new System.Windows.Forms.Label();
            this.cmbEnd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelRelative = new System.Windows.Forms.Label();
            this.cmbRelative = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.chkRevert = new System.Windows.Forms.CheckBox();
            this.labelSlice = new System.Windows.Forms.Label();
            this.txtSlice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelColor = new System.Windows.Forms.Label();
            this.btnColor = new DevComponents.DotNetBar.ButtonX();
            this.labelMode = new System.Windows.Forms.Label();
            this.cmbMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(20, 19);
            this.labelFile.Text = "管线文件：";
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
            // labelDiameter
            // 
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Location = new System.Drawing.Point(20, 109);
            this.labelDiameter.Text = "管径字段：";
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.TabIndex = 7;
            // 
            // cmbDiameter
            // 
            this.cmbDiameter.DisplayMember = "Text";
            this.cmbDiameter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiameter.FormattingEnabled = true;
            this.cmbDiameter.ItemHeight = 15;
            this.cmbDiameter.Location = new System.Drawing.Point(125, 105);
            this.cmbDiameter.Size = new System.Drawing.Size(220, 21);
            this.cmbDiameter.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbDiameter.Name = "cmbDiameter";
            this.cmbDiameter.TabIndex = 8;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(20, 139);
            this.labelHeight.Text = "高度字段：";
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.TabIndex = 9;
            // 
            // cmbHeight
            // 
            this.cmbHeight.DisplayMember = "Text";
            this.cmbHeight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHeight.FormattingEnabled = true;
            this.cmbHeight.ItemHeight = 15;
            this.cmbHeight.Location = new System.Drawing.Point(125, 135);
            this.cmbHeight.Size = new System.Drawing.Size(220, 21);
            this.cmbHeight.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbHeight.Name = "cmbHeight";
            this.cmbHeight.TabIndex = 10;
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(20, 169);
            this.labelStart.Text = "起点埋深字段：";
            this.labelStart.Name = "labelStart";
            this.labelStart.TabIndex = 11;
            // 
            // cmbStart
            // 
            this.cmbStart.DisplayMember = "Text";
            this.cmbStart.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStart.FormattingEnabled = true;
            this.cmbStart.ItemHeight = 15;
            this.cmbStart.Location = new System.Drawing.Point(125, 165);
            this.cmbStart.Size = new System.Drawing.Size(220, 21);
            this.cmbStart.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbStart.Name = "cmbStart";
            this.cmbStart.TabIndex = 12;
            // 
            // labelEnd
            // 
            this.labelEnd.AutoSize = true;
            this.labelEnd.Location = new System.Drawing.Point(20, 199);
            this.labelEnd.Text = "终点埋深字段：";
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.TabIndex = 13;
            // 
            // cmbEnd
            // 
            this.cmbEnd.DisplayMember = "Text";
            this.cmbEnd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEnd.FormattingEnabled = true;
            this.cmbEnd.ItemHeight = 15;
            this.cmbEnd.Location = new System.Drawing.Point(125, 195);
            this.cmbEnd.Size = new System.Drawing.Size(220, 21);
            this.cmbEnd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbEnd.Name = "cmbEnd";
            this.cmbEnd.TabIndex = 14;
            // 
            // labelRelative
            // 
            this.labelRelative.AutoSize = true;
            this.labelRelative.Location = new System.Drawing.Point(20, 229);
            this.labelRelative.Text = "管径修正：";
            this.labelRelative.Name = "labelRelative";
            this.labelRelative.TabIndex = 15;
            // 
            // cmbRelative
            // 
            this.cmbRelative.DisplayMember = "Text";
            this.cmbRelative.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRelative.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRelative.FormattingEnabled = true;
            this.cmbRelative.ItemHeight = 15;
            this.cmbRelative.Location = new System.Drawing.Point(125, 225);
            this.cmbRelative.Size = new System.Drawing.Size(220, 21);
            this.cmbRelative.Items.AddRange(new object[] { "减管径", "加管径" });
            this.cmbRelative.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbRelative.Name = "cmbRelative";
            this.cmbRelative.TabIndex = 16;
            // 
            // chkRevert
            // 
            this.chkRevert.AutoSize = true;
            this.chkRevert.Location = new System.Drawing.Point(125, 255);
            this.chkRevert.Text = "埋深取负值（地面以下）";
            this.chkRevert.Name = "chkRevert";
            this.chkRevert.TabIndex = 17;
            // 
            // labelSlice
            // 
            this.labelSlice.AutoSize = true;
            this.labelSlice.Location = new System.Drawing.Point(20, 289);
            this.labelSlice.Text = "截面边数：";
            this.labelSlice.Name = "labelSlice";
            this.labelSlice.TabIndex = 18;
            // 
            // txtSlice
            // 
            this.txtSlice.Border.Class = "TextBoxBorder";
            this.txtSlice.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSlice.Location = new System.Drawing.Point(125, 285);
            this.txtSlice.Size = new System.Drawing.Size(220, 21);
            this.txtSlice.Text = "16";
            this.txtSlice.Name = "txtSlice";
            this.txtSlice.TabIndex = 19;
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(20, 319);
            this.labelColor.Text = "管线颜色：";
            this.labelColor.Name = "labelColor";
            this.labelColor.TabIndex = 20;
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(125, 315);
            this.btnColor.Size = new System.Drawing.Size(60, 21);
            this.btnColor.BackColor = System.Drawing.Color.Blue;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColor.Name = "btnColor";
            this.btnColor.TabIndex = 21;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Location = new System.Drawing.Point(20, 349);
            this.labelMode.Text = "编号已存在时：";
            this.labelMode.Name = "labelMode";
            this.labelMode.TabIndex = 22;
            // 
            // cmbMode
            // 
            this.cmbMode.DisplayMember = "Text";
            this.cmbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.ItemHeight = 15;
            this.cmbMode.Location = new System.Drawing.Point(125, 345);
            this.cmbMode.Size = new System.Drawing.Size(220, 21);
            this.cmbMode.Items.AddRange(new object[] { "跳过（追加）", "替换（更新）" });
            this.cmbMode.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.TabIndex = 23;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(20, 375);
            this.lblMessage.Size = new System.Drawing.Size(325, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 24;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(185, 417);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Text = "入库";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 25;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(270, 417);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 26;
            // 
            // FrmPipelineModelDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 452);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.labelMode);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.txtSlice);
            this.Controls.Add(this.labelSlice);
            this.Controls.Add(this.chkRevert);
            this.Controls.Add(this.cmbRelative);
            this.Controls.Add(this.labelRelative);
            this.Controls.Add(this.cmbEnd);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.cmbStart);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.cmbHeight);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.cmbDiameter);
            this.Controls.Add(this.labelDiameter);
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
            this.Name = "FrmPipelineModelDB";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管线入库";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPipelineModelDB_FormClosing);
            this.Load += new System.EventHandler(this.FrmPipelineModelDB_Load);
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
        private System.Windows.Forms.Label labelDiameter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDiameter;
        private System.Windows.Forms.Label labelHeight;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbHeight;
        private System.Windows.Forms.Label labelStart;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbStart;
        private System.Windows.Forms.Label labelEnd;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbEnd;
        private System.Windows.Forms.Label labelRelative;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbRelative;
        private System.Windows.Forms.CheckBox chkRevert;
        private System.Windows.Forms.Label labelSlice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSlice;
        private System.Windows.Forms.Label labelColor;
        private DevComponents.DotNetBar.ButtonX btnColor;
        private System.Windows.Forms.Label labelMode;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbMode;
        private System.Windows.Forms.Label lblMessage;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
    }
}
