/*
 * Lets the user pick an account of system GHFX from raldeza_userinfotest and overwrite its stored
 * password with the hashed DefaultPassword.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 重置密码：管理员把所选用户在 raldeza_userinfotest 的密码重置为 111111（与巡检员重置相同）。
    /// </summary>
    public partial class Frm_password_reset : Office2007Form
    {
        private const string DefaultPassword = "111111";

        public Frm_password_reset()
        {
            InitializeComponent();
        }

        private void Frm_password_reset_Load(object sender, EventArgs e)
        {
            // The combo shows username and carries id as its value, listing only GHFX rows in name
            // order.
            FrmRowEditBase.FillCombo(combo_user, "username", "id", "select id,username from raldeza_userinfotest where sysname='GHFX' order by username");
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, for example when the query returned
            // no users.
            if (combo_user.SelectedValue == null)
            {
                MessageBox.Show("请选择用户！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The value is bound as a parameter and stored as the output of
                // Utility.MD5Encrypt2, not as the plain string.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_userinfotest set password=:password where id=:id",
                    new OracleParameter("password", Utility.MD5Encrypt2(DefaultPassword)), new OracleParameter("id", combo_user.SelectedValue));
                lab_msg.Text = "用户 " + combo_user.Text + " 的密码已重置为" + DefaultPassword;
            }
            catch (Exception ex)
            {
                // On failure the label keeps its previous text, and the full exception text is
                // shown.
                MessageBox.Show("密码重置失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
