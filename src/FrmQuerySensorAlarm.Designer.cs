namespace Zallavo
{
    partial class FrmQuerySensorAlarm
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
            this.dgv_layers = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colThreshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_start = new DevComponents.DotNetBar.ButtonX();
            this.btn_stop = new DevComponents.DotNetBar.ButtonX();
            this.btn_refresh = new DevComponents.DotNetBar.ButtonX();
            this.lbl_state = new DevComponents.DotNetBar.LabelX();
            this.dgv_alarms = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEqtId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlarm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_count = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_layers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_alarms)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv_layers
            // 
            this.dgv_layers.AllowUserToAddRows = false;
            this.dgv_layers.AllowUserToDeleteRows = false;
            this.dgv_layers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_layers.BackgroundColor = System.Drawing.Color.White;
            this.dgv_layers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLayer,
            this.colTable,
            this.colThreshold});
            this.dgv_layers.Location = new System.Drawing.Point(12, 12);
            this.dgv_layers.Name = "dgv_layers";
            this.dgv_layers.RowHeadersVisible = false;
            this.dgv_layers.RowTemplate.Height = 23;
            this.dgv_layers.Size = new System.Drawing.Size(456, 110);
            this.dgv_layers.TabIndex = 0;
            // 
            // colLayer
            // 
            this.colLayer.HeaderText = "传感器图层";
            this.colLayer.Name = "colLayer";
            this.colLayer.ReadOnly = true;
            // 
            // colTable
            // 
            this.colTable.HeaderText = "数据表";
            this.colTable.Name = "colTable";
            this.colTable.ReadOnly = true;
            // 
            // colThreshold
            // 
            this.colThreshold.HeaderText = "报警阈值";
            this.colThreshold.Name = "colThreshold";
            // 
            // btn_start
            // 
            this.btn_start.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_start.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_start.Location = new System.Drawing.Point(12, 132);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(75, 23);
            this.btn_start.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_start.TabIndex = 1;
            this.btn_start.Text = "开始监测";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_stop.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_stop.Location = new System.Drawing.Point(93, 132);
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.Size = new System.Drawing.Size(75, 23);
            this.btn_stop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_stop.TabIndex = 2;
            this.btn_stop.Text = "停止监测";
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_refresh
            // 
            this.btn_refresh.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_refresh.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_refresh.Location = new System.Drawing.Point(174, 132);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(75, 23);
            this.btn_refresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_refresh.TabIndex = 3;
            this.btn_refresh.Text = "刷新报警";
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // lbl_state
            // 
            this.lbl_state.BackgroundStyle.Class = "";
            this.lbl_state.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_state.Location = new System.Drawing.Point(262, 133);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(206, 21);
            this.lbl_state.TabIndex = 4;
            // 
            // dgv_alarms
            // 
            this.dgv_alarms.AllowUserToAddRows = false;
            this.dgv_alarms.AllowUserToDeleteRows = false;
            this.dgv_alarms.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_alarms.BackgroundColor = System.Drawing.Color.White;
            this.dgv_alarms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colEqtId,
            this.colValue,
            this.colTime,
            this.colAlarm});
            this.dgv_alarms.Location = new System.Drawing.Point(12, 165);
            this.dgv_alarms.Name = "dgv_alarms";
            this.dgv_alarms.ReadOnly = true;
            this.dgv_alarms.RowHeadersVisible = false;
            this.dgv_alarms.RowTemplate.Height = 23;
            this.dgv_alarms.Size = new System.Drawing.Size(456, 200);
            this.dgv_alarms.TabIndex = 5;
            // 
            // colType
            // 
            this.colType.HeaderText = "传感器类型";
            this.colType.Name = "colType";
            // 
            // colEqtId
            // 
            this.colEqtId.HeaderText = "设备编号";
            this.colEqtId.Name = "colEqtId";
            // 
            // colValue
            // 
            this.colValue.HeaderText = "测量值";
            this.colValue.Name = "colValue";
            // 
            // colTime
            // 
            this.colTime.HeaderText = "采集时间";
            this.colTime.Name = "colTime";
            // 
            // colAlarm
            // 
            this.colAlarm.HeaderText = "报警阈值";
            this.colAlarm.Name = "colAlarm";
            // 
            // lbl_count
            // 
            this.lbl_count.BackgroundStyle.Class = "";
            this.lbl_count.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_count.Location = new System.Drawing.Point(12, 371);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(456, 21);
            this.lbl_count.TabIndex = 6;
            // 
            // FrmQuerySensorAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 400);
            this.Controls.Add(this.lbl_count);
            this.Controls.Add(this.dgv_alarms);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.btn_stop);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.dgv_layers);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmQuerySensorAlarm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "传感器报警";
            ((System.ComponentModel.ISupportInitialize)(this.dgv_layers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_alarms)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_layers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colThreshold;
        private DevComponents.DotNetBar.ButtonX btn_start;
        private DevComponents.DotNetBar.ButtonX btn_stop;
        private DevComponents.DotNetBar.ButtonX btn_refresh;
        private DevComponents.DotNetBar.LabelX lbl_state;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_alarms;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEqtId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlarm;
        private DevComponents.DotNetBar.LabelX lbl_count;
    }
}
