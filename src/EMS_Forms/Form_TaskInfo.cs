/*
 * Shows a supplied DataTable in a read-only grid and lets the user move the globe view to the
 * marker feature of a row. The constructor stores the globe control and the table, builds the
 * designer controls and adds a context menu; the Load handler then binds the table.
 * Double-clicking a row, or choosing the menu item, reads the row's 标识器编号 cell, looks for a
 * matching feature in the layer captioned 标识器 and calls JumpToFeature, minimizing or hiding this
 * form first. Closing empties the globe's memory layer and then raises showParentForm if it has
 * subscribers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using GeoScene.Data;

namespace Zallavo.EMS_Forms
{
    public partial class Form_TaskInfo : Office2007Form
    {
        public delegate void Handle();
        /// <summary>
        /// Raised only from FormClosing, after the memory layer is cleared; the null check means no
        /// subscriber is required.
        /// </summary>
        public event Handle showParentForm;
        GSOGlobeControl globeControl1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bound to the grid in Load, not in the constructor; each designer column shows the table
        /// column named by its DataPropertyName.
        /// </summary>
        DataTable dt = null;
        public Form_TaskInfo(GSOGlobeControl globeControl1,DataTable dt)
        {
            this.globeControl1 = globeControl1;
            this.dt = dt;
            // Must run before the grid is used below, because it creates dataGridViewX_TaskInfo.
            InitializeComponent();
            // Changes a setting on the globe's shared memory layer, and nothing in this form
            // restores it on close.
            globeControl1.Globe.MemoryLayer.ObjectMinVisiblePixelSize = -1;
            //若要在表格空白处单击时清除表格中的已选记录。
            dataGridViewX_TaskInfo.MouseClick += new MouseEventHandler(dataGridViewX_TaskInfo_MouseClick);
            // Built in code rather than the designer; its one item opens the marker of the first
            // selected row.
            dataGridViewX_TaskInfo.ContextMenuStrip = new ContextMenuStrip();
            dataGridViewX_TaskInfo.ContextMenuStrip.Items.Add("查看标识器信息", null, new EventHandler(viewMark_Click));
        }

        void dataGridViewX_TaskInfo_MouseClick(object sender, MouseEventArgs e)
        {
            // Type None means the click landed on empty grid area rather than on a cell or header.
            if (dataGridViewX_TaskInfo.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
                dataGridViewX_TaskInfo.ClearSelection();
        }

        private void gotoMark(DataGridViewRow row)
        {
            string markNo="";
            try
            {
                // Looks the cell up by the designer column Name 标识器编号, not by the table column
                // MARK_ID.
                markNo = System.Convert.ToString(row.Cells["标识器编号"].Value);
                Console.Write("markNo:" + markNo);
                Console.Write("cells"+ row.Cells.Count);
                GSOLayer labelLayer = (GSOLayer)globeControl1.Globe.Layers.GetLayerByCaption("标识器");
                // Scans linearly and stops at the first feature whose 编号 field text equals markNo
                // exactly; if none matches, the view is left unchanged without a message.
                foreach (GeoScene.Data.GSOFeature aMarkFeature in labelLayer.GetFeatureEnumerator())
                {
                    if (aMarkFeature.GetFieldValue("编号").ToString().Equals(markNo))
                    {
                        globeControl1.Globe.JumpToFeature(aMarkFeature,250);
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("gotomark未现实图形:"+e.ToString(), "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }
        void viewMark_Click(object sender, EventArgs e)
        {
            if (dataGridViewX_TaskInfo.SelectedRows.Count > 0)
            {
                // When several rows are selected, only the first one is used.
                DataGridViewRow row = dataGridViewX_TaskInfo.SelectedRows[0]; 
                    // The form is hidden before the jump, and nothing here shows it again.
                    this.Hide();
                    gotoMark(row);
            }
            else
            {
                MessageBox.Show("没有选择记录", "提示");
            }
           
        }

        private void Form_TaskInfo_Load(object sender, EventArgs e)
        {
            try
            {
                this.dataGridViewX_TaskInfo.DataSource = dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void dataGridViewX_TaskInfo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo info = this.dataGridViewX_TaskInfo.HitTest(e.X, e.Y);
                // RowIndex is -1 for hits on headers or empty area, so only data rows go on.
                if (info.RowIndex > -1)
                {
                    this.WindowState = FormWindowState.Minimized;
                    string markName = "";
                    markName = Convert.ToString(this.dataGridViewX_TaskInfo.Rows[info.RowIndex].Cells["标识器编号"].Value);
                    int projectId = GSOProjectManager.AddProject("+proj=tmerc +lat_0=0 +lon_0=120 +k=1 +x_0=499885 +y_0=6 +a=6378140 +b=6356755.288157528 +units=m +no_defs");
                    // Matches by feature name, unlike gotoMark, which matches on the 编号 field;
                    // only the first result is used.
                    GSOFeatures features = globeControl1.Globe.Layers.GetLayerByCaption("标识器").GetFeatureByName(markName, true);
                    if (features.Length > 0)
                    {
                        double px = (features[0].Geometry as GSOGeoModel).PositionX;
                        double py = (features[0].Geometry as GSOGeoModel).PositionY;
                        GSOPoint3d pt3d = new GSOPoint3d();
                        GSOPoint2d pt2d = new GSOPoint2d(py, px);
                        GSOPoint2d pt2d2 = GSOProjectManager.Inverse(pt2d, projectId);
                        pt3d.X = pt2d2.X;
                        pt3d.Y = pt2d2.Y;
                        pt3d.X = px;
                        pt3d.Y = py;
                        pt3d.Z = 2.0;
                        // Passes 20.0 as the second argument, where gotoMark passes 250.
                        globeControl1.Globe.JumpToFeature(features[0], 20.0);
                    }
                    else
                        MessageBox.Show("未找到对象!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        private void Form_TaskInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whatever the reason, and empties the memory layer before the
            // parent callback runs.
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            if (showParentForm != null)
                showParentForm();
        }
    }

}
