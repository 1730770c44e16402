using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 角色管理：raldeza_userroletest 的角色（NT 为名称，ROLE 为用户表 RID 所指的键）。授权由 FrmRoleRescManager 完成。
    /// </summary>
    public partial class FrmRoleInfoManager : Office2007Form
    {
        public static bool IS_OPEN = false;

        public FrmRoleInfoManager()
        {
            InitializeComponent();
        }

        private void FrmRoleInfoManager_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
            reloadGrid();
        }

        private void FrmRoleInfoManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
        }

        private void reloadGrid()
        {
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select role,nt from raldeza_userroletest where sysname='GHFX' order by role").Tables[0];
        }

        private void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow != null)
                txt_name.Text = Convert.ToString(dataGridViewX1.CurrentRow.Cells["nt"].Value);
        }

        /// <summary>
        /// The name may not be empty nor used by another role (role = the row being renamed, -1 for a new one).
        /// </summary>
        private bool checkName(int role)
        {
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show("角色名称不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_name.Focus();
                return false;
            }
            object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                "select count(*) from raldeza_userroletest where nt=:nt and sysname='GHFX' and role<>:role",
                new OracleParameter("nt", txt_name.Text.Trim()), new OracleParameter("role", role));
            if (Convert.ToInt32(count) > 0)
            {
                MessageBox.Show("角色已存在！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            try
            {
                if (!checkName(-1))
                    return;
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into raldeza_userroletest(nt,sysname) values(:nt,'GHFX')", new OracleParameter("nt", txt_name.Text.Trim()));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show("角色新增失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow == null)
            {
                MessageBox.Show("请选择角色！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                int role = Convert.ToInt32(dataGridViewX1.CurrentRow.Cells["role"].Value);
                if (!checkName(role))
                    return;
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_userroletest set nt=:nt where role=:role",
                    new OracleParameter("nt", txt_name.Text.Trim()), new OracleParameter("role", role));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show("角色修改失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow == null)
            {
                MessageBox.Show("请选择角色！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定删除？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                int role = Convert.ToInt32(dataGridViewX1.CurrentRow.Cells["role"].Value);
                // Users of the deleted role are left without a role rather than pointing at a missing one.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_userinfotest set rid=null where rid=:role", new OracleParameter("role", role));
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "delete from raldeza_userroletest where role=:role", new OracleParameter("role", role));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show("角色删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
