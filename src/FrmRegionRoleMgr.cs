/*
 * Keeps raldeza_regionrole pairs in step with a grid. Load fills the two combos from
 * raldeza_region and raldeza_role and then binds the grid to the joined pairs. Adding checks that
 * the chosen pair is not already stored before it inserts the pair. Deleting removes one row by
 * its hidden id. Both actions reload the grid afterwards, so it always shows the table as it
 * stands.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 部门角色管理：部门（raldeza_region）与角色（raldeza_role）的对应（raldeza_regionrole，见 Database/045_admin.sql），添加和删除。
    /// </summary>
    public partial class FrmRegionRoleMgr : Office2007Form
    {
        public FrmRegionRoleMgr()
        {
            InitializeComponent();
        }

        private void FrmRegionRoleMgr_Load(object sender, EventArgs e)
        {
            // SelectedValue of these combos is what the add handler later binds as regionid and
            // roleid.
            FrmRowEditBase.FillCombo(comboBoxEx1, "name", "id", "select \"id\",\"name\" from raldeza_region order by \"id\"");
            FrmRowEditBase.FillCombo(comboBoxEx2, "name", "id", "select \"id\",\"name\" from raldeza_role order by \"id\"");
            reload();
        }

        private void reload()
        {
            // The aliases 部门名称, 角色名称 and 删除 must match the designer columns' DataPropertyName, and
            // id feeds the hidden 编号 column. If an alias is renamed, that column stays empty. The
            // inner joins drop any pair whose region or role row no longer exists.
            string sql = "select raldeza_regionrole.\"id\",raldeza_region.\"name\" as \"部门名称\",raldeza_role.\"name\" as \"角色名称\",'删除' as \"删除\"" +
                " from raldeza_regionrole join raldeza_region on raldeza_regionrole.\"regionid\"=raldeza_region.\"id\"" +
                " join raldeza_role on raldeza_regionrole.\"roleid\"=raldeza_role.\"id\" order by raldeza_regionrole.\"id\"";
            // Each call replaces the DataSource with a newly read table rather than merging rows.
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // A combo gives null when its list is empty or nothing is picked, and the handler
            // stops before any database call.
            if (comboBoxEx1.SelectedValue == null || comboBoxEx2.SelectedValue == null)
            {
                MessageBox.Show("请选择部门和角色！", "提示");
                return;
            }
            try
            {
                OracleParameter[] ps = { new OracleParameter("regionid", comboBoxEx1.SelectedValue), new OracleParameter("roleid", comboBoxEx2.SelectedValue) };
                object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select count(*) from raldeza_regionrole where \"regionid\"=:regionid and \"roleid\"=:roleid", ps);
                // count(*) comes back as an object. A value of 1 means the pair already exists,
                // and the handler returns without inserting.
                if (Convert.ToInt32(count) > 0)
                {
                    MessageBox.Show("该部门已有此角色！", "提示");
                    return;
                }
                // New parameter objects are built for the insert instead of passing ps a second
                // time.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into raldeza_regionrole(\"regionid\",\"roleid\") values(:regionid,:roleid)",
                    new OracleParameter("regionid", comboBoxEx1.SelectedValue), new OracleParameter("roleid", comboBoxEx2.SelectedValue));
                reload();
            }
            catch (Exception ex)
            {
                // A failure in either the check or the insert shows the full exception text, and
                // the grid is not reloaded.
                MessageBox.Show("添加失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (-1), on the row header (-1 column) or on any column not
            // headed 删除 do nothing.
            if (e.RowIndex == -1 || e.ColumnIndex == -1 || dataGridViewX1.Columns[e.ColumnIndex].HeaderText != "删除")
                return;
            if (MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // The key is read from the hidden 编号 column, which holds regionrole id.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "delete from raldeza_regionrole where \"id\"=:id",
                    new OracleParameter("id", Convert.ToInt32(dataGridViewX1.Rows[e.RowIndex].Cells["编号"].Value)));
                reload();
            }
            catch (Exception ex)
            {
                MessageBox.Show("删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
