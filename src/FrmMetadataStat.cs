/*
 * Searches and counts raldeza_metadata rows. The constructor fills the type filter with 全部 plus
 * every distinct non-null DATATYPE, picks the first grouping and runs an initial query. Where
 * builds one parameterized filter from the keyword and type controls. It is shared by the list
 * query, which reuses FrmMetadata's columns and headers, and by the grouped count, which binds its
 * own two-column table to the same grid.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 元数据查询管理：按关键字和数据类型查询元数据记录，或按类型/生产单位/坐标系统计数据集个数。
    /// </summary>
    public partial class FrmMetadataStat : Office2007Form
    {
        /// <summary>
        /// Listed first in the type box; choosing it applies no type filter.
        /// </summary>
        private const string All = "全部";
        // 统计方式 → 分组列（与 cmbGroup 的项一一对应）
        private static readonly string[] GroupColumns = { "DATATYPE", "PRODUCER", "COORDSYS" };

        public FrmMetadataStat()
        {
            InitializeComponent();
            cmbType.Items.Add(All);
            DataTable types = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select distinct DATATYPE from raldeza_metadata where DATATYPE is not null order by DATATYPE").Tables[0];
            foreach (DataRow row in types.Rows) cmbType.Items.Add(row[0].ToString());
            cmbType.SelectedIndex = 0;
            cmbGroup.SelectedIndex = 0;
            btnQuery_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// 查询条件：关键字匹配名称、来源、生产单位或备注；数据类型为“全部”时不限
        /// </summary>
        private string Where(out OracleParameter[] ps)
        {
            // "1=1" lets each condition be appended with a leading "and" without checking whether
            // it is the first.
            string where = " where 1=1";
            System.Collections.Generic.List<OracleParameter> list = new System.Collections.Generic.List<OracleParameter>();
            if (txtKeyword.Text.Trim() != "")
            {
                where += " and (DATASETNAME like :kw or DATASOURCE like :kw or PRODUCER like :kw or REMARK like :kw)";
                // One :kw value with % on both sides serves all four LIKE tests; "river" becomes
                // "%river%".
                list.Add(new OracleParameter("kw", "%" + txtKeyword.Text.Trim() + "%"));
            }
            if (cmbType.Text != All && cmbType.Text != "")
            {
                where += " and DATATYPE=:type";
                list.Add(new OracleParameter("type", cmbType.Text));
            }
            ps = list.ToArray();
            return where;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            OracleParameter[] ps;
            DataTable dt = FrmMetadata.Query(Where(out ps) + " order by MDID", ps);
            FrmMetadata.ShowTable(dgvResult, dt);
            lblCount.Text = "共 " + dt.Rows.Count + " 条元数据记录";
        }

        private void btnStat_Click(object sender, EventArgs e)
        {
            OracleParameter[] ps;
            // SelectedIndex picks the column, so GroupColumns must stay in the same order as
            // cmbGroup's items.
            string column = GroupColumns[cmbGroup.SelectedIndex];
            // Null values fall into one (未填) group; groups sort by count descending, then by name.
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select nvl(" + column + ",'(未填)') as 分组, count(*) as 数据集个数 from raldeza_metadata" + Where(out ps) +
                " group by nvl(" + column + ",'(未填)') order by 2 desc, 1", ps).Tables[0];
            dgvResult.DataSource = dt;
            dgvResult.Columns[0].HeaderText = cmbGroup.Text;
            dgvResult.Columns[1].HeaderText = "数据集个数";
            int total = 0;
            // Summing the counts gives the label both totals: groups of 5 and 3 show 2 groups, 8
            // datasets.
            foreach (DataRow row in dt.Rows) total += Convert.ToInt32(row[1]);
            lblCount.Text = "共 " + dt.Rows.Count + " 组，" + total + " 个数据集";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
