/*
 * Lists roles and passes the query, key column, delete statement and role-editor factory to the
 * base class; the grid is filled when the form loads.
 */
using System;

namespace Zallavo
{
    /// <summary>
    /// 角色管理：raldeza_role 的列表（含所属权限），新增、编辑（FrmRole）和删除。
    /// </summary>
    public partial class FrmRoleMgr : FrmMgrBase
    {
        public FrmRoleMgr()
        {
            InitializeComponent();
            // The left join keeps roles whose pid matches no permission, with an empty 权限名称.
            SetList(dataGridViewX1,
                "select raldeza_role.\"id\",raldeza_role.\"name\",raldeza_perm.\"name\" as \"权限名称\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_role left join raldeza_perm on raldeza_role.\"pid\"=raldeza_perm.\"id\" order by raldeza_role.\"id\"",
                "编号", "delete from raldeza_role where \"id\"=:id", id => new FrmRole(id));
        }

        private void FrmRoleMgr_Load(object sender, EventArgs e)
        {
            reload();
        }
    }
}
