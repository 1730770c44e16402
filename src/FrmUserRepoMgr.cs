using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 用户角色管理：raldeza_userstatus 的列表（用户名和角色），新增、编辑（FrmUserRepo）和删除。
    /// </summary>
    public partial class FrmUserRepoMgr : Office2007Form
    {
        public FrmUserRepoMgr()
        {
            InitializeComponent();
        }

        private void FrmUserRepoMgr_Load(object sender, EventArgs e)
        {
            reload();
        }

        private void reload()
        {
            // The constant columns 编辑 and 删除 give the link text, as in FrmPermMgr.
            string sql = "select raldeza_userstatus.\"id\",raldeza_userstatus.\"username\",raldeza_role.\"name\" as \"角色名称\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_userstatus left join raldeza_role on raldeza_userstatus.\"rid\"=raldeza_role.\"id\" order by raldeza_userstatus.\"id\"";
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            int id = Convert.ToInt32(dataGridViewX1.Rows[e.RowIndex].Cells["编号"].Value);
            if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "编辑")
            {
                FrmUserRepo frm = new FrmUserRepo(id);
                if (frm.ShowDialog() == DialogResult.OK)
                    reload();
            }
            else if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "删除")
            {
                if (MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                try
                {
                    OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "delete from raldeza_userstatus where \"id\"=:id",
                        new OracleParameter("id", id));
                    reload();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            FrmUserRepo frm = new FrmUserRepo(-1);
            if (frm.ShowDialog() == DialogResult.OK)
                reload();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
