namespace Zallavo
{
    partial class FrmLineCoordinate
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
            this.lbl_info = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.dgv_points = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_fields = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_save = new DevComponents.DotNetBar.ButtonX();
            this.btn_cancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_points)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fields)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_info
            // 
            this.lbl_info.BackgroundStyle.Class = "";
            this.lbl_info.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_info.Location = new System.Drawing.Point(12, 8);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(396, 21);
            this.lbl_info.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 32);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(200, 21);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "管线节点坐标";
            // 
            // dgv_points
            // 
            this.dgv_points.AllowUserToAddRows = false;
            this.dgv_points.AllowUserToDeleteRows = false;
            this.dgv_points.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_points.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colX,
            this.colY,
            this.colZ});
            this.dgv_points.Location = new System.Drawing.Point(12, 56);
            this.dgv_points.Name = "dgv_points";
            this.dgv_points.RowHeadersWidth = 24;
            this.dgv_points.Size = new System.Drawing.Size(396, 150);
            this.dgv_points.TabIndex = 2;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 45;
            // 
            // colX
            // 
            this.colX.HeaderText = "经度";
            this.colX.Name = "colX";
            this.colX.Width = 120;
            // 
            // colY
            // 
            this.colY.HeaderText = "纬度";
            this.colY.Name = "colY";
            this.colY.Width = 120;
            // 
            // colZ
            // 
            this.colZ.HeaderText = "高度(米)";
            this.colZ.Name = "colZ";
            this.colZ.Width = 80;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 212);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(200, 21);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "管线属性";
            // 
            // dgv_fields
            // 
            this.dgv_fields.AllowUserToAddRows = false;
            this.dgv_fields.AllowUserToDeleteRows = false;
            this.dgv_fields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_fields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colField,
            this.colValue});
            this.dgv_fields.Location = new System.Drawing.Point(12, 236);
            this.dgv_fields.Name = "dgv_fields";
            this.dgv_fields.RowHeadersWidth = 24;
            this.dgv_fields.Size = new System.Drawing.Size(396, 200);
            this.dgv_fields.TabIndex = 4;
            // 
            // colField
            // 
            this.colField.HeaderText = "字段";
            this.colField.Name = "colField";
            this.colField.ReadOnly = true;
            this.colField.Width = 130;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "值";
            this.colValue.Name = "colValue";
            // 
            // btn_save
            // 
            this.btn_save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_save.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_save.Location = new System.Drawing.Point(252, 446);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 23);
            this.btn_save.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_save.TabIndex = 5;
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_cancel.Location = new System.Drawing.Point(333, 446);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "放弃";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // FrmLineCoordinate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 481);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.dgv_fields);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.dgv_points);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lbl_info);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmLineCoordinate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "管线坐标与属性";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLineCoordinate_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_points)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fields)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lbl_info;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_points;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colX;
        private System.Windows.Forms.DataGridViewTextBoxColumn colY;
        private System.Windows.Forms.DataGridViewTextBoxColumn colZ;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_fields;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private DevComponents.DotNetBar.ButtonX btn_save;
        private DevComponents.DotNetBar.ButtonX btn_cancel;
    }
}
