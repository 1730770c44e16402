namespace Zallavo
{
    partial class FrmHotFuncStat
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
            this.zedGraph = new ZedGraph.ZedGraphControl();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.datetime1 = new System.Windows.Forms.DateTimePicker();
            this.datetime2 = new System.Windows.Forms.DateTimePicker();
            this.btn_stat = new DevComponents.DotNetBar.ButtonX();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zedGraph
            // 
            this.zedGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraph.Location = new System.Drawing.Point(0, 40);
            this.zedGraph.Name = "zedGraph";
            this.zedGraph.Size = new System.Drawing.Size(613, 395);
            this.zedGraph.TabIndex = 1;
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.btn_stat);
            this.panelEx1.Controls.Add(this.datetime2);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.datetime1);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(613, 40);
            this.panelEx1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(40, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "从";
            // 
            // datetime1
            // 
            this.datetime1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datetime1.Location = new System.Drawing.Point(58, 10);
            this.datetime1.Name = "datetime1";
            this.datetime1.Size = new System.Drawing.Size(130, 21);
            this.datetime1.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(200, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(40, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "到";
            // 
            // datetime2
            // 
            this.datetime2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datetime2.Location = new System.Drawing.Point(246, 10);
            this.datetime2.Name = "datetime2";
            this.datetime2.Size = new System.Drawing.Size(130, 21);
            this.datetime2.TabIndex = 3;
            // 
            // btn_stat
            // 
            this.btn_stat.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_stat.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_stat.Location = new System.Drawing.Point(392, 9);
            this.btn_stat.Name = "btn_stat";
            this.btn_stat.Size = new System.Drawing.Size(75, 23);
            this.btn_stat.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_stat.TabIndex = 4;
            this.btn_stat.Text = "统计";
            this.btn_stat.Click += new System.EventHandler(this.btn_stat_Click);
            // 
            // FrmHotFuncStat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 435);
            this.Controls.Add(this.zedGraph);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.Name = "FrmHotFuncStat";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "热点功能统计";
            this.Load += new System.EventHandler(this.FrmHotFuncStat_Load);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ZedGraph.ZedGraphControl zedGraph;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.DateTimePicker datetime1;
        private System.Windows.Forms.DateTimePicker datetime2;
        private DevComponents.DotNetBar.ButtonX btn_stat;
    }
}
