namespace Zallavo
{
    partial class FrmAccessoriesSensor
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
            this.dgv_sensor = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEqtId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_state = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sensor)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_sensor
            // 
            this.dgv_sensor.AllowUserToAddRows = false;
            this.dgv_sensor.AllowUserToDeleteRows = false;
            this.dgv_sensor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_sensor.BackgroundColor = System.Drawing.Color.White;
            this.dgv_sensor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLayer,
            this.colName,
            this.colEqtId,
            this.colValue,
            this.colTime});
            this.dgv_sensor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_sensor.Name = "dgv_sensor";
            this.dgv_sensor.ReadOnly = true;
            this.dgv_sensor.RowHeadersVisible = false;
            this.dgv_sensor.RowTemplate.Height = 23;
            this.dgv_sensor.TabIndex = 0;
            // 
            // colLayer
            // 
            this.colLayer.HeaderText = "图层";
            this.colLayer.Name = "colLayer";
            // 
            // colName
            // 
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            // 
            // colEqtId
            // 
            this.colEqtId.HeaderText = "设备编号";
            this.colEqtId.Name = "colEqtId";
            // 
            // colValue
            // 
            this.colValue.HeaderText = "最新读数";
            this.colValue.Name = "colValue";
            // 
            // colTime
            // 
            this.colTime.HeaderText = "采集时间";
            this.colTime.Name = "colTime";
            // 
            // lbl_state
            // 
            this.lbl_state.BackgroundStyle.Class = "";
            this.lbl_state.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_state.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(560, 23);
            this.lbl_state.TabIndex = 1;
            // 
            // FrmAccessoriesSensor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 320);
            this.Controls.Add(this.dgv_sensor);
            this.Controls.Add(this.lbl_state);
            this.DoubleBuffered = true;
            this.Name = "FrmAccessoriesSensor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "传感器查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAccessoriesSensor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_sensor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_sensor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEqtId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private DevComponents.DotNetBar.LabelX lbl_state;
    }
}
