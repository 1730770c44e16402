using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 操作信息：新增（id = -1）或编辑 raldeza_oper 的一行。
    /// </summary>
    public partial class FrmOper : Office2007Form
    {
        private int id;

        public FrmOper(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmOper_Load(object sender, EventArgs e)
        {
            if (id != -1)
                textBoxX1.Text = Convert.ToString(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select \"name\" from raldeza_oper where \"id\"=:id", new OracleParameter("id", id)));
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (textBoxX1.Text.Trim() == "")
            {
                MessageBox.Show("操作名称不能为空！", "提示");
                textBoxX1.Focus();
                return;
            }
            string sql = id == -1 ? "insert into raldeza_oper(\"name\") values(:name)"
                : "update raldeza_oper set \"name\"=:name where \"id\"=:id";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("id", id));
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
