/*
 * Lets the logged-in user change their password in raldeza_userinfotest under sysname 'GHFX'.
 * IS_OPEN is a static flag that is set on Load and cleared on FormClosing, so other code can tell
 * whether a dialog is showing. On OK, the inputs are checked locally. The old password's
 * Utility.MD5Encrypt2 value must match an existing row before the new value is written. Any
 * database exception shows a message and leaves the dialog open.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 密码修改：登录用户（Utility.userName）修改自己在 raldeza_userinfotest 的密码。
    /// </summary>
    public partial class FrmChangePassword : Office2007Form
    {
        /// <summary>
        /// Being static, the flag is shared by all instances rather than tracking one dialog.
        /// </summary>
        public static bool IS_OPEN = false;

        public FrmChangePassword()
        {
            InitializeComponent();
        }

        private void FrmChangePassword_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
        }

        private void FrmChangePassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // An empty confirmation box is not tested here, but it fails the mismatch check
            // whenever the new password is non-empty.
            if (txt_old.Text == "" || txt_new.Text == "")
            {
                MessageBox.Show("密码不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txt_new.Text != txt_new2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_new2.Focus();
                return;
            }
            try
            {
                // The stored column is compared with the hashed input, so it must hold values
                // produced by Utility.MD5Encrypt2.
                object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select count(*) from raldeza_userinfotest where username=:username and password=:password and sysname='GHFX'",
                    new OracleParameter("username", Utility.userName), new OracleParameter("password", Utility.MD5Encrypt2(txt_old.Text)));
                if (Convert.ToInt32(count) == 0)
                {
                    MessageBox.Show("原密码不正确！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_old.Focus();
                    return;
                }
                // The update's return value is ignored, and DialogResult becomes OK only if the
                // update returns without throwing.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_userinfotest set password=:password where username=:username and sysname='GHFX'",
                    new OracleParameter("password", Utility.MD5Encrypt2(txt_new.Text)), new OracleParameter("username", Utility.userName));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("密码修改失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
