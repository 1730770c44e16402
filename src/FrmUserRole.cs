/*
 * Assigns roles by writing rid in raldeza_userinfotest. The grid lists GHFX users with their role
 * names, and selecting a row moves the combo to that user's role. Confirming writes the combo's
 * role value for the selected id, then reloads the grid and reselects that user. IS_OPEN is
 * static, set on load and cleared on closing.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 用户授权：给 raldeza_userinfotest 的用户指定角色（RID = raldeza_userroletest.ROLE）。
    /// </summary>
    public partial class FrmUserRole : Office2007Form
    {
        public static bool IS_OPEN = false;

        public FrmUserRole()
        {
            InitializeComponent();
        }

        private void FrmUserRole_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
            // The combo is filled before reloadGrid, because selecting a grid row looks up that
            // row's nt text among the combo items.
            FrmRowEditBase.FillCombo(combo_role, "nt", "role", "select role,nt from raldeza_userroletest where sysname='GHFX' order by role");
            reloadGrid(-1);
        }

        private void FrmUserRole_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
        }

        /// <summary>
        /// Lists the users with their role names and selects the user with the given ID again.
        /// </summary>
        private void reloadGrid(int id)
        {
            // Rebinding replaces every row; the loop then makes the matching row current, which
            // raises SelectionChanged and brings the combo in line.
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select u.id,u.username,r.nt from raldeza_userinfotest u left join raldeza_userroletest r on u.rid=r.role where u.sysname='GHFX' order by u.id").Tables[0];
            foreach (DataGridViewRow row in dataGridViewX1.Rows)
            {
                // The visible username cell is used because a hidden id cell cannot be made
                // current.
                if (Convert.ToInt32(row.Cells["id"].Value) == id)
                    dataGridViewX1.CurrentCell = row.Cells["username"];
            }
        }

        // The combo shows the selected user's present role.
        private void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            // For a user with no role, nt converts to an empty string and FindStringExact gives
            // -1, which clears the combo, so confirming then asks for a role.
            if (dataGridViewX1.CurrentRow != null)
                combo_role.SelectedIndex = combo_role.FindStringExact(Convert.ToString(dataGridViewX1.CurrentRow.Cells["nt"].Value));
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow == null)
            {
                MessageBox.Show("请选择用户！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (combo_role.SelectedValue == null)
            {
                MessageBox.Show("请选择角色！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                combo_role.Focus();
                return;
            }
            try
            {
                int id = Convert.ToInt32(dataGridViewX1.CurrentRow.Cells["id"].Value);
                // The update's result isn't read; reloadGrid(id) then shows the new role name and
                // keeps the user selected.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_userinfotest set rid=:rid where id=:id",
                    new OracleParameter("rid", combo_role.SelectedValue), new OracleParameter("id", id));
                reloadGrid(id);
            }
            catch (Exception ex)
            {
                MessageBox.Show("用户授权失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
