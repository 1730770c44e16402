/*
 * Lists task records from the Oracle table taskinfo in a paged grid and shows a chosen task's
 * markers on the 3D globe. The grid can be filtered by worker, deploy-date range, state and
 * street. Load fills the filters and the first page. Search, page changes and export all build
 * their SQL through the GetSql overloads, which also refresh the shared rows count that
 * initlizeDatagrid hands to the pager. Choosing a row hides this form, draws the task's markers,
 * labels and track into the globe's memory layer through flyToTask, then opens Form_TaskInfo,
 * whose showParentForm event shows this form again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Core.Geometries;
using GeoScene.Data;
using GeoScene.Globe;
using WHC.Pager.Entity;
using WHC.Pager.WinControl;
using System.Data.OracleClient;

namespace Zallavo.EMS_Forms
{
    /// <summary>
    /// The form owns no globe; it draws into the memory layer of the GSOGlobeControl passed to the
    /// constructor and clears that layer when it closes. IsOpen is static, so it is shared by every
    /// instance: it becomes true only at the end of a Load that does not throw, and false on
    /// FormClosing.
    /// </summary>
    public class Form_TaksManager : Office2007Form
    {
        /// <summary>
        /// 进入窗体判断是否重复打开
        /// </summary>
        public static bool IsOpen = false;
        /// <summary>
        /// 定义globeControl空间变量对象
        /// </summary>
        GSOGlobeControl globeControl1;
        /// <summary>
        /// 定义查询数据表
        /// </summary>
        DataTable dt;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button button_new;
        private Button button_search;
        private DateTimePicker dateTimePicker_end;
        private DateTimePicker dateTimePicker_start;
        private LabelX labelX3;
        private LabelX labelX2;
        private LabelX labelX1;
        private ComboBoxEx combo_street;
        private LabelX labelX4;
        private LabelX labelX5;
        private ComboBoxEx comboBox_userName;
        private ComboBoxEx comboBox_state;
        private WinGridViewPager winGridViewPager1;
        /// <summary>
        /// 单页最大数据条数
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// 查询数据表的行数
        /// </summary>
        private int rows = 0;
        private IContainer components = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="globeControl1"></param>
        public Form_TaksManager(GSOGlobeControl globeControl1)
        {
            // The globe reference must be stored before any handler runs, because flyToTask, the
            // closing handler and the child forms all reach the globe through this field.
            this.globeControl1 = globeControl1;
            globeControl1.Globe.MemoryLayer.ObjectMinVisiblePixelSize = -1;
            InitializeComponent(); 
            // These pager events are wired after InitializeComponent, because winGridViewPager1
            // only exists once that call has created it.
            this.winGridViewPager1.OnPageChanged += new EventHandler(winGridViewPager1_OnPageChanged);
            this.winGridViewPager1.OnEditSelected += new EventHandler(winGridViewPager1_OnEditSelected);
            this.winGridViewPager1.OnStartExport += new EventHandler(pager1_OnStartExport);
            this.winGridViewPager1.OnEndExport += new EventHandler(pager1_OnEndExport);
            // Only one row can be selected, so SelectedRows[0] in winGridViewPager1_OnEditSelected
            // is the single row the user picked.
            winGridViewPager1.dataGridView1.MultiSelect = false;
        }
        /// <summary>
        /// 新建任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_new_Click(object sender, EventArgs e)
        {
            // Closing this form after showing the editor also runs Form_TaksManager_FormClosing,
            // which empties the globe's memory layer and sets IsOpen to false.
            Form_EditTask frmEditTask = new Form_EditTask(globeControl1);
            frmEditTask.Show();
            this.Close();
        }
        /// <summary>
        /// 任务管理窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_TaksManager_Load(object sender, EventArgs e)
        { 
            try
            {
                // The default window runs from six days before now up to now, seven calendar days
                // in all, because GetSql compares on whole days.
                this.dateTimePicker_end.Value = DateTime.Now;
                this.dateTimePicker_start.Value = DateTime.Now.AddDays(-6);
                // LoadData runs while the three filter combo boxes still have no items, so on
                // first load GetSql applies only the date range.
                LoadData();
               
                //绑定管线定位人员的姓名
                string sql = " select t.username from patroler t";
                DataTable dtPerson = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
                // "不限" is inserted first in each filter list; GetSql treats this text, like empty
                // text, as no filter.
                comboBox_userName.Items.Add("不限");
                foreach (DataRow item in dtPerson.Rows)
                {
                    this.comboBox_userName.Items.Add(item[0].ToString());
                }
                //绑定定位街道 
                sql = "select distinct 所属道路 from 标识器";
                // The reader is disposed by the using block even if adding an item throws.
                using (OracleDataReader dr = OracleUtils.ExecuteReader(OracleUtils.ConnectionString, CommandType.Text, sql))
                {
                    this.combo_street.Items.Add("不限");
                    while (dr.Read())
                    {                  
                        this.combo_street.Items.Add(dr[0].ToString());
                    }
                }             
                //绑定任务状态
                comboBox_state.Items.Add("不限");
                comboBox_state.Items.Add("下发任务");
                comboBox_state.Items.Add("接受任务");
                comboBox_state.Items.Add("开始任务");
                comboBox_state.Items.Add("任务执行中");
                comboBox_state.Items.Add("结束任务");
                //若需要登陆且无工单创建权限，则隐藏新建工单按钮。
                if (Utility.isNeedLogin)
                {
                    string userRole =  Utility.userRole;
                    // The role check runs only when Utility.isNeedLogin is set; without login the
                    // new-task button stays visible.
                    if (!userRole.Contains("工单创建"))                    
                    {
                        this.button_new.Visible = false;//工单窗体要隐藏新建工单按钮
                    }
                }
                IsOpen = true;
            }
            catch (Exception ex)
            {
                // Any failure during load is shown to the user and IsOpen stays unchanged, because
                // the assignment above it is skipped.
                MessageBox.Show(ex.ToString());
            }
        }
        private void Form_TaksManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes every feature in the shared memory layer, including the markers, labels,
            // worker model and track added by flyToTask.
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            IsOpen = false;
        }
        /// <summary>
        /// 显示该窗体，用于子窗体关闭时完成操作
        /// </summary>
        private void showThisForm()
        {
            // Subscribed to Form_TaskInfo.showParentForm in winGridViewPager1_OnEditSelected, so
            // the form hidden before flyToTask appears again when the child signals.
            this.Show();
        }
        /// <summary>
        /// 飞行任务开始或结束及轨迹。
        /// </summary>
        /// <param name="row"></param>
        private void flyToTask(DataGridViewRow row,int taskState)
        {
            // Draws one task on the globe in three steps. It loads the task's MARK_TASK rows into
            // the list l, then places a flag model and label for each matching 标识器 row. When
            // taskState is 1 it adds the worker's latest position. Finally it joins the worker
            // point and the checked markers into a red track. taskState is 1 only when the row's
            // state text is "开始任务".
            int taskID = 0;
            taskID = Convert.ToInt32(row.Cells["任务编号"].Value);
            string userName = Convert.ToString(row.Cells["任务执行人员"].Value); ;
            DateTime isOrder;//用于表示t所需的时间。
            isOrder = new DateTime ();            
            try
            {
                OracleConnection connect =null;
                // l holds one listID per MARK_TASK row, in reader order. Later steps fill in x and
                // y and reorder t, check, x and y inside this list.
                List<listID> l = new List<listID>();

                connect = OledbHelper.sqlConnection();
                connect.Open();
                OracleCommand comm = new OracleCommand("select * from MARK_TASK where TASK_ID ='" + taskID + "'", connect);
                OracleDataReader dr = comm.ExecuteReader();
                string lssys_id = "";
                listID listlist;
                while (dr.Read())
                {
                    listlist = new listID();                 
                    listlist.MarkId = Convert.ToString(dr["MARK_ID"]);
                    // Builds a quoted, comma-terminated list such as 'a','b', for the IN clause
                    // below, which drops the trailing comma.
                    lssys_id = lssys_id + "'" + EscapeSql(listlist.MarkId) + "'" + ",";
                    if (Convert.ToInt32(dr["IS_CHECKED"]) == 1)
                    {
                        listlist.check = Convert.ToInt32(dr["IS_CHECKED"]);
                        listlist.checktime = Convert.ToString(dr["CHECKTIME"]);
                        isOrder=(DateTime)dr["CHECKTIME"];
                        // Packs the check time into a yyyyMMddHHmmss number, so a later time
                        // always gives a larger t; for example hour 14, minute 5 and second 9 give
                        // 140509 in the low six digits. The literal 10000000000 does not fit in
                        // int, so the whole sum is computed as long. Unchecked markers keep t = 0.
                        listlist.t = isOrder.Year * 10000000000 + isOrder.Day * 1000000 + isOrder.Month * 100000000 + isOrder.Hour * 10000 + isOrder.Minute * 100 + isOrder.Second;
                    }
                    l.Add(listlist);
                }
                dr.Close();
                connect.Close();

                connect = OledbHelper.sqlConnection();
                connect.Open();
                // If the task had no MARK_TASK rows, lssys_id is empty and Substring(0, -1) throws
                // into the catch below. The caller winGridViewPager1_OnEditSelected only calls
                // this method after confirming that rows exist.
                comm = new OracleCommand("select * from 标识器 where  编号 in(" + lssys_id.Substring(0, lssys_id.Length - 1) + ")", connect);
                dr = comm.ExecuteReader();

                int o = GSOProjectManager.AddProject("+proj=tmerc +lat_0=0 +lon_0=120 +k=1 +x_0=499885 +y_0=6 +ellps=krass +units=m +no_defs");
                double x;
                double y;
                GSOGeoModel label = null;
                string sFilePath;
                GSOPoint3d vertex1 = new GSOPoint3d();
                GSOPoint3ds vertex = new GSOPoint3ds();
                GSOGeoPolyline3D g1 = new GSOGeoPolyline3D();

                string lssys1;
                int i;
                while (dr.Read())
                {
                    lssys1 = Convert.ToString(dr["编号"]);
                    // Every reader row is compared with every list entry. A list entry whose
                    // MarkId has no 标识器 row keeps x and y at 0.
                    for (i = 0; i < l.Count; i++)
                    {
                        if (lssys1 == Convert.ToString(l[i].MarkId))
                        {
                            // The existing marker feature is fetched from the layer captioned
                            // "标识器" by its LSSYS_ID. Its model geometry gets a new file path and
                            // is added to the memory layer as a new feature.
                            GSOFeature enumerator1 = globeControl1.Globe.Layers.GetLayerByCaption("标识器").GetFeatureByID(int.Parse(Convert.ToString(dr["LSSYS_ID"])));

                            label = enumerator1.Geometry as GSOGeoModel;

                            // check is 1 for located markers and 0 otherwise, so each marker takes
                            // exactly one of the two flag model files.
                            if (Convert.ToInt16(l[i].check) == 1)
                            {
                                sFilePath = System.Windows.Forms.Application.StartupPath + "/EMSgcm/小旗子/lvqi/lvqi.gcm";
                                label.FilePath = sFilePath;
                            }

                            if (Convert.ToInt16(l[i].check) == 0)
                            {
                                sFilePath = System.Windows.Forms.Application.StartupPath + "/EMSgcm/小旗子/hongqi/hongqi.gcm";
                                label.FilePath = sFilePath;
                            }
                            GSOFeature feature1 = new GSOFeature();
                            feature1.Geometry = label;
                            // The "标识器:" prefix in the name marks the feature as a marker when it
                            // is picked on the globe.
                            feature1.Name = "标识器:" + lssys1;//用于拾取图形实体时判断是否为标识器的属性所用。
                            GSOFeature feature2 = globeControl1.Globe.MemoryLayer.AddFeature(feature1);
                            GSOLabel label1 = new GSOLabel();
                            label1.Text = "任务工单号：" + taskID + "\r\n标识器编号：" + l[i].MarkId + "\r\n管线定位员:" + userName + "\r\n定位时间:" + l[i].checktime;                         
                            label1.Style = new GSOLabelStyle();
                            label1.Style.Opaque = 0.8;
                            label1.Style.TracktionLineType = EnumTracktionLineType.StraightLine;
                            label1.Style.TextStyle.FontHeight = 10;
                            label1.Style.TextStyle.FontName = "宋体";
                            label1.Style.TractionLineEndPos = new GSOPoint2d(80, 60);
                            label1.Style.BackBeginColor = Color.Cyan;
                            label1.Style.BackEndColor = Color.White;
                            label1.Style.MaxVisibleDistance = -1;
                            feature2.Label = label1;
                            // Stores the marker position so that the sorting pass can add it as a
                            // track vertex.
                            l[i].x = label.Position.X;
                            l[i].y = label.Position.Y;

                            // The view jumps only for a finished task (taskState 0), and only at
                            // the entry in slot 0 of l, so the jump happens at most once per
                            // reader row.
                            if (taskState == 0 && i == 0)//任务结束，展示第一个标志物 且 只展示1次
                                globeControl1.Globe.JumpToFeature(feature2, 200);
                        }
                    }


                }
                dr.Close();
                connect.Close();
                //管线定位人员的实时位置
                if (taskState == 1)
                {

                    // The newest POSITION row of the task's worker is used. If there is none, the
                    // point keeps its default coordinates.
                    connect = OledbHelper.sqlConnection();
                    connect.Open();
                    comm = new OracleCommand("select * from POSITION where PATROLER_ID = (select PATROLER_ID from TASKINFO where DBID = :taskid) order by DBID desc", connect);
                    comm.Parameters.Add(new OracleParameter("taskid", taskID));
                    dr = comm.ExecuteReader();
                    while (dr.Read())
                    {
                        vertex1.X = Convert.ToDouble(dr["LONGITUDE"]);
                        vertex1.Y = Convert.ToDouble(dr["LATITUDE"]);
                        vertex1.Z = 2.5;
                        break;
                    }
                    dr.Close();
                    connect.Close();
                    // The worker's point is added before any marker, so for a running task the
                    // track starts at the worker. Its Z of 2.5 matches the Z given to the marker
                    // vertices below.
                    vertex.Add(vertex1);                   
                    label = new GSOGeoModel();


                    sFilePath = System.Windows.Forms.Application.StartupPath + "/EMSgcm/hat/hat.gcm";
           
                    label.FilePath = sFilePath;
                    label.Position = vertex1; 
                    label.AltitudeMode = GeoScene.Data.EnumAltitudeMode.Absolute;
                    GSOFeature feature = new GSOFeature();
                    feature.Geometry = label;
                    double s = 0.1;
                    // The hat model is scaled to one tenth in all three axes.
                    feature.Geometry.Scale(s, s, s);
                    GSOFeature feature1 = globeControl1.Globe.MemoryLayer.AddFeature(feature);
                    GSOLabel label1 = new GSOLabel();
                    label1.Text = "定位员:" + userName;                    
                    label1.Style = new GSOLabelStyle();
                    label1.Style.Opaque = 0.8;
                    label1.Style.TracktionLineType = EnumTracktionLineType.StraightLine;
                    label1.Style.TextStyle.FontHeight = 20;
                    label1.Style.TextStyle.FontName = "黑体";
                    label1.Style.TractionLineEndPos = new GSOPoint2d(80, 60);
                    feature1.Label = label1;
                }

                 //根据时间排序
                int n = 0;
                long maxT = 0;
                // Each pass scans entries f onward for the largest t. Unchecked entries have t = 0
                // and the test is strict, so a new n is chosen only from checked entries. When the
                // chosen entry is checked, its point is appended and it is swapped into slot f, so
                // checked markers join the track from latest to earliest.
                for (int f = 0; f < l.Count; f++)
                {
                    for (int g = f; g < l.Count; g++)
                    {
                        if (maxT < l[g].t)
                        {
                            maxT = l[g].t;
                            n = g;
                        }
                    }
                    //如果是已经定位的 则先插到定位员的首位置
                    if (l[n].check == 1)
                    {
                        GSOPoint3d p = new GSOPoint3d();
                        p.X = l[n].x;
                        p.Y = l[n].y;
                        p.Z = 2.5;
                        vertex.Add(p);
                        //进行交换   因为 t 越大表明该定位时间越晚
                        maxT = l[f].t;
                        l[f].t = l[n].t;
                        l[n].t = maxT;
                        i = 0;
                        i = l[f].check;
                        l[f].check = l[n].check;
                        l[n].check = i;
                        x = l[f].x;
                        l[f].x = l[n].x;
                        l[n].x = x;
                        y = l[f].y;
                        l[f].y = l[n].y;
                        l[n].y = y;
                        
                     }
                    // maxT is reset so that the next pass compares against zero rather than the
                    // value left by the swap.
                    maxT = 0;
                }

                // Without a worker point or any checked marker, the vertex list is empty and no
                // track is drawn or jumped to.
                if (vertex.Count != 0)
                {
                    g1.AddPart(vertex);
                    g1.AltitudeMode = EnumAltitudeMode.Absolute;
                    GSOSimpleLineStyle3D LineStyle1 = new GSOSimpleLineStyle3D();
                    LineStyle1.LineColor = Color.Red;
                    LineStyle1.LineWidth = 3;
                    LineStyle1.VertexVisible = true;
                    g1.Style = LineStyle1;

                    GSOFeature feature6 = new GSOFeature();
                    feature6.Geometry = g1;
                    feature6.Name = "轨迹";
                    feature6.SetFieldValue("description", "这是线的属性");
                    GSOFeature feature13 = globeControl1.Globe.MemoryLayer.AddFeature(feature6);
                    // The final jump goes to the track at distance 230. For a finished task, this
                    // replaces the earlier jump to the marker.
                    globeControl1.Globe.JumpToFeature(feature13, 230);
                    globeControl1.Refresh();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 查询按钮的单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_search_Click(object sender, EventArgs e)
        {
            try
            {
                int i;
                i = DateTime.Compare(dateTimePicker_start.Value, dateTimePicker_end.Value);
                // DateTime.Compare gives 1 when the start is later than the end, so the search is
                // refused. Equal dates are allowed.
                if (i == 1)
                {
                    MessageBox.Show("起始时间不能大于终止时间，请重新设置！", "提示");
                    return;
                }  
                //按条件查询。
                LoadData(1);  
            }
            catch(Exception ex)
            {
                // Failures in the count or page query are caught here and shown in an error box.
                MessageBox.Show("查询失败:"+ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        private void initlizeDatagrid()
        {
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.dataGridView1.Dock = DockStyle.Fill;
            this.winGridViewPager1.AddColumnAlias("任务编号", "任务编号");//第二个参数：字段的中文名称
            this.winGridViewPager1.AddColumnAlias("任务描述", "任务描述");
            this.winGridViewPager1.AddColumnAlias("下发任务时间", "下发任务时间");
            this.winGridViewPager1.AddColumnAlias("接受任务时间", "接受任务时间");
            this.winGridViewPager1.AddColumnAlias("开始任务时间", "开始任务时间");       
            this.winGridViewPager1.AddColumnAlias("完成任务时间", "完成任务时间");
            this.winGridViewPager1.AddColumnAlias("任务执行区域", "任务执行区域");
            this.winGridViewPager1.AddColumnAlias("任务状态", "任务状态");
            this.winGridViewPager1.AddColumnAlias("任务执行人员", "任务执行人员");
            // The order of this list sets the column order in the grid.
            this.winGridViewPager1.DisplayColumns = "任务编号,任务描述,下发任务时间,接受任务时间,开始任务时间,结束任务时间,任务执行区域,任务状态,任务执行人员";//有顺序
            this.winGridViewPager1.BackColor = Color.LightCyan;
            // The context menu items are hidden and renamed by position, so this depends on the
            // order in which the pager builds its menu.
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[1].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[3].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[4].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[5].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[6].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[7].Visible = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Text = "查看任务信息";
            winGridViewPager1.dataGridView1.ContextMenuStrip.AutoSize = false;
            winGridViewPager1.dataGridView1.ContextMenuStrip.Width = 150;
            this.winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//调整列的宽度，让列集合填充表格的显示区域。
      
            //设置要显示的页数
            this.winGridViewPager1.PagerInfo.RecordCount = rows;  
            winGridViewPager1.PagerInfo.PageSize = pageSize;
            winGridViewPager1.dataGridView1.Refresh();                    
        }
        /// <summary>
        /// 分页控件的页面改变后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            // Reloads using the pager's current page index together with the current filter
            // values.
            LoadData();
        }
        /// <summary>
        /// 分页控件导出完成后触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pager1_OnEndExport(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 离线导出数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pager1_OnStartExport(object sender, EventArgs e)
        {
            // The overload without a parameter returns the full query without filters or paging,
            // so an export contains all taskinfo rows. It also resets rows to the total count.
            string sql = GetSql();
            DataTable dtAll = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
         
            //获取所有要导出的数据
            winGridViewPager1.AllToExport = dtAll;
        }
        /// <summary>
        /// 编辑信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // The pager raises this event with its DataGridView as sender; any other sender falls
            // through to the "no record selected" message.
            DataGridView dataGridView1 = sender as DataGridView;
            if (dataGridView1 != null && dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridView1.SelectedRows[0];
                try
                {                   
                    int taskID = 0; 
                    int taskState = 0;
                    taskID = Convert.ToInt32(row.Cells["任务编号"].Value);
                    string state = row.Cells["任务状态"].Value.ToString() ;
                    // Only the state text "开始任务" gives taskState 1, which makes flyToTask also
                    // draw the worker's live position.
                    taskState = state.Equals("开始任务") ? 1 : 0;
                    // The CASE turns is_checked 0 and 1 into the labels passed to Form_TaskInfo;
                    // any other value becomes '未知'.
                    string sql = "select dbid,     checktime,     mark_id,     task_id,     case is_checked       when 0 then        '未定位'       when 1 then        '已定位'      else        '未知'     end as is_checked from MARK_TASK where task_id='"+taskID+"' order by dbid";
                    DataTable dtbl = OledbHelper.ExecuteDataTable(sql);
                    if (dtbl == null || dtbl.Rows.Count == 0)//未找到工单的定位信息则提示。
                    {
                        MessageBox.Show("没有相应详细任务信息！", "提示");
                        return;
                    }
                    // The form is hidden before drawing, and only shown again through
                    // showThisForm.
                    Hide();
                    flyToTask(row,taskState);
                    Form_TaskInfo frmTaskInfo = new Form_TaskInfo(globeControl1,dtbl);
                    frmTaskInfo.showParentForm += new Form_TaskInfo.Handle(showThisForm);
                    frmTaskInfo.Show();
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
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
           
            // Uses the page index held by the pager, so it serves both the first load and page
            // changes.
            int pageIndex = winGridViewPager1.PagerInfo.CurrenetPageIndex;
            string sql = GetSql(pageIndex);
            // GetSql must be called before initlizeDatagrid, because it updates rows, which
            // initlizeDatagrid copies into the pager's record count.
            initlizeDatagrid();
            DataTable dataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            winGridViewPager1.DataSource = dataSource.DefaultView;
            winGridViewPager1.Refresh();
        }
        /// <summary>
        /// Same as LoadData() but with the page index given by the caller; button_search_Click
        /// passes 1.
        /// </summary>
        private void LoadData(int pageIndex)
        {

            string sql = GetSql(pageIndex);
            initlizeDatagrid();
            DataTable dataSource = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            winGridViewPager1.DataSource = dataSource.DefaultView;
            winGridViewPager1.Refresh();
        }
        /// <summary>
        /// 数据总条数的Sql语句
        /// </summary>
        /// <returns></returns>
        private string GetSql()
        {
            string rowSql = "select count(*) from taskinfo t where 1=1";
            // The CASE columns put finishtime into the one time column that matches taskstate and
            // leave the others null.
            string sql = "select dbid as 任务编号,descirption as 任务描述,deploytime as 下发任务时间,case taskstate when '接受任务' then finishtime else null end as 接受任务时间,case taskstate when '开始任务' then finishtime else null end as 开始任务时间,case taskstate when '任务执行中' then finishtime else null end as 任务执行中时间, case taskstate when '结束任务' then finishtime else null end as 结束任务时间,street as 任务执行区域,taskstate as 任务状态,username as 任务执行人员 from taskinfo t";
     
            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, rowSql).ToString());
            return sql;
        }
        /// <summary>
        /// 带分页的数据集Sql
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        private string GetSql(int pageIndex)
        {
            // Turns a 1-based page index into an inclusive ROWNUM range; with pageSize 15, page 3
            // gives rows 31 to 45.
            int start = (pageIndex - 1) *pageSize + 1;
            int end = pageIndex * pageSize;
            
            // rowSql and sql receive the same filter clauses, so the pager's record count matches
            // the rows that can be paged through.
            string rowSql = "select count(*) from taskinfo t where 1=1";
            // The innermost query sorts by DBID descending. The middle query numbers the sorted
            // rows with ROWNUM, and the outer query keeps one page of them.
            string sql = "select dbid as 任务编号,descirption as 任务描述,deploytime as 下发任务时间,case taskstate when '接受任务' then finishtime else null end as 接受任务时间,case taskstate when '开始任务' then finishtime else null end as 开始任务时间,case taskstate when '任务执行中' then finishtime else null end as 任务执行中时间, case taskstate when '结束任务' then finishtime else null end as 结束任务时间,street as 任务执行区域,taskstate as 任务状态,username as 任务执行人员 from (select a.*,rownum row_num from (select t.* from taskinfo t where 1=1";

            if (!string.IsNullOrEmpty(comboBox_userName.Text.Trim()) && !comboBox_userName.Text.Trim().Equals("不限"))
            {
                rowSql += " and username='" + EscapeSql(comboBox_userName.Text.Trim()) + "' ";
                sql += " and username='" + EscapeSql(comboBox_userName.Text.Trim()) + "' ";
            }

            DateTime estimateTime;
            // The date range is always applied, written in the 'yyyy-MM-dd' mask given to to_date
            // whatever the running culture.
            rowSql += "and deploytime>=to_date('" + dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            sql += "and deploytime>=to_date('" + dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            estimateTime = dateTimePicker_end.Value;        
            // Moving the bound to midnight of the following day lets rows deployed at any time on
            // the chosen end day match.
            estimateTime = estimateTime.AddDays(1); //为了正好能查询到最后一天的数据。
            rowSql += "and deploytime<=to_date('" + estimateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "','yyyy-MM-dd') ";
            sql += "and deploytime<=to_date('" +estimateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)+ "','yyyy-MM-dd') ";

            if (!string.IsNullOrEmpty(comboBox_state.Text.Trim()) && !comboBox_state.Text.Trim().Equals("不限"))
            {
                rowSql += "and taskstate='" + EscapeSql(comboBox_state.Text) + "' ";
                sql += "and taskstate='" + EscapeSql(comboBox_state.Text) + "' ";
            }
            if (!string.IsNullOrEmpty(combo_street.Text.Trim()) && !combo_street.Text.Trim().Equals("不限"))
            {
                rowSql += "and street='" + EscapeSql(combo_street.Text) + "' ";
                sql += "and street='" + EscapeSql(combo_street.Text) + "' ";
            }

            // The trailing order by row_num keeps the page in DBID-descending order after the
            // range filter.
            sql += " order by DBID desc) a)b where(b.row_num between " + start + " and " + end + ") order by b.row_num";
            // Sets the shared rows field as a side effect, before the SQL text is returned.
            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, rowSql).ToString());
            return sql;
        }
        /// <summary>
        /// 转义SQL字符串字面量中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so a value stays inside its quoted literal, for example
            // a'b becomes a''b; null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out the controls and wires Load, FormClosing and the two button Click
        /// handlers. The pager's own events are wired afterwards in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.comboBox_userName = new ComboBoxEx();
            this.comboBox_state = new ComboBoxEx();
            this.combo_street = new ComboBoxEx();
            this.labelX5 = new LabelX();
            this.labelX4 = new LabelX();
            this.button_search = new Button();
            this.button_new = new Button();
            this.dateTimePicker_end = new DateTimePicker();
            this.dateTimePicker_start = new DateTimePicker();
            this.labelX3 = new LabelX();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.winGridViewPager1 = new WinGridViewPager();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_userName);
            this.groupBox1.Controls.Add(this.comboBox_state);
            this.groupBox1.Controls.Add(this.combo_street);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.button_search);
            this.groupBox1.Controls.Add(this.button_new);
            this.groupBox1.Controls.Add(this.dateTimePicker_end);
            this.groupBox1.Controls.Add(this.dateTimePicker_start);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Location = new Point(3, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(850, 83);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // comboBox_userName
            // 
            this.comboBox_userName.DisplayMember = "Text";
            this.comboBox_userName.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox_userName.FormattingEnabled = true;
            this.comboBox_userName.ItemHeight = 15;
            this.comboBox_userName.Location = new Point(97, 18);
            this.comboBox_userName.Name = "comboBox_userName";
            this.comboBox_userName.Size = new Size(132, 21);
            this.comboBox_userName.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBox_userName.TabIndex = 7;
            // 
            // comboBox_state
            // 
            this.comboBox_state.DisplayMember = "Text";
            this.comboBox_state.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox_state.FormattingEnabled = true;
            this.comboBox_state.ItemHeight = 15;
            this.comboBox_state.Location = new Point(97, 54);
            this.comboBox_state.Name = "comboBox_state";
            this.comboBox_state.Size = new Size(132, 21);
            this.comboBox_state.Style = eDotNetBarStyle.StyleManagerControlled;
            this.comboBox_state.TabIndex = 6;
            // 
            // combo_street
            // 
            this.combo_street.DisplayMember = "Text";
            this.combo_street.DrawMode = DrawMode.OwnerDrawFixed;
            this.combo_street.FormattingEnabled = true;
            this.combo_street.ItemHeight = 15;
            this.combo_street.Location = new Point(350, 54);
            this.combo_street.Name = "combo_street";
            this.combo_street.Size = new Size(137, 21);
            this.combo_street.Style = eDotNetBarStyle.StyleManagerControlled;
            this.combo_street.TabIndex = 5;
            // 
            // labelX5
            // 
            this.labelX5.BackgroundStyle.Class = "";
            this.labelX5.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX5.Location = new Point(23, 54);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(59, 23);
            this.labelX5.TabIndex = 4;
            this.labelX5.Text = "任务状态";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX4.Location = new Point(274, 54);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(59, 23);
            this.labelX4.TabIndex = 4;
            this.labelX4.Text = "执行区域";
            // 
            // button_search
            // 
            this.button_search.Location = new Point(679, 15);
            this.button_search.Name = "button_search";
            this.button_search.Size = new Size(75, 26);
            this.button_search.TabIndex = 3;
            this.button_search.Text = "查询";
            this.button_search.UseVisualStyleBackColor = true;
            this.button_search.Click += new EventHandler(this.button_search_Click);
            // 
            // button_new
            // 
            this.button_new.Location = new Point(769, 15);
            this.button_new.Name = "button_new";
            this.button_new.Size = new Size(75, 26);
            this.button_new.TabIndex = 0;
            this.button_new.Text = "新建工单";
            this.button_new.UseVisualStyleBackColor = true;
            this.button_new.Click += new EventHandler(this.button_new_Click);
            // 
            // dateTimePicker_end
            // 
            this.dateTimePicker_end.Location = new Point(523, 18);
            this.dateTimePicker_end.Name = "dateTimePicker_end";
            this.dateTimePicker_end.Size = new Size(121, 21);
            this.dateTimePicker_end.TabIndex = 2;
            // 
            // dateTimePicker_start
            // 
            this.dateTimePicker_start.Location = new Point(350, 18);
            this.dateTimePicker_start.Name = "dateTimePicker_start";
            this.dateTimePicker_start.Size = new Size(137, 21);
            this.dateTimePicker_start.TabIndex = 2;
            this.dateTimePicker_start.Value = new DateTime(2015, 1, 1, 0, 0, 0, 0);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(498, 20);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(19, 16);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "—";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(273, 18);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(60, 23);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "下发时间";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(23, 18);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(62, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "执行人员";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(856, 419);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.winGridViewPager1);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(3, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(850, 316);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "工单信息";
            // 
            // winGridViewPager1
            // 
            this.winGridViewPager1.AppendedMenu = null;
            this.winGridViewPager1.DataSource = null;
            this.winGridViewPager1.DisplayColumns = "";
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.Location = new Point(3, 17);
            this.winGridViewPager1.MinimumSize = new Size(540, 0);
            this.winGridViewPager1.Name = "winGridViewPager1";
            this.winGridViewPager1.PrintTitle = "";
            this.winGridViewPager1.Size = new Size(844, 296);
            this.winGridViewPager1.TabIndex = 0;
            // 
            // Form_TaksManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(856, 419);
            this.Controls.Add(this.groupBox2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "Form_TaksManager";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工单管理";
            this.FormClosing += new FormClosingEventHandler(this.Form_TaksManager_FormClosing);
            this.Load += new EventHandler(this.Form_TaksManager_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 任务中的标识器信息
        /// </summary>
        public class listID
        {
            /// <summary>
            /// Matched against the 编号 column of 标识器 to pair each reader row with its list entry.
            /// </summary>
            public string MarkId;
            /// <summary>
            /// x and y are filled from the marker model's position and stay 0 for entries that have
            /// no 标识器 row.
            /// </summary>
            public double x;
            public double y;
            /// <summary>
            /// 1 means located; only located entries become track vertices.
            /// </summary>
            public int check = 0;
            /// <summary>
            /// The default text is shown in the label of markers that have no check time.
            /// </summary>
            public string checktime = "标签未定位";
            /// <summary>
            /// The time packed as yyyyMMddHHmmss; it stays 0 for unlocated markers, which puts them
            /// last in the sort.
            /// </summary>
            public long t = 0;
        }
    }
}
