namespace Zallavo
{
    partial class FrmFlyToPosition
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
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lbl_x = new DevComponents.DotNetBar.LabelX();
            this.lbl_y = new DevComponents.DotNetBar.LabelX();
            this.cmb_place = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmb_type = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txt_x = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_y = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txt_z = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btn_fly = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "常用地点";
            // 
            // cmb_place
            // 
            this.cmb_place.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_place.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_place.Location = new System.Drawing.Point(78, 14);
            this.cmb_place.Name = "cmb_place";
            this.cmb_place.Size = new System.Drawing.Size(180, 22);
            this.cmb_place.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_place.TabIndex = 1;
            this.cmb_place.SelectedIndexChanged += new System.EventHandler(this.cmb_place_SelectedIndexChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 45);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "坐标类型";
            // 
            // cmb_type
            // 
            this.cmb_type.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_type.Items.AddRange(new object[] {
            "经纬度",
            "平面坐标"});
            this.cmb_type.Location = new System.Drawing.Point(78, 44);
            this.cmb_type.Name = "cmb_type";
            this.cmb_type.Size = new System.Drawing.Size(180, 22);
            this.cmb_type.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmb_type.TabIndex = 3;
            this.cmb_type.SelectedIndexChanged += new System.EventHandler(this.cmb_type_SelectedIndexChanged);
            // 
            // lbl_x
            // 
            this.lbl_x.BackgroundStyle.Class = "";
            this.lbl_x.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_x.Location = new System.Drawing.Point(12, 75);
            this.lbl_x.Name = "lbl_x";
            this.lbl_x.Size = new System.Drawing.Size(60, 21);
            this.lbl_x.TabIndex = 4;
            this.lbl_x.Text = "经度";
            // 
            // txt_x
            // 
            this.txt_x.Border.Class = "TextBoxBorder";
            this.txt_x.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_x.Location = new System.Drawing.Point(78, 74);
            this.txt_x.Name = "txt_x";
            this.txt_x.Size = new System.Drawing.Size(180, 21);
            this.txt_x.TabIndex = 5;
            // 
            // lbl_y
            // 
            this.lbl_y.BackgroundStyle.Class = "";
            this.lbl_y.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_y.Location = new System.Drawing.Point(12, 105);
            this.lbl_y.Name = "lbl_y";
            this.lbl_y.Size = new System.Drawing.Size(60, 21);
            this.lbl_y.TabIndex = 6;
            this.lbl_y.Text = "纬度";
            // 
            // txt_y
            // 
            this.txt_y.Border.Class = "TextBoxBorder";
            this.txt_y.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_y.Location = new System.Drawing.Point(78, 104);
            this.txt_y.Name = "txt_y";
            this.txt_y.Size = new System.Drawing.Size(180, 21);
            this.txt_y.TabIndex = 7;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 135);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 8;
            this.labelX3.Text = "高度(米)";
            // 
            // txt_z
            // 
            this.txt_z.Border.Class = "TextBoxBorder";
            this.txt_z.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_z.Location = new System.Drawing.Point(78, 134);
            this.txt_z.Name = "txt_z";
            this.txt_z.Size = new System.Drawing.Size(180, 21);
            this.txt_z.TabIndex = 9;
            // 
            // btn_fly
            // 
            this.btn_fly.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_fly.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_fly.Location = new System.Drawing.Point(102, 170);
            this.btn_fly.Name = "btn_fly";
            this.btn_fly.Size = new System.Drawing.Size(75, 23);
            this.btn_fly.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_fly.TabIndex = 10;
            this.btn_fly.Text = "定位";
            this.btn_fly.Click += new System.EventHandler(this.btn_fly_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(183, 170);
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
            // FrmFlyToPosition
            // 
            this.AcceptButton = this.btn_fly;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 206);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_fly);
            this.Controls.Add(this.txt_z);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txt_y);
            this.Controls.Add(this.lbl_y);
            this.Controls.Add(this.txt_x);
            this.Controls.Add(this.lbl_x);
            this.Controls.Add(this.cmb_type);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmb_place);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFlyToPosition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "快速定位";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lbl_x;
        private DevComponents.DotNetBar.LabelX lbl_y;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_place;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmb_type;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_x;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_y;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_z;
        private DevComponents.DotNetBar.ButtonX btn_fly;
        private DevComponents.DotNetBar.ButtonX btn_close;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
