using System;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// What the dialogs FrmOper, FrmPerm, FrmRESC, FrmRole, FrmUserRepo and FrmRegion share: each adds (id = -1) or edits the
    /// row id of one table, buttonX1 saves and closes with OK, buttonX2 closes. FillCombo and NameGiven serve the other admin
    /// forms too.
    /// </summary>
    public class FrmRowEditBase : Office2007Form
    {
        protected int id;

        /// <summary>
        /// 下拉框的选项：sql 的行，显示 display 列，取 value 列
        /// </summary>
        internal static void FillCombo(ComboBox combo, string display, string value, string sql)
        {
            combo.DisplayMember = display;
            combo.ValueMember = value;
            combo.DataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// 所编辑的行（sql 以 :id 取）；新增或行已不在时为 null
        /// </summary>
        protected DataRow EditedRow(string sql)
        {
            if (id == -1)
                return null;
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql, new OracleParameter("id", id)).Tables[0];
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// 名称不能为空（what：权限、角色……）
        /// </summary>
        internal static bool NameGiven(TextBox box, string what)
        {
            if (box.Text.Trim() != "")
                return true;
            MessageBox.Show(what + "名称不能为空！", "提示");
            box.Focus();
            return false;
        }

        /// <summary>
        /// 新增（insertSql）或修改（updateSql，:id 为所编辑的行），成功后以 OK 关闭
        /// </summary>
        protected void Save(string insertSql, string updateSql, params OracleParameter[] values)
        {
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, id == -1 ? insertSql : updateSql,
                    values.Concat(new[] { new OracleParameter("id", id) }).ToArray());
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
