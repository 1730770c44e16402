using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 资源信息：新增（id = -1）或编辑 raldeza_resc 的一行（功能名称和上级名称；新行 aid 为 1，同 MainFrm.insertControlToDatabase）。
    /// </summary>
    public partial class FrmRESC : Office2007Form
    {
        private int id;

        public FrmRESC(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmRESC_Load(object sender, EventArgs e)
        {
            if (id == -1)
                return;
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"name\",\"pname\" from raldeza_resc where \"id\"=:id", new OracleParameter("id", id)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                textBoxX1.Text = dt.Rows[0]["name"].ToString();
                textBoxX2.Text = dt.Rows[0]["pname"].ToString();
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (textBoxX1.Text.Trim() == "")
            {
                MessageBox.Show("资源名称不能为空！", "提示");
                textBoxX1.Focus();
                return;
            }
            string sql = id == -1 ? "insert into raldeza_resc(\"name\",\"aid\",\"pname\") values(:name,1,:pname)"
                : "update raldeza_resc set \"name\"=:name,\"pname\"=:pname where \"id\"=:id";
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("pname", textBoxX2.Text.Trim()),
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
