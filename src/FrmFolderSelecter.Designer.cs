namespace Zallavo
{
	using DevComponents.DotNetBar.Controls;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System;

	public partial class FrmFolderSelecter
	{
		// Methods
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listViewExDirectories = new ListViewEx();
			this.buttonXPrevious = new DevComponents.DotNetBar.ButtonX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.textBoxXSelectedPath = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.buttonXOK = new DevComponents.DotNetBar.ButtonX();
			base.SuspendLayout();
			this.listViewExDirectories.Border.Class = "ListViewBorder";
			this.listViewExDirectories.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.listViewExDirectories.Location = new Point(9, 0x1a);
			this.listViewExDirectories.MultiSelect = false;
			this.listViewExDirectories.Name = "listViewExDirectories";
			this.listViewExDirectories.Size = new Size(0x10f, 0xd3);
			this.listViewExDirectories.Sorting = SortOrder.Ascending;
			this.listViewExDirectories.TabIndex = 0;
			this.listViewExDirectories.UseCompatibleStateImageBehavior = false;
			this.listViewExDirectories.View = View.List;
			this.listViewExDirectories.MouseDoubleClick += new MouseEventHandler(this.listViewExDirectories_MouseDoubleClick);
			this.buttonXPrevious.AccessibleRole = AccessibleRole.PushButton;
			this.buttonXPrevious.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXPrevious.Location = new Point(10, 3);
			this.buttonXPrevious.Name = "buttonXPrevious";
			this.buttonXPrevious.Size = new Size(0x37, 0x17);
			this.buttonXPrevious.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.buttonXPrevious.TabIndex = 1;
			this.buttonXPrevious.Text = "上一级";
			this.buttonXPrevious.Click += new EventHandler(this.buttonXPrevious_Click);
			this.labelX1.AutoSize = true;
			this.labelX1.BackgroundStyle.Class = "";
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new Point(9, 0xfc);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(0x2c, 0x12);
			this.labelX1.TabIndex = 2;
			this.labelX1.Text = "路径：";
			this.textBoxXSelectedPath.Border.Class = "TextBoxBorder";
			this.textBoxXSelectedPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.textBoxXSelectedPath.Location = new Point(0x3b, 250);
			this.textBoxXSelectedPath.Name = "textBoxXSelectedPath";
			this.textBoxXSelectedPath.ReadOnly = true;
			this.textBoxXSelectedPath.Size = new Size(160, 0x15);
			this.textBoxXSelectedPath.TabIndex = 3;
			this.buttonXOK.AccessibleRole = AccessibleRole.PushButton;
			this.buttonXOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
			this.buttonXOK.Location = new Point(0xe1, 250);
			this.buttonXOK.Name = "buttonXOK";
			this.buttonXOK.Size = new Size(0x37, 0x17);
			this.buttonXOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
			this.buttonXOK.TabIndex = 4;
			this.buttonXOK.Text = "确定";
			this.buttonXOK.Click += new EventHandler(this.buttonXOK_Click);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(0x124, 0x11d);
			base.Controls.Add(this.buttonXOK);
			base.Controls.Add(this.textBoxXSelectedPath);
			base.Controls.Add(this.labelX1);
			base.Controls.Add(this.buttonXPrevious);
			base.Controls.Add(this.listViewExDirectories);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.Name = "FrmFolderSelecter";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "选择文件夹";
			base.Load += new EventHandler(this.FrmFolderSelecter_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		// Fields
		private ListViewEx listViewExDirectories;
		private DevComponents.DotNetBar.ButtonX buttonXPrevious;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX textBoxXSelectedPath;
		private DevComponents.DotNetBar.ButtonX buttonXOK;
		private IContainer components = null;

	}
}
