/*
 * Adds or edits one account row. The constructor's ID selects insert or update, Load shows the
 * stored username, and OK validates the input, rejects a duplicate username, writes the row, and
 * raises reloadGrid before closing with OK.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 用户新增/编辑：raldeza_userinfotest 的一个账号（sysname='GHFX'），密码存 Utility.MD5Encrypt2 的值。
    /// </summary>
    public partial class FrmSysUserInfoEdit : Office2007Form
    {
        /// <summary>
        /// Raised after a save so the user list (FrmSysUserInfoManger.reloadGrid) shows the account.
        /// </summary>
        public event ReloadSysUserInfoGrid reloadGrid;

        // -1 = new account, otherwise the ID of the account to edit.
        private int id;

        /// <summary>
        /// Chains to the ID constructor with -1, which puts the form in add mode.
        /// </summary>
        public FrmSysUserInfoEdit() : this(-1)
        {
        }

        public FrmSysUserInfoEdit(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmSysUserInfoEdit_Load(object sender, EventArgs e)
        {
            // Only the username is loaded; both password boxes stay empty so an edit can leave the
            // password unchanged.
            if (id != -1)
            {
                Text = "用户编辑";
                txt_username.Text = Convert.ToString(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select username from raldeza_userinfotest where id=:id", new OracleParameter("id", id)));
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string username = txt_username.Text.Trim();
            if (username == "")
            {
                MessageBox.Show("账号不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_username.Focus();
                return;
            }
            // An edit with both password boxes empty keeps the old password.
            if (id == -1 && txt_password.Text == "")
            {
                MessageBox.Show("密码不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_password.Focus();
                return;
            }
            // In edit mode two empty boxes are equal and pass this check.
            if (txt_password.Text != txt_password2.Text)
            {
                MessageBox.Show("两次输入的密码不一致！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_password2.Focus();
                return;
            }
            try
            {
                // The id<>:id condition excludes the account's own row when editing. With -1,
                // every row whose ID isn't -1 is counted.
                object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select count(*) from raldeza_userinfotest where username=:username and id<>:id",
                    new OracleParameter("username", username), new OracleParameter("id", id));
                if (Convert.ToInt32(count) > 0)
                {
                    MessageBox.Show("账号已存在！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txt_username.Focus();
                    return;
                }
                string sql;
                // There are three statements: insert, rename only, or rename plus new password
                // hash.
                if (id == -1)
                    sql = "insert into raldeza_userinfotest(username,password,sysname) values(:username,:password,'GHFX')";
                else if (txt_password.Text == "")
                    sql = "update raldeza_userinfotest set username=:username where id=:id";
                else
                    sql = "update raldeza_userinfotest set username=:username,password=:password where id=:id";
                // All three parameters are always passed. The password parameter is always the
                // hash of the first password box, even when empty.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("username", username), new OracleParameter("password", Utility.MD5Encrypt2(txt_password.Text)), new OracleParameter("id", id));
                // Raised before Close so the list refreshes while this form still exists.
                if (reloadGrid != null)
                    reloadGrid(1);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // On failure the form stays open with its input intact.
                MessageBox.Show("用户保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
