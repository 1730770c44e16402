/*
 * Adds or edits one patroler row. The parameterless constructor means a new record, while the
 * five-argument one fills the fields and sets dbid, which switches saving from insert to update. A
 * save validates the name and age, then runs one parameterised statement. It raises reloadGrid(1)
 * and closes with OK, but a database error only shows a message.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 巡检人员新增/编辑：patroler 表的一行（姓名、性别、年龄、电话）。新增的人员为离线状态，初始密码 111111
    /// （与 FrmPatrolerManager 的重置密码相同）。保存后触发 reloadGrid(1) 并关闭。
    /// </summary>
    public partial class FrmPatrolerEdit : Office2007Form
    {
        public event ReloadPatrolerGrid reloadGrid;
        /// <summary>
        /// An empty string means insert mode; any other value is the row key and goes through
        /// long.Parse on save.
        /// </summary>
        private string dbid = "";

        public FrmPatrolerEdit()
        {
            InitializeComponent();
            // Starts a new record with the first sex item already selected, since the DropDownList
            // style allows no free text.
            combo_sex.SelectedIndex = 0;
        }

        public FrmPatrolerEdit(string dbid, string username, string age, string sex, string phone)
            : this()
        {
            this.dbid = dbid;
            Text = "巡检人员编辑";
            txt_username.Text = username;
            txt_age.Text = age;
            combo_sex.SelectedItem = sex;
            txt_phone.Text = phone;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            int age;
            bool ok = txt_username.Text.Trim() != "";
            errorProvider1.SetError(txt_username, ok ? "" : "姓名不能为空");
            // Both checks run before returning, so each box shows its own error. For example, "0"
            // and "150" fail while " 42 " passes after trimming.
            bool ageOk = int.TryParse(txt_age.Text.Trim(), out age) && age > 0 && age < 150;
            errorProvider1.SetError(txt_age, ageOk ? "" : "请输入1到149之间的整数");
            if (!ok || !ageOk)
                return;
            // The fifth parameter depends on the mode. Insert binds the MD5Encrypt2 hash of the
            // fixed initial password, and update binds the key for the where clause, so there is
            // never a dbid on insert or a password on update.
            OracleParameter[] ps = new OracleParameter[]
            {
                new OracleParameter("username", txt_username.Text.Trim()),
                new OracleParameter("sex", Convert.ToString(combo_sex.SelectedItem)),
                new OracleParameter("age", age),
                new OracleParameter("phone", txt_phone.Text.Trim()),
                dbid == "" ? new OracleParameter("password", Utility.MD5Encrypt2("111111")) : new OracleParameter("dbid", long.Parse(dbid))
            };
            string sql = dbid == ""
                ? "insert into patroler (username,sex,age,phonenum,accountstate,password) values (:username,:sex,:age,:phone,'OFFLINE',:password)"
                : "update patroler set username=:username,sex=:sex,age=:age,phonenum=:phone where dbid=:dbid";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql, ps);
            }
            catch (Exception ex)
            {
                MessageBox.Show("巡检人员保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when the statement did not throw, so the grid reloads only after a
            // successful save.
            if (reloadGrid != null)
                reloadGrid(1);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
