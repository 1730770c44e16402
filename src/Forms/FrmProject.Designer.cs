namespace Zallavo.Forms
{
    partial class FrmProject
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

        private void InitializeComponent()
        {
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtProj4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbPrj = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnApply = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtLon = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtLat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnToXY = new DevComponents.DotNetBar.ButtonX();
            this.btnToLonLat = new DevComponents.DotNetBar.ButtonX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.txtX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "工程投影";
            // 
            // txtProj4
            // 
            this.txtProj4.Border.Class = "TextBoxBorder";
            this.txtProj4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProj4.Location = new System.Drawing.Point(88, 12);
            this.txtProj4.Name = "txtProj4";
            this.txtProj4.Size = new System.Drawing.Size(330, 50);
            this.txtProj4.TabIndex = 1;
            this.txtProj4.Multiline = true;
            this.txtProj4.ReadOnly = true;
            this.txtProj4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 72);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(70, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "坐标系文件";
            // 
            // cmbPrj
            // 
            this.cmbPrj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrj.Location = new System.Drawing.Point(88, 72);
            this.cmbPrj.Name = "cmbPrj";
            this.cmbPrj.Size = new System.Drawing.Size(220, 22);
            this.cmbPrj.TabIndex = 3;
            // 
            // btnApply
            // 
            this.btnApply.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnApply.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnApply.Location = new System.Drawing.Point(318, 71);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnApply.Text = "设为工程投影";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 112);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(40, 21);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "经度";
            // 
            // txtLon
            // 
            this.txtLon.Border.Class = "TextBoxBorder";
            this.txtLon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLon.Location = new System.Drawing.Point(58, 112);
            this.txtLon.Name = "txtLon";
            this.txtLon.Size = new System.Drawing.Size(140, 21);
            this.txtLon.TabIndex = 6;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(212, 112);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(40, 21);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "纬度";
            // 
            // txtLat
            // 
            this.txtLat.Border.Class = "TextBoxBorder";
            this.txtLat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLat.Location = new System.Drawing.Point(258, 112);
            this.txtLat.Name = "txtLat";
            this.txtLat.Size = new System.Drawing.Size(160, 21);
            this.txtLat.TabIndex = 8;
            // 
            // btnToXY
            // 
            this.btnToXY.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToXY.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToXY.Location = new System.Drawing.Point(88, 142);
            this.btnToXY.Name = "btnToXY";
            this.btnToXY.Size = new System.Drawing.Size(100, 23);
            this.btnToXY.TabIndex = 9;
            this.btnToXY.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnToXY.Text = "经纬度→平面";
            this.btnToXY.Click += new System.EventHandler(this.btnToXY_Click);
            // 
            // btnToLonLat
            // 
            this.btnToLonLat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToLonLat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnToLonLat.Location = new System.Drawing.Point(198, 142);
            this.btnToLonLat.Name = "btnToLonLat";
            this.btnToLonLat.Size = new System.Drawing.Size(100, 23);
            this.btnToLonLat.TabIndex = 10;
            this.btnToLonLat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnToLonLat.Text = "平面→经纬度";
            this.btnToLonLat.Click += new System.EventHandler(this.btnToLonLat_Click);
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(12, 176);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(40, 21);
            this.labelX5.TabIndex = 11;
            this.labelX5.Text = "X";
            // 
            // txtX
            // 
            this.txtX.Border.Class = "TextBoxBorder";
            this.txtX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtX.Location = new System.Drawing.Point(58, 176);
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(140, 21);
            this.txtX.TabIndex = 12;
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.Class = "";
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(212, 176);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(40, 21);
            this.labelX6.TabIndex = 13;
            this.labelX6.Text = "Y";
            // 
            // txtY
            // 
            this.txtY.Border.Class = "TextBoxBorder";
            this.txtY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtY.Location = new System.Drawing.Point(258, 176);
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(160, 21);
            this.txtY.TabIndex = 14;
            // 
            // lblMessage
            // 
            this.lblMessage.BackgroundStyle.Class = "";
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(12, 212);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(320, 21);
            this.lblMessage.TabIndex = 15;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(343, 211);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 16;
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 246);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.btnToLonLat);
            this.Controls.Add(this.btnToXY);
            this.Controls.Add(this.txtLat);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.txtLon);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.cmbPrj);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtProj4);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "坐标转换";
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProj4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPrj;
        private DevComponents.DotNetBar.ButtonX btnApply;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLon;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtLat;
        private DevComponents.DotNetBar.ButtonX btnToXY;
        private DevComponents.DotNetBar.ButtonX btnToLonLat;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX txtX;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtY;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.ButtonX btnClose;
    }
}
