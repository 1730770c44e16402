namespace Zallavo
{
    partial class FrmPipelineIndented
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
            this.clb_pipes = new System.Windows.Forms.CheckedListBox();
            this.clb_wells = new System.Windows.Forms.CheckedListBox();
            this.txt_radius = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lbl_result = new DevComponents.DotNetBar.LabelX();
            this.btn_ok = new DevComponents.DotNetBar.ButtonX();
            this.btn_close = new DevComponents.DotNetBar.ButtonX();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(150, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "管线图层";
            // 
            // clb_pipes
            // 
            this.clb_pipes.CheckOnClick = true;
            this.clb_pipes.Location = new System.Drawing.Point(12, 34);
            this.clb_pipes.Name = "clb_pipes";
            this.clb_pipes.Size = new System.Drawing.Size(150, 180);
            this.clb_pipes.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(180, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(150, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "井图层";
            // 
            // clb_wells
            // 
            this.clb_wells.CheckOnClick = true;
            this.clb_wells.Location = new System.Drawing.Point(180, 34);
            this.clb_wells.Name = "clb_wells";
            this.clb_wells.Size = new System.Drawing.Size(150, 180);
            this.clb_wells.TabIndex = 3;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 224);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(80, 21);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "井半径(米)";
            // 
            // txt_radius
            // 
            this.txt_radius.Border.Class = "TextBoxBorder";
            this.txt_radius.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_radius.Location = new System.Drawing.Point(98, 224);
            this.txt_radius.Name = "txt_radius";
            this.txt_radius.Size = new System.Drawing.Size(100, 21);
            this.txt_radius.TabIndex = 5;
            this.txt_radius.Text = "0.5";
            // 
            // lbl_result
            // 
            this.lbl_result.BackgroundStyle.Class = "";
            this.lbl_result.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbl_result.Location = new System.Drawing.Point(12, 254);
            this.lbl_result.Name = "lbl_result";
            this.lbl_result.Size = new System.Drawing.Size(318, 21);
            this.lbl_result.TabIndex = 6;
            // 
            // btn_ok
            // 
            this.btn_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_ok.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_ok.Location = new System.Drawing.Point(174, 284);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_ok.TabIndex = 7;
            this.btn_ok.Text = "缩进";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_close
            // 
            this.btn_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_close.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btn_close.Location = new System.Drawing.Point(255, 284);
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
            // FrmPipelineIndented
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 319);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_result);
            this.Controls.Add(this.txt_radius);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.clb_wells);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.clb_pipes);
            this.Controls.Add(this.labelX1);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmPipelineIndented";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "管线自动缩进";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.CheckedListBox clb_pipes;
        private System.Windows.Forms.CheckedListBox clb_wells;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_radius;
        private DevComponents.DotNetBar.LabelX lbl_result;
        private DevComponents.DotNetBar.ButtonX btn_ok;
        private DevComponents.DotNetBar.ButtonX btn_close;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
