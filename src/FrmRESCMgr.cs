using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 资源管理：raldeza_resc 的列表，新增、编辑（FrmRESC）和删除。
    /// </summary>
    public partial class FrmRESCMgr : Office2007Form
    {
        public FrmRESCMgr()
        {
            InitializeComponent();
        }

        private void FrmRESCMgr_Load(object sender, EventArgs e)
        {
            reload();
        }

        private void reload()
        {
            // The constant columns 编辑 and 删除 give the link text, as in FrmPermMgr.
            string sql = "select \"id\",\"name\",\"pname\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_resc order by \"id\"";
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            int id = Convert.ToInt32(dataGridViewX1.Rows[e.RowIndex].Cells["编号"].Value);
            if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "编辑")
            {
                FrmRESC frm = new FrmRESC(id);
                if (frm.ShowDialog() == DialogResult.OK)
                    reload();
            }
            else if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "删除")
            {
                if (MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                try
                {
                    OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "delete from raldeza_resc where \"id\"=:id",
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
            FrmRESC frm = new FrmRESC(-1);
            if (frm.ShowDialog() == DialogResult.OK)
                reload();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
