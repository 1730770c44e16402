/*
 * Edits one raldeza_perm row: its name and the raldeza_oper id it points to. The combo lists
 * operations by name with id as value, and the confirm button saves only when a name is given.
 */
using System;
using System.Data;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 权限信息：新增（id = -1）或编辑 raldeza_perm 的一行，操作（oid）取自 raldeza_oper。
    /// </summary>
    public partial class FrmPerm : FrmRowEditBase
    {
        public FrmPerm(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmPerm_Load(object sender, EventArgs e)
        {
            // The combo is filled before the row is read, so assigning the stored oid to
            // SelectedValue can find a matching item.
            FillCombo(comboBoxEx1, "name", "id", "select \"id\",\"name\" from raldeza_oper order by \"id\"");
            DataRow row = EditedRow("select \"name\",\"oid\" from raldeza_perm where \"id\"=:id");
            if (row != null)
            {
                textBoxX1.Text = row["name"].ToString();
                comboBoxEx1.SelectedValue = row["oid"];
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (NameGiven(textBoxX1, "权限"))
                Save("insert into raldeza_perm(\"name\",\"oid\") values(:name,:oid)", "update raldeza_perm set \"name\"=:name,\"oid\"=:oid where \"id\"=:id",
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("oid", comboBoxEx1.SelectedValue ?? DBNull.Value));
        }
    }
}
