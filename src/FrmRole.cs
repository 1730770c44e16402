/*
 * Fills the permission list, then shows the edited role's name and permission, and on confirm
 * passes the trimmed name and chosen pid to the base class's insert or update.
 */
using System;
using System.Data;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 角色信息：新增（id = -1）或编辑 raldeza_role 的一行，权限（pid）取自 raldeza_perm。
    /// </summary>
    public partial class FrmRole : FrmRowEditBase
    {
        public FrmRole(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmRole_Load(object sender, EventArgs e)
        {
            // Filled first so that setting SelectedValue below can match an existing item.
            FillCombo(comboBoxEx1, "name", "id", "select \"id\",\"name\" from raldeza_perm order by \"id\"");
            DataRow row = EditedRow("select \"name\",\"pid\" from raldeza_role where \"id\"=:id");
            if (row != null)
            {
                textBoxX1.Text = row["name"].ToString();
                comboBoxEx1.SelectedValue = row["pid"];
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless the name check passes; no selection stores pid as null.
            if (NameGiven(textBoxX1, "角色"))
                Save("insert into raldeza_role(\"name\",\"pid\") values(:name,:pid)", "update raldeza_role set \"name\"=:name,\"pid\"=:pid where \"id\"=:id",
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("pid", comboBoxEx1.SelectedValue ?? DBNull.Value));
        }
    }
}
