/*
 * Builds a patrol task for one patroler from a set of marker records. Markers are picked either by
 * road, pipe type and appendant filters queried from the database, or by drawing a polygon on the
 * globe: the form hides, the markers inside are found, and their records are loaded. Each grid row
 * pairs a marker with one of its linked objects, and the user ticks rows before pressing OK. OK
 * creates a day-based task number, inserts one TASKINFO row, then inserts one MARK_TASK row per
 * ticked marker. The static lists persist across openings of the form, and the conn field is
 * reassigned by each method that uses it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;
using System.Data.OracleClient;

namespace Zallavo.EMS_Forms
{
    public partial class Form_EditTask : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// The polygon handler is subscribed here and removed in Form_EditTask_FormClosing, so
        /// every polygon finished on this globe reaches the form while it is open.
        /// </summary>
        public Form_EditTask(GSOGlobeControl globeControl1)
        {
            this.globeControl1 = globeControl1;
            globeControl1.TrackPolygonEndEvent += new TrackPolygonEndEventHandler(TrackPolygonEndEvent);
            InitializeComponent();
        }
        /// <summary>
        /// 当选择区域时触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TrackPolygonEndEvent(object sender, TrackPolygonEndEventArgs e)
        {
            // Only reacts while the globe is in polygon-tracking mode, which buttonSelect_Click
            // sets; polygon ends from other tools leave the form unchanged.
            if (globeControl1.Globe.Action == EnumAction3D.AT_TrackPolygon)
            {
                if (e.Polygon != null)
                {
                    //弹出主窗口
                    this.Show();

                    // A temporary feature shows the drawn area, clamped to the ground and raised
                    // by 3 so tiny areas stay visible; the RemoveAllFeature call at the end of
                    // this handler removes it again.
                    GSOFeature _poiFeaWorkArea = new GSOFeature();
                    _poiFeaWorkArea.Geometry = e.Polygon;
                    _poiFeaWorkArea.Geometry.AltitudeMode = EnumAltitudeMode.ClampToGround;//采用地面偏移模式
                    //将此工作区域临时矢量层数据存储到内存层中                
                    globeControl1.Globe.MemoryLayer.AddFeature(_poiFeaWorkArea);
                    //临时面向上移动一点，是为了能看到临时图层的数据，如果面积特别小，不移动的话看不到
                    _poiFeaWorkArea.Geometry.MoveZ(3);

                    //根据筛选区域获取标识器数据个数
                    List<string> MarkIds = new List<string>();
                    // Feature names in the 标识器 layer are used as marker numbers; addGridByMarkIds
                    // matches them against the 编号 column.
                    GSOFeatures feas = PolygonIntersectAnalysis(e.Polygon, "标识器");
                    for (int i = 0; i < feas.Length; i++)
                    {
                        GSOFeature fea = feas[i];
                        if (fea != null)
                        {
                            MarkIds.Add(fea.Name);
                        }
                    }

                    // From 1 to 999 markers the grid is loaded; Oracle rejects IN lists longer
                    // than 1000 items, and addGridByMarkIds puts every id into one IN list. At
                    // 1000 or more, or with none, the grid is cleared and a message explains why.
                    if (MarkIds.Count > 0 && MarkIds.Count < 1000)
                    {
                        addGridByMarkIds(MarkIds);
                    }
                    else if (MarkIds.Count >= 1000)
                    {
                        dataGridView_mark.Rows.Clear();
                        MessageBox.Show("所选区域内标识器数量超过上限1000！", "提示");
                    }
                    else
                    {
                        dataGridView_mark.Rows.Clear();
                        MessageBox.Show("所选区域内没有标识器！", "提示");
                    }

                    //重置
                    globeControl1.Globe.Action = EnumAction3D.AT_Default;
                    // Returning to the default action means later polygon ends fail the check at
                    // the top of this handler; clearing the memory layer also drops any label
                    // copies made by double-clicking the grid.
                    globeControl1.Globe.ClearMeasure();
                    globeControl1.Globe.ClearAnalysis();

                    globeControl1.Globe.MemoryLayer.RemoveAllFeature();
                    globeControl1.Refresh();

                }
            }
        }

        /// <summary>
        /// Returns null when no layer has this caption or the layer is not a feature layer; a null
        /// polygon returns every feature of the layer instead of a spatial query.
        /// </summary>
        private GSOFeatures PolygonIntersectAnalysis(GSOGeoPolygon3D polygon, string pipelinetype)
        {
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pipelinetype);

            GSOFeatureLayer vecLayer = layer as GSOFeatureLayer;
            if (vecLayer == null)
                return null;

            GSOFeatures feas;
            if (polygon == null)
            {
                feas = vecLayer.GetAllFeatures();
            }
            else
            {
                // vecLayer.FindFeaturesInPolygon()方法第二个参数表示相交关系
                // true：表示相交且其属性值满足查询条件
                // false：某图形对象完全在多边形中或与多边形边缘有交点，但不包含完全在多边形之外的图形对象
                feas = vecLayer.FindFeaturesInPolygon(polygon, false);
            }

            return feas;
        }
        /// <summary>
        /// Set by the constructor and used by every globe-related handler in the form.
        /// </summary>
        GSOGlobeControl globeControl1;
        /// <summary>
        /// These lists are static, so entries stay between openings of the form; the load and
        /// pipe-type handlers check for an existing entry before adding one so reopening does not
        /// duplicate them.
        /// </summary>
        public static List<string> pipeLists = new List<string>();
        public static List<string> typeLists = new List<string>();

        /// <summary>
        /// Refilled from the ticked grid rows on every OK click.
        /// </summary>
        public static List<string> checkLists = new List<string>();

        /// <summary>
        /// Reassigned on every load and reused by tabControl1_SelectedIndexChanged to refill the
        /// road combo.
        /// </summary>
        public static List<string> roadList = new List<string>();

        /// <summary>
        /// Shared by load, OK, reloadGrid and addGridByMarkIds; each one assigns a new connection
        /// from OledbHelper before opening it.
        /// </summary>
        OracleConnection conn = null;

        #region 初始化页面
        /// <summary>
        /// Fills the patroler combo, the road combo and roadList, then the pipe-type combo. It then
        /// places a select-all check box over the grid header; any exception is shown in a message
        /// box.
        /// </summary>
        private void Form_EditTask_Load(object sender, EventArgs e)
        {
            try
            {
                conn = OledbHelper.sqlConnection();

                //查询用户
                string sqlstr = "select * from PATROLER";
                conn.Open();
                OracleCommand myCommand1 = new OracleCommand(sqlstr, conn);
                OracleDataReader dr = myCommand1.ExecuteReader();
                string username;

                while (dr.Read())
                {
                    username = Convert.ToString(dr["USERNAME"]);
                    this.comboBox_userName.Items.Add(username);
                }
                #region 1、第一个tab 按道路选择
                //查询道路区域
                this.comboBox_road.Items.Clear();
                roadList = new List<string>();
                string sqlstr4 = "select distinct 所属道路 from 标识器";
                OracleCommand myCommand4 = new OracleCommand(sqlstr4, conn);
                OracleDataReader dr4 = myCommand4.ExecuteReader();
                while (dr4.Read())
                {
                    username = Convert.ToString(dr4["所属道路"]);
                    // Convert.ToString turns a DBNull road into an empty string, so markers
                    // without a road add nothing to the list.
                    if (!username.Equals(""))
                    {
                        roadList.Add(username);
                        this.comboBox_road.Items.Add(username);
                    }
                }
                conn.Close();

                bool flag = false;
                // Adds each pipeline type once, skipping 标识器; for types [给水, 给水, 排水] pipeLists
                // ends as [给水, 排水]. The flag is reset after each model so the next one is tested
                // fresh.
                foreach (PipelineType model in Utility.listPipelineType)
                {
                    foreach (string item in pipeLists)
                    {
                        if (item == model.type)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag == false && model.type != "标识器")
                    {
                        pipeLists.Add(model.type);
                    }
                    flag = false;
                }
                // 全部管线 is always the first choice; reloadGrid treats it as matching every type.
                this.comboBox_pipeType.Items.Add("全部管线");
                for (int i = 0; i < pipeLists.Count; i++)
                {
                    this.comboBox_pipeType.Items.Add(pipeLists[i]);
                }
                #endregion
                // Row index -1 in GetCellDisplayRectangle gives the header cell of column 0, so
                // the box sits over the check column's header and is as wide as that column.
                CheckBox ckBox = new CheckBox();
                ckBox.Text = "全选";
                ckBox.Checked = false;
                Rectangle rec = this.dataGridView_mark.GetCellDisplayRectangle(0, -1, true);
                ckBox.Size = new Size(this.dataGridView_mark.Columns[0].Width, 18);
                ckBox.Location = rec.Location;
                ckBox.CheckedChanged += new EventHandler(ckBox_CheckedChanged);
                this.dataGridView_mark.Controls.Add(ckBox);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region 管理地理管线变化，页面组件联动
        /// <summary>
        /// 页面管线类型查询条件变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_road_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A road change rebuilds the pipe-type choices and drops the appendant choices, so the
            // appendant must be picked again before reloadGrid runs.
            this.comboBox_pipeType.Items.Clear();
            this.comboBox_pipeType.Items.Add("全部管线");
            for (int i = 0; i < pipeLists.Count; i++)
            {
                this.comboBox_pipeType.Items.Add(pipeLists[i]);
            }
            this.comboBox_appendant.Items.Clear();
        }
        
        private void comboBox_pipeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBox_appendant.Items.Clear();
            bool flag = false;
            // Choices are rebuilt only when a pipe type is set and the appendant text is empty;
            // otherwise the appendant list stays cleared.
            if (comboBox_pipeType.Text != ""&& comboBox_appendant.Text=="")
            {
                // For 全部管线, typeLists collects every distinct name except 标识器, and the combo lists
                // them after 全部附属物和特征点.
                if (comboBox_pipeType.Text == "全部管线")
                {
                    for (int i = 0; i < Utility.listPipelineType.Count; i++)
                    {
                        for (int k = 0; k < typeLists.Count; k++)
                        {
                            if (typeLists[k] == Utility.listPipelineType[i].name)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (flag == false && Utility.listPipelineType[i].name != "标识器")
                        {
                            string name = Utility.listPipelineType[i].name;
                            typeLists.Add(name);
                        }
                        flag = false;
                    }
                    this.comboBox_appendant.Items.Add("全部附属物和特征点");
                    for (int i = 0; i < typeLists.Count; i++)
                    {
                        this.comboBox_appendant.Items.Add(typeLists[i]);
                    }
                }
                // Stops here so the per-type entries below are not added after the full list.
                if (comboBox_pipeType.Text.Equals("全部管线"))
                    return;
                this.comboBox_appendant.Items.Add("全部附属物和特征点");
                // For one type, an entry whose name equals its type is listed with 管段 appended,
                // others by name. Example: type 给水 with name 给水 gives 给水管段; type 给水 with name 阀门
                // gives 阀门.
                for (int i = 0; i < Utility.listPipelineType.Count; i++)
                {
                    if (Utility.listPipelineType[i].type == comboBox_pipeType.Text)
                    {
                        if (Utility.listPipelineType[i].type == Utility.listPipelineType[i].name)
                            this.comboBox_appendant.Items.Add(Utility.listPipelineType[i].name + "管段");
                        if (Utility.listPipelineType[i].type != Utility.listPipelineType[i].name)
                            this.comboBox_appendant.Items.Add(Utility.listPipelineType[i].name);
                    }
                }
            }
            else
            {
                // Clearing the pipe type also clears the appendant text.
                if (comboBox_pipeType.Text == "")
                    this.comboBox_appendant.Text = "";
            }
        }

        /// <summary>
        /// Road, pipe type and appendant are checked in that order, and the first empty one stops
        /// with its own message. Only when all three are set does the grid reload from page 1.
        /// </summary>
        private void comboBox_appendant_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.comboBox_road.Text == "")
                {
                    MessageBox.Show("请选择需定位管线所在道路区域!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    if (this.comboBox_pipeType.Text == "")
                    {
                        MessageBox.Show("请选择需定位管线类别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else
                    {
                        if (this.comboBox_appendant.Text == "")
                        {
                            MessageBox.Show("请选择需定位管线附属物或特征点名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        else
                        {
                            currentpage = 1;
                            this.reloadGrid(currentpage);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region 全选的checkbox改变事件
        /// <summary>
        /// Writes the header box state into column 0 of every row. EndEdit commits a cell that is
        /// being edited so it shows the new value too.
        /// </summary>
        void ckBox_CheckedChanged(object sender, EventArgs e)
        {

            for (int i = 0; i < dataGridView_mark.Rows.Count; i++)
            {
                dataGridView_mark.Rows[i].Cells[0].Value = ((CheckBox)sender).Checked;
            }
            dataGridView_mark.EndEdit();
        }
        #endregion

        #region 定位任务点时，能在地图中定位到该点
        private void dataGridView_mark_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // HitTest gives row index -1 for the header and empty space, which are ignored.
                DataGridView.HitTestInfo hit = dataGridView_mark.HitTest(e.X, e.Y);
                if (hit.RowIndex > -1)
                {
                    string name = "";
                    name = Convert.ToString(dataGridView_mark.Rows[hit.RowIndex].Cells["标识编号"].Value);

                    int nProj = GSOProjectManager.AddProject(
     "+proj=tmerc +lat_0=0 +lon_0=120 +k=1 +x_0=499885 +y_0=6 +a=6378140 +b=6356755.288157528 +units=m +no_defs");

                    double x = Convert.ToDouble(dataGridView_mark.Rows[hit.RowIndex].Cells["X"].Value);
                    double y = Convert.ToDouble(dataGridView_mark.Rows[hit.RowIndex].Cells["Y"].Value);


                    // The 标识编号 cell must hold a feature name in the 标识器 layer; when no feature
                    // matches, a not-found message is shown.
                    GSOFeatures feas = globeControl1.Globe.Layers.GetLayerByCaption("标识器").GetFeatureByName(name, true);
                    if (feas.Length > 0)
                    {



                        //坐标转换

                        //创建标注文本
                        GSOPoint3d point_1;
                        point_1 = new GSOPoint3d();
                        GSOPoint2d point_2 = new GSOPoint2d(y, x);
                        GSOPoint2d point_3 = GSOProjectManager.Inverse(point_2, nProj);
                        point_1.X = point_3.X;
                        point_1.Y = point_3.Y;

                        // The label position comes from the feature's model geometry, so the found
                        // feature must be a GSOGeoModel or this cast throws.
                        point_1.X = ((GSOGeoModel)feas[0].Geometry).PositionX;
                        point_1.Y = ((GSOGeoModel)feas[0].Geometry).PositionY;
                        point_1.Z = 2;

                        GSOLabel Label1 = new GSOLabel();
                        Label1.Text = "标识器位置";
                        Label1.Style = new GSOLabelStyle();
                        Label1.Style.Opaque = 0.8;

                        Label1.Style.TracktionLineType = EnumTracktionLineType.Arc;
                        Label1.Style.TextStyle.FontHeight = 20;
                        Label1.Style.TextStyle.FontName = "黑体";
                        // The traction line runs in an arc to an end point at offset (80, 60),
                        // where the label text is drawn.
                        Label1.Style.TractionLineEndPos = new GSOPoint2d(80, 60);//牵引线终点（标注文本的位置）

                        // The label is set on the layer feature and also on the memory-layer copy,
                        // which reuses the same geometry object.
                        feas[0].Label = Label1;

                        GSOFeature fe = new GSOFeature();
                        fe.Geometry = feas[0].Geometry;
                        fe.Label = Label1;

                        // The copy added to the memory layer is what the globe jumps to; closing
                        // the form or the next polygon selection removes it.
                        GSOFeature feaTemp = globeControl1.Globe.MemoryLayer.AddFeature(fe);


                        globeControl1.Globe.MemoryLayer.ObjectMinVisiblePixelSize = -1;
                        globeControl1.Globe.MemoryLayer.ObjectMaxVisibleDistance = -1;
                        globeControl1.Globe.JumpToFeature(feaTemp, 10);
                    }
                    else
                        MessageBox.Show("未找到对象!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }
        #endregion


        /// <summary>
        /// Closing runs Form_EditTask_FormClosing, which clears the memory layer and unsubscribes
        /// from the globe.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Requires a patroler name and at least one ticked row before touching the database. Each
        /// stage shows a message and stops on failure, and the form closes after success or after
        /// an exception.
        /// </summary>
        private void button_ok_Click(object sender, EventArgs e)
        {
            string username = this.comboBox_userName.Text.ToString();
            string street = this.comboBox_road.Text.ToString();
            string description = this.richTextBox1.Text.ToString();

            if (username == "")
            {
                MessageBox.Show("定位人员姓名不能为空", "提示");
                return;
            }
            //获取所选择的标识器
            checkLists.Clear();
            //获取选中的标识器信息
            for (int i = 0; i < dataGridView_mark.Rows.Count; i++)
            {
                // Rows are added with false in column 0, and Convert.ToBoolean returns false for a
                // null value, so only rows the user ticked count.
                bool flag = Convert.ToBoolean(this.dataGridView_mark.Rows[i].Cells[0].Value);
                if (flag == true)
                {
                    // Markers linked to several objects fill several rows, and ticking more than
                    // one of them adds the same number again, giving one MARK_TASK row per tick.
                    checkLists.Add(Convert.ToString(this.dataGridView_mark.Rows[i].Cells["标识编号"].Value));
                }
            }
            if (checkLists.Count <= 0)
            {
                MessageBox.Show("请选择定位点", "提示");
                return;
            }
            try
            {
                DateTime nowtime = new DateTime();
                nowtime = DateTime.Now;
                // Packs the date as an eight-digit day value; month 3, day 7 gives last four
                // digits 0307.
                int number = nowtime.Year * 10000 + nowtime.Month * 100 + nowtime.Day;
                // createTaskNumber appends two more digits, so the first task of a day ends in 00
                // and later ones count up from the highest match.
                number = createTaskNumber(Convert.ToString(number));

                // Cancel returns with the form still open and nothing written.
                DialogResult confirm = MessageBox.Show("是否要创建工单号为" + number + "的工单?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (confirm == DialogResult.OK)
                {
                    // Stays 0 when no PATROLER row has exactly the chosen name, and that 0 is what
                    // gets inserted.
                    long patroler_id = 0;
                    conn = OledbHelper.sqlConnection();
                    conn.Open();
                    OracleCommand myCommand1 = new OracleCommand("select * from PATROLER", conn);
                    OracleDataReader dr2 = myCommand1.ExecuteReader();
                    string username2;
                    while (dr2.Read())
                    {
                        username2 = Convert.ToString(dr2["USERNAME"]);
                        if (username2 == username)
                        {
                            patroler_id = Convert.ToInt32(dr2["DBID"]);
                            break;
                        }
                    }
                    dr2.Close();
                    // The to_date mask expects year-month-day and 24-hour time, so
                    // DateTime.ToString under the current culture must give that layout for the
                    // insert to parse.
                    string date = nowtime.ToString();


                    //插入新的定位任务
                    string sqlstr2 = "insert into TASKINFO (DBID,TASKSTATE,USERNAME,STREET,DEPLOYTIME,DESCIRPTION,PATROLER_ID)"
                                                                    + "VALUES('" + number + "','下发任务','" + username.Replace("'", "''") + "','" + street.Replace("'", "''") + "',to_date('" + date + "', 'yyyy-MM-dd hh24:mi:ss'),'" + description.Replace("'", "''") + "','" + patroler_id + "')";
                    // A result of -1 is treated as failure here, and the check below reads it that
                    // way.
                    int n = OledbHelper.sqlExecuteNonQuery(sqlstr2);

                    // Marker rows are written only after the task row; n is overwritten per
                    // insert, so the check after the loop reflects the last insert made.
                    if (n != -1)
                    {
                        //插入新的定位点信息
                        for (int i = 0; i < checkLists.Count; i++)
                        {
                            string sqlstr = "insert into MARK_TASK (MARK_ID,TASK_ID,IS_CHECKED)"
                                    + "VALUES('" + checkLists[i].Replace("'", "''") + "','" + number + "','0')";
                            n = OledbHelper.sqlExecuteNonQuery(sqlstr);
                        }
                    }
                    if (n != -1)
                        MessageBox.Show("工单" + number + "创建成功！", "提示");
                    else
                    {
                        // On failure the method returns without closing the form.
                        MessageBox.Show("工单" + number + "创建失败！", "提示");
                        return;
                    }
                    conn.Close();
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            this.Close();
        }

        /// <summary>
        /// Uses its own local connection, not the conn field. The LIKE pattern matches the day
        /// digits anywhere in DBID, and the result is one above the largest match. With day value N
        /// and existing ids N*100 and N*100+1, it returns N*100+2.
        /// </summary>
        private int createTaskNumber(string number)
        {
            int tasknumber = 0;
            List<int> numberList = new List<int>();
            List<int> nNumberList = new List<int>();
            OracleConnection conn = new OracleConnection();
            conn = OledbHelper.sqlConnection();
            conn.Open();
            string sqlstr = "select * from TASKINFO where DBID like '%" + number + "%'";
            OracleCommand myCommand1 = new OracleCommand(sqlstr, conn);
            OracleDataReader dr2 = myCommand1.ExecuteReader();
            while (dr2.Read())
            {
                numberList.Add(Convert.ToInt32(dr2["DBID"]));
            }
            dr2.Close();
            conn.Close();
            if (numberList.Count == 0)
            {
                // N*100 fits in an int only while N is at most 21474836; with no matching rows the
                // day starts at suffix 00.
                tasknumber = Convert.ToInt32(number) * 100;
            }
            else
            {
                tasknumber = numberList.Max() + 1;
            }

            return tasknumber;
        }
        #region 根据选择项添加网格列表
        /// <summary>
        /// 添加网格内容
        /// </summary>
        private void reloadGrid(int pageIndex)
        {
            // Loads every marker on the selected road and keeps only the object links that pass
            // the pipe-type and appendant filters. The pageIndex argument does not change the
            // query.
            this.dataGridView_mark.Rows.Clear();
            conn = OledbHelper.sqlConnection();
            conn.Open();
            #region 按路段查询
            OracleCommand myCommand1;
            {
                string road = this.comboBox_road.Text;
                myCommand1 = new OracleCommand("select * from 标识器 where 所属道路 ='" + road.Replace("'", "''") + "'", conn);
            }
            
            OracleDataReader dr = myCommand1.ExecuteReader();
            bool check = false;
            while (dr.Read())
            {
                string type = Convert.ToString(dr["对象类型"]);
                string markId = Convert.ToString(dr["编号"]);
                string piplineId = Convert.ToString(dr["对象编号"]);
                double x = Convert.ToDouble(dr["X坐标"]);
                double y = Convert.ToDouble(dr["Y坐标"]);

                // Object codes and object ids are comma lists paired by position, up to the
                // shorter list. 对象类型 "A,B" with 对象编号 "P1,P2,P3" gives pairs (A,P1) and (B,P2), and
                // P3 is dropped.
                string[] strA = type.Split(',');
                string[] strB = piplineId.Split(',');
                int length = 0;
                if (strA.Length > strB.Length)
                {
                    length = strB.Length;
                }
                else
                {
                    length = strA.Length;
                }
                for (int i = 0; i < length; i++)
                {
                    for (int j = 0; j < Utility.listPipelineType.Count; j++)
                    {
                        // A code matching several listPipelineType entries adds one row per entry
                        // that passes the filters.
                        if (Utility.listPipelineType[j].code == strA[i])
                        {
                            if ((comboBox_pipeType.Text == "全部管线") || (Utility.listPipelineType[j].type == comboBox_pipeType.Text))
                            {
                                if (Utility.listPipelineType[j].name == comboBox_appendant.Text || this.comboBox_appendant.Text == "全部附属物和特征点")
                                {
                                    // Values are in grid column order: check, object id, type,
                                    // name, marker number, X, Y. The double-click and OK handlers
                                    // read the 标识编号, X and Y columns by name.
                                    object[] oj = { check, strB[i], Utility.listPipelineType[j].type, Utility.listPipelineType[j].name, markId, x, y };
                                    this.dataGridView_mark.Rows.Add(oj);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            conn.Close();

        }

        /// <summary>
        /// Loads the markers found by the polygon. Rows are built the same way as in reloadGrid but
        /// without the pipe-type or appendant filter.
        /// </summary>
        private void addGridByMarkIds(List<string> MarkIds)
        {
            this.dataGridView_mark.Rows.Clear();
            conn = OledbHelper.sqlConnection();
            conn.Open();
            #region 按标识编号查询
            OracleCommand myCommand1;
            {
                string markstr = "";
                for (int i = 0; i < MarkIds.Count; i++)
                {
                    // Each id is quoted with apostrophes doubled and joined by commas; ["M1",
                    // "M'2"] becomes 'M1','M''2'.
                    markstr += "'" + MarkIds[i].Replace("'", "''") + "'";
                    if (i != MarkIds.Count - 1)
                    {
                        markstr += ",";
                    }
                }
                myCommand1 = new OracleCommand("select * from 标识器 where 编号 in(" + markstr + ")", conn);
            }
            OracleDataReader dr = myCommand1.ExecuteReader();
            bool check = false;
            while (dr.Read())
            {
                string type = Convert.ToString(dr["对象类型"]);
                string markId = Convert.ToString(dr["编号"]);
                string piplineId = Convert.ToString(dr["对象编号"]);
                double x = Convert.ToDouble(dr["X坐标"]);
                double y = Convert.ToDouble(dr["Y坐标"]);
                string[] strA = type.Split(',');
                string[] strB = piplineId.Split(',');
                int length = 0;
                if (strA.Length > strB.Length)
                {
                    length = strB.Length;
                }
                else
                {
                    length = strA.Length;
                }
                for (int i = 0; i < length; i++)
                {
                    for (int j = 0; j < Utility.listPipelineType.Count; j++)
                    {
                        if (Utility.listPipelineType[j].code == strA[i])
                        {
                            object[] oj = { check, strB[i], Utility.listPipelineType[j].type, Utility.listPipelineType[j].name, markId, x, y };
                            this.dataGridView_mark.Rows.Add(oj);

                        }
                    }
                }
            }
            #endregion
            conn.Close();

        }
        #endregion
        #region 分页相关

        private void btn_page_first_Click(object sender, EventArgs e)
        {
            currentpage = 1;
            this.reloadGrid(currentpage);

        }

        private void btn_page_pre_Click(object sender, EventArgs e)
        {
            // Previous never goes below page 1.
            currentpage = currentpage - 1;
            if (currentpage < 1)
            {
                currentpage = 1;
            }
            this.reloadGrid(currentpage);

        }

        private void combo_page_num_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(combo_page_num.Text))
            {

                // int.Parse throws on text that is not a number, and this handler has no catch.
                currentpage = int.Parse(combo_page_num.Text);
                this.reloadGrid(currentpage);

            }
        }

        private void btn_page_next_Click(object sender, EventArgs e)
        {
            // Next is capped at lastpage.
            currentpage = currentpage + 1;
            if (currentpage > lastpage)
            {
                currentpage = lastpage;
            }
            this.reloadGrid(currentpage);
        }

        private void btn_page_last_Click(object sender, EventArgs e)
        {
            currentpage = lastpage;
            this.reloadGrid(currentpage);

        }
        #endregion

        /// <summary>
        /// Read and changed by the paging buttons; lastpage is 1 unless set elsewhere.
        /// </summary>
        private int currentpage = 1;
        private int lastpage = 1;
        private int pagesize = 6;

        /// <summary>
        /// Hides the form and turns on polygon tracking; TrackPolygonEndEvent shows the form again
        /// once a non-null polygon is finished.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.Action = EnumAction3D.AT_TrackPolygon;
            this.Visible = false;


        }

        /// <summary>
        /// Clears temporary features and unsubscribes so the globe stops calling this instance
        /// after it closes.
        /// </summary>
        private void Form_EditTask_FormClosing(object sender, FormClosingEventArgs e)
        {
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            globeControl1.TrackPolygonEndEvent-=new TrackPolygonEndEventHandler(TrackPolygonEndEvent);
        }

        /// <summary>
        /// Leaving the road tab clears the grid and the three filter combos. Coming back re-adds
        /// roadList once, since the items were cleared on the way out.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab.Text == "按道路选择")
            {
                this.dataGridView_mark.Rows.Clear();
                for (int i = 0; i < roadList.Count; i++)
                {
                    this.comboBox_road.Items.Add(roadList[i]);
                }
            }
            else
            {
                this.dataGridView_mark.Rows.Clear();
                this.comboBox_road.Items.Clear();
                this.comboBox_pipeType.Items.Clear();
                this.comboBox_appendant.Items.Clear();
            }
        }

    }
}
