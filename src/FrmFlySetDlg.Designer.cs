namespace Zallavo
{
    partial class FrmFlySetDlg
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
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.num_above = new System.Windows.Forms.NumericUpDown();
            this.num_speed = new System.Windows.Forms.NumericUpDown();
            this.num_rotate = new System.Windows.Forms.NumericUpDown();
            this.btn_ok = new DevComponents.DotNetBar.ButtonX();
            this.btn_cancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.num_above)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_rotate)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "离线高度(米)";
            // 
            // num_above
            // 
            this.num_above.DecimalPlaces = 1;
            this.num_above.Location = new System.Drawing.Point(108, 14);
            this.num_above.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_above.Name = "num_above";
            this.num_above.Size = new System.Drawing.Size(150, 21);
            this.num_above.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "飞行速度";
            // 
            // num_speed
            // 
            this.num_speed.DecimalPlaces = 1;
            this.num_speed.Location = new System.Drawing.Point(108, 44);
            this.num_speed.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_speed.Name = "num_speed";
            this.num_speed.Size = new System.Drawing.Size(150, 21);
            this.num_speed.TabIndex = 3;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 75);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(90, 21);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "转弯速度";
            // 
            // num_rotate
            // 
            this.num_rotate.DecimalPlaces = 1;
            this.num_rotate.Location = new System.Drawing.Point(108, 74);
            this.num_rotate.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_rotate.Name = "num_rotate";
            this.num_rotate.Size = new System.Drawing.Size(150, 21);
            this.num_rotate.TabIndex = 5;
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_ok.Location = new System.Drawing.Point(102, 110);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "确定";
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(183, 110);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            // 
            // FrmFlySetDlg
            // 
            this.AcceptButton = this.btn_ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(274, 146);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.num_rotate);
            this.Controls.Add(this.num_speed);
            this.Controls.Add(this.num_above);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFlySetDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "飞行设置";
            ((System.ComponentModel.ISupportInitialize)(this.num_above)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_rotate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.NumericUpDown num_above;
        private System.Windows.Forms.NumericUpDown num_speed;
        private System.Windows.Forms.NumericUpDown num_rotate;
        private DevComponents.DotNetBar.ButtonX btn_ok;
        private DevComponents.DotNetBar.ButtonX btn_cancel;
    }
}
