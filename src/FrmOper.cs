/*
 * Edits the name column of raldeza_oper. On load it reads the stored name unless the constructor
 * got -1. OK checks the name, then passes Save both an insert and an update with the trimmed name.
 */
using System;
using System.Data;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 操作信息：新增（id = -1）或编辑 raldeza_oper 的一行。
    /// </summary>
    public partial class FrmOper : FrmRowEditBase
    {
        public FrmOper(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void FrmOper_Load(object sender, EventArgs e)
        {
            if (id != -1)
                textBoxX1.Text = Convert.ToString(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select \"name\" from raldeza_oper where \"id\"=:id", new OracleParameter("id", id)));
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (NameGiven(textBoxX1, "操作"))
                Save("insert into raldeza_oper(\"name\") values(:name)", "update raldeza_oper set \"name\"=:name where \"id\"=:id",
                    new OracleParameter("name", textBoxX1.Text.Trim()));
        }
    }
}
