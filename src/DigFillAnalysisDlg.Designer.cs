namespace Zallavo
{
    partial class DigFillAnalysisDlg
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.num_height = new System.Windows.Forms.NumericUpDown();
            this.lbl_area = new DevComponents.DotNetBar.LabelX();
            this.lbl_cut = new DevComponents.DotNetBar.LabelX();
            this.lbl_fill = new DevComponents.DotNetBar.LabelX();
            this.btn_calc = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.num_height)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(20, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "设计高程(米)";
            // 
            // num_height
            // 
            this.num_height.DecimalPlaces = 2;
            this.num_height.Location = new System.Drawing.Point(115, 14);
            this.num_height.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_height.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.num_height.Name = "num_height";
            this.num_height.Size = new System.Drawing.Size(150, 21);
            this.num_height.TabIndex = 1;
            // 
            // lbl_area
            // 
            this.lbl_area.Location = new System.Drawing.Point(20, 45);
            this.lbl_area.Name = "lbl_area";
            this.lbl_area.Size = new System.Drawing.Size(245, 21);
            this.lbl_area.TabIndex = 2;
            this.lbl_area.Text = "面积：";
            // 
            // lbl_cut
            // 
            this.lbl_cut.Location = new System.Drawing.Point(20, 70);
            this.lbl_cut.Name = "lbl_cut";
            this.lbl_cut.Size = new System.Drawing.Size(245, 21);
            this.lbl_cut.TabIndex = 3;
            this.lbl_cut.Text = "挖方量：";
            // 
            // lbl_fill
            // 
            this.lbl_fill.Location = new System.Drawing.Point(20, 95);
            this.lbl_fill.Name = "lbl_fill";
            this.lbl_fill.Size = new System.Drawing.Size(245, 21);
            this.lbl_fill.TabIndex = 4;
            this.lbl_fill.Text = "填方量：";
            // 
            // btn_calc
            // 
            this.btn_calc.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_calc.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_calc.Location = new System.Drawing.Point(109, 130);
            this.btn_calc.Name = "btn_calc";
            this.btn_calc.Size = new System.Drawing.Size(75, 23);
            this.btn_calc.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_calc.TabIndex = 5;
            this.btn_calc.Text = "计算";
            this.btn_calc.Click += new System.EventHandler(this.btn_calc_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(190, 130);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_close.TabIndex = 6;
            this.btn_close.Text = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // DigFillAnalysisDlg
            // 
            this.AcceptButton = this.btn_calc;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 166);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.num_height);
            this.Controls.Add(this.lbl_area);
            this.Controls.Add(this.lbl_cut);
            this.Controls.Add(this.lbl_fill);
            this.Controls.Add(this.btn_calc);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "DigFillAnalysisDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "挖方量分析";
            this.Load += new System.EventHandler(this.DigFillAnalysisDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_height)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown num_height;
        private DevComponents.DotNetBar.LabelX lbl_area;
        private DevComponents.DotNetBar.LabelX lbl_cut;
        private DevComponents.DotNetBar.LabelX lbl_fill;
        private DevComponents.DotNetBar.ButtonX btn_calc;
        private DevComponents.DotNetBar.ButtonX btn_close;
    }
}
