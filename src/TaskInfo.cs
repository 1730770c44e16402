/*
 * Shows the MARK_TASK rows for one task id in a read-only-keyed grid. The constructor stores the
 * id before InitializeComponent, which hooks the Load handler. When the form loads, the handler
 * queries the database, binds the table and relabels the first five columns. If there are no rows
 * it shows a notice and closes. Any exception during loading is reported in a message box, and the
 * form stays open.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


using System.Data.OracleClient;
using System.Data.SqlClient;


using DevComponents.DotNetBar;
namespace Zallavo
{
    public class TaskInfo : System.Windows.Forms.Form
    {
        private DataGridView dataGridView1;
        private ButtonItem buttonItem1;
        private ComboBoxItem comboBoxItem1;
        private ButtonItem buttonItem2;
        private ButtonItem buttonItem3;
        private int taskid =0;
        System.Data.DataTable dt = new System.Data.DataTable();
        public TaskInfo(int taskid)
        {
            this.taskid = taskid;
            
            InitializeComponent();
        }
        private void TaskInfo_Load(object sender, EventArgs e)
        {
            try
            {
                string commandText = "select * from MARK_TASK where TASK_ID ='"+this.taskid+"' order by DBID";
                // Only the first table of the result set is bound to the grid.
                dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, commandText).Tables[0];
                dataGridView1.DataSource = dt;
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("没有相应详细任务信息！", "提示");
                    // With no rows the form closes during Load, before any column setup, so the
                    // header code below never sees an empty grid.
                    this.Close();
                    return;
                }
                // This and the header lines below address columns by position, so they depend on
                // the column order of MARK_TASK.
                this.dataGridView1.Columns[0].ReadOnly = true;
                this.dataGridView1.AllowUserToAddRows = false;
                this.dataGridView1.Columns[0].DefaultCellStyle.BackColor = Color.LightGray;
                this.dataGridView1.Columns[0].HeaderText = "定位点编号";
                this.dataGridView1.Columns[1].HeaderText = "定位时间";
                this.dataGridView1.Columns[2].HeaderText = "是否定位";
                this.dataGridView1.Columns[3].HeaderText = "标识器编号";
                this.dataGridView1.Columns[4].HeaderText = "任务编号";
            }
            catch(Exception ex)
            {
                MessageBox.Show("任务信息加载失败:"+ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                               
            }
           
        }
        #region 组件初始化
        /// <summary>
        /// Only dataGridView1 is added to the form's controls; the button and combo items are
        /// created but never placed on it.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(705, 430);
            this.dataGridView1.TabIndex = 3;
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "button_first";
            this.buttonItem1.Text = "|<首页";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 17;
            this.comboBoxItem1.Name = "comboBoxItem1";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "buttonItem2";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "buttonItem3";
            // 
            // TaskInfo
            // 
            this.ClientSize = new System.Drawing.Size(705, 430);
            this.Controls.Add(this.dataGridView1);
            this.Name = "TaskInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工单详细信息";
            this.Load += new System.EventHandler(this.TaskInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
