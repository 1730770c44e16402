namespace Zallavo
{
    partial class FrmFloodAnalysis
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
            this.components = new System.ComponentModel.Container();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.num_level = new System.Windows.Forms.NumericUpDown();
            this.lbl_ground = new DevComponents.DotNetBar.LabelX();
            this.lbl_area = new DevComponents.DotNetBar.LabelX();
            this.lbl_volume = new DevComponents.DotNetBar.LabelX();
            this.btn_analyse = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.num_level)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(20, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "水位高程(米)";
            // 
            // num_level
            // 
            this.num_level.DecimalPlaces = 2;
            this.num_level.Location = new System.Drawing.Point(115, 14);
            this.num_level.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_level.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.num_level.Name = "num_level";
            this.num_level.Size = new System.Drawing.Size(150, 21);
            this.num_level.TabIndex = 1;
            // 
            // lbl_ground
            // 
            this.lbl_ground.Location = new System.Drawing.Point(20, 45);
            this.lbl_ground.Name = "lbl_ground";
            this.lbl_ground.Size = new System.Drawing.Size(245, 21);
            this.lbl_ground.TabIndex = 2;
            this.lbl_ground.Text = "地面高程：";
            // 
            // lbl_area
            // 
            this.lbl_area.Location = new System.Drawing.Point(20, 70);
            this.lbl_area.Name = "lbl_area";
            this.lbl_area.Size = new System.Drawing.Size(245, 21);
            this.lbl_area.TabIndex = 3;
            this.lbl_area.Text = "淹没面积：";
            // 
            // lbl_volume
            // 
            this.lbl_volume.Location = new System.Drawing.Point(20, 95);
            this.lbl_volume.Name = "lbl_volume";
            this.lbl_volume.Size = new System.Drawing.Size(245, 21);
            this.lbl_volume.TabIndex = 4;
            this.lbl_volume.Text = "淹没水量：";
            // 
            // btn_analyse
            // 
            this.btn_analyse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_analyse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_analyse.Location = new System.Drawing.Point(109, 130);
            this.btn_analyse.Name = "btn_analyse";
            this.btn_analyse.Size = new System.Drawing.Size(75, 23);
            this.btn_analyse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_analyse.TabIndex = 5;
            this.btn_analyse.Text = "分析";
            this.btn_analyse.Click += new System.EventHandler(this.btn_analyse_Click);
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
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmFloodAnalysis
            // 
            this.AcceptButton = this.btn_analyse;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 166);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.num_level);
            this.Controls.Add(this.lbl_ground);
            this.Controls.Add(this.lbl_area);
            this.Controls.Add(this.lbl_volume);
            this.Controls.Add(this.btn_analyse);
            this.Controls.Add(this.btn_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmFloodAnalysis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "无源淹没分析";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFloodAnalysis_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.num_level)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown num_level;
        private DevComponents.DotNetBar.LabelX lbl_ground;
        private DevComponents.DotNetBar.LabelX lbl_area;
        private DevComponents.DotNetBar.LabelX lbl_volume;
        private DevComponents.DotNetBar.ButtonX btn_analyse;
        private DevComponents.DotNetBar.ButtonX btn_close;
        private System.Windows.Forms.Timer timer1;
    }
}
