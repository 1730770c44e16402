using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 用户角色：新增（id = -1）或编辑 raldeza_userstatus 的一行（用户名 → raldeza_role 的角色，MainFrm.configResource 按它找资源）。
    /// </summary>
    public partial class FrmUserRepo : Office2007Form
    {
        private int id;

        public FrmUserRepo(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmUserRepo_Load(object sender, EventArgs e)
        {
            comboBoxEx1.DisplayMember = "username";
            comboBoxEx1.ValueMember = "username";
            comboBoxEx1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select username from raldeza_userinfotest order by username").Tables[0];
            comboBoxEx2.DisplayMember = "name";
            comboBoxEx2.ValueMember = "id";
            comboBoxEx2.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"id\",\"name\" from raldeza_role order by \"id\"").Tables[0];
            if (id == -1)
                return;
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"username\",\"rid\" from raldeza_userstatus where \"id\"=:id", new OracleParameter("id", id)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                comboBoxEx1.SelectedValue = dt.Rows[0]["username"];
                comboBoxEx2.SelectedValue = dt.Rows[0]["rid"];
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedValue == null || comboBoxEx2.SelectedValue == null)
            {
                MessageBox.Show("请选择用户和角色！", "提示");
                return;
            }
            string sql = id == -1 ? "insert into raldeza_userstatus(\"username\",\"rid\") values(:username,:rid)"
                : "update raldeza_userstatus set \"username\"=:username,\"rid\"=:rid where \"id\"=:id";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("username", comboBoxEx1.SelectedValue), new OracleParameter("rid", comboBoxEx2.SelectedValue),
                    new OracleParameter("id", id));
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
