using System;
using System.IO;
using System.Windows.Forms;
using Zallavo.HFS_logicfile;
using Zallavo.udfiles;

namespace Zallavo.HFS_Forms
{
    /// <summary>
    /// 数据输入输出 of raldeza_hfs through the file service (uploadpath\HFS\), the mode in Tag: 0 imports
    /// the chosen local folder, with its files and subfolders, under the node HFS_Affair.Redact_M and
    /// on OK leaves the new folder's name in Redact_N and its NODEID in Redact_M; 1 exports the
    /// folder node Redact_M into the chosen folder; 2 downloads the file Redact_N, whose service path
    /// HFS_Affair.GuideEdit_form leaves in Redact_D, into it.
    /// </summary>
    public partial class Frm_HFSinout : DevComponents.DotNetBar.Office2007Form
    {
        private int m = 0;

        public Frm_HFSinout()
        {
            InitializeComponent();
        }

        private void Frm_HFSinout_Load(object sender, EventArgs e)
        {
            m = int.Parse(Tag.ToString());
            Text = m == 0 ? "导入文件夹" : m == 1 ? "导出文件夹" : "下载文件";
            LB_inout.Text = m == 0 ? "导入文件夹：" : "输出位置：";
        }

        private void OK_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
            {
                MessageBox.Show(m == 0 ? "请选择要导入的文件夹!" : "请选择输出位置!");
                return;
            }
            UpDownFile udf = new UpDownFile(Utility.udserviceurl);
            switch (m)
            {
                case 0:
                    int id = DocumentLibrary.ImportFolder(udf, "raldeza_hfs", "HFS", textBox1.Text, int.Parse(HFS_Affair.Redact_M));
                    if (id < 0)
                    {
                        MessageBox.Show("文件夹已存在，无法导入。");
                        return;
                    }
                    HFS_Affair.Redact_N = new DirectoryInfo(textBox1.Text).Name;
                    HFS_Affair.Redact_M = id.ToString();
                    break;
                case 1:
                    DocumentLibrary.ExportFolder(udf, "raldeza_hfs", "HFS", int.Parse(HFS_Affair.Redact_M), textBox1.Text);
                    break;
                case 2:
                    string file = Path.Combine(textBox1.Text, HFS_Affair.Redact_N);
                    if (File.Exists(file) && MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        return;
                    File.WriteAllBytes(file, udf.Down(HFS_Affair.Redact_D));
                    break;
            }
            DialogResult = DialogResult.OK;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = folderBrowserDialog1.SelectedPath;
            }
        }
    }
}
