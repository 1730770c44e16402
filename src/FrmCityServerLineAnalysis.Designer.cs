namespace Zallavo
{
    partial class FrmCityServerLineAnalysis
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
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.col_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_layer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_points = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_count = new DevComponents.DotNetBar.LabelX();
            this.btn_analyse = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_type,
            this.col_name,
            this.col_layer,
            this.col_count,
            this.col_length,
            this.col_points});
            this.dataGridViewX1.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(520, 230);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            // 
            // col_type
            // 
            this.col_type.HeaderText = "七线类型";
            this.col_type.Name = "col_type";
            // 
            // col_name
            // 
            this.col_name.HeaderText = "名称";
            this.col_name.Name = "col_name";
            // 
            // col_layer
            // 
            this.col_layer.HeaderText = "管线图层";
            this.col_layer.Name = "col_layer";
            // 
            // col_count
            // 
            this.col_count.HeaderText = "管线数";
            this.col_count.Name = "col_count";
            // 
            // col_length
            // 
            this.col_length.HeaderText = "长度/m";
            this.col_length.Name = "col_length";
            // 
            // col_points
            // 
            this.col_points.HeaderText = "附属物数";
            this.col_points.Name = "col_points";
            // 
            // lbl_count
            // 
            this.lbl_count.Location = new System.Drawing.Point(12, 249);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(430, 21);
            this.lbl_count.TabIndex = 1;
            // 
            // btn_analyse
            // 
            this.btn_analyse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_analyse.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_analyse.Location = new System.Drawing.Point(457, 248);
            this.btn_analyse.Name = "btn_analyse";
            this.btn_analyse.Size = new System.Drawing.Size(75, 23);
            this.btn_analyse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_analyse.TabIndex = 2;
            this.btn_analyse.Text = "重新分析";
            this.btn_analyse.Click += new System.EventHandler(this.btn_analyse_Click);
            // 
            // FrmCityServerLineAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 280);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.lbl_count);
            this.Controls.Add(this.btn_analyse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmCityServerLineAnalysis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "城市七线审查";
            this.Load += new System.EventHandler(this.FrmCityServerLineAnalysis_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCityServerLineAnalysis_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_layer;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_count;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_length;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_points;
        private DevComponents.DotNetBar.LabelX lbl_count;
        private DevComponents.DotNetBar.ButtonX btn_analyse;
    }
}
