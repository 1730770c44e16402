/*
 * Lists reported events from the ACCIDENT table, filtered by reporter and date range and shown
 * twenty per page in a pager grid. The Load handler fills the reporter list from PATROLER and sets
 * the default dates. The search button loads page 1, and page changes reload the current page.
 * Each load builds SQL in GetSql(int), which also stores the total count in rows. initlizeDatagrid
 * then copies that count into the pager. Row handlers either place a flag model and label at the
 * event's coordinates on the globe's memory layer, or open a result editor that reloads the grid
 * when it fires refresh. IS_OPEN is set on a successful load and cleared on closing.
 */
using System;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using System.Data.OracleClient;
using GeoScene.Data;
using GeoScene.Data.Parameter;

namespace Zallavo.EMS_Forms
{
    public partial class Form_EventManager : Office2007Form
    {
        /// <summary>
        /// The globe receives the event markers. Its memory layer is cleared on closing and before
        /// each new marker.
        /// </summary>
        private GSOGlobeControl globeControl1;
        /// <summary>
        /// Total matching records, written by both GetSql overloads and read by initlizeDatagrid.
        /// </summary>
        private int rows;
        /// <summary>
        /// Set to true only at the end of a successful Load and set to false in FormClosing.
        /// </summary>
        public static bool IS_OPEN;
        //每页记录数
        int pageSize = 20;
        OracleConnection conn;
        public Form_EventManager(GSOGlobeControl globeControl1)
        {
            this.globeControl1 = globeControl1;
            // The memory layer holds the event marker that the edit-selected handler adds.
            GSOLayer p = this.globeControl1.Globe.MemoryLayer;
            p.ObjectMinVisiblePixelSize = -1;
            InitializeComponent();
            // These pager events route to the handlers below. The constructor sets single-row
            // selection because the handlers act only on SelectedRows[0].
            winGridViewPager1.OnPageChanged += new EventHandler(winGridViewPager1_OnPageChanged);
            winGridViewPager1.OnAddNew+=new EventHandler(winGridViewPager1_OnAddNew);
            winGridViewPager1.OnEditSelected += new EventHandler(winGridViewPager1_OnEditSelected);
            winGridViewPager1.OnStartExport += new EventHandler(pager1_OnStartExport);
            winGridViewPager1.OnEndExport += new EventHandler(pager1_OnEndExport);
            winGridViewPager1.dataGridView1.MultiSelect = false;
        }

        private void Form_EventManager_Load(object sender, EventArgs e)
        {
            try
            {
                // The defaults cover seven calendar days ending today, since the start is six days
                // before now.
                dateTimePicker_end.Value = DateTime.Now;
                dateTimePicker_start.Value = DateTime.Now.AddDays(-6);
                // The reporter list is filled once per form load, one combo entry per PATROLER
                // row, in reader order.
                conn = OledbHelper.sqlConnection();
                string sql = "select * from PATROLER";
                conn.Open();
                OracleCommand mcd = new OracleCommand(sql, conn);
                OracleDataReader dr = mcd.ExecuteReader();
                while (dr.Read())
                {
                    string username = Convert.ToString(dr["USERNAME"]);
                    comboBox_name.Items.Add(username);
                }
                conn.Close();
                // Item 1 is hidden for logged-in users without the 事件编辑 role. initlizeDatagrid
                // renames it but never sets Visible, so it stays hidden on every reload.
                if (Utility.isNeedLogin && !Utility.userRole.Equals("事件编辑"))
                {
                    winGridViewPager1.dataGridView1.ContextMenuStrip.Items[1].Visible = false;
                }
                // This line is reached only if the query and menu setup succeeded. Any exception
                // skips it and is shown as a message box.
                IS_OPEN = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        private void initlizeDatagrid()
        {
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.dataGridView1.Dock = DockStyle.Fill;
            // Each column maps to itself. DisplayColumns then shows seven of them, so 编号, 纬度, 经度
            // and 人员ID are hidden in the grid. They must stay in the SQL select, because the row
            // handlers read them by name.
            this.winGridViewPager1.AddColumnAlias("上报时间", "上报时间");
            this.winGridViewPager1.AddColumnAlias("编号", "编号");
            this.winGridViewPager1.AddColumnAlias("事件描述", "事件描述");
            this.winGridViewPager1.AddColumnAlias("纬度", "纬度");
            this.winGridViewPager1.AddColumnAlias("事件地点", "事件地点");
            this.winGridViewPager1.AddColumnAlias("经度", "经度");
            this.winGridViewPager1.AddColumnAlias("上报人员", "上报人员");
            this.winGridViewPager1.AddColumnAlias("人员ID", "人员ID");
            this.winGridViewPager1.AddColumnAlias("任务编号", "任务编号");
            this.winGridViewPager1.AddColumnAlias("处理结果", "处理结果");
            this.winGridViewPager1.AddColumnAlias("处理状态", "处理状态");
            this.winGridViewPager1.DisplayColumns = "上报时间,事件描述,事件地点,上报人员,任务编号,处理结果,处理状态";
            this.winGridViewPager1.BackColor = Color.LightCyan;
            // These lines run on every load. They hide context-menu items 3 to 7 and rename items
            // 1 and 2.
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[3].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[4].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[5].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[6].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[7].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[1].Text = "结果编辑";
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Text = "查看位置";
            winGridViewPager1.dataGridView1.ContextMenuStrip.AutoSize = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Width = 150;
            winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.winGridViewPager1.BackColor = Color.LightCyan;
            // rows must already hold the fresh count from GetSql, so the callers run GetSql before
            // calling this method.
            this.winGridViewPager1.PagerInfo.RecordCount = rows;
            // GetSql(int) uses the same page size for
            // its row window, so the two always agree.
            this.winGridViewPager1.PagerInfo.PageSize = pageSize;
            this.winGridViewPager1.dataGridView1.Refresh();
        }
        void pager1_OnEndExport(object sender, EventArgs e)
        {
        }

        void pager1_OnStartExport(object sender, EventArgs e)
        {
            int currentPageIndex = this.winGridViewPager1.PagerInfo.CurrenetPageIndex;
            // The export takes the unpaged, unfiltered query, so every ACCIDENT row ordered by
            // DBID is exported, not just the visible page. This call also overwrites rows.
            string strSql = this.GetSql();
            DataTable emsdt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, strSql).Tables[0];
            this.winGridViewPager1.AllToExport = emsdt;
        }
        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // If the sender is not a grid or no row is selected, the method falls through to the
            // no-selection message.
            DataGridView datagridview1 = sender as DataGridView;
            if (datagridview1 != null && datagridview1.SelectedRows.Count > 0)
            {
                DataGridViewRow selectrow = datagridview1.SelectedRows[0];
                try
                {
                    this.WindowState = FormWindowState.Minimized;
                    // Clearing the memory layer first means this form leaves one flag marker at a
                    // time.
                    globeControl1.Globe.MemoryLayer.RemoveAllFeature();

                    this.WindowState = FormWindowState.Minimized;
                    // Longitude becomes X and latitude becomes Y. The point sits at height 0 in
                    // absolute altitude mode.
                    double pox_x = Convert.ToDouble(selectrow.Cells["经度"].Value);//x坐标   
                    double pox_y = Convert.ToDouble(selectrow.Cells["纬度"].Value);//y坐标
                    string peopleName = Convert.ToString(selectrow.Cells["上报人员"].Value);
                    string eventTime = Convert.ToString(selectrow.Cells["上报时间"].Value);
                    string eventLocale = Convert.ToString(selectrow.Cells["事件地点"].Value);
                    string eventDescribe = Convert.ToString(selectrow.Cells["事件描述"].Value);
                    //高度模式
                    EnumAltitudeMode AltitudeModeType = EnumAltitudeMode.Absolute;
                    //定位点实际参数
                    GSOPoint3d gs_point = new GSOPoint3d();
                    gs_point.X = pox_x;
                    gs_point.Y = pox_y;
                    gs_point.Z = 0;
                    //实例小红旗模型
                    GSOGeoModel geoModel1 = new GSOGeoModel();
                    // The flag model is loaded from a path under the application's startup folder.
                    string hongqi = System.Windows.Forms.Application.StartupPath + @"/EMSgcm/小旗子/hongqi/hongqi.gcm";
                    geoModel1.FilePath = hongqi;
                    geoModel1.Position = gs_point;
                    geoModel1.AltitudeMode = EnumAltitudeMode.Absolute;
                    GSOFeature fe = new GSOFeature();
                    fe.Geometry = geoModel1;
                    fe.Name = "事件:" + eventTime;
                    // The feature returned by AddFeature, not the local one, gets the label and is
                    // the target of the camera jump.
                    GSOFeature fea1 = globeControl1.Globe.MemoryLayer.AddFeature(fe) as GSOFeature;
                    //定位后标注当前人员
                    GSOLabel label = new GSOLabel();
                    label.Text = "上报人员:" + peopleName + "\r\n上报时间：" + eventTime
                       + "\r\n上报地点:" + eventLocale + "\r\n事件描述:" + eventDescribe;                    
                    label.Style = new GSOLabelStyle();
                    label.Style.Opaque = 0.8;//不透明度设置
                    label.Style.TracktionLineType = EnumTracktionLineType.LINE3D;//label引导线类型
                    label.Style.TextStyle.FontHeight = 20;//label文本字体高度
                    label.Style.TextStyle.FontName = "黑体";//label文本字体名称
                    label.Style.TractionLineEndPos = new GSOPoint2d(80, 60);//label牵引线偏移
                    fea1.Label = label;
                    globeControl1.Globe.JumpToFeature(fea1, 3000);
                }
                catch (Exception ex)
                { MessageBox.Show("事件定位失败:" + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else
            {
                MessageBox.Show("没有选择记录", "提示");
            }
        }

        private void winGridViewPager1_OnAddNew(object sender, EventArgs e)
        {
            DataGridView datagridview1 = sender as DataGridView;
            if (datagridview1 != null && datagridview1.SelectedRows.Count > 0)
            {
                DataGridViewRow selectrow = datagridview1.SelectedRows[0];
                try
                {
                    // The hidden 编号 column identifies the event for the result editor, which
                    // receives the current result text as its starting value.
                    int eventBh = Convert.ToInt32(selectrow.Cells["编号"].Value);
                    string eventResult = Convert.ToString(selectrow.Cells["处理结果"].Value);
                    Form_EventResult result = new Form_EventResult(eventBh, eventResult);
                    // The refresh event calls the parameterless LoadData, so after editing the
                    // grid reloads at the pager's current page.
                    result.refresh += new Form_EventResult.Handle(LoadData);
                    result.ShowDialog();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("编辑失败:" + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("没有选择记录", "提示");
            }
        }
        //分页重载LoadData
        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }
        /// <summary>
        /// This overload reloads whatever page the pager currently shows; LoadData(int) is the
        /// search path.
        /// </summary>
        void LoadData()
        {
            System.DateTime start = this.dateTimePicker_start.Value;
            System.DateTime end = this.dateTimePicker_end.Value;
            // Compare returns a positive value when the start date is later than the end date. The
            // code checks for exactly 1, shows a message, and skips the query.
            int flag = DateTime.Compare(dateTimePicker_start.Value, dateTimePicker_end.Value);
            if (flag == 1)
            {
                MessageBox.Show("起始时间不能大于终止时间，请重新设置！", "提示");
            }
            else
            {
                int pageIndex = this.winGridViewPager1.PagerInfo.CurrenetPageIndex;
                string strSql = this.GetSql(pageIndex);
                // The grid is set up after GetSql because GetSql refreshes rows, which
                // initlizeDatagrid hands to the pager as the record count.
                this.initlizeDatagrid();

                DataTable emsdt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, strSql).Tables[0];
                winGridViewPager1.DataSource = emsdt.DefaultView;

                // An empty page still binds the empty view before the message appears.
                if (emsdt.Rows.Count == 0)
                {
                    MessageBox.Show("时间段内没有记录数据！", "提示");
                }
                // 处理状态 comes from the query as an empty column and is filled here. A row whose
                // 处理结果 is null, empty or only spaces gets 未处理; any other value gets 已处理.
                for (int num = 0; num < emsdt.Rows.Count; num++)
                {
                    if (winGridViewPager1.dataGridView1.Rows[num].Cells["处理结果"].Value != null && !winGridViewPager1.dataGridView1.Rows[num].Cells["处理结果"].Value.ToString().Trim().Equals(""))
                    {
                        winGridViewPager1.dataGridView1.Rows[num].Cells["处理状态"].Value = "已处理";
                    }
                    else
                    {
                        winGridViewPager1.dataGridView1.Rows[num].Cells["处理状态"].Value = "未处理";
                    }
                }
                this.winGridViewPager1.Refresh();
            }
        }
        /// <summary>
        /// Takes its page index from the caller. The search button passes 1 so that a new filter
        /// starts on the first page.
        /// </summary>
        private void LoadData(int pageIndex)
        {
            System.DateTime start = this.dateTimePicker_start.Value;
            System.DateTime end = this.dateTimePicker_end.Value;
            int flag = DateTime.Compare(dateTimePicker_start.Value, dateTimePicker_end.Value);
            if (flag == 1)
            {
                MessageBox.Show("起始时间不能大于终止时间，请重新设置！", "提示");
            }
            else
            {
                // The table message here differs from the parameterless overload; the date check
                // and status filling are the same.
                string strSql = this.GetSql(pageIndex);
                this.initlizeDatagrid();

                DataTable emsdt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, strSql).Tables[0];
                winGridViewPager1.DataSource = (object)emsdt.DefaultView;

                if (emsdt.Rows.Count == 0)
                {
                    MessageBox.Show("没有找到任何数据！", "提示");
                }
                for (int num = 0; num < emsdt.Rows.Count; num++)
                {
                    if (winGridViewPager1.dataGridView1.Rows[num].Cells["处理结果"].Value != null && !winGridViewPager1.dataGridView1.Rows[num].Cells["处理结果"].Value.ToString().Trim().Equals(""))
                    {
                        winGridViewPager1.dataGridView1.Rows[num].Cells["处理状态"].Value = "已处理";
                    }
                    else
                    {
                        winGridViewPager1.dataGridView1.Rows[num].Cells["处理状态"].Value = "未处理";
                    }
                }
                this.winGridViewPager1.Refresh();
            }
        }
        //获取Sql语句
        private string GetSql()
        {
            string sqlCount = "select count(*) from ACCIDENT where 1=1";
            // This unpaged query has no filters, and the count also covers the whole table. The
            // pager export uses it.
            string strSql = "select ACCIDENTTIME as 上报时间,DBID as 编号,DESCRIBE as 事件描述,LATITUDE as 纬度,LOCALE as 事件地点,LONGITUDE as 经度,PATROLERNAME 上报人员,PATROLER_ID as 人员ID,TASK_ID as 任务编号,RESULT as 处理结果,'' as 处理状态 from (select t.*,rownum row_num from ACCIDENT t order by DBID)b  where 1=1";
            #region     SqlWhere条件
            // The count goes into rows as a side effect, even though this query returns every row.
            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sqlCount).ToString());
            #endregion
            return strSql;
        }
        //带参数重载GetSql方法(方便Pager分页)
        private string GetSql(int pageIndex)
        {
            // Pages are numbered from 1. For page 3 with a page size of 20, the window is rows 41
            // to 60.
            int startIndex = (pageIndex - 1) * pageSize + 1;
            int endIndex = (pageIndex) * pageSize;
            string sqlCount = "select count(*) from ACCIDENT where 1=1";
            // The query nests three levels. The inner query filters and sorts, the middle one
            // numbers rows with rownum in that sorted order, and the outer one keeps the page
            // window. rownum is assigned before ORDER BY in the same query, which is why the
            // numbering sits a level above the sort.
            string strSql = "select ACCIDENTTIME as 上报时间,DBID as 编号,DESCRIBE as 事件描述,LATITUDE as 纬度,LOCALE as 事件地点,LONGITUDE as 经度,PATROLERNAME 上报人员,PATROLER_ID as 人员ID,TASK_ID as 任务编号,RESULT as 处理结果,'' as 处理状态 from (select a.*,rownum row_num from (select t.* from ACCIDENT t where 1=1";
            #region     SqlWhere条件
            if (!string.IsNullOrEmpty(comboBox_name.Text.Trim()))
            {
                // Doubling single quotes keeps the reporter name inside the SQL string literal.
                // The same filter goes into both the count and the page query, so the totals match
                // the rows.
                sqlCount = sqlCount + " and PATROLERNAME='" + comboBox_name.Text.Trim().Replace("'", "''") + "' ";
                strSql = strSql + " and PATROLERNAME='" + comboBox_name.Text.Trim().Replace("'", "''") + "' ";
            }
            System.DateTime start = this.dateTimePicker_start.Value;
            System.DateTime end = this.dateTimePicker_end.Value;
            // dateTimePicker_end.Value.ToShortDateString截取到当天00:00:00，导致大于等于的条件语句无法取到需要的值，应增加'当天时间一天'的数据
            sqlCount = sqlCount + "and ACCIDENTTIME>=to_date('" + this.dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            // The yyyy-MM-dd format drops the time, so the start bound is midnight at the start of
            // the chosen day.
            strSql = strSql + "and ACCIDENTTIME>=to_date('" + this.dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            System.DateTime enddate = this.dateTimePicker_end.Value;
            // Worked example: an end picked at 15:30 on day D becomes D+1, and the yyyy-MM-dd text
            // drops the time, so the bound is D+1 at 00:00.
            enddate = enddate.AddDays(1);
            sqlCount = sqlCount + "and ACCIDENTTIME<=to_date('" + enddate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            strSql = strSql + "and ACCIDENTTIME<=to_date('" + enddate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            // The descending DBID sort puts the highest DBID on page 1.
            strSql = strSql + " order by DBID desc) a)b where(b.row_num between " + startIndex + " and " + endIndex + ")";
            #endregion
            // Only the count runs here. The page query itself is run by the caller.
            this.rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sqlCount).ToString());
            return strSql;
        }
        private void Form_EventManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing removes every feature from the globe's memory layer and clears IS_OPEN.
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            IS_OPEN = false;
        }

        private void buttonX_search_Click(object sender, EventArgs e)
        {
            try
            {
                // A search always restarts at page 1. Query or conversion errors are caught and
                // shown here.
                LoadData(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询失败:" + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
