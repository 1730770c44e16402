namespace Zallavo
{
    partial class FrmAddSinMark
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
            this.components = new System.ComponentModel.Container();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txt_lon = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_lat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_pick = new DevComponents.DotNetBar.ButtonX();
            this.dgv_attr = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbl_state = new DevComponents.DotNetBar.LabelX();
            this.btn_add = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_attr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(40, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "经度*";
            // 
            // txt_lon
            // 
            this.txt_lon.Border.Class = "TextBoxBorder";
            this.txt_lon.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_lon.Location = new System.Drawing.Point(58, 15);
            this.txt_lon.Name = "txt_lon";
            this.txt_lon.Size = new System.Drawing.Size(100, 21);
            this.txt_lon.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(172, 15);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(40, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "纬度*";
            // 
            // txt_lat
            // 
            this.txt_lat.Border.Class = "TextBoxBorder";
            this.txt_lat.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_lat.Location = new System.Drawing.Point(218, 15);
            this.txt_lat.Name = "txt_lat";
            this.txt_lat.Size = new System.Drawing.Size(100, 21);
            this.txt_lat.TabIndex = 3;
            // 
            // btn_pick
            // 
            this.btn_pick.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_pick.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_pick.Location = new System.Drawing.Point(332, 14);
            this.btn_pick.Name = "btn_pick";
            this.btn_pick.Size = new System.Drawing.Size(70, 23);
            this.btn_pick.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_pick.TabIndex = 4;
            this.btn_pick.Text = "地图点选";
            this.btn_pick.Click += new System.EventHandler(this.btn_pick_Click);
            // 
            // dgv_attr
            // 
            this.dgv_attr.AllowUserToAddRows = false;
            this.dgv_attr.AllowUserToDeleteRows = false;
            this.dgv_attr.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_attr.BackgroundColor = System.Drawing.Color.White;
            this.dgv_attr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colValue});
            this.dgv_attr.Location = new System.Drawing.Point(12, 48);
            this.dgv_attr.Name = "dgv_attr";
            this.dgv_attr.RowHeadersVisible = false;
            this.dgv_attr.RowTemplate.Height = 23;
            this.dgv_attr.Size = new System.Drawing.Size(390, 212);
            this.dgv_attr.TabIndex = 5;
            // 
            // colName
            // 
            this.colName.FillWeight = 40F;
            this.colName.HeaderText = "属性";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValue
            // 
            this.colValue.HeaderText = "值（编号必填，埋深/高程为米）";
            this.colValue.Name = "colValue";
            this.colValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lbl_state
            // 
            this.lbl_state.BackgroundStyle.Class = "";
            this.lbl_state.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_state.Location = new System.Drawing.Point(12, 272);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new System.Drawing.Size(228, 21);
            this.lbl_state.TabIndex = 6;
            // 
            // btn_add
            // 
            this.btn_add.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_add.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_add.Location = new System.Drawing.Point(246, 271);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 23);
            this.btn_add.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_add.TabIndex = 7;
            this.btn_add.Text = "添加";
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(327, 271);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_close.TabIndex = 8;
            this.btn_close.Text = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmAddSinMark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 306);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.lbl_state);
            this.Controls.Add(this.dgv_attr);
            this.Controls.Add(this.btn_pick);
            this.Controls.Add(this.txt_lat);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txt_lon);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddSinMark";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "手工添加标识器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddSinMark_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_attr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_lon;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_lat;
        private DevComponents.DotNetBar.ButtonX btn_pick;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_attr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private DevComponents.DotNetBar.LabelX lbl_state;
        private DevComponents.DotNetBar.ButtonX btn_add;
        private DevComponents.DotNetBar.ButtonX btn_close;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
