/*
 * Lists one patroller's log entries from an Oracle table, page by page within a date range, and
 * also offers static helpers that append error and alarm reports to text files and a database
 * table. The constructor stores the patroller id. On load, the range defaults to the first of the
 * current month through now, and page 1 is shown. Every navigation button, the page combo and the
 * query button set currentpage and then call reloadDataGrid. That method counts the matching rows,
 * fetches one page, rebuilds the page combo, sets which buttons are enabled and binds the grid.
 * The lastpage value, refreshed by each reload, bounds the next and last buttons.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Zallavo
{
	public class PatrolLog : Form
	{
		private IContainer components = null;

		private Bar bar2;

        private LabelItem lab_page_msg;

        private ButtonItem btn_page_first;

        private ButtonItem btn_page_pre;

        private ComboBoxItem combo_page_num;

        private ButtonItem btn_page_next;

        private ButtonItem btn_page_last;

		private DataGridViewX dataGridViewX1;

		private DataGridViewLabelXColumn rowno;

		private DataGridViewLabelXColumn dbid;

		private DataGridViewLabelXColumn equipment;

		private DataGridViewLabelXColumn operate;

		private DataGridViewLabelXColumn operate_time;

		private DataGridViewLabelXColumn username;

		/// <summary>
		/// Null when the form is built with the parameterless constructor; it is then bound as
		/// DBNull.Value, and patroler_id = NULL matches no rows in SQL.
		/// </summary>
		private string patrolerid;

		private PanelEx panelEx1;

		private ButtonX btn_query;

		private DateTimePicker dateTimePicker_end;

		private Label label1;

		private DateTimePicker dateTimePicker_start;

		private LabelX labelX1;

		/// <summary>
		/// Rows per page, used for both the SQL row bounds and the page count.
		/// </summary>
		private int pagesize = 16;

		/// <summary>
		/// One-based page that the navigation handlers start from and that decides which buttons
		/// are enabled.
		/// </summary>
		private int currentpage = 1;

		/// <summary>
		/// Page count from the latest reload; it is 0 when no record matches.
		/// </summary>
		private int lastpage = 1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.lab_page_msg = new DevComponents.DotNetBar.LabelItem();
            this.btn_page_first = new DevComponents.DotNetBar.ButtonItem();
            this.btn_page_pre = new DevComponents.DotNetBar.ButtonItem();
            this.combo_page_num = new DevComponents.DotNetBar.ComboBoxItem();
            this.btn_page_next = new DevComponents.DotNetBar.ButtonItem();
            this.btn_page_last = new DevComponents.DotNetBar.ButtonItem();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.rowno = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.dbid = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.equipment = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.operate = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.operate_time = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.username = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.dateTimePicker_start = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker_end = new System.Windows.Forms.DateTimePicker();
            this.btn_query = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar2
            // 
            this.bar2.AntiAlias = true;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lab_page_msg,
            this.btn_page_first,
            this.btn_page_pre,
            this.combo_page_num,
            this.btn_page_next,
            this.btn_page_last});
            this.bar2.Location = new System.Drawing.Point(0, 296);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(641, 28);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar2.TabIndex = 4;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // lab_page_msg
            // 
            this.lab_page_msg.Name = "lab_page_msg";
            this.lab_page_msg.PaddingLeft = 30;
            this.lab_page_msg.PaddingRight = 30;
            this.lab_page_msg.Text = "labelItem2";
            // 
            // btn_page_first
            // 
            this.btn_page_first.Name = "btn_page_first";
            this.btn_page_first.Text = "|<首页";
            this.btn_page_first.Click += new System.EventHandler(this.btn_page_first_Click);
            // 
            // btn_page_pre
            // 
            this.btn_page_pre.Name = "btn_page_pre";
            this.btn_page_pre.Text = "<上一页";
            this.btn_page_pre.Click += new System.EventHandler(this.btn_page_pre_Click);
            // 
            // combo_page_num
            // 
            this.combo_page_num.DropDownHeight = 106;
            this.combo_page_num.ItemHeight = 17;
            this.combo_page_num.Name = "combo_page_num";
            this.combo_page_num.SelectedIndexChanged += new System.EventHandler(this.combo_page_num_SelectedIndexChanged);
            // 
            // btn_page_next
            // 
            this.btn_page_next.Name = "btn_page_next";
            this.btn_page_next.Text = "下一页>";
            this.btn_page_next.Click += new System.EventHandler(this.btn_page_next_Click);
            // 
            // btn_page_last
            // 
            this.btn_page_last.Name = "btn_page_last";
            this.btn_page_last.Text = "尾页>|";
            this.btn_page_last.Click += new System.EventHandler(this.btn_page_last_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.rowno,
            this.dbid,
            this.equipment,
            this.operate,
            this.operate_time,
            this.username});
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 38);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(641, 258);
            this.dataGridViewX1.TabIndex = 5;
            // 
            // rowno
            // 
            this.rowno.DataPropertyName = "rowno";
            this.rowno.HeaderText = "rowno";
            this.rowno.Name = "rowno";
            this.rowno.ReadOnly = true;
            this.rowno.Visible = false;
            // 
            // dbid
            // 
            this.dbid.DataPropertyName = "dbid";
            this.dbid.HeaderText = "dbid";
            this.dbid.Name = "dbid";
            this.dbid.ReadOnly = true;
            this.dbid.Visible = false;
            // 
            // equipment
            // 
            this.equipment.DataPropertyName = "equipment";
            this.equipment.HeaderText = "设备MACID";
            this.equipment.Name = "equipment";
            this.equipment.ReadOnly = true;
            this.equipment.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // operate
            // 
            this.operate.DataPropertyName = "operate";
            this.operate.HeaderText = "操作";
            this.operate.Name = "operate";
            this.operate.ReadOnly = true;
            this.operate.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // operate_time
            // 
            this.operate_time.DataPropertyName = "operate_time";
            this.operate_time.HeaderText = "操作时间";
            this.operate_time.Name = "operate_time";
            this.operate_time.ReadOnly = true;
            this.operate_time.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // username
            // 
            this.username.DataPropertyName = "username";
            this.username.HeaderText = "操作人";
            this.username.Name = "username";
            this.username.ReadOnly = true;
            this.username.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btn_query);
            this.panelEx1.Controls.Add(this.dateTimePicker_end);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.dateTimePicker_start);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(641, 32);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 6;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 9);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(50, 16);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "日期范围";
            // 
            // dateTimePicker_start
            // 
            this.dateTimePicker_start.Location = new System.Drawing.Point(69, 6);
            this.dateTimePicker_start.Name = "dateTimePicker_start";
            this.dateTimePicker_start.Size = new System.Drawing.Size(128, 21);
            this.dateTimePicker_start.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(204, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "-";
            // 
            // dateTimePicker_end
            // 
            this.dateTimePicker_end.Location = new System.Drawing.Point(224, 6);
            this.dateTimePicker_end.Name = "dateTimePicker_end";
            this.dateTimePicker_end.Size = new System.Drawing.Size(128, 21);
            this.dateTimePicker_end.TabIndex = 1;
            // 
            // btn_query
            // 
            this.btn_query.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btn_query.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btn_query.Location = new System.Drawing.Point(357, 5);
            this.btn_query.Name = "btn_query";
            this.btn_query.Size = new System.Drawing.Size(75, 23);
            this.btn_query.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btn_query.TabIndex = 3;
            this.btn_query.Text = "查询";
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // PatrolLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 324);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.bar2);
            this.Name = "PatrolLog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人员日志";
            this.Load += new System.EventHandler(this.PatrolLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);

		}

		public PatrolLog()
		{
			this.InitializeComponent();
		}

		public PatrolLog(string patrolerid)
		{
			this.patrolerid = patrolerid;
			this.InitializeComponent();
		}

		/// <summary>
		/// A new parameter object is made for each of the two queries in reloadDataGrid.
		/// </summary>
		private OracleParameter CreatePatrolerIdParameter()
		{
			return new OracleParameter("patrolerid", (object)this.patrolerid ?? DBNull.Value);
		}

		private void reloadDataGrid(int pageIndex)
		{
			// CompareTo includes the time of day; when start is after end, only the message
			// appears and the grid and paging state stay as they were.
			if (this.dateTimePicker_start.Value.CompareTo(this.dateTimePicker_end.Value) > 0)
			{
				MessageBox.Show("开始日期不能大于结束日期！");
			}
			else
			{
				string pageSql = "select * from (select rownum as rowno,t.* from (select dbid,equipment,operate,operate_time,username from loginfo where patroler_id=:patrolerid ";
				string countSql = "select count(*) from loginfo where patroler_id=:patrolerid ";
				DateTime dayAfterEnd;
				// Formatting to yyyy-MM-dd drops the time, so the range begins at midnight of the
				// start day; the invariant culture keeps the text matching the to_date mask.
				pageSql = string.Concat(pageSql, "and operate_time>=to_date('", this.dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), "','yyyy-MM-dd') ");
				countSql = string.Concat(countSql, "and operate_time>=to_date('", this.dateTimePicker_start.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), "','yyyy-MM-dd') ");
				dayAfterEnd = this.dateTimePicker_end.Value;
				// The upper bound is midnight at the start of the next day, so the whole end day
				// is included; an end on the 10th gives the 11th at 00:00, and rows stamped
				// exactly then also pass the <= test.
				dayAfterEnd = dayAfterEnd.AddDays(1);
				pageSql = string.Concat(pageSql, "and operate_time<=to_date('", dayAfterEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), "','yyyy-MM-dd') ");
				countSql = string.Concat(countSql, "and operate_time<=to_date('", dayAfterEnd.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), "','yyyy-MM-dd') ");
				// Oracle numbers rownum as rows are returned, so a lower bound cannot be put on
				// rownum itself. The innermost query sorts newest first, the middle one caps rows
				// at the page end and the outer one filters on the aliased rowno. For example,
				// page 3 at 16 per page keeps rowno 33 to 48.
				pageSql = string.Concat(new object[] { pageSql, "order by operate_time desc, dbid desc) t where rownum<=", this.pagesize * pageIndex, ") table_alias where table_alias.rowno>=", (pageIndex - 1) * this.pagesize + 1 });
				pageSql = pageSql + " order by table_alias.rowno";
				// The count query uses the same filters as the page query, so the page total
				// matches what paging can reach.
				int recordCount = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, countSql, this.CreatePatrolerIdParameter()).ToString());
                int pageCount = 0;
				// Ceiling division: 33 records at 16 per page give 3 pages, and 32 give 2. With no
				// records pageCount is 0, so the page list stays empty.
				if (recordCount % this.pagesize != 0)
				{
					pageCount = recordCount / this.pagesize + 1;
				}
				else
				{
					pageCount = recordCount / this.pagesize;
				}
				this.lastpage = pageCount;
				// Shows total records, page size, requested page and page count.
				this.lab_page_msg.Text = string.Concat(new object[] { "共", recordCount, "条记录，每页", this.pagesize, "条，第", pageIndex, "页，共", pageCount, "页" });
				// The page list is rebuilt on every reload, with items 1 to pageCount whose text
				// is the page number.
				this.combo_page_num.Items.Clear();
				for (int i = 1; i <= pageCount; i++)
				{
					this.combo_page_num.Items.Add(new ComboBoxItem(i.ToString(), i.ToString()));
				}
				// A single page disables all four buttons; the first page enables only forward
				// moves, the last page only backward ones, and any other page enables all four.
				if (this.lastpage == 1)
				{
					this.btn_page_first.Enabled = false;
					this.btn_page_pre.Enabled = false;
					this.btn_page_last.Enabled = false;
					this.btn_page_next.Enabled = false;
				}
				else if (this.currentpage == 1)
				{
					this.btn_page_first.Enabled = false;
					this.btn_page_pre.Enabled = false;
					this.btn_page_last.Enabled = true;
					this.btn_page_next.Enabled = true;
				}
				else if (this.currentpage == this.lastpage)
				{
					this.btn_page_first.Enabled = true;
					this.btn_page_pre.Enabled = true;
					this.btn_page_last.Enabled = false;
					this.btn_page_next.Enabled = false;
				}
				else
				{
					this.btn_page_first.Enabled = true;
					this.btn_page_pre.Enabled = true;
					this.btn_page_last.Enabled = true;
					this.btn_page_next.Enabled = true;
				}
				// Grid columns bind by DataPropertyName to the selected column names, with rowno
				// and dbid kept hidden.
				DataTable pageTable = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, pageSql, this.CreatePatrolerIdParameter()).Tables[0];
				this.dataGridViewX1.DataSource = pageTable;
			}
		}

		private void PatrolLog_Load(object sender, EventArgs e)
		{
			try
			{
				// The dates must be set before the first reload, because reloadDataGrid reads them
				// to build both queries.
				this.dateTimePicker_end.Value = DateTime.Now;
				this.dateTimePicker_start.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
				this.reloadDataGrid(this.currentpage);
			}
			catch (Exception exception)
			{
				MessageBox.Show(string.Concat("日志显示失败:", exception.ToString()), "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Writes to the text log first and then to the database; a failing database insert is
		/// recorded in the same text log.
		/// </summary>
		public static void PublishError(Exception e)
		{
			if (e.Data.Count > 0)
			{
				e.Data.Add("Kind", "ErrorLog");
			}
			PatrolLog.PublishTxt("ErrorLog", e);
			PatrolLog.PublishErrorToDataBase(e);
		}

		private static void PublishErrorToDataBase(Exception e)
		{
			// Newlines in the stack trace become "||", single quotes in the message become double
			// quotes and spaces in the source become hyphens; logtime is sent as DateTime.Now text
			// in the current culture's format.
			string stackTrace = e.StackTrace.Replace("\r\n", "||");
			string message = e.Message.Replace("'", "\"");
			string source = e.Source.Replace(" ", "-");
			string sql = " insert into 日志管理 values(:logtime,:message,:source,:stacktrace,:targetsite)";
			OracleParameter[] parameters = new OracleParameter[]
			{
				new OracleParameter("logtime", DateTime.Now.ToString()),
				new OracleParameter("message", message),
				new OracleParameter("source", source),
				new OracleParameter("stacktrace", stackTrace),
				new OracleParameter("targetsite", Convert.ToString(e.TargetSite))
			};
			// Any exception from the insert is written to the text log and not passed to the
			// caller.
			try
			{
				int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql, parameters).ToString());
			}
			catch (Exception exception)
			{
				PatrolLog.PublishTxt("ErrorLog", exception);
			}
		}

		private static void PublishTxt(string LogName, Exception e)
		{
			// Each entry is framed by begin and over lines carrying a timestamp; any Data entries
			// follow the over line, with key and value joined without a separator.
			string logPath = Application.StartupPath + "/log.txt";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Concat("\r\n exception begin -----------------", DateTime.Now, "---------------------\r\n\r\n\r\n"));
			stringBuilder.Append("\r\n e.Message:" + e.Message + "\r\n");
			stringBuilder.Append("\r\n e.Source:" + e.Source + "\r\n");
			stringBuilder.Append("\r\n e.TargetSite:" + e.TargetSite.ToString() + "\r\n");
			stringBuilder.Append("\r\n e.StackTrace:" + e.StackTrace + "\r\n");
			stringBuilder.Append("\r\n\r\n\r\n exception over ------------------------------------------------------------\r\n");
			if (e.Data.Count > 0)
			{
				foreach (DictionaryEntry datum in e.Data)
				{
					stringBuilder.Append(string.Concat("\r\n", datum.Key.ToString(), datum.Value.ToString(), "\r\n"));
				}
			}
			PatrolLog.PublishStream(logPath, stringBuilder);
		}

		public static void PublishAlarmMessage(string sensorType, string eqtId, string alarmValue, string collectTime)
		{
			// Uses the same framing as the error log but writes to a separate file, alarmlog.txt.
			string logPath = Application.StartupPath + "/alarmlog.txt";
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Concat("\r\n alarm begin -----------------", DateTime.Now, "---------------------\r\n\r\n\r\n"));
			stringBuilder.Append("\r\n 传感器类型:" + sensorType + "\r\n");
			stringBuilder.Append("\r\n 设备id:" + eqtId + "\r\n");
			stringBuilder.Append("\r\n 传感器测量值:" + alarmValue + "\r\n");
			stringBuilder.Append("\r\n 测量值采集时间:" + collectTime + "\r\n");
			stringBuilder.Append("\r\n\r\n\r\n alarm over ------------------------------------------------------------\r\n");
			PatrolLog.PublishStream(logPath, stringBuilder);
		}

		/// <summary>
		/// Appends the text, then reads the whole file back to check its size in characters.
		/// </summary>
		internal static void PublishStream(string logPath, StringBuilder sb)
		{
			using (StreamWriter streamWriter = new StreamWriter(logPath, true))
			{
				streamWriter.Write(sb);
			}
			string logText;
			using (StreamReader streamReader = new StreamReader(logPath))
			{
				logText = streamReader.ReadToEnd();
			}
			// Above 1,048,576 characters the first 524,288 are dropped; a file of 1,100,000 keeps
			// its last 575,712. The cut can fall inside an entry.
			if (logText.Length > 1048576)
			{
				File.WriteAllText(logPath, logText.Substring(524288));
			}
		}

		private void btn_page_first_Click(object sender, EventArgs e)
		{
			this.currentpage = 1;
			this.reloadDataGrid(this.currentpage);
		}

		private void btn_page_pre_Click(object sender, EventArgs e)
		{
			// Clamps at page 1 so repeated presses cannot go below the first page.
			this.currentpage--;
			if (this.currentpage <= 0)
			{
				this.currentpage = 1;
			}
			this.reloadDataGrid(this.currentpage);
		}

		private void btn_page_next_Click(object sender, EventArgs e)
		{
			this.currentpage++;
			// Clamps to lastpage from the previous reload.
			if (this.currentpage > this.lastpage)
			{
				this.currentpage = this.lastpage;
			}
			this.reloadDataGrid(this.currentpage);
		}

		private void btn_page_last_Click(object sender, EventArgs e)
		{
			this.currentpage = this.lastpage;
			this.reloadDataGrid(this.currentpage);
		}

		private void combo_page_num_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Empty combo text is ignored; otherwise the item text is the page number and parses
			// directly.
			if (string.IsNullOrEmpty(this.combo_page_num.Text.Trim()))
			{
				return;
			}
			this.currentpage = int.Parse(this.combo_page_num.Text.Trim());
			this.reloadDataGrid(this.currentpage);
		}

		private void btn_query_Click(object sender, EventArgs e)
		{
			// A new date range can have fewer pages, so the query always restarts at page 1.
			this.currentpage = 1;
			this.reloadDataGrid(this.currentpage);
		}
	}
}
