using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 登录: reads the settings files, then checks the name and password against the GHFX users
    /// (the password is kept as Utility.MD5Encrypt2 of the text). On success it sets
    /// Utility.userName, Utility.userRole (the GID of the user's role, null when the user has
    /// none) and Utility.isNeedLogin, and closes with OK.
    /// </summary>
    public partial class FrmLogin : Office2007Form
    {
        public FrmLogin()
        {
            InitializeComponent();
            Utility.SetParams();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            string userName = txt_username.Text.Trim();
            if (userName == "" || txt_password.Text == "")
            {
                lbl_msg.Text = "请输入用户名和密码！";
                return;
            }
            try
            {
                string sql = "select raldeza_userroletest.\"GID\" from raldeza_userinfotest left join raldeza_userroletest on raldeza_userroletest.\"ROLE\" = raldeza_userinfotest.\"RID\"" +
                    " where raldeza_userinfotest.\"USERNAME\"=:username and raldeza_userinfotest.\"PASSWORD\"=:password and raldeza_userinfotest.sysname='GHFX'";
                DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("username", userName), new OracleParameter("password", Utility.MD5Encrypt2(txt_password.Text))).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    lbl_msg.Text = "用户名或密码错误！";
                    return;
                }
                Utility.userName = userName;
                Utility.userRole = dt.Rows[0][0] == DBNull.Value ? null : dt.Rows[0][0].ToString().Trim();
                Utility.isNeedLogin = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                lbl_msg.Text = "无法连接数据库：" + ex.Message;
            }
        }
    }
}
