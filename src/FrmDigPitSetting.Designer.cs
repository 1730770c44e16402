namespace Zallavo
{
    partial class FrmDigPitSetting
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

        private void InitializeComponent()
        {
            this.rb_depth = new System.Windows.Forms.RadioButton();
            this.rb_bottom = new System.Windows.Forms.RadioButton();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.num_value = new System.Windows.Forms.NumericUpDown();
            this.num_width = new System.Windows.Forms.NumericUpDown();
            this.btn_ok = new DevComponents.DotNetBar.ButtonX();
            this.btn_cancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.num_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_width)).BeginInit();
            this.SuspendLayout();
            // 
            // rb_depth
            // 
            this.rb_depth.Checked = true;
            this.rb_depth.Location = new System.Drawing.Point(20, 12);
            this.rb_depth.Name = "rb_depth";
            this.rb_depth.Size = new System.Drawing.Size(100, 21);
            this.rb_depth.TabIndex = 0;
            this.rb_depth.TabStop = true;
            this.rb_depth.Text = "按开挖深度";
            this.rb_depth.CheckedChanged += new System.EventHandler(this.rb_depth_CheckedChanged);
            // 
            // rb_bottom
            // 
            this.rb_bottom.Location = new System.Drawing.Point(130, 12);
            this.rb_bottom.Name = "rb_bottom";
            this.rb_bottom.Size = new System.Drawing.Size(100, 21);
            this.rb_bottom.TabIndex = 1;
            this.rb_bottom.Text = "按坑底高程";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(20, 45);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 21);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "开挖深度(米)";
            // 
            // num_value
            // 
            this.num_value.DecimalPlaces = 2;
            this.num_value.Location = new System.Drawing.Point(115, 44);
            this.num_value.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_value.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_value.Name = "num_value";
            this.num_value.Size = new System.Drawing.Size(130, 21);
            this.num_value.TabIndex = 3;
            this.num_value.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(20, 75);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 21);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "开挖宽度(米)";
            // 
            // num_width
            // 
            this.num_width.DecimalPlaces = 2;
            this.num_width.Location = new System.Drawing.Point(115, 74);
            this.num_width.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_width.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_width.Name = "num_width";
            this.num_width.Size = new System.Drawing.Size(130, 21);
            this.num_width.TabIndex = 5;
            this.num_width.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ok.Location = new System.Drawing.Point(89, 110);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "确定";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(170, 110);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            // 
            // FrmDigPitSetting
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(264, 146);
            this.Controls.Add(this.rb_depth);
            this.Controls.Add(this.rb_bottom);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.num_value);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.num_width);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDigPitSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "沿线开挖设置";
            ((System.ComponentModel.ISupportInitialize)(this.num_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_width)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RadioButton rb_depth;
        private System.Windows.Forms.RadioButton rb_bottom;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.NumericUpDown num_value;
        private System.Windows.Forms.NumericUpDown num_width;
        private DevComponents.DotNetBar.ButtonX btn_ok;
        private DevComponents.DotNetBar.ButtonX btn_cancel;
    }
}
