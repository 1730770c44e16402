/*
 * Adds or edits one raldeza_resc row through FrmRowEditBase. Load fills both boxes from EditedRow,
 * and OK calls Save only after NameGiven accepts the name.
 */
using System;
using System.Data;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 资源信息：新增（id = -1）或编辑 raldeza_resc 的一行（功能名称和上级名称；新行 aid 为 1，同 MainFrm.insertControlToDatabase）。
    /// </summary>
    public partial class FrmRESC : FrmRowEditBase
    {
        public FrmRESC(int id)
        {
            InitializeComponent();
            // Set before Load runs, because EditedRow and Save use it for the :id parameter.
            this.id = id;
        }

        private void FrmRESC_Load(object sender, EventArgs e)
        {
            DataRow row = EditedRow("select \"name\",\"pname\" from raldeza_resc where \"id\"=:id");
            // When there is no row, as for a new record, both boxes stay empty.
            if (row != null)
            {
                textBoxX1.Text = row["name"].ToString();
                textBoxX2.Text = row["pname"].ToString();
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Both the name and the parent name are saved trimmed. An empty parent name is stored
            // as given.
            if (NameGiven(textBoxX1, "资源"))
                Save("insert into raldeza_resc(\"name\",\"aid\",\"pname\") values(:name,1,:pname)", "update raldeza_resc set \"name\"=:name,\"pname\"=:pname where \"id\"=:id",
                    new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("pname", textBoxX2.Text.Trim()));
        }
    }
}
