namespace Zallavo
{
    partial class FormDocumentManager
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGKT1 = new System.Windows.Forms.TabPage();
            this.tabPageHFS = new System.Windows.Forms.TabPage();
            this.tabPagePATM = new System.Windows.Forms.TabPage();
            this.comboBoxPATM = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGKT1);
            this.tabControl1.Controls.Add(this.tabPageHFS);
            this.tabControl1.Controls.Add(this.tabPagePATM);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(944, 561);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageGKT1
            // 
            this.tabPageGKT1.Name = "tabPageGKT1";
            this.tabPageGKT1.TabIndex = 0;
            this.tabPageGKT1.Text = "GKT1文档";
            this.tabPageGKT1.UseVisualStyleBackColor = true;
            // 
            // tabPageHFS
            // 
            this.tabPageHFS.Name = "tabPageHFS";
            this.tabPageHFS.TabIndex = 1;
            this.tabPageHFS.Text = "HFS文档";
            this.tabPageHFS.UseVisualStyleBackColor = true;
            // 
            // tabPagePATM
            // 
            this.tabPagePATM.Name = "tabPagePATM";
            this.tabPagePATM.TabIndex = 2;
            this.tabPagePATM.Text = "PATM专题图";
            this.tabPagePATM.UseVisualStyleBackColor = true;
            // 
            // comboBoxPATM
            // 
            this.comboBoxPATM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPATM.Items.AddRange(new object[] { "路由", "配件", "统计" });
            this.comboBoxPATM.Name = "comboBoxPATM";
            this.comboBoxPATM.Size = new System.Drawing.Size(70, 20);
            // 
            // FormDocumentManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 561);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormDocumentManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文档管理";
            this.Load += new System.EventHandler(this.FormDocumentManager_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDocumentManager_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGKT1;
        private System.Windows.Forms.TabPage tabPageHFS;
        private System.Windows.Forms.TabPage tabPagePATM;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPATM;
    }
}
