namespace Zallavo
{
    partial class FrmFlagDetail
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX_markDetail = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.对象类型 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.对象编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.对象名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX_markDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX_markDetail
            // 
            this.dataGridViewX_markDetail.AllowUserToAddRows = false;
            this.dataGridViewX_markDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX_markDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX_markDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.对象类型,
            this.对象编号,
            this.对象名称});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX_markDetail.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX_markDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX_markDetail.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX_markDetail.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewX_markDetail.Name = "dataGridViewX_markDetail";
            this.dataGridViewX_markDetail.ReadOnly = true;
            this.dataGridViewX_markDetail.RowTemplate.Height = 23;
            this.dataGridViewX_markDetail.Size = new System.Drawing.Size(508, 321);
            this.dataGridViewX_markDetail.TabIndex = 0;
            // 
            // 对象类型
            // 
            this.对象类型.HeaderText = "对象类型";
            this.对象类型.Name = "对象类型";
            this.对象类型.ReadOnly = true;
            // 
            // 对象编号
            // 
            this.对象编号.HeaderText = "对象编号";
            this.对象编号.Name = "对象编号";
            this.对象编号.ReadOnly = true;
            // 
            // 对象名称
            // 
            this.对象名称.HeaderText = "对象名称";
            this.对象名称.Name = "对象名称";
            this.对象名称.ReadOnly = true;
            // 
            // FrmFlagDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 321);
            this.Controls.Add(this.dataGridViewX_markDetail);
            this.Name = "FrmFlagDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标识对象信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFlagDetail_FormClosing);
            this.Load += new System.EventHandler(this.FrmFlagDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX_markDetail)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private GeoScene.Globe.GSOGlobeControl globeControl1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX_markDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn 对象类型;
        private System.Windows.Forms.DataGridViewTextBoxColumn 对象编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 对象名称;
    }
}
