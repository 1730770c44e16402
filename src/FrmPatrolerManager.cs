/*
 * Shows a paged, filterable list of patroler records from an Oracle database and runs per-person
 * actions from a context menu on the grid. Loading always takes the same route: LoadData calls
 * GetSql(pageIndex), which builds the page query and also overwrites the shared rows field with
 * the filtered count. initlizeDatagrid then copies rows and pageSize into the pager, and the
 * result table is bound. The pager's page-change event, the query button, the edit form's
 * reloadGrid event and the status-changing menu actions all re-enter this route, while export uses
 * the parameterless GetSql for an unfiltered, unpaged table. IS_OPEN is static, set after a
 * successful load and cleared when the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeoScene.Data;
using WHC.Pager.WinControl;
using WHC.Pager.Entity;

namespace Zallavo
{
    public partial class FrmPatrolerManager : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Static, so it is one value shared by every instance; it becomes true only after
        /// FrmPatrolerManager_Load finishes without an exception, and false again in FormClosing.
        /// </summary>
        public static bool IS_OPEN = false;

        /// <summary>
        /// Overwritten by every GetSql call. The paged overload stores the count under the current
        /// filters, and the parameterless one stores the whole-table count. initlizeDatagrid reads
        /// it as the pager's RecordCount.
        /// </summary>
        private int rows = 0;//数据库总行数 
        private int pageSize = 20;//每页最大显示条数
        /// <summary>
        /// Database code for the chosen state (ONLINE, OFFLINE or LEAVER), set in
        /// combo_state_SelectedIndexChanged; choosing 不限 leaves the previous code in place, but
        /// GetSql then skips the state filter, so it is not used.
        /// </summary>
        private string combo_stateText = "";

        /// <summary>
        /// The globe control is supplied by the caller and stored in the designer-declared field,
        /// which InitializeComponent never creates; the 定位 action and FormClosing both depend on
        /// it.
        /// </summary>
        public FrmPatrolerManager(GeoScene.Globe.GSOGlobeControl globeControl1)
        {
            InitializeComponent();

            this.globeControl1 = globeControl1;
            //绑定翻页事件
            winGridViewPager1.OnPageChanged += new EventHandler(winGridViewPager1_OnPageChanged);
            winGridViewPager1.OnStartExport += new EventHandler(pager1_OnStartExport);
            winGridViewPager1.OnEndExport += new EventHandler(pager1_OnEndExport);
            // With single selection, SelectedRows[0] in every menu handler is the one row the user
            // picked.
            this.winGridViewPager1.dataGridView1.MultiSelect = false;
        }

        /// <summary>
        /// Runs on every load, not once, so the pager's paging numbers always reflect the latest
        /// count; 编号 gets an alias but is left out of DisplayColumns, while the menu handlers still
        /// read it by that name from the bound rows.
        /// </summary>
        private void initlizeDatagrid()
        {
            this.winGridViewPager1.Dock = DockStyle.Fill;
            winGridViewPager1.dataGridView1.Dock = DockStyle.Fill;

            winGridViewPager1.AddColumnAlias("姓名", "姓名");
            winGridViewPager1.AddColumnAlias("编号", "编号");
            winGridViewPager1.AddColumnAlias("性别", "性别");
            winGridViewPager1.AddColumnAlias("年龄", "年龄");
            winGridViewPager1.AddColumnAlias("电话", "电话");
            winGridViewPager1.AddColumnAlias("状态", "状态");
            winGridViewPager1.DisplayColumns = "姓名,性别,年龄,电话,状态";//设置要显示的列
            winGridViewPager1.BackColor = System.Drawing.Color.LightCyan;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.AutoSize = false;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Width = 150;
            winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//表格自适应大小方式
            winGridViewPager1.BackColor = System.Drawing.Color.LightCyan;
            // Must run after GetSql has refreshed rows, which is why LoadData calls GetSql before
            // this method.
            winGridViewPager1.PagerInfo.RecordCount = rows;//设置总行数
            winGridViewPager1.PagerInfo.PageSize = pageSize;//设置每页数
            winGridViewPager1.dataGridView1.Refresh();
        }

        /// <summary>
        /// Reloads with the pager's own current page index, keeping the current filter values from
        /// the toolbar.
        /// </summary>
        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void pager1_OnEndExport(object sender, EventArgs e)
        { }

        /// <summary>
        /// Gives the pager every row through the parameterless GetSql, so the exported data ignores
        /// both the toolbar filters and the page window.
        /// </summary>
        private void pager1_OnStartExport(object sender, EventArgs e)
        {
            string sql = GetSql();
            DataTable dataTable = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            winGridViewPager1.AllToExport = dataTable;
        }

        /// <summary>
        /// 无参的加载数据
        /// </summary>
        private void LoadData()
        {
            //获取当前的页码
            int pageIndex = winGridViewPager1.PagerInfo.CurrenetPageIndex;
            // GetSql must come before initlizeDatagrid, because it sets rows, which
            // initlizeDatagrid hands to the pager as the record count.
            string sql = GetSql(pageIndex);
            initlizeDatagrid();
            DataTable dataTable = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            winGridViewPager1.DataSource = dataTable.DefaultView;
            winGridViewPager1.Refresh();
        }

        /// <summary>
        /// Same as the parameterless overload but with an explicit page, used by the query button
        /// to jump to page 1.
        /// </summary>
        private void LoadData(int pageIndex)
        {
            string sql = GetSql(pageIndex);
            initlizeDatagrid();
            DataTable dataTable = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            winGridViewPager1.DataSource = dataTable.DefaultView;
            winGridViewPager1.Refresh();
        }

        private string GetSql()
        {
            // Counts the whole table; the returned query has no filters and no row-number window,
            // and rows is set here as a side effect.
            string strSqlRow = "select count(1) from patroler";
            string strSql = "select username as 姓名,dbid as 编号,sex as 性别,age as 年龄,phonenum as 电话,"
                + "case when accountstate = 'ONLINE' then '在线' "
                + " when accountstate = 'OFFLINE' then '离线'"
                + " when accountstate = 'LEAVER' then '注销'"
                + " end as 状态"
                + " from (select t.*,rownum row_num from patroler t order by DBID desc)b  where 1=1";

            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, strSqlRow).ToString());

            return strSql;
        }

        private string GetSql(int pageIndex)
        {
            // Turns a 1-based page into an inclusive rownum range: with pageSize 20, page 3 gives
            // begin = 41 and end = 60, and page 1 gives 1 to 20.
            int begin = (pageIndex - 1) * pageSize + 1;
            int end = pageIndex * pageSize;
            // The count query receives exactly the same filter clauses as the data query, so the
            // pager's total matches what the pages can show.
            string strSqlRow = "select count(1) from patroler where 1=1";

            string strSql = "select username as 姓名,dbid as 编号,sex as 性别,age as 年龄,phonenum as 电话,"
                + "case when accountstate = 'ONLINE' then '在线' "
                + " when accountstate = 'OFFLINE' then '离线'"
                + " when accountstate = 'LEAVER' then '注销'"
                + " end as 状态"
                + " from (select s.*,rownum row_num from (select t.* from patroler t where 1=1";
            // Name is a substring match and phone an exact match; each is trimmed, and single
            // quotes are doubled before being placed inside the SQL literal.
            if (!string.IsNullOrEmpty(this.txt_username.Text.Trim()))
            {
                strSqlRow = strSqlRow + " and username like '%" + this.txt_username.Text.Trim().Replace("'", "''") + "%'";
                strSql = strSql + " and username like '%" + this.txt_username.Text.Trim().Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(this.txt_phone.Text.Trim()))
            {
                strSqlRow = strSqlRow + " and phonenum='" + this.txt_phone.Text.Trim().Replace("'", "''") + "'";
                strSql = strSql + " and phonenum='" + this.txt_phone.Text.Trim().Replace("'", "''") + "'";
            }
            // The displayed text 男 or 女 is compared directly with the sex column; no selection,
            // empty text or 不限 adds no condition.
            if (this.combo_sex.SelectedItem != null && !string.IsNullOrEmpty(this.combo_sex.SelectedItem.ToString()) && !this.combo_sex.SelectedItem.ToString().Equals("不限"))
            {
                strSqlRow = strSqlRow + " and sex='" + this.combo_sex.SelectedItem.ToString() + "'";
                strSql = strSql + " and sex='" + this.combo_sex.SelectedItem.ToString() + "'";
            }
            // The condition tests the displayed state text, but the value inserted is the database
            // code held in combo_stateText, mapped when the selection changed.
            if (this.combo_state.SelectedItem != null && !string.IsNullOrEmpty(this.combo_state.SelectedItem.ToString()) && !this.combo_state.SelectedItem.ToString().Equals("不限"))
            {
                strSqlRow = strSqlRow + " and accountstate='" + this.combo_stateText + "'";
                strSql = strSql + " and accountstate='" + this.combo_stateText + "'";
            }
            // Filters and ORDER BY run in the innermost query, and rownum is assigned one level
            // up, so row numbers follow descending DBID over matching rows only before the between
            // clause cuts out the page.
            strSql = strSql + " order by DBID desc) s)b"
                + " where(b.row_num between " + begin + " and " + end + ")";
            
            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, strSqlRow).ToString());

            return strSql;
        }

        //加载相应的操作控件
        private void FrmPatrolerManager_Load(object sender, EventArgs e)
        {
            // The first LoadData uses whatever page index the pager starts with; any exception
            // shows its full text and leaves IS_OPEN false.
            try
            {
                LoadData();
                initForm();
                IS_OPEN = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("窗体加载失败:" + ex.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ex.ToString();
            }
        }

        private void initForm()
        {
            // When Utility.isNeedLogin is false, all three controls stay visible; otherwise each
            // is hidden unless userRole contains its permission string.
            if (Utility.isNeedLogin && !Utility.userRole.Contains("巡检员新增"))
            {
                this.btn_add_person.Visible = false;
            }
            if (Utility.isNeedLogin && !Utility.userRole.Contains("巡检员编辑"))
            {
                this.编辑ToolStripMenuItem.Visible = false;
            }
            if (Utility.isNeedLogin && !Utility.userRole.Contains("巡检员注销"))
            {
                this.注销ToolStripMenuItem.Visible = false;
            }
        }

        //btn_query_person按钮事件
        private void btn_query_person_Click(object sender, EventArgs e)
        {
            try
            {
                // Always restarts at page 1, so a narrower filter cannot leave the pager on a page
                // beyond the new count.
                LoadData(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询失败:" + ex.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ex.ToString();
            }
        }

        //btn_add_person按钮事件
        private void btn_add_person_Click(object sender, EventArgs e)
        {
            try
            {
                FrmPatrolerEdit patrolEdit = new FrmPatrolerEdit();
                // Subscribes the parameterless LoadData, so when the edit form raises reloadGrid
                // the grid reloads at the pager's current page with the current filters.
                patrolEdit.reloadGrid += LoadData;
                patrolEdit.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("新增巡检人员操作失败:" + ex.ToString(), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ex.ToString();
            }
        }

        /// <summary>
        /// Only the three named states set a code; 不限 has no branch, since GetSql checks for it
        /// itself.
        /// </summary>
        private void combo_state_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.combo_state.SelectedItem.ToString().Equals("在线"))
            {
                this.combo_stateText = "ONLINE";
            }
            if (this.combo_state.SelectedItem.ToString().Equals("离线"))
            {
                this.combo_stateText = "OFFLINE";
            }
            if (this.combo_state.SelectedItem.ToString().Equals("注销"))
            {
                this.combo_stateText = "LEAVER";
            }
        }

        private void FrmPatrolerManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears every feature in the globe's memory layer, including the person models added
            // by the 定位 action.
            this.globeControl1.Globe.MemoryLayer.RemoveAllFeature();

            IS_OPEN = false;
        }

        private void 日志ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
                try
                {
                    // The id comes from the 编号 cell of the selected row, which is filled from the
                    // dbid column by GetSql.
                    long dbid = long.Parse(dr.Cells["编号"].Value.ToString());
                    PatrolLog frmPatrolLog = new PatrolLog(dbid.ToString());
                    frmPatrolLog.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("查看日志失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void 任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
                try
                {
                    long dbid = long.Parse(dr.Cells["编号"].Value.ToString());
                    string state = dr.Cells["状态"].Value.ToString();
                    // The state cell holds the mapped text, so only rows showing 在线 look up a
                    // task; any other state shows a notice instead.
                    if ("在线".Equals(state))
                    {
                        // Takes tasks in either of the two listed states for this patroler,
                        // ordered newest deploytime first, so row 0 is the most recently deployed
                        // one.
                        string sql = "select t.dbid from taskinfo t where (t.taskstate = '开始任务' or t.taskstate = '执行过程中') and t.patroler_id =" + dbid + " order by t.deploytime desc";
                        DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            TaskInfo task = new TaskInfo(int.Parse(dt.Rows[0][0].ToString()));
                            task.Show();
                        }
                        else
                        {
                            MessageBox.Show("当前用户没有开始任务或接受任务", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("当前用户没有在线", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("任务打开失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void 定位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
                try
                {
                    long dbid = long.Parse(dr.Cells["编号"].Value.ToString());
                    // Takes the patroler's position row with the largest dbid as the latest one;
                    // no position rows means an empty table and the not-found message.
                    string sql = "select t.latitude, t.longitude from position t where t.dbid = (select max(dbid) from position where patroler_id = " + dbid + ")";
                    DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
                    if (dt.Rows.Count > 0)
                    {
                        // Minimizes this form before moving the camera so the globe is not hidden
                        // behind it.
                        this.WindowState = FormWindowState.Minimized;
                        // Longitude goes to X and latitude to Y; Z is given a value, but the model
                        // is clamped to the ground.
                        double curLongitude = double.Parse(dt.Rows[0]["longitude"].ToString());
                        double curLatitude = double.Parse(dt.Rows[0]["latitude"].ToString());
                        GSOPoint3d point3d = new GSOPoint3d();
                        point3d.X = curLongitude;
                        point3d.Y = curLatitude;
                        point3d.Z = 7;
                        GSOGeoModel geoModel = new GSOGeoModel();
                        string ss = Application.StartupPath + @"/EMSgcm/person/ren.gcm";
                        geoModel.FilePath = ss;
                        geoModel.Position = point3d;
                        geoModel.AltitudeMode = GeoScene.Data.EnumAltitudeMode.ClampToGround;
                        // The same camera state is attached to the model and used for the jump, so
                        // the view centres on the person's coordinates at a distance of 50.
                        GeoScene.Globe.GSOCameraState ppor = new GeoScene.Globe.GSOCameraState();
                        ppor.Longitude = curLongitude;
                        ppor.Latitude = curLatitude;
                        ppor.Heading = -3.51574088627348;
                        ppor.Tilt = 44.392160966227;
                        ppor.Distance = 50;
                        ppor.Altitude = 0;
                        ppor.AltitudeMode = GeoScene.Data.EnumAltitudeMode.ClampToGround;
                        geoModel.CameraState = ppor;
                        GSOFeature feat = new GSOFeature();
                        feat.Geometry = geoModel;
                        // Each click adds another feature without removing earlier ones; they are
                        // only cleared when this form closes.
                        GSOFeature outfeat1 = this.globeControl1.Globe.MemoryLayer.AddFeature(feat);
                        this.globeControl1.Globe.JumpToCameraState(ppor);
                        this.globeControl1.Refresh();

                    }
                    else
                    {
                        MessageBox.Show("未找到人员位置", "信息");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("定位失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
                try
                {
                    long dbid = long.Parse(dr.Cells["编号"].Value.ToString());
                    string username = dr.Cells["姓名"].Value.ToString();
                    string sex = dr.Cells["性别"].Value.ToString();
                    string age = dr.Cells["年龄"].Value.ToString();
                    string phone = dr.Cells["电话"].Value.ToString();
                    // A blank age is replaced by "1" before it reaches the edit form, so the edit
                    // form never receives an empty age.
                    age = string.IsNullOrEmpty(age.ToString().Trim()) ? "1" : age.ToString().Trim();
                    FrmPatrolerEdit patrolEdit = new FrmPatrolerEdit(dbid.ToString(), username, age, sex, phone);
                    patrolEdit.reloadGrid += LoadData;
                    patrolEdit.ShowDialog();
                    this.winGridViewPager1.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("编辑失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }

        private void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
                // The id is parsed before the try block, so a failure here is not reported by this
                // handler's message box.
                long dbid = long.Parse(dr.Cells["编号"].Value.ToString());
                try
                {
                    DialogResult result = MessageBox.Show("确定注销？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Only accountstate changes to LEAVER, which GetSql shows as 注销; the row
                        // stays in the table and in unfiltered lists.
                        string sql = "update patroler t set t.accountstate='LEAVER' where t.dbid=" + dbid;
                        OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, sql);
                        // Reloads at the current page so the changed state shows without losing
                        // the user's place or filters.
                        LoadData();
                        MessageBox.Show("人员已注销", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("人员注销失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }

        private void 重置密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
                long dbid = long.Parse(dr.Cells["编号"].Value.ToString());
                try
                {
                    DialogResult result = MessageBox.Show("确定重置该用户密码？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Stores the result of Utility.MD5Encrypt2 for the fixed default password
                        // that the following message names, not the plain text, in the password
                        // column of this one row.
                        string sql = "update patroler t set t.password='" + Utility.MD5Encrypt2("111111") + "' where t.dbid=" + dbid;
                        OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, sql);
                        LoadData();
                        MessageBox.Show("人员密码已重置为111111", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("人员密码重置失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }
    }
}
