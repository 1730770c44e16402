/*
 * Lists user-role rows through SetList, which also gets the delete statement and a factory that
 * opens FrmUserRepo for a row id; reload fills the list on Load.
 */
using System;

namespace Zallavo
{
    /// <summary>
    /// 用户角色管理：raldeza_userstatus 的列表（用户名和角色），新增、编辑（FrmUserRepo）和删除。
    /// </summary>
    public partial class FrmUserRepoMgr : FrmMgrBase
    {
        public FrmUserRepoMgr()
        {
            InitializeComponent();
            // The left join keeps rows whose rid matches no role, leaving 角色名称 empty for them.
            SetList(dataGridViewX1,
                "select raldeza_userstatus.\"id\",raldeza_userstatus.\"username\",raldeza_role.\"name\" as \"角色名称\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_userstatus left join raldeza_role on raldeza_userstatus.\"rid\"=raldeza_role.\"id\" order by raldeza_userstatus.\"id\"",
                "编号", "delete from raldeza_userstatus where \"id\"=:id", id => new FrmUserRepo(id));
        }

        private void FrmUserRepoMgr_Load(object sender, EventArgs e)
        {
            reload();
        }
    }
}
