namespace Zallavo
{
    partial class FrmAccessoryAnalysis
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
            this.num_distance = new System.Windows.Forms.NumericUpDown();
            this.btn_analyse = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.col_layer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_kind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_count = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.num_distance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 13);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(90, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "离管线距离(米)";
            // 
            // num_distance
            // 
            this.num_distance.DecimalPlaces = 2;
            this.num_distance.Location = new System.Drawing.Point(105, 12);
            this.num_distance.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.num_distance.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_distance.Name = "num_distance";
            this.num_distance.Size = new System.Drawing.Size(100, 21);
            this.num_distance.TabIndex = 1;
            this.num_distance.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btn_analyse
            // 
            this.btn_analyse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_analyse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_analyse.Location = new System.Drawing.Point(215, 11);
            this.btn_analyse.Name = "btn_analyse";
            this.btn_analyse.Size = new System.Drawing.Size(60, 23);
            this.btn_analyse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_analyse.TabIndex = 2;
            this.btn_analyse.Text = "分析";
            this.btn_analyse.Click += new System.EventHandler(this.btn_analyse_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(281, 11);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(60, 23);
            this.btn_close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_close.TabIndex = 3;
            this.btn_close.Text = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_layer,
            this.col_code,
            this.col_kind});
            this.dataGridViewX1.Location = new System.Drawing.Point(12, 42);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(329, 250);
            this.dataGridViewX1.TabIndex = 4;
            this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            // 
            // col_layer
            // 
            this.col_layer.HeaderText = "图层";
            this.col_layer.Name = "col_layer";
            // 
            // col_code
            // 
            this.col_code.HeaderText = "编号";
            this.col_code.Name = "col_code";
            // 
            // col_kind
            // 
            this.col_kind.HeaderText = "附属物名称";
            this.col_kind.Name = "col_kind";
            // 
            // lbl_count
            // 
            this.lbl_count.Location = new System.Drawing.Point(12, 298);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(329, 21);
            this.lbl_count.TabIndex = 5;
            // 
            // FrmAccessoryAnalysis
            // 
            this.AcceptButton = this.btn_analyse;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(353, 326);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.num_distance);
            this.Controls.Add(this.btn_analyse);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.lbl_count);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmAccessoryAnalysis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "附属物分析";
            this.Load += new System.EventHandler(this.FrmAccessoryAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.num_distance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown num_distance;
        private DevComponents.DotNetBar.ButtonX btn_analyse;
        private DevComponents.DotNetBar.ButtonX btn_close;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_layer;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_kind;
        private DevComponents.DotNetBar.LabelX lbl_count;
    }
}
