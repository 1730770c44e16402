/*
 * A dialog that shows a Shapefile layer path and the validation error text passed to its
 * constructor, and lets the user save that text to a .txt file. The constructor only stores the
 * two strings. The Load handler copies them into the read-only text boxes, and export reads the
 * text back from the message box, not from the stored field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;

namespace Zallavo
{
    public class FrmValiDataShowErrorMessage : Office2007Form
    {
        private TextBox txtMessage;
        private ButtonX buttonXCancel;
        private ButtonX buttonXExportErrorMessage;
        private TextBox textBoxShpLayerPath;
        private Label label3;
        private Label label1;
        private IContainer components = null;

        //shp文件路径
        string shpLayerPath = "";
        //错误信息
        string errorMessage = "";

        ///<summary> 
        /// 构造函数
        /// </summary>
        public FrmValiDataShowErrorMessage(string _shpLayerPath,string _errorMessage)
        {
            InitializeComponent();
            shpLayerPath = _shpLayerPath;
            errorMessage = _errorMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtMessage = new TextBox();
            this.buttonXCancel = new ButtonX();
            this.buttonXExportErrorMessage = new ButtonX();
            this.textBoxShpLayerPath = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new Point(10, 64);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ReadOnly = true;
            this.txtMessage.ScrollBars = ScrollBars.Both;
            this.txtMessage.Size = new Size(341, 175);
            this.txtMessage.TabIndex = 78;
            // 
            // buttonXCancel
            // 
            this.buttonXCancel.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonXCancel.Location = new Point(272, 246);
            this.buttonXCancel.Name = "buttonXCancel";
            this.buttonXCancel.Size = new Size(75, 23);
            this.buttonXCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXCancel.TabIndex = 80;
            this.buttonXCancel.Text = "取消";
            this.buttonXCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // buttonXExportErrorMessage
            // 
            this.buttonXExportErrorMessage.AccessibleRole = AccessibleRole.PushButton;
            this.buttonXExportErrorMessage.ColorTable = eButtonColor.OrangeWithBackground;
            this.buttonXExportErrorMessage.Location = new Point(134, 246);
            this.buttonXExportErrorMessage.Name = "buttonXExportErrorMessage";
            this.buttonXExportErrorMessage.Size = new Size(97, 23);
            this.buttonXExportErrorMessage.Style = eDotNetBarStyle.StyleManagerControlled;
            this.buttonXExportErrorMessage.TabIndex = 81;
            this.buttonXExportErrorMessage.Text = "导出错误信息";
            this.buttonXExportErrorMessage.Click += new EventHandler(this.buttonXExportErrorMessage_Click);
            // 
            // textBoxShpLayerPath
            // 
            this.textBoxShpLayerPath.Location = new Point(114, 13);
            this.textBoxShpLayerPath.Name = "textBoxShpLayerPath";
            this.textBoxShpLayerPath.ReadOnly = true;
            this.textBoxShpLayerPath.Size = new Size(233, 21);
            this.textBoxShpLayerPath.TabIndex = 89;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(13, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(95, 12);
            this.label3.TabIndex = 88;
            this.label3.Text = "Shapefile图层：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 47);
            this.label1.Name = "label1";
            this.label1.Size = new Size(173, 12);
            this.label1.TabIndex = 90;
            this.label1.Text = "错误信息如下面的文本框所示：";
            // 
            // FrmValiDataShowErrorMessage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(359, 275);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxShpLayerPath);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonXExportErrorMessage);
            this.Controls.Add(this.buttonXCancel);
            this.Controls.Add(this.txtMessage);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmValiDataShowErrorMessage";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据验证-错误信息";
            this.Load += new EventHandler(this.FrmValiDataShowErrorMessage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmValiDataShowErrorMessage_Load(object sender, EventArgs e)
        {
            textBoxShpLayerPath.Text = shpLayerPath;
            txtMessage.Text = errorMessage;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 导出错误信息到txt文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXExportErrorMessage_Click(object sender, EventArgs e)
        {
            // The check uses the untrimmed text, so whitespace-only text passes and, after
            // trimming, an empty file is written.
            if (txtMessage.Text == "")
            {
                MessageBox.Show("错误信息为空！","提示");
            }
            else
            {
                SaveFileDialog fileDialog = new SaveFileDialog();
                // Only .txt is offered as a file type.
                fileDialog.Filter = "*.txt|*.txt";
                if (fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = fileDialog.FileName;
                    // Leading and trailing whitespace is removed before the text is written.
                    string text = txtMessage.Text.Trim();
                    // false means an existing file is overwritten instead of appended to; this
                    // constructor writes UTF-8 without a byte-order mark.
                    StreamWriter writetext = new StreamWriter(path, false);
                    writetext.Write(text);
                    writetext.Close();
                    MessageBox.Show("导出成功!","提示");
                }
            }
        }
    }
}
