/*
 * Binds the shared manager base to the raldeza_userresctest table, and keeps a static flag that
 * Load raises and FormClosing lowers, so other code can tell whether this window is open.
 */
using System;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// 资源管理：raldeza_userresctest 的资源名称（功能区按钮和选项卡的标题），FrmRoleRescManager 把它们授予角色。
    /// </summary>
    public partial class SysRescInfoManager : FrmInfoManagerBase
    {
        public static bool IS_OPEN = false;

        public SysRescInfoManager()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because it is handed the grid and text box that
            // call creates.
            SetTable(dataGridViewX1, txt_name, "raldeza_userresctest", "id", "resc", "资源");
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
    }
}
