/*
 * Adds or renames one raldeza_region row. The constructor stores the parent and type ids, the row
 * key and the current name, and the Load handler picks the title. The OK handler checks that a
 * name was entered, then saves it trimmed.
 */
using System;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 部门信息：FrmRegionMgr 新增（id = -1，上级 parentId，类型 regionTypeId）或改名 raldeza_region 的一个部门。
    /// </summary>
    public partial class FrmRegion : FrmRowEditBase
    {
        private int regionTypeId;
        private int parentId;

        public FrmRegion(int regionTypeId, int parentId, int id, string name)
        {
            InitializeComponent();
            this.regionTypeId = regionTypeId;
            this.parentId = parentId;
            this.id = id;
            textBoxX1.Text = name;
        }

        private void FrmRegion_Load(object sender, EventArgs e)
        {
            // An id of -1 marks a row that is not yet in the table.
            Text = id == -1 ? "添加部门" : "修改部门信息";
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Only the insert names :parent and :rid, so renaming keeps the department's parent
            // and type unchanged.
            if (NameGiven(textBoxX1, "部门"))
                Save("insert into raldeza_region(\"name\",\"parent\",\"rid\") values(:name,:parent,:rid)", "update raldeza_region set \"name\"=:name where \"id\"=:id",
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("parent", parentId), new OracleParameter("rid", regionTypeId));
        }
    }
}
