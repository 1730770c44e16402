namespace Zallavo
{
    partial class FrmGBJC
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
            this.cmb_sc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmb_sg = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmb_road = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txt_buffer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbl_message = new DevComponents.DotNetBar.LabelX();
            this.btn_check = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(80, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "实测图层";
            // 
            // cmb_sc
            // 
            this.cmb_sc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sc.FormattingEnabled = true;
            this.cmb_sc.Location = new System.Drawing.Point(98, 14);
            this.cmb_sc.Name = "cmb_sc";
            this.cmb_sc.Size = new System.Drawing.Size(180, 22);
            this.cmb_sc.TabIndex = 1;
            this.cmb_sc.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmb_Format);
            this.cmb_sc.SelectedIndexChanged += new System.EventHandler(this.cmb_sc_SelectedIndexChanged);
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(12, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(80, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "施工图层";
            // 
            // cmb_sg
            // 
            this.cmb_sg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_sg.FormattingEnabled = true;
            this.cmb_sg.Location = new System.Drawing.Point(98, 44);
            this.cmb_sg.Name = "cmb_sg";
            this.cmb_sg.Size = new System.Drawing.Size(180, 22);
            this.cmb_sg.TabIndex = 3;
            this.cmb_sg.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmb_Format);
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(12, 75);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(80, 21);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "所属道路";
            // 
            // cmb_road
            // 
            this.cmb_road.Location = new System.Drawing.Point(98, 74);
            this.cmb_road.Name = "cmb_road";
            this.cmb_road.Size = new System.Drawing.Size(180, 22);
            this.cmb_road.TabIndex = 5;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(12, 105);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(80, 21);
            this.labelX4.TabIndex = 6;
            this.labelX4.Text = "缓冲宽度(米)";
            // 
            // txt_buffer
            // 
            this.txt_buffer.Border.Class = "TextBoxBorder";
            this.txt_buffer.Location = new System.Drawing.Point(98, 105);
            this.txt_buffer.Name = "txt_buffer";
            this.txt_buffer.Size = new System.Drawing.Size(180, 21);
            this.txt_buffer.TabIndex = 7;
            // 
            // lbl_message
            // 
            this.lbl_message.Location = new System.Drawing.Point(12, 135);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(266, 21);
            this.lbl_message.TabIndex = 8;
            // 
            // btn_check
            // 
            this.btn_check.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_check.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_check.Location = new System.Drawing.Point(122, 165);
            this.btn_check.Name = "btn_check";
            this.btn_check.Size = new System.Drawing.Size(75, 23);
            this.btn_check.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_check.TabIndex = 9;
            this.btn_check.Text = "检测";
            this.btn_check.Click += new System.EventHandler(this.btn_check_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(203, 165);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_close.TabIndex = 10;
            this.btn_close.Text = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // FrmGBJC
            // 
            this.AcceptButton = this.btn_check;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 200);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cmb_sc);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmb_sg);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.cmb_road);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.txt_buffer);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.btn_check);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmGBJC";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "国标检测";
            this.Load += new System.EventHandler(this.FrmGBJC_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_sc;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_sg;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_road;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_buffer;
        private DevComponents.DotNetBar.LabelX lbl_message;
        private DevComponents.DotNetBar.ButtonX btn_check;
        private DevComponents.DotNetBar.ButtonX btn_close;
    }
}
