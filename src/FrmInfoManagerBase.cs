using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// What FrmRoleInfoManager and SysRescInfoManager share: the names of one GHFX table (sysname 'GHFX') in dataGridViewX1,
    /// txt_name showing the selected one, btn_add / btn_edit / btn_del adding, renaming and deleting a name, which may not
    /// be empty nor used by another row. A form calls SetTable after InitializeComponent.
    /// </summary>
    public class FrmInfoManagerBase : Office2007Form
    {
        private DataGridView grid;
        private TextBox txtName;
        private string table;
        private string key;
        private string name;
        private string what;

        /// <summary>
        /// key is the table's id column, name its name column (both also the names of the grid's columns and of the SQL
        /// parameters); what names a row in the messages (角色, 资源).
        /// </summary>
        protected void SetTable(DataGridView grid, TextBox txtName, string table, string key, string name, string what)
        {
            this.grid = grid;
            this.txtName = txtName;
            this.table = table;
            this.key = key;
            this.name = name;
            this.what = what;
        }

        protected void reloadGrid()
        {
            grid.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select " + key + "," + name + " from " + table + " where sysname='GHFX' order by " + key).Tables[0];
        }

        /// <summary>
        /// Runs before a row is deleted (id = its key).
        /// </summary>
        protected virtual void deleting(int id)
        {
        }

        protected void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            // grid is still null while InitializeComponent runs (no rows then)
            if (grid != null && grid.CurrentRow != null)
                txtName.Text = Convert.ToString(grid.CurrentRow.Cells[name].Value);
        }

        /// <summary>
        /// The name may not be empty nor used by another row (id = the row being renamed, -1 for a new one).
        /// </summary>
        private bool checkName(int id)
        {
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(what + "名称不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return false;
            }
            object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                "select count(*) from " + table + " where " + name + "=:" + name + " and sysname='GHFX' and " + key + "<>:" + key,
                new OracleParameter(name, txtName.Text.Trim()), new OracleParameter(key, id));
            if (Convert.ToInt32(count) > 0)
            {
                MessageBox.Show(what + "已存在！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private bool rowSelected()
        {
            if (grid.CurrentRow != null)
                return true;
            MessageBox.Show("请选择" + what + "！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        protected void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                if (!checkName(-1))
                    return;
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into " + table + "(" + name + ",sysname) values(:" + name + ",'GHFX')", new OracleParameter(name, txtName.Text.Trim()));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(what + "新增失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected void btn_edit_Click(object sender, EventArgs e)
        {
            if (!rowSelected())
                return;
            try
            {
                int id = Convert.ToInt32(grid.CurrentRow.Cells[key].Value);
                if (!checkName(id))
                    return;
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update " + table + " set " + name + "=:" + name + " where " + key + "=:" + key,
                    new OracleParameter(name, txtName.Text.Trim()), new OracleParameter(key, id));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(what + "修改失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected void btn_del_Click(object sender, EventArgs e)
        {
            if (!rowSelected())
                return;
            if (MessageBox.Show("确定删除？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                int id = Convert.ToInt32(grid.CurrentRow.Cells[key].Value);
                deleting(id);
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "delete from " + table + " where " + key + "=:" + key, new OracleParameter(key, id));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show(what + "删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
