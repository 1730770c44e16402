/*
 * Fills the grid from raldeza_resc through the inherited SetList, which gets the query, the hidden
 * key column 编号, the delete statement and a factory that opens FrmRESC for a row id; the Load
 * handler then fills the grid.
 */
using System;

namespace Zallavo
{
    /// <summary>
    /// 资源管理：raldeza_resc 的列表，新增、编辑（FrmRESC）和删除。
    /// </summary>
    public partial class FrmRESCMgr : FrmMgrBase
    {
        public FrmRESCMgr()
        {
            InitializeComponent();
            // The literal '编辑' and '删除' columns give every row the text shown in its edit and
            // delete cells.
            SetList(dataGridViewX1,
                "select \"id\",\"name\",\"pname\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_resc order by \"id\"",
                "编号", "delete from raldeza_resc where \"id\"=:id", id => new FrmRESC(id));
        }

        private void FrmRESCMgr_Load(object sender, EventArgs e)
        {
            reload();
        }
    }
}
