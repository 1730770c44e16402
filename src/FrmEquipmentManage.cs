/*
 * Shows detector equipment records whose status is USING, one page at a time, in a pager grid
 * backed by an Oracle equipment table. Loading and page changes call LoadData, which first builds
 * the page query with GetSql(int). That call also runs a count query and stores the total in rows,
 * which initlizeDatagrid then copies into the pager before the data is bound. The query button
 * reloads page 1 filtered by the MAC text. Edit and add dialogs receive LoadData as their reload
 * callback, and delete sets a record's status to DAMAGE before reloading. The static IS_OPEN flag
 * is set after a successful load and cleared on closing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Data.AOGZLib;
using DevComponents.DotNetBar;
using WHC.Pager.WinControl;

namespace Zallavo
{
    public partial class FrmEquipmentManage : Office2007Form
    {
        /// <summary>
        /// The page size: rows per page, used for PagerInfo.PageSize and
        /// the row_num window.
        /// </summary>
        private int pageSize = 20;//每页最大记录数
        /// <summary>
        /// Total record count from the most recent count query; written by both GetSql overloads
        /// and read by initlizeDatagrid for PagerInfo.RecordCount.
        /// </summary>
        private int rows = 0;

        /// <summary>
        /// Static, so it is shared by all instances; it becomes true only when loading succeeds and
        /// is reset when the form closes.
        /// </summary>
        public static bool IS_OPEN = false;

        public FrmEquipmentManage()
        {
            InitializeComponent();
            this.winGridViewPager1.OnPageChanged += new EventHandler(winGridViewPager1_OnPageChanged);
            // The add-new event is routed to a handler that opens the log window for the selected
            // MAC address.
            this.winGridViewPager1.OnAddNew += new EventHandler(winGridViewPager1_OnAddNew);
            this.winGridViewPager1.OnEditSelected += new EventHandler(winGridViewPager1_OnEditSelected);
            this.winGridViewPager1.OnDeleteSelected +=new EventHandler(winGridViewPager1_OnDeleteSelected);
            this.winGridViewPager1.OnStartExport +=new EventHandler(pager1_OnStartExport);
            this.winGridViewPager1.OnEndExport +=new EventHandler(pager1_OnEndExport);
            // With multi-select off, SelectedRows[0] in the handlers is the one row the user
            // picked.
            this.winGridViewPager1.dataGridView1.MultiSelect = false;
        }

        private void FrmEquipmentManage_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadData runs before initForm, so the grid and its context menu are set up
                // before permission checks hide entries; later reloads leave items 2 and 3 hidden
                // because initlizeDatagrid never changes their visibility.
                LoadData();
                //判断角色权限
                this.initForm();

                IS_OPEN = true;
            }
            catch (Exception ex)
            {
                // On failure the exception text is shown and IS_OPEN stays false.
                MessageBox.Show("窗体加载失败:" + ex.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ex.ToString();
            }
        }

        private void initForm()
        {
            //判断角色权限
            if (Utility.isNeedLogin && !Utility.userRole.Contains("探测仪新增"))
            {
                this.btnAddDev.Visible = false;
            }
            if (Utility.isNeedLogin && !Utility.userRole.Contains("探测仪删除"))
            {
                this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[3].Visible = false;
            }
            if (Utility.isNeedLogin && !Utility.userRole.Contains("探测仪编辑"))
            {
                this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Visible = false;
            }
        }

        /// <summary>
        /// 初始化datagrid设置
        /// </summary>
        private void initlizeDatagrid()
        {
            // This runs on every LoadData, so aliases, menu text and pager settings are applied
            // again each time.
            this.winGridViewPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winGridViewPager1.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winGridViewPager1.AddColumnAlias("设备描述", "设备描述");
            this.winGridViewPager1.AddColumnAlias("编号", "编号");
            this.winGridViewPager1.AddColumnAlias("MAC地址", "MAC地址");
            this.winGridViewPager1.AddColumnAlias("设备所有人", "设备所有人");
            this.winGridViewPager1.AddColumnAlias("设备状态", "设备状态");
            // 编号 is left out of the visible columns, but the cell is still present on each row,
            // and the edit and delete handlers read it.
            winGridViewPager1.DisplayColumns = "设备描述,MAC地址,设备所有人,设备状态";
            this.winGridViewPager1.BackColor = Color.LightCyan;

            // Menu items 4 to 7 are hidden and items 1 to 3 are relabelled below, matching the
            // indexes the permission checks use.
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[4].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[5].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[6].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[7].Visible = false;

            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[1].Text = "查看日志";
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Text = "设备编辑";
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[3].Text = "删除";

            this.winGridViewPager1.dataGridView1.ContextMenuStrip.AutoSize = false;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Width = 150;

            this.winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.winGridViewPager1.BackColor = Color.LightCyan;
            // rows must already hold the current count, which is why LoadData calls GetSql before
            // this method.
            this.winGridViewPager1.PagerInfo.RecordCount = rows;
            this.winGridViewPager1.PagerInfo.PageSize = pageSize;

            this.winGridViewPager1.dataGridView1.Refresh();
        }

        #region 控件事件处理
        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            // Reloads the page the pager now reports as current.
            LoadData();
        }

        void pager1_OnEndExport(object sender, EventArgs e)
        {

        }

        void pager1_OnStartExport(object sender, EventArgs e)
        {
            // Export uses the unpaged query, so AllToExport receives every USING record, not only
            // the visible page or the MAC filter.
            string sql = this.GetSql();
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, System.Data.CommandType.Text
                       , sql).Tables[0];

            this.winGridViewPager1.AllToExport = dt;
        }

        /// <summary>
        /// 编辑选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // Without edit permission the handler returns silently, even if the menu entry were
            // reached.
            if (Utility.isNeedLogin && !Utility.userRole.Contains("探测仪编辑"))
                return;

            DataGridView dgv = sender as DataGridView;
            if (dgv != null && dgv.SelectedRows.Count > 0)
            {
                DataGridViewRow drv = dgv.SelectedRows[0];
                try
                {
                    // A missing or non-numeric 编号 cell throws here and is reported by the catch
                    // below.
                    long id =long.Parse( drv.Cells["编号"].Value.ToString());
                    string MacId = drv.Cells["MAC地址"].Value.ToString();
                    string person = drv.Cells["设备所有人"].Value.ToString();
                    string desc = drv.Cells["设备描述"].Value.ToString();

                    FrmEquipmentEdit frm = new FrmEquipmentEdit(id.ToString(), MacId, person, desc);

                    // The edit dialog can trigger a grid reload through this callback while it is
                    // open modally.
                    frm.reloadGrid += new ReloadEquipmentGrid(LoadData);
                    frm.ShowDialog();
                    this.winGridViewPager1.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("编辑失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else 
            {
                MessageBox.Show("没有选择记录", "提示");
            }
        }

        void winGridViewPager1_OnAddNew(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv != null && dgv.SelectedRows.Count > 0)
            {
                DataGridViewRow drv = dgv.SelectedRows[0];
                try
                {
                    // A negative index means the selection is not a real data row, so nothing is
                    // opened.
                    if (drv.Index < 0)
                    {
                        return;
                    }

                    // The log window is keyed by the MAC address, not by the record number.
                    string id =  drv.Cells["MAC地址"].Value.ToString();
                    FrmLog frm = new FrmLog(id);
                    // Shown modelessly, so several log windows can be open alongside this form.
                    frm.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查看日志失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("没有选择记录", "提示");
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv != null && dgv.SelectedRows.Count > 0)
            {
                DataGridViewRow drv = dgv.SelectedRows[0];
                long id = long.Parse(drv.Cells["编号"].Value.ToString());
                try
                {
                    if (MessageBox.Show("确定删除？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Deletion is a status change: because every query here filters on status
                        // = 'USING', the row drops out of the grid after the reload. The id is a
                        // long, so only digits enter the SQL.
                        string sql = "update equipment set status='DAMAGE' where dbid=" + id;
                        OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, System.Data.CommandType.Text
                              , sql);
                        LoadData();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("标识器报废失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("没有选择记录", "提示");
            }
        }

        #endregion

        #region 数据加载方法
        /// <summary>
        /// 数据加载方法
        /// </summary>
        void LoadData()
        {
            // The page index comes from the pager's own state rather than a parameter.
            int PageIndex = this.winGridViewPager1.PagerInfo.CurrenetPageIndex;
            //加载sql
            string sql = GetSql(PageIndex);
            // Called after GetSql so that PagerInfo.RecordCount receives the fresh count.
            initlizeDatagrid();
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, System.Data.CommandType.Text
                  , sql).Tables[0];

            // Binding the DefaultView of the table lets the pager display the result rows.
            this.winGridViewPager1.DataSource = dt.DefaultView;
            this.winGridViewPager1.Refresh();
        }

        /// <summary>
        /// Same as LoadData() but with an explicit page; the query button passes 1.
        /// </summary>
        void LoadData(int pageIndex)
        {
            //加载sql
            string sql = GetSql(pageIndex);
            initlizeDatagrid();
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, System.Data.CommandType.Text
                   , sql).Tables[0];
            this.winGridViewPager1.DataSource = dt.DefaultView;
            this.winGridViewPager1.Refresh();
        }
        /// <summary>
        /// 返回导出数据sql
        /// </summary>
        /// <returns></returns>
        private string GetSql()
        {
            string recordNo_sql = "select count(*) from equipment where status = 'USING'";
            string sql = "select descirption as 设备描述,DBID as 编号,macid as MAC地址,owner as 设备所有人,case when status = 'USING' then '可用' end as 设备状态 " +
                         "from (select t.*,rownum row_num from equipment t where status = 'USING' order by dbid desc)b " +
                         " where 1=1 and status = 'USING'";

            // The export query also refreshes rows as a side effect.
            rows = Int32.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, System.Data.CommandType.Text
                  , recordNo_sql).ToString());
            return sql;
        }
        /// <summary>
        /// 返回sql
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        private string GetSql(int pageIndex)
        {
            // Gives a 1-based inclusive row_num window: with pageIndex 3 and pageSize 20, mina is
            // 41 and maxa 60.
            int mina = (pageIndex - 1) * pageSize + 1;
            int maxa = pageIndex * pageSize; ;

            string recordNo_sql = "select count(*) from equipment where status = 'USING' ";
            string sql = "select descirption as 设备描述,DBID as 编号,macid as MAC地址,owner as 设备所有人,case when status = 'USING' then '可用' " +
                         " when status = 'DAMAGE' then '损坏' end as 设备状态 " +
                         "from (select a.*,rownum row_num from (select t.* from equipment t where status = 'USING'";
            // The MAC filter is added to both the data and count queries so the pager total
            // matches the filtered rows; a blank or whitespace box adds no filter.
            if (!String.IsNullOrEmpty(this.txtMacId.Text.Trim()))
            {
                // Single quotes are doubled so the text stays inside the SQL string literal.
                string macId = this.txtMacId.Text.Trim().Replace("'", "''");
                sql += " and macid like '%" + macId + "%'";
                recordNo_sql += " and macid like '%" + macId + "%'";
            }
            // Oracle assigns rownum before ORDER BY within the same query, so the ordering happens
            // in the innermost query, rownum is taken in the middle one, and only the outer query
            // filters by the window.
            sql += " order by DBID desc) a)b where(b.row_num between " + mina + " and " + maxa + ")";
            rows = Int32.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, System.Data.CommandType.Text
                  , recordNo_sql).ToString());
            return sql;
        }

        #endregion

        private void btnAddDev_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEquipmentEdit frm = new FrmEquipmentEdit();
                frm.reloadGrid += new ReloadEquipmentGrid(LoadData);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("探测仪添加操作失败:" + ex.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnQueryDev_Click(object sender, EventArgs e)
        {
            try
            {
                // A new search always restarts at the first page.
                LoadData(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询错误:" + ex.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FrmEquipmentManage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cleared on every close, whether or not loading succeeded.
            IS_OPEN = false;
        }
    }
}
