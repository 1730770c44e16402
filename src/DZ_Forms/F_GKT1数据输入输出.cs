using System;
using System.IO;
using System.Windows.Forms;
using Zallavo.GKT1_logicfile;
using Zallavo.udfiles;

namespace Zallavo.DZ_Forms
{
    /// <summary>
    /// 数据输入输出 of raldeza_gkt1 through the file service (uploadpath\Dz\), the mode in Tag: 0 imports
    /// the chosen local folder, with its files and subfolders, under the node GKT1_Affair.Redact_M and
    /// on OK leaves the new folder's name in Redact_N and its NODEID in Redact_M; 1 exports the
    /// folder node Redact_M into the chosen folder; 2 downloads the file Redact_N into it.
    /// </summary>
    public partial class F_GKT1数据输入输出 : DevComponents.DotNetBar.Office2007Form
    {
        private int m = 0;

        public F_GKT1数据输入输出()
        {
            InitializeComponent();
        }

        private void F_GKT1数据输入输出_Load(object sender, EventArgs e)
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
                    int id = DocumentLibrary.ImportFolder(udf, "raldeza_gkt1", "Dz", textBox1.Text, int.Parse(GKT1_Affair.Redact_M));
                    if (id < 0)
                    {
                        MessageBox.Show("文件夹已存在，无法导入。");
                        return;
                    }
                    GKT1_Affair.Redact_N = new DirectoryInfo(textBox1.Text).Name;
                    GKT1_Affair.Redact_M = id.ToString();
                    break;
                case 1:
                    DocumentLibrary.ExportFolder(udf, "raldeza_gkt1", "Dz", int.Parse(GKT1_Affair.Redact_M), textBox1.Text);
                    break;
                case 2:
                    string file = Path.Combine(textBox1.Text, GKT1_Affair.Redact_N);
                    if (File.Exists(file) && MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                        return;
                    File.WriteAllBytes(file, udf.Down(DocumentLibrary.RemotePath("Dz", GKT1_Affair.Redact_D, GKT1_Affair.Redact_N)));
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
