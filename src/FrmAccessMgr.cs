/*
 * Shows every permission-resource pair of raldeza_permresc with its permission and resource names
 * in a grid, and hands the base class this query, a delete statement and an FrmAccess factory
 * keyed by permission id; deleting a row binds both halves of the pair.
 */
using System;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// 访问权限管理：raldeza_permresc 的每个权限-资源对，新增、编辑（FrmAccess，按权限）和删除一对。
    /// </summary>
    public partial class FrmAccessMgr : FrmMgrBase
    {
        public FrmAccessMgr()
        {
            InitializeComponent();
            // Left joins keep a pair listed even when its permission or resource row no longer
            // exists, with an empty name.
            SetList(dataGridViewX1,
                "select raldeza_permresc.\"permid\",raldeza_permresc.\"rescid\",raldeza_perm.\"name\" as \"权限名称\",raldeza_resc.\"name\" as \"资源名称\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_permresc left join raldeza_perm on raldeza_permresc.\"permid\"=raldeza_perm.\"id\" left join raldeza_resc on raldeza_permresc.\"rescid\"=raldeza_resc.\"id\" order by raldeza_permresc.\"permid\",raldeza_permresc.\"rescid\"",
                "权限编号", "delete from raldeza_permresc where \"permid\"=:permid and \"rescid\"=:rescid", id => new FrmAccess(id));
        }

        private void FrmAccessMgr_Load(object sender, EventArgs e)
        {
            reload();
        }

        protected override OracleParameter[] DeleteKeys(DataGridViewRow row, int id)
        {
            // The parameter names must match :permid and :rescid in the delete statement given to
            // SetList.
            return new[] { new OracleParameter("permid", id), new OracleParameter("rescid", row.Cells["资源编号"].Value) };
        }
    }
}
