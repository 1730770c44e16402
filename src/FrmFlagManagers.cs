/*
 * Manages the 标识器 table in Oracle: the form lists in-use markers one page at a time, filters them
 * by number and road, edits or scraps the selected row, and places a labelled marker on the globe.
 * Each load first builds the SQL, which also counts the matching rows into rows, then resets the
 * pager grid from that count and binds the fetched table. The hidden LSSYS_ID_VALUE column links
 * each grid row to its database record and to its globe feature. Labels go into the globe's memory
 * layer and are removed when the form closes, and IS_OPEN is true between load and closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeoScene.Data;
using WHC.Pager.Entity;
using System.IO;
using GeoScene.Geometry;
using GeoScene.Engine;
using GeoScene.Control.Dialog;
using WHC.Pager.WinControl;
using GeoScene.Globe;

namespace Zallavo
{
    public partial class FrmFlagManagers : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Takes the globe that is used to locate markers and to import batches. The pager's events
        /// are hooked after InitializeComponent because the pager is created there.
        /// </summary>
        public FrmFlagManagers(GeoScene.Globe.GSOGlobeControl _globeControl1)
       {
           globeControl1 =_globeControl1;
           InitializeComponent();
           this.winGridViewPager1.OnPageChanged += new System.EventHandler(this.winGridViewPager1_OnPageChanged);
           this.winGridViewPager1.OnEditSelected += new System.EventHandler(this.winGridViewPager1_OnEditSelected);
           this.winGridViewPager1.OnDeleteSelected += new System.EventHandler(winGridViewPager1_OnDeleteSelected);
           this.winGridViewPager1.OnStartExport += new EventHandler(pager1_OnStartExport);
           // With single selection, SelectedRows[0], which every handler reads, is the one row the
           // user picked.
           this.winGridViewPager1.dataGridView1.MultiSelect = false;
       }

       /// <summary>
       /// Doubles each single quote so that a value stays one string literal inside the quoted SQL
       /// text; for example a'b becomes a''b. A null value is returned as it is.
       /// </summary>
       private static string EscapeSql(string value)
       {
           return value == null ? value : value.Replace("'", "''");
       }

       /// <summary>
       /// Gives the export every in-use marker with no paging. GetSql() without a page index
       /// applies neither the number filter nor the road filter.
       /// </summary>
       private void pager1_OnStartExport(object sender, EventArgs e)
       {
           string sql = GetSql();

           DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];

           this.winGridViewPager1.AllToExport = dt;
       }
        ///<summary>
        /// 初始化表头等
        ///</summary>
        private void InitlizeDatagrid()
        {
            this.winGridViewPager1.Dock = DockStyle.Fill;
            this.winGridViewPager1.dataGridView1.Dock = DockStyle.Fill;
            // Each alias maps a query column to its header text; the ground height and depth
            // headers add a metre unit.
            this.winGridViewPager1.AddColumnAlias("编号", "编号");
            this.winGridViewPager1.AddColumnAlias("标识器ID号", "标识器ID号");
            this.winGridViewPager1.AddColumnAlias("标识器型号", "标识器型号");
            this.winGridViewPager1.AddColumnAlias("地面高程", "地面高程（米）");
            this.winGridViewPager1.AddColumnAlias("标识器埋深", "标识器埋深（米）");
            this.winGridViewPager1.AddColumnAlias("所属道路", "所属道路");
            this.winGridViewPager1.AddColumnAlias("使用状态", "使用状态");
            this.winGridViewPager1.AddColumnAlias("权属单位", "权属单位");
            this.winGridViewPager1.AddColumnAlias("设计单位", "设计单位");
            this.winGridViewPager1.AddColumnAlias("设计人姓名", "设计人姓名");
            this.winGridViewPager1.AddColumnAlias("施工单位", "施工单位");
            this.winGridViewPager1.AddColumnAlias("施工责任人", "施工责任人");
            this.winGridViewPager1.AddColumnAlias("施工监理", "施工监理");
            this.winGridViewPager1.AddColumnAlias("监理责任人", "监理责任人");
            this.winGridViewPager1.AddColumnAlias("备注", "备注");

            // Only these columns are shown. The LSSYS_ID_VALUE alias, X坐标 and Y坐标 are not listed
            // here but are still fetched, and the handlers read them from the row cells.
            this.winGridViewPager1.DisplayColumns = "编号,标识器ID号,标识器型号,地面高程,标识器埋深,所属道路,使用状态,权属单位,设计单位,设计人姓名,施工单位,施工责任人,施工监理,监理责任人,备注";
            this.winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.winGridViewPager1.BackColor = System.Drawing.Color.LightCyan;

            // These indexes into the pager's built-in menu hide items 4 to 7 and rename items 2
            // and 3. They need that menu to have at least eight items, or an index exception is
            // thrown.
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[4].Visible = false;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[5].Visible = false;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[6].Visible = false;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[7].Visible = false;

            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Text = "属性编辑";
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Items[3].Text = "标识器报废";
            // Adds this form's own items, 标识对象 and 查看位置, to the grid's menu.
            this.winGridViewPager1.AppendedMenu = this.contextMenuStrip1;

            this.winGridViewPager1.dataGridView1.ContextMenuStrip.AutoSize = false;
            this.winGridViewPager1.dataGridView1.ContextMenuStrip.Width = 150;

            this.winGridViewPager1.BackColor = System.Drawing.Color.LightCyan; ;

            // Uses the count that the latest GetSql stored in rows, which is why LoadData builds
            // the SQL before it calls this method.
            this.winGridViewPager1.PagerInfo.RecordCount = this.rows;
            this.winGridViewPager1.PagerInfo.PageSize = this.pageSize;

       
            this.winGridViewPager1.dataGridView1.Refresh();
        }

        /// <summary>
        /// 翻页事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winGridViewPager1_OnPageChanged(object sender, EventArgs e)
        {
            // Reloads the grid at the pager's new current page.
            LoadData();
        }

        /// <summary>
        /// 属性编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            // Any sender that is not a grid with a selected row ends with a prompt and no edit.
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || dgv.SelectedRows.Count <= 0)
            {
                MessageBox.Show("没有选择记录", "提示");
                return;
            }
            DataGridViewRow dgr = dgv.SelectedRows[0];
            string LSSYS_ID = dgr.Cells[LSSYS_ID_VALUE].Value.ToString();
             
            try
            {
                // Cells are read by column name. A database null becomes an empty string through
                // DBNull.ToString.
                string BSQID = dgr.Cells["标识器ID号"].Value.ToString();
                string NO = dgr.Cells["编号"].Value.ToString();
                string H = dgr.Cells["地面高程"].Value.ToString();
                string XH = dgr.Cells["标识器型号"].Value.ToString();
                string SM = dgr.Cells["标识器埋深"].Value.ToString();
                string ROAD = dgr.Cells["所属道路"].Value.ToString();
                string QSDW = dgr.Cells["权属单位"].Value.ToString();
                string SJDW = dgr.Cells["设计单位"].Value.ToString();
                string SJR = dgr.Cells["设计人姓名"].Value.ToString();
                string SGDW = dgr.Cells["施工单位"].Value.ToString();
                string SGZRR = dgr.Cells["施工责任人"].Value.ToString();
                string SGJL = dgr.Cells["施工监理"].Value.ToString();
                string JLZRR = dgr.Cells["监理责任人"].Value.ToString();
                string REMARK = dgr.Cells["备注"].Value.ToString();

                FrmFlagEdits frm = new FrmFlagEdits(LSSYS_ID,BSQID, NO,XH,SM, ROAD,H,QSDW,SJDW,SJR,SGDW,SGZRR,SGJL,JLZRR,REMARK);
                // Lets the edit form reload the current page through LoadData.
                frm.refresh += new FrmFlagEdits.Handle(LoadData);
                // The dialog is modal, so the grid refresh below runs only after the edit form
                // closes.
                frm.ShowDialog();
                this.winGridViewPager1.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("属性编辑失败:" + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winGridViewPager1_OnDeleteSelected(object sender, EventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null || dgv.SelectedRows.Count <= 0)
            {
                MessageBox.Show("没有选择记录", "提示");
                return;
            }
            DataGridViewRow dgr = dgv.SelectedRows[0];
            string  LSSYS_ID= dgr.Cells[LSSYS_ID_VALUE].Value.ToString();
            try
            {
                // Scrapping sets 使用状态 to 废弃 instead of deleting the record. Every list query here
                // selects only 使用中 rows, so the record drops out of later loads.
                if (MessageBox.Show("确定废弃？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // long.Parse turns the id into a number before it is joined into the SQL. A
                    // non-numeric value throws and is handled by the catch below.
                    string sql = "update 标识器 t set t.使用状态='废弃' where t.lssys_id=" + long.Parse(LSSYS_ID);
                    OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, sql);
                    // Removes the row from the grid instead of reloading, so the pager count stays
                    // unchanged until the next load.
                    this.winGridViewPager1.dataGridView1.Rows.Remove(dgr);
                    this.winGridViewPager1.Refresh();
                    MessageBox.Show("标识器废弃成功！", "结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("标识器报废失败:" + ex, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmFlagManagers_Load(object sender, EventArgs e)
        {
            // Roads are bound before the first load. No road is selected yet, so GetSql adds no
            // road condition.
            bindComboxStreet();
            LoadData();
            IS_OPEN = true;
        }

        private void LoadData()
        {
            // Reloads the page the pager currently shows; CurrenetPageIndex is the pager's own
            // property. This overload is also the edit form's refresh callback.
            int pageIndex = this.winGridViewPager1.PagerInfo.CurrenetPageIndex;
            // GetSql must run before InitlizeDatagrid because it updates rows, and
            // InitlizeDatagrid copies rows into the pager's record count.
            string sql = GetSql(pageIndex);

            InitlizeDatagrid();

            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            this.winGridViewPager1.DataSource = dt.DefaultView;
            this.winGridViewPager1.Refresh();
        }


        /// <summary>
        /// Works like LoadData() but takes the page explicitly; the query button passes 1.
        /// </summary>
        private void LoadData(int pageIndex)
        {
            string sql = GetSql(pageIndex);

            InitlizeDatagrid();

            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            this.winGridViewPager1.DataSource = dt.DefaultView;
            this.winGridViewPager1.Refresh();
        }

        /// <summary>
        /// 获取查询语句
        /// </summary>
        /// <returns></returns>
        private string GetSql()
        {
            // Counts every in-use row into rows, but the query it returns is not limited to one
            // page.
            string strCount = "select count(1) from 标识器 where 使用状态 = '使用中'";
            // LSSYS_ID is renamed to LSSYS_ID_VALUE so that grid cells can be read by that name.
            // The trailing where 1=1 adds no condition.
            string strSql1 = "select 编号,标识器ID号,标识器型号,地面高程,标识器埋深,所属道路,LSSYS_ID as " + LSSYS_ID_VALUE + ",X坐标,Y坐标,使用状态,权属单位,设计单位,设计人姓名,施工单位,施工责任人,施工监理,监理责任人,备注 from (select t.*,rownum row_num from 标识器 t where 使用状态 = '使用中'"
                              + " order by 编号)b  where 1=1";
            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, strCount).ToString());
            return strSql1;
        }

        /// <summary>
        /// 获取查询语句
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        private string GetSql(int pageIndex)
        {
            //起始行号
            int startRowNum = (pageIndex - 1) * this.pageSize + 1;
            //结束行号
            int endRowNum = pageIndex * this.pageSize ;//20  21-40 41-60

            // The page range comes from pageSize. For example, with pageSize 20, page 3 starts at
            // (3-1)*20+1 = 41 and ends at 3*20 = 60, matching rownum values, which start at 1.
            string strCount = "select count(1) from 标识器 where 使用状态 = '使用中'";
            // rownum is assigned in a select over the already ordered inner query, so row_num
            // follows 编号 order and the between filter picks one page in that order. Heights and
            // depths are rounded to two decimals.
            string strSql1 = "select 编号,标识器ID号,标识器型号,round(地面高程,2) as 地面高程,round(标识器埋深,2) as 标识器埋深,所属道路,LSSYS_ID as " + LSSYS_ID_VALUE + ",X坐标,Y坐标,使用状态,权属单位,设计单位,设计人姓名,施工单位,施工责任人,施工监理,监理责任人,备注 from (select t.*,rownum row_num from (select * from 标识器 where 使用状态 = '使用中'";


            // The number filter matches 编号 anywhere in the text. It is added to both the count and
            // the page query so that the pager total matches the rows shown.
            if (!string.IsNullOrEmpty(txt_no.Text.Trim()))
            {
                strCount = strCount + " and 编号 like '%" + EscapeSql(txt_no.Text.Trim()) + "%'";
                strSql1 = strSql1 + " and 编号 like '%" + EscapeSql(txt_no.Text.Trim()) + "%'";
            }
            // A missing or blank road selection adds no road condition.
            if (combo_street.SelectedItem != null && !string.IsNullOrEmpty(combo_street.SelectedItem.ToString().Trim()))
            {
                strSql1 = strSql1 + " and 所属道路='" + EscapeSql(combo_street.SelectedItem.ToString().Trim()) + "'";
                strCount = strCount + " and 所属道路='" + EscapeSql(combo_street.SelectedItem.ToString().Trim()) + "'";
            }

            // Closes the inner ordered query before the rows are numbered, then keeps only the
            // rows in the page range.
            strSql1 = strSql1 + " order by 编号) t)b where(b.row_num between " + startRowNum + " and " + endRowNum + ")";
           
            // Runs the count here, as a side effect, so that rows reflects the same filters as the
            // returned query.
            rows = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, strCount).ToString());
            return strSql1;
        }

        /// <summary>
        /// 绑定街道combox
        /// </summary>
        private void bindComboxStreet()
        {
            DevComponents.DotNetBar.ComboBoxItem s = new DevComponents.DotNetBar.ComboBoxItem();
            // Only roads of in-use markers are offered, which matches the 使用中 filter of every list
            // query.
            string sql = "select distinct t.所属道路 from 标识器 t where t.使用状态='使用中'";
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
            foreach (DataRow dr in dt.Rows)
             {
                 s = new DevComponents.DotNetBar.ComboBoxItem();
                 s.Text = dr[0].ToString();
                 // A database null road gives empty text through DBNull.ToString and is skipped,
                 // so the list has no blank choice.
                 if(!s.Text.Equals(""))
                 this.combo_street.Items.Add(s);
             }

        }

        private void FrmFlagManagers_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
            // Removes every feature from the globe memory layer, including the labels placed by
            // toolStripMenuItem2_Click, then redraws the globe.
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            globeControl1.Refresh();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_query_Click(object sender, EventArgs e)
        {
            try
            {
                // Restarts at page 1 so that new number and road filters apply from the first
                // page.
                LoadData(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_batch_Click(object sender, EventArgs e)
        {
            // ds is static, so the data source chosen in FrmDatabaseParaSetting is asked for only
            // while ds is null and is then shared by every FrmFlagManagers. Cancelling leaves ds
            // null and skips the import.
            if (ds == null && null!=globeControl1)
            {
                FrmDatabaseParaSetting frm = new FrmDatabaseParaSetting(globeControl1);
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    FrmFlagManagers.ds = FrmDatabaseParaSetting.ds;
            }
            
            if (FrmFlagManagers.ds != null && null!=globeControl1)
            {
                FrmAddFlagBatch frm = new FrmAddFlagBatch(globeControl1, FrmFlagManagers.ds);
                // On OK, the imported layer, if there is one, is added to the layer tree.
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    addNodeToLayerManagerNode(frm.rukuLayer);
            }
        }

        /// <summary>
        /// Returns true at once when the dataset already has a spatial reference. Otherwise it
        /// warns and lets the user pick a .prj file from the Coordinate Systems folder beside the
        /// executable. It then returns whether loading that file succeeded, or false if the dialog
        /// is cancelled.
        /// </summary>
        private bool CheckDatasetGeoReference(GSODataset dataset)
        {
            bool ret = false;
            if (dataset.GeoReferenceType == EnumGeoReferenceType.GeoReferenceNone)
            {
                if (MessageBox.Show("数据没有空间参考信息，请设置空间参考信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {

                    string file = Path.GetDirectoryName(Application.ExecutablePath) + "\\Coordinate Systems";

                    {
                        OpenFileDialog dlg = new OpenFileDialog();
                        dlg.InitialDirectory = file;
                        dlg.RestoreDirectory = true;
                        dlg.Filter = "投影文件|*.prj||";
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            ret = dataset.LoadProjectionFromESRIFile(dlg.FileName);
                        }
                    }
                }

            }
            else
            {
                return true;
            }
         

            return ret;
        }
        /// <summary>
        /// Does nothing for a null layer. Otherwise it checks the layer's spatial reference and
        /// inserts a node at the top of layerManagerNode, tagged with the layer and checked to
        /// match its visibility.
        /// </summary>
        private void addNodeToLayerManagerNode(GSOLayer layer)
        {

            if (null != layer)
            {
                CheckDatasetGeoReference(layer.Dataset);
                System.Windows.Forms.TreeNode node = new TreeNode();

                node.Tag = layer;
                node.Text = layer.Dataset.Caption;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.Checked = layer.Visible;
                layerManagerNode.Nodes.Insert(0, node);
                layerManagerNode.Expand();
            }

        }

        /// <summary>
        /// 手工添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_menu_Click(object sender, EventArgs e)
        {
            if (null!=globeControl1)
            {
                // Opens the manual-add form without blocking, so the manager stays usable beside
                // it.
                FrmAddSinMark frm = new FrmAddSinMark(globeControl1);
                frm.Show();
            }
        }

        private void 标识对象ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 != null && this.winGridViewPager1.dataGridView1 != null
               && this.winGridViewPager1.dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];

                try
                {
                    // The manager hides while the detail form is open. The detail form shows it
                    // again through showParentForm, which is wired to showThisForm.
                    this.Hide();

                   string NO = dr.Cells["编号"].Value.ToString();
                   // The detail form finds the marker by 编号, not by the hidden id.
                   FrmFlagDetail frmDetail = new FrmFlagDetail(globeControl1, NO);
                    frmDetail.showParentForm += new FrmFlagDetail.Handle(showThisForm);
                    frmDetail.Show();
                }
                catch (Exception ex)
                {

                    MessageBox.Show("失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void showThisForm()
        {
            this.Show();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.winGridViewPager1 == null || this.winGridViewPager1.dataGridView1 == null
                || this.winGridViewPager1.dataGridView1.SelectedRows.Count <= 0)
                return;
            DataGridViewRow dr = this.winGridViewPager1.dataGridView1.SelectedRows[0];
            try
            {
                // Minimizes the manager so that the globe view can be seen.
                this.WindowState = FormWindowState.Minimized;
                //设备ID
                string JGID = dr.Cells[LSSYS_ID_VALUE].Value.ToString();
                string NO=dr.Cells["编号"].Value.ToString();
                string ROAD = dr.Cells["所属道路"].Value.ToString();
                double X = Convert.ToDouble(dr.Cells["X坐标"].Value);
                double Y = Convert.ToDouble(dr.Cells["Y坐标"].Value);
                // Finds, in the layer captioned 标识器, the globe feature whose id equals the hidden
                // LSSYS_ID. The label below reuses this feature's geometry.
                GSOFeature feature = this.globeControl1.Globe.Layers.GetLayerByCaption("标识器").GetFeatureByID(int.Parse(JGID));
                
                

                //类型
                string ts = "";
                string xh = "";
                // Reads the model again by 编号. If several rows match, the last one read is used.
                string sql = "select t.标识器型号 from 标识器 t where t.编号='"+EscapeSql(NO)+"'";
               DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql).Tables[0];
               foreach (DataRow drr in dt.Rows)
               {
                   xh = drr[0].ToString();
               }
               GSOLabel glabel = new GSOLabel();
               // The label has three lines: number, model and road.
               glabel.Text = "标识器编号：" + NO + "\r\n标识器类型:" + xh + "\r\n所属道路:" + ROAD;
               glabel.Style = new GSOLabelStyle();
               glabel.Style.TextStyle.FontSize = 18;
               glabel.Style.TextStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 255);
               glabel.Style.Opaque = 0.8;
               glabel.Style.TracktionLineType = EnumTracktionLineType.TracktionLineNone;
               glabel.Style.TextStyle.FontHeight = 10;
               glabel.Style.TextStyle.FontName = "黑体";
               glabel.Style.TractionLineEndPos = new GSOPoint2d(80, 60);

               // Adds a separate feature that holds the label to the memory layer, instead of
               // labelling the layer's own feature.
               GSOFeature fea = new GSOFeature();
               fea.Geometry = feature.Geometry;
               fea.Label = glabel;

               GSOFeature fun = this.globeControl1.Globe.MemoryLayer.AddFeature(fea);


               
               this.globeControl1.Globe.MemoryLayer.ObjectMinVisiblePixelSize = -1;
               this.globeControl1.Globe.MemoryLayer.ObjectMaxVisibleDistance = -1;

               // Jumps to the feature that AddFeature returned from the memory layer.
               this.globeControl1.Globe.JumpToFeature(fun, 20);
                               
               this.globeControl1.Refresh();
            }
            catch(Exception ex)
            {
                MessageBox.Show("标识器定位失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
