using System;
using System.Windows.Forms;
using Zallavo.PATM_logicfile;
using Zallavo.udfiles;

namespace Zallavo.PATM_Forms
{
    /// <summary>
    /// 添加、修改、删除项目或文件夹 (Tag 0, 1, 2) in the table PATM_Affair.tablename (路由, 配件 or 统计)
    /// and on the file service under uploadpath\&lt;tablename&gt;\. PATM_Affair.Redact_T says what: "T" a
    /// project, "F" a folder under the node Redact_M; Redact_N, Redact_M and Redact_D are the chosen
    /// node's name, NODEID and NODEPATH. On OK Redact_N holds the new name and, after an add,
    /// Redact_M the new NODEID.
    /// </summary>
    public partial class F_PATMProjedit : DevComponents.DotNetBar.Office2007Form
    {
        private PATM_Affair PATMAClass = new PATM_Affair();
        private string L_Name = "";

        public F_PATMProjedit()
        {
            InitializeComponent();
        }

        private void F_PATMProjedit_Load(object sender, EventArgs e)
        {
            L_Name = PATM_Affair.Redact_T == "T" ? "项目" : "文件夹";
            switch (int.Parse(this.Tag.ToString()))
            {
                case 0:
                    LB_名称.Text = L_Name + "名称：";
                    TB_名称.Clear();
                    break;
                case 1:
                    LB_名称.Text = L_Name + "名称：";
                    TB_名称.Text = PATM_Affair.Redact_N;
                    break;
                case 2:
                    LB_名称.Text = L_Name + "可能包含多个子文件夹及文件，\n是否还要删除。";
                    TB_名称.Visible = false;
                    break;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            int mark = int.Parse(this.Tag.ToString());
            string name = TB_名称.Text.Trim();
            if (mark < 2 && name == "")
            {
                MessageBox.Show(L_Name + "名称不能为空。");
                return;
            }
            int r = DocumentLibrary.EditFolder(new UpDownFile(Utility.udserviceurl), PATM_Affair.tablename, PATM_Affair.tablename, mark, PATM_Affair.Redact_T == "T", name,
                ref PATM_Affair.Redact_M, PATM_Affair.Redact_D);
            if (r == 2)
            {
                MessageBox.Show("文件夹已存在，请修改文件夹名称后提交");
                return;
            }
            if (r == 0 && mark < 2) PATM_Affair.Redact_N = name;
            this.DialogResult = r == 0 ? DialogResult.OK : DialogResult.Cancel;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TB_名称_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (PATMAClass.Files_NameChar(e) == 0) e.Handled = true;
            if (e.KeyChar == 13) OK_Click(sender, e);
        }
    }
}
