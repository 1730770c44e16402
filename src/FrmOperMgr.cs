/*
 * Shows raldeza_oper rows ordered by id in dataGridViewX1, with constant 编辑 and 删除 columns.
 * SetList receives the delete statement and a factory that opens FrmOper for a row id, and the
 * grid is filled on load.
 */
using System;

namespace Zallavo
{
    /// <summary>
    /// 操作管理：raldeza_oper 的列表，新增、编辑（FrmOper）和删除。
    /// </summary>
    public partial class FrmOperMgr : FrmMgrBase
    {
        public FrmOperMgr()
        {
            InitializeComponent();
            SetList(dataGridViewX1,
                "select \"id\",\"name\",'编辑' as \"编辑\",'删除' as \"删除\" from raldeza_oper order by \"id\"",
                "编号", "delete from raldeza_oper where \"id\"=:id", id => new FrmOper(id));
        }

        private void FrmOperMgr_Load(object sender, EventArgs e)
        {
            reload();
        }
    }
}
