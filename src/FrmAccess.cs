/*
 * Edits which resources one permission may access in raldeza_permresc. Loading reads all resources
 * into the check list and fills the permission combo. A fixed permId selects and locks the combo,
 * while -1 leaves the choice to the user. Changing the permission re-checks its stored resources,
 * and saving replaces its whole resource set.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 权限资源：一个权限可访问的资源（raldeza_permresc）。permId 为要编辑的权限，-1 时由用户选择权限。
    /// </summary>
    public partial class FrmAccess : Office2007Form
    {
        private int permId;
        // All resources, in the order of the check list.
        private DataTable rescs;

        public FrmAccess(int permId)
        {
            InitializeComponent();
            this.permId = permId;
        }

        private void FrmAccess_Load(object sender, EventArgs e)
        {
            // Rows stay in this order, so check-list item i is always resource row i; both the
            // refresh and the save rely on that.
            rescs = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"id\",\"name\" from raldeza_resc order by \"id\"").Tables[0];
            foreach (DataRow row in rescs.Rows)
                checkedListBox1.Items.Add(row["name"].ToString());
            FrmRowEditBase.FillCombo(comboBoxEx1, "name", "id", "select \"id\",\"name\" from raldeza_perm order by \"id\"");
            // Attached before SelectedValue is set, so a fixed permId triggers a refresh. The
            // direct call below refreshes even when no change event fired.
            comboBoxEx1.SelectedIndexChanged += new EventHandler(comboBoxEx1_SelectedIndexChanged);
            if (permId != -1)
            {
                comboBoxEx1.SelectedValue = permId;
                comboBoxEx1.Enabled = false;
            }
            comboBoxEx1_SelectedIndexChanged(null, null);
        }

        // Checks the resources the chosen permission already has.
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears all checks first so nothing from the previous permission remains, including
            // when nothing is selected.
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
                checkedListBox1.SetItemChecked(i, false);
            if (comboBoxEx1.SelectedValue == null)
                return;
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"rescid\" from raldeza_permresc where \"permid\"=:permid", new OracleParameter("permid", comboBoxEx1.SelectedValue)).Tables[0];
            for (int i = 0; i < rescs.Rows.Count; i++)
            {
                // Builds a DataTable filter such as "rescid=5" for resource id 5; any match checks
                // that item.
                if (dt.Select("rescid=" + rescs.Rows[i]["id"]).Length > 0)
                    checkedListBox1.SetItemChecked(i, true);
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedValue == null)
            {
                MessageBox.Show("请选择权限！", "提示");
                return;
            }
            try
            {
                object perm = comboBoxEx1.SelectedValue;
                // Deleting every existing pair first means unchecked resources are removed and
                // re-checked ones are not duplicated.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "delete from raldeza_permresc where \"permid\"=:permid", new OracleParameter("permid", perm));
                // CheckedIndices are list positions, mapped to resource ids through the matching
                // rescs row.
                foreach (int i in checkedListBox1.CheckedIndices)
                {
                    OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                        "insert into raldeza_permresc(\"permid\",\"rescid\") values(:permid,:rescid)",
                        new OracleParameter("permid", perm), new OracleParameter("rescid", rescs.Rows[i]["id"]));
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Shows the full exception text, and the dialog stays open.
                MessageBox.Show("保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
