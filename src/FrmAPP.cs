/*
 * Lets the logged-in user submit an application of one kind, derived from the window title, as a
 * new pending row in raldeza_application; the dialog returns OK only when the insert succeeds.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 专题图/打印/拷贝申请：登录用户填写申请内容，存入 raldeza_application（待审核）。
    /// </summary>
    public partial class FrmAPP : Office2007Form
    {
        private string kind;

        public FrmAPP(string title)
        {
            InitializeComponent();
            Text = title;
            kind = AppKind(title);
            txt_user.Text = Utility.userName;
        }

        /// <summary>
        /// 申请种类：标题去掉“申请”/“审核”（专题图申请 → 专题图）
        /// </summary>
        internal static string AppKind(string title)
        {
            // Example: "打印申请" becomes "打印". FrmAPPFORASK derives its filter the same way, so both
            // forms must be opened with titles that reduce to the same kind.
            return title.Replace("申请", "").Replace("审核", "");
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Whitespace-only content counts as empty.
            if (txt_content.Text.Trim() == "")
            {
                MessageBox.Show("申请内容不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_content.Focus();
                return;
            }
            try
            {
                // The state literal '待审核' is the value FrmAPPFORASK lists as pending, and apptime
                // comes from the database clock.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into raldeza_application(appkind,appuser,content,apptime,state) values(:appkind,:appuser,:content,sysdate,'待审核')",
                    new OracleParameter("appkind", kind), new OracleParameter("appuser", Utility.userName), new OracleParameter("content", txt_content.Text.Trim()));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("申请提交失败:" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
