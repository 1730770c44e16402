/*
 * Edits one 标识器 row as a two-column property/value grid and writes it back with a single
 * parameterised update keyed by LSSYS_ID. The constructor fills one row per entry in columns, in
 * the same order as its parameters. Saving reads the rows back by index and checks the two numeric
 * fields. On success it raises refresh, sets DialogResult to OK and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 标识器属性编辑：一行 标识器（LSSYS_ID）的属性以“属性/值”表格编辑，保存时 update 标识器，触发 refresh 并关闭。
    /// 标识器埋深、地面高程须为数值（可空）。
    /// </summary>
    public partial class FrmFlagEdits : Office2007Form
    {
        public delegate void Handle();
        public event Handle refresh;

        // the 标识器 columns, in the order the caller passes their values after LSSYS_ID
        private static readonly string[] columns = { "标识器ID号", "编号", "标识器型号", "标识器埋深", "所属道路", "地面高程", "权属单位", "设计单位", "设计人姓名", "施工单位", "施工责任人", "施工监理", "监理责任人", "备注" };
        /// <summary>
        /// Kept as text and parsed to a long only when saving.
        /// </summary>
        private string lssysId;

        public FrmFlagEdits(string LSSYS_ID, string BSQID, string NO, string XH, string SM, string ROAD, string H, string QSDW, string SJDW, string SJR, string SGDW, string SGZRR, string SGJL, string JLZRR, string REMARK)
        {
            InitializeComponent();
            lssysId = LSSYS_ID;
            string[] values = { BSQID, NO, XH, SM, ROAD, H, QSDW, SJDW, SJR, SGDW, SGZRR, SGJL, JLZRR, REMARK };
            for (int i = 0; i < columns.Length; i++)
                dgv_attr.Rows.Add(columns[i], values[i]);
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its typed value is read.
            dgv_attr.EndEdit();
            List<OracleParameter> ps = new List<OracleParameter>();
            string sets = "";
            bool ok = true;
            // Row i pairs with columns[i] because the grid allows no added, deleted or sorted
            // rows.
            for (int i = 0; i < columns.Length; i++)
            {
                DataGridViewCell cell = dgv_attr.Rows[i].Cells[1];
                string text = Convert.ToString(cell.Value).Trim();
                object value = text;
                if (columns[i] == "标识器埋深" || columns[i] == "地面高程")
                {
                    double number;
                    bool isNumber = double.TryParse(text, out number);
                    // Every numeric cell is checked before returning, so all bad cells show their
                    // error at once; an empty cell is allowed and is saved as DBNull.
                    cell.ErrorText = text == "" || isNumber ? "" : "请输入数值";
                    ok &= text == "" || isNumber;
                    value = text == "" ? (object)DBNull.Value : number;
                }
                // For example, sets becomes 标识器ID号=:p0,编号=:p1,… up to 备注=:p13.
                sets += (i == 0 ? "" : ",") + columns[i] + "=:p" + i;
                ps.Add(new OracleParameter("p" + i, value));
            }
            if (!ok)
                return;
            ps.Add(new OracleParameter("id", long.Parse(lssysId)));
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "update 标识器 set " + sets + " where LSSYS_ID=:id", ps.ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show("标识器属性保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // refresh is raised only after the update succeeds.
            if (refresh != null)
                refresh();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
