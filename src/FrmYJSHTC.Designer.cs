namespace Zallavo
{
    partial class FrmYJSHTC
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
            this.cmb_layer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btn_open = new DevComponents.DotNetBar.ButtonX();
            this.lbl_message = new DevComponents.DotNetBar.LabelX();
            this.btn_ok = new DevComponents.DotNetBar.ButtonX();
            this.btn_cancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "审核图层";
            // 
            // cmb_layer
            // 
            this.cmb_layer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_layer.FormattingEnabled = true;
            this.cmb_layer.Location = new System.Drawing.Point(88, 14);
            this.cmb_layer.Name = "cmb_layer";
            this.cmb_layer.Size = new System.Drawing.Size(180, 22);
            this.cmb_layer.TabIndex = 1;
            this.cmb_layer.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmb_layer_Format);
            // 
            // btn_open
            // 
            this.btn_open.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_open.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_open.Location = new System.Drawing.Point(274, 13);
            this.btn_open.Name = "btn_open";
            this.btn_open.Size = new System.Drawing.Size(75, 23);
            this.btn_open.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_open.TabIndex = 2;
            this.btn_open.Text = "打开文件";
            this.btn_open.Click += new System.EventHandler(this.btn_open_Click);
            // 
            // lbl_message
            // 
            this.lbl_message.ForeColor = System.Drawing.Color.Red;
            this.lbl_message.Location = new System.Drawing.Point(12, 45);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new System.Drawing.Size(337, 21);
            this.lbl_message.TabIndex = 3;
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ok.Location = new System.Drawing.Point(193, 75);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_ok.TabIndex = 4;
            this.btn_ok.Text = "开始审核";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_cancel.Location = new System.Drawing.Point(274, 75);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FrmYJSHTC
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(361, 110);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cmb_layer);
            this.Controls.Add(this.btn_open);
            this.Controls.Add(this.lbl_message);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmYJSHTC";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "一键审核";
            this.Load += new System.EventHandler(this.FrmYJSHTC_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_layer;
        private DevComponents.DotNetBar.ButtonX btn_open;
        private DevComponents.DotNetBar.LabelX lbl_message;
        private DevComponents.DotNetBar.ButtonX btn_ok;
        private DevComponents.DotNetBar.ButtonX btn_cancel;
    }
}
