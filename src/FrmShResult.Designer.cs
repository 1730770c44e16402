namespace Zallavo
{
    partial class FrmShResult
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
            this.col_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_layer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_target = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_kind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_distance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_standard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_count = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_code,
            this.col_layer,
            this.col_target,
            this.col_kind,
            this.col_distance,
            this.col_standard});
            this.dataGridViewX1.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(476, 200);
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            // 
            // col_code
            // 
            this.col_code.HeaderText = "审核管线";
            this.col_code.Name = "col_code";
            // 
            // col_layer
            // 
            this.col_layer.HeaderText = "比较图层";
            this.col_layer.Name = "col_layer";
            // 
            // col_target
            // 
            this.col_target.HeaderText = "比较管线";
            this.col_target.Name = "col_target";
            // 
            // col_kind
            // 
            this.col_kind.HeaderText = "净距类型";
            this.col_kind.Name = "col_kind";
            // 
            // col_distance
            // 
            this.col_distance.HeaderText = "净距/m";
            this.col_distance.Name = "col_distance";
            // 
            // col_standard
            // 
            this.col_standard.HeaderText = "规范净距/m";
            this.col_standard.Name = "col_standard";
            // 
            // lbl_count
            // 
            this.lbl_count.Location = new System.Drawing.Point(12, 218);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(476, 21);
            this.lbl_count.TabIndex = 1;
            // 
            // FrmShResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 247);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.lbl_count);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmShResult";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "审核结果";
            this.Load += new System.EventHandler(this.FrmShResult_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmShResult_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_layer;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_target;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_kind;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_distance;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_standard;
        private DevComponents.DotNetBar.LabelX lbl_count;
    }
}
