using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 角色信息：新增（id = -1）或编辑 raldeza_role 的一行，权限（pid）取自 raldeza_perm。
    /// </summary>
    public partial class FrmRole : Office2007Form
    {
        private int id;

        public FrmRole(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmRole_Load(object sender, EventArgs e)
        {
            comboBoxEx1.DisplayMember = "name";
            comboBoxEx1.ValueMember = "id";
            comboBoxEx1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"id\",\"name\" from raldeza_perm order by \"id\"").Tables[0];
            if (id == -1)
                return;
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"name\",\"pid\" from raldeza_role where \"id\"=:id", new OracleParameter("id", id)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                textBoxX1.Text = dt.Rows[0]["name"].ToString();
                comboBoxEx1.SelectedValue = dt.Rows[0]["pid"];
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (textBoxX1.Text.Trim() == "")
            {
                MessageBox.Show("角色名称不能为空！", "提示");
                textBoxX1.Focus();
                return;
            }
            string sql = id == -1 ? "insert into raldeza_role(\"name\",\"pid\") values(:name,:pid)"
                : "update raldeza_role set \"name\"=:name,\"pid\"=:pid where \"id\"=:id";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("pid", comboBoxEx1.SelectedValue ?? DBNull.Value),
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
