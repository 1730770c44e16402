using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 角色管理：raldeza_role 的列表（含所属权限），新增、编辑（FrmRole）和删除。
    /// </summary>
    public partial class FrmRoleMgr : Office2007Form
    {
        public FrmRoleMgr()
        {
            InitializeComponent();
        }

        private void FrmRoleMgr_Load(object sender, EventArgs e)
        {
            reload();
        }

        private void reload()
        {
            // The constant columns 编辑 and 删除 give the link text, as in FrmPermMgr.
            string sql = "select raldeza_role.\"id\",raldeza_role.\"name\",raldeza_perm.\"name\" as \"权限名称\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_role left join raldeza_perm on raldeza_role.\"pid\"=raldeza_perm.\"id\" order by raldeza_role.\"id\"";
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            int id = Convert.ToInt32(dataGridViewX1.Rows[e.RowIndex].Cells["编号"].Value);
            if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "编辑")
            {
                FrmRole frm = new FrmRole(id);
                if (frm.ShowDialog() == DialogResult.OK)
                    reload();
            }
            else if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "删除")
            {
                if (MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                try
                {
                    OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "delete from raldeza_role where \"id\"=:id",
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
            FrmRole frm = new FrmRole(-1);
            if (frm.ShowDialog() == DialogResult.OK)
                reload();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
