/*
 * Edits one row of raldeza_userstatus. On load, the user and role drop-downs are filled first,
 * then the row from EditedRow, if there is one, selects its username and rid in them. The save
 * button hands both chosen values, as username and rid parameters, to Save along with an insert
 * and an update statement.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// 用户角色：新增（id = -1）或编辑 raldeza_userstatus 的一行（用户名 → raldeza_role 的角色，MainFrm.configResource 按它找资源）。
    /// </summary>
    public partial class FrmUserRepo : FrmRowEditBase
    {
        public FrmUserRepo(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmUserRepo_Load(object sender, EventArgs e)
        {
            // The combos are filled before the row is read, because setting SelectedValue only
            // selects something when a matching item is already bound.
            FillCombo(comboBoxEx1, "username", "username", "select username from raldeza_userinfotest order by username");
            FillCombo(comboBoxEx2, "name", "id", "select \"id\",\"name\" from raldeza_role order by \"id\"");
            DataRow row = EditedRow("select \"username\",\"rid\" from raldeza_userstatus where \"id\"=:id");
            if (row != null)
            {
                comboBoxEx1.SelectedValue = row["username"];
                comboBoxEx2.SelectedValue = row["rid"];
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedValue == null || comboBoxEx2.SelectedValue == null)
            {
                MessageBox.Show("请选择用户和角色！", "提示");
                return;
            }
            Save("insert into raldeza_userstatus(\"username\",\"rid\") values(:username,:rid)", "update raldeza_userstatus set \"username\"=:username,\"rid\"=:rid where \"id\"=:id",
                new OracleParameter("username", comboBoxEx1.SelectedValue), new OracleParameter("rid", comboBoxEx2.SelectedValue));
        }
    }
}
