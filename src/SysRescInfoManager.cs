using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 资源管理：raldeza_userresctest 的资源名称（功能区按钮和选项卡的标题），FrmRoleRescManager 把它们授予角色。
    /// </summary>
    public partial class SysRescInfoManager : Office2007Form
    {
        public static bool IS_OPEN = false;

        public SysRescInfoManager()
        {
            InitializeComponent();
        }

        private void SysRescInfoManager_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
            reloadGrid();
        }

        private void SysRescInfoManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
        }

        private void reloadGrid()
        {
            dataGridViewX1.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select id,resc from raldeza_userresctest where sysname='GHFX' order by id").Tables[0];
        }

        private void dataGridViewX1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow != null)
                txt_name.Text = Convert.ToString(dataGridViewX1.CurrentRow.Cells["resc"].Value);
        }

        /// <summary>
        /// The name may not be empty nor used by another resource (id = the row being renamed, -1 for a new one).
        /// </summary>
        private bool checkName(int id)
        {
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show("资源名称不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_name.Focus();
                return false;
            }
            object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                "select count(*) from raldeza_userresctest where resc=:resc and sysname='GHFX' and id<>:id",
                new OracleParameter("resc", txt_name.Text.Trim()), new OracleParameter("id", id));
            if (Convert.ToInt32(count) > 0)
            {
                MessageBox.Show("资源已存在！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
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
                    "insert into raldeza_userresctest(resc,sysname) values(:resc,'GHFX')", new OracleParameter("resc", txt_name.Text.Trim()));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show("资源新增失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow == null)
            {
                MessageBox.Show("请选择资源！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                int id = Convert.ToInt32(dataGridViewX1.CurrentRow.Cells["id"].Value);
                if (!checkName(id))
                    return;
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "update raldeza_userresctest set resc=:resc where id=:id",
                    new OracleParameter("resc", txt_name.Text.Trim()), new OracleParameter("id", id));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show("资源修改失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            if (dataGridViewX1.CurrentRow == null)
            {
                MessageBox.Show("请选择资源！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定删除？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "delete from raldeza_userresctest where id=:id", new OracleParameter("id", Convert.ToInt32(dataGridViewX1.CurrentRow.Cells["id"].Value)));
                reloadGrid();
            }
            catch (Exception ex)
            {
                MessageBox.Show("资源删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
