/*
 * Shows one device's log records from the loginfo table in a paged, read-only grid, filtered by a
 * date range. Each entry point (form load, the query button, the four paging buttons and the page
 * drop-down) first sets currentpage and then calls reloadDataGrid with it. That method checks the
 * range, counts the matching rows to work out the page total, rebuilds the page list and the
 * button states, and finally binds one page of rows to the grid.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    public partial class FrmLog : Office2007Form
    {
        /// <summary>
        /// 当前页
        /// </summary>
        int currentpage = 1;
        /// <summary>
        /// 总页数
        /// </summary>
        int lastpage = 1;
        /// <summary>
        /// 每页记录数
        /// </summary>
        int pagesize = 16;

        public FrmLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Device id matched against the equipment column. The parameterless constructor leaves it
        /// null, which reloadDataGrid turns into an empty string.
        /// </summary>
        string macId;

        public FrmLog(string macId)
        {
            this.macId = macId;
            InitializeComponent();
        }

        /// <summary>
        /// 窗口加载.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLog_Load(object sender, EventArgs e)
        {
            // The default range runs from the first day of the current month to now, so the first
            // load shows this month's records.
            dateTimePicker_end.Value = DateTime.Now;
            dateTimePicker_start.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            reloadDataGrid(currentpage);
        }

        /// <summary>
        /// 加载表格数据.
        /// </summary>
        /// <param name="pageIndex"></param>
        private void reloadDataGrid(int pageIndex)
        {
            // An inverted range shows a message and returns before any query runs, so the grid,
            // page label and buttons keep their previous state.
            if (dateTimePicker_start.Value.CompareTo(dateTimePicker_end.Value) > 0)
            {
                MessageBox.Show("开始日期不能大于结束日期！");
                return;
            }

            // Single quotes are doubled so the id stays inside its quoted SQL literal.
            string safeMacId = (macId ?? "").Replace("'", "''");
            string strSql = "select * from (select rownum as rowno,t.* from (select dbid,equipment,operate,operate_time,username from loginfo where equipment='" + safeMacId + "' ";
            string strContSql = "select count(*) from loginfo where equipment='" + safeMacId + "' ";

            if (dateTimePicker_start.Value != null)
            {
                strSql += "and operate_time>=to_date('" + dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
                strContSql += "and operate_time>=to_date('" + dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            }

            if (dateTimePicker_end.Value != null)
            {
                DateTime time = dateTimePicker_end.Value;
                // The end bound is midnight of the day after the chosen end date, so records from
                // any time on the end date itself fall inside the range. Only the date part of
                // each picker is used.
                strSql += "and operate_time<=to_date('" + time.AddDays(1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
                strContSql += "and operate_time<=to_date('" + time.AddDays(1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            }
            // Oracle rownum paging: the inner query orders rows newest first with dbid breaking
            // ties, numbers them and keeps up to pagesize*pageIndex rows, and the outer filter
            // drops the earlier pages. With pagesize 16 and page 3 it keeps rownum 1..48 and then
            // rowno 33..48.
            strSql += "order by operate_time desc, dbid desc) t where rownum<=" + pagesize * pageIndex + ") table_alias where table_alias.rowno>=" + ((pageIndex - 1) * pagesize + 1) + "";

            strSql += " order by table_alias.rowno";
          
            // Uses the same filters as the page query without ordering or paging, so the total
            // matches what the pages can show.
            int contCount = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, strContSql).ToString());
            int totalPage = 0;
            // Ceiling division: 32 records give 2 pages, 33 give 3, and 0 give 0 pages.
            if (contCount % pagesize == 0)
            {
                totalPage = contCount / pagesize;
            }
            else
            {
                totalPage = contCount / pagesize + 1;
            }
            lastpage = totalPage;
            lab_page_msg.Text = "共" + contCount + "条记录，每页" + pagesize + "条，第" + pageIndex + "页，共" + totalPage + "页";

            // The drop-down is rebuilt on every load so that it lists exactly 1..totalPage.
            combo_page_num.Items.Clear();
            for (int i = 1; i <= totalPage; i++)
            {
                combo_page_num.Items.Add(new ComboBoxItem(i.ToString(), i.ToString()));
            }


            // Button states come from the currentpage field rather than the pageIndex argument,
            // which is why every caller assigns currentpage before calling. With one page or none,
            // all four buttons are disabled.
            if (lastpage <= 1)
            {
                btn_page_first.Enabled = false;
                btn_page_pre.Enabled = false;
                btn_page_last.Enabled = false;
                btn_page_next.Enabled = false;
            }
            else if (currentpage == 1)
            {
                btn_page_first.Enabled = false;
                btn_page_pre.Enabled = false;
                btn_page_last.Enabled = true;
                btn_page_next.Enabled = true;
            }
            else if (currentpage == lastpage)
            {
                btn_page_first.Enabled = true;
                btn_page_pre.Enabled = true;
                btn_page_last.Enabled = false;
                btn_page_next.Enabled = false;
            }
            else
            {
                btn_page_first.Enabled = true;
                btn_page_pre.Enabled = true;
                btn_page_last.Enabled = true;
                btn_page_next.Enabled = true;
            }

            // Only the first result table is bound. The grid columns take their values by
            // DataPropertyName, so the selected columns must keep the names dbid, rowno,
            // equipment, operate, operate_time and username.
            DataTable dateTable = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, strSql).Tables[0];
            dataGridViewX1.DataSource = dateTable;
        }

        /// <summary>
        /// 查询点击.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_query_Click(object sender, EventArgs e)
        {
            currentpage = 1;
            reloadDataGrid(currentpage);
        }

        /// <summary>
        /// 移到首页点击.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_page_first_Click(object sender, EventArgs e)
        {
            currentpage = 1;
            reloadDataGrid(currentpage);
        }

        /// <summary>
        /// 移到上页点击.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_page_pre_Click(object sender, EventArgs e)
        {
            // Clamped at 1 so that stepping back from the first page stays on page 1.
            currentpage--;
            if (currentpage <= 0)
            {
                currentpage = 1;
            }
            reloadDataGrid(currentpage);
        }

        /// <summary>
        /// 移到下一页点击.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_page_next_Click(object sender, EventArgs e)
        {
            // Clamped to the page total computed by the most recent reload.
            currentpage++;
            if (currentpage > lastpage)
            {
                currentpage = lastpage;
            }
            reloadDataGrid(currentpage);
        }

        /// <summary>
        /// 移到最后一页点击.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_page_last_Click(object sender, EventArgs e)
        {
            currentpage = lastpage;
            reloadDataGrid(currentpage);
        }

        /// <summary>
        /// 跳转到指定页数.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combo_page_num_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item's text is its page number; empty text is ignored.
            if (!string.IsNullOrEmpty(combo_page_num.Text.Trim()))
            {
                currentpage = int.Parse(combo_page_num.Text.Trim());
                reloadDataGrid(currentpage);
            }
        }
    }
}
