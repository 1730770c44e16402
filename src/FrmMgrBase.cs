using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// What the list forms FrmOperMgr, FrmRESCMgr, FrmRoleMgr, FrmUserRepoMgr and FrmAccessMgr share: dataGridViewX1 lists
    /// one table, its link columns 编辑 and 删除 open the form's dialog on the row or delete the row, buttonX1 opens the
    /// dialog for a new row (id -1) and buttonX2 closes. A form calls SetList after InitializeComponent.
    /// </summary>
    public class FrmMgrBase : Office2007Form
    {
        private DataGridView grid;
        private string listSql;
        private string idColumn;
        private string deleteSql;
        private Func<int, Form> dialog;

        /// <summary>
        /// listSql gives the rows and the constant columns 编辑 and 删除 (the link text, as in FrmPermMgr); idColumn holds
        /// the id given to the dialog; deleteSql deletes one row with the parameters of DeleteKeys.
        /// </summary>
        protected void SetList(DataGridView grid, string listSql, string idColumn, string deleteSql, Func<int, Form> dialog)
        {
            this.grid = grid;
            this.listSql = listSql;
            this.idColumn = idColumn;
            this.deleteSql = deleteSql;
            this.dialog = dialog;
        }

        protected void reload()
        {
            grid.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, listSql).Tables[0];
        }

        /// <summary>
        /// 删除语句的参数：默认为编号 :id
        /// </summary>
        protected virtual OracleParameter[] DeleteKeys(DataGridViewRow row, int id)
        {
            return new[] { new OracleParameter("id", id) };
        }

        protected void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1 || e.ColumnIndex == -1)
                return;
            int id = Convert.ToInt32(grid.Rows[e.RowIndex].Cells[idColumn].Value);
            if (grid.Columns[e.ColumnIndex].HeaderText == "编辑")
            {
                edit(id);
            }
            else if (grid.Columns[e.ColumnIndex].HeaderText == "删除")
            {
                if (MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                try
                {
                    OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, deleteSql, DeleteKeys(grid.Rows[e.RowIndex], id));
                    reload();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        protected void buttonX1_Click(object sender, EventArgs e)
        {
            edit(-1);
        }

        protected void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void edit(int id)
        {
            if (dialog(id).ShowDialog() == DialogResult.OK)
                reload();
        }
    }
}
