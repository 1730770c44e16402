using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// 角色管理：raldeza_userroletest 的角色（NT 为名称，ROLE 为用户表 RID 所指的键）。授权由 FrmRoleRescManager 完成。
    /// </summary>
    public partial class FrmRoleInfoManager : FrmInfoManagerBase
    {
        public static bool IS_OPEN = false;

        public FrmRoleInfoManager()
        {
            InitializeComponent();
            SetTable(dataGridViewX1, txt_name, "raldeza_userroletest", "role", "nt", "角色");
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

        protected override void deleting(int role)
        {
            // Users of the deleted role are left without a role rather than pointing at a missing one.
            OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                "update raldeza_userinfotest set rid=null where rid=:role", new OracleParameter("role", role));
        }
    }
}
