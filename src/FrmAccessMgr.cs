using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 访问权限管理：raldeza_permresc 的每个权限-资源对，新增、编辑（FrmAccess，按权限）和删除一对。
    /// </summary>
    public partial class FrmAccessMgr : Office2007Form
    {
        public FrmAccessMgr()
        {
            InitializeComponent();
        }

        private void FrmAccessMgr_Load(object sender, EventArgs e)
        {
            reload();
        }

        private void reload()
        {
            // The constant columns 编辑 and 删除 give the link text, as in FrmPermMgr.
            string sql = "select raldeza_permresc.\"permid\",raldeza_permresc.\"rescid\",raldeza_perm.\"name\" as \"权限名称\",raldeza_resc.\"name\" as \"资源名称\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_permresc left join raldeza_perm on raldeza_permresc.\"permid\"=raldeza_perm.\"id\" left join raldeza_resc on raldeza_permresc.\"rescid\"=raldeza_resc.\"id\" order by raldeza_permresc.\"permid\",raldeza_permresc.\"rescid\"";
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            int id = Convert.ToInt32(dataGridViewX1.Rows[e.RowIndex].Cells["权限编号"].Value);
            if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "编辑")
            {
                FrmAccess frm = new FrmAccess(id);
                if (frm.ShowDialog() == DialogResult.OK)
                    reload();
            }
            else if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "删除")
            {
                if (MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                try
                {
                    OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "delete from raldeza_permresc where \"permid\"=:permid and \"rescid\"=:rescid",
                        new OracleParameter("permid", id), new OracleParameter("rescid", dataGridViewX1.Rows[e.RowIndex].Cells["资源编号"].Value));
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
            FrmAccess frm = new FrmAccess(-1);
            if (frm.ShowDialog() == DialogResult.OK)
                reload();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
