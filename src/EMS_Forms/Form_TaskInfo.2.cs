using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using GeoScene.Core.Geometries;
using GeoScene.Data;
using System.Data.OracleClient;
using WHC.Pager.Entity; 
namespace Zallavo.EMS_Forms
{
    public partial class Form_TaskInfo : Office2007Form
    {
        GSOGlobeControl globeControl1;
        public delegate void Handle();
        public event Handle showParentForm;
        DataTable dataSource; 
        /// <summary>
        /// Detail window for the markers of one order. The whole table sits on one page, and
        /// closing the window raises showParentForm.
        /// </summary>
        public Form_TaskInfo(GSOGlobeControl globeControl1,DataTable dt)
        {
            InitializeComponent();
            // The memory layer setting that follows is the same -1 that Form_TaksManager's
            // constructor applies to this shared layer.
            this.globeControl1 = globeControl1;
            ((GSOLayer)globeControl1.Globe.MemoryLayer).ObjectMinVisiblePixelSize = -1;
            this.dataSource = dt;
            initlizeDatagrid();
            groupBox2.Click += new EventHandler(groupBox2_Click);//若要在表格控件所在的groupBox単击时清除表格中的已选记录和图形。
            winGridViewPager1.OnEditSelected += new EventHandler(winGridViewPager1_OnEditSelected);
        }

        /// <summary>
        /// 若要在表格控件所在的groupBox単击时清除表格中的已选记录和图形。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void groupBox2_Click(object sender, EventArgs e)
        {
            winGridViewPager1.dataGridView1.ClearSelection();
        }
        private void initlizeDatagrid()
        {
           this.winGridViewPager1.Dock = DockStyle.Fill;
           this.winGridViewPager1.dataGridView1.Dock = DockStyle.Fill;
           this.winGridViewPager1.AddColumnAlias("定位时间", "定位时间");
           this.winGridViewPager1.AddColumnAlias("标识器编号", "标识器编号");
           this.winGridViewPager1.AddColumnAlias("状态", "状态");         
           this.winGridViewPager1.DisplayColumns = "定位时间,标识器编号,状态";//有顺序 
           this.winGridViewPager1.BackColor = Color.LightCyan;
           // These indices follow the order of the pager's built-in context menu. Only item 2
           // stays visible, and it is relabelled below.
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[1].Visible = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Visible = true; 
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[3].Visible = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[4].Visible = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[5].Visible = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[6].Visible = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[7].Visible = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Items[2].Text = "查看标识器信息";
           winGridViewPager1.dataGridView1.ContextMenuStrip.AutoSize = false;
           winGridViewPager1.dataGridView1.ContextMenuStrip.Width = 150;
           winGridViewPager1.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;//调整列的宽度，让列集合填充表格的显示区域。
           //设置要显示的页数
           winGridViewPager1.PagerInfo.RecordCount = dataSource.Rows.Count;
           // Page size equals the row count, so every row lands on one page. Form_TaksManager only
           // opens this window after its query returned rows, so the size is not 0 from there.
           winGridViewPager1.PagerInfo.PageSize = dataSource.Rows.Count;   
           winGridViewPager1.DataSource = dataSource.DefaultView;  
           winGridViewPager1.dataGridView1.Refresh();                    
        }

        private void showThisForm()
        {
            this.Show();
        }
        private void gotoMark(DataGridViewRow row)
        {
            string markNo="";
            try
            {
                markNo = System.Convert.ToString(row.Cells["标识器编号"].Value);
                Console.Write("markNo:" + markNo);
                Console.Write("cells"+ row.Cells.Count);
                GSOLayer labelLayer = (GSOLayer)globeControl1.Globe.Layers.GetLayerByCaption("标识器");
                foreach (GeoScene.Data.GSOFeature aMarkFeature in labelLayer.GetFeatureEnumerator())
                {
                    // Only the first feature whose 编号 matches is jumped to. With no match the
                    // camera stays put. A feature lacking the field throws into the catch below.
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
        void winGridViewPager1_OnEditSelected(object sender, EventArgs e)
        {
            DataGridView dataGridView1=sender as DataGridView;
            if (dataGridView1 != null && dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridView1.SelectedRows[0]; 
                    this.Hide();
                    gotoMark(row);
            }
            else
            {
                MessageBox.Show("没有选择记录", "提示");
            }
           
        }
        private void Form_TaskInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Form_TaksManager subscribes its showThisForm here, so closing this window brings the
            // manager back.
            if (showParentForm != null)
            {
                showParentForm();
            }
        }
    }
}
