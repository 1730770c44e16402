using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 权限信息：新增（id = -1）或编辑 raldeza_perm 的一行，操作（oid）取自 raldeza_oper。
    /// </summary>
    public partial class FrmPerm : Office2007Form
    {
        private int id;

        public FrmPerm(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmPerm_Load(object sender, EventArgs e)
        {
            comboBoxEx1.DisplayMember = "name";
            comboBoxEx1.ValueMember = "id";
            comboBoxEx1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"id\",\"name\" from raldeza_oper order by \"id\"").Tables[0];
            if (id == -1)
                return;
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"name\",\"oid\" from raldeza_perm where \"id\"=:id", new OracleParameter("id", id)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                textBoxX1.Text = dt.Rows[0]["name"].ToString();
                comboBoxEx1.SelectedValue = dt.Rows[0]["oid"];
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (textBoxX1.Text.Trim() == "")
            {
                MessageBox.Show("权限名称不能为空！", "提示");
                textBoxX1.Focus();
                return;
            }
            string sql = id == -1 ? "insert into raldeza_perm(\"name\",\"oid\") values(:name,:oid)"
                : "update raldeza_perm set \"name\"=:name,\"oid\"=:oid where \"id\"=:id";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("oid", comboBoxEx1.SelectedValue ?? DBNull.Value),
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
