namespace Zallavo
{
    partial class FrmAddInstrument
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
            this.lbl_layer = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txt_x = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_y = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_z = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_pick = new DevComponents.DotNetBar.ButtonX();
            this.dgv_fields = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_add = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(80, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "目标图层";
            // 
            // lbl_layer
            // 
            this.lbl_layer.BackgroundStyle.Class = "";
            this.lbl_layer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_layer.Location = new System.Drawing.Point(98, 10);
            this.lbl_layer.Name = "lbl_layer";
            this.lbl_layer.Size = new System.Drawing.Size(220, 21);
            this.lbl_layer.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(80, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "经度";
            // 
            // txt_x
            // 
            this.txt_x.Border.Class = "TextBoxBorder";
            this.txt_x.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_x.Location = new System.Drawing.Point(98, 38);
            this.txt_x.Name = "txt_x";
            this.txt_x.Size = new System.Drawing.Size(140, 21);
            this.txt_x.TabIndex = 3;
            // 
            // btn_pick
            // 
            this.btn_pick.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_pick.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_pick.Location = new System.Drawing.Point(248, 37);
            this.btn_pick.Name = "btn_pick";
            this.btn_pick.Size = new System.Drawing.Size(80, 23);
            this.btn_pick.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_pick.TabIndex = 4;
            this.btn_pick.Text = "地图拾取";
            this.btn_pick.Click += new System.EventHandler(this.btn_pick_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 66);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(80, 21);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "纬度";
            // 
            // txt_y
            // 
            this.txt_y.Border.Class = "TextBoxBorder";
            this.txt_y.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_y.Location = new System.Drawing.Point(98, 66);
            this.txt_y.Name = "txt_y";
            this.txt_y.Size = new System.Drawing.Size(140, 21);
            this.txt_y.TabIndex = 6;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 94);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(80, 21);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "顶部高度(米)";
            // 
            // txt_z
            // 
            this.txt_z.Border.Class = "TextBoxBorder";
            this.txt_z.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_z.Location = new System.Drawing.Point(98, 94);
            this.txt_z.Name = "txt_z";
            this.txt_z.Size = new System.Drawing.Size(140, 21);
            this.txt_z.TabIndex = 8;
            this.txt_z.Text = "0";
            // 
            // dgv_fields
            // 
            this.dgv_fields.AllowUserToAddRows = false;
            this.dgv_fields.AllowUserToDeleteRows = false;
            this.dgv_fields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_fields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colField,
            this.colValue});
            this.dgv_fields.Location = new System.Drawing.Point(12, 124);
            this.dgv_fields.Name = "dgv_fields";
            this.dgv_fields.RowHeadersWidth = 24;
            this.dgv_fields.Size = new System.Drawing.Size(316, 230);
            this.dgv_fields.TabIndex = 9;
            // 
            // colField
            // 
            this.colField.HeaderText = "字段";
            this.colField.Name = "colField";
            this.colField.ReadOnly = true;
            this.colField.Width = 110;
            // 
            // colValue
            // 
            this.colValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValue.HeaderText = "值";
            this.colValue.Name = "colValue";
            // 
            // btn_add
            // 
            this.btn_add.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_add.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_add.Location = new System.Drawing.Point(172, 364);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(75, 23);
            this.btn_add.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_add.TabIndex = 10;
            this.btn_add.Text = "添加";
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(253, 364);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_close.TabIndex = 11;
            this.btn_close.Text = "关闭";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // FrmAddInstrument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 399);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.dgv_fields);
            this.Controls.Add(this.txt_z);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.txt_y);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btn_pick);
            this.Controls.Add(this.txt_x);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lbl_layer);
            this.Controls.Add(this.labelX1);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmAddInstrument";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加要素";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAddInstrument_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_fields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX lbl_layer;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_x;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_y;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_z;
        private DevComponents.DotNetBar.ButtonX btn_pick;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgv_fields;
        private System.Windows.Forms.DataGridViewTextBoxColumn colField;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private DevComponents.DotNetBar.ButtonX btn_add;
        private DevComponents.DotNetBar.ButtonX btn_close;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
