/*
 * A Windows form that reads operation log records from the database, joined with the operation
 * names, and shows them in a grid. It can filter them by date range and by user, and it can export
 * the grid to a tab-separated text file with an .xls extension. The constructor builds the
 * controls, fills the user combo box and then runs an initial query for the logged-in user from
 * Utility.userName. After that, the search button rebuilds the query from the two date pickers and
 * the combo box. Export writes whatever the grid currently holds, so it reflects the last
 * successful query.
 */
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace Zallavo
{
    public class FrmLogOper : Office2007Form
    {
        /// <summary>
        /// Holds designer components so that Dispose can release them with the form.
        /// </summary>
        private IContainer components = null;
        private GroupBox groupBox1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridView1;
        private GroupBox groupBox2;
        private ButtonX searchBtn;
        private Label label1;
        private DateTimePicker datetime2;
        private Label label3;
        private DateTimePicker datetime1;
        private Label label2;
        private ComboBox userLists;
        private ButtonX exportBtn;

        public FrmLogOper()
        {
            // Must run first, because loadUsers and searchInit both use the controls it creates.
            InitializeComponent();
            loadUsers();
            searchInit();
        }

        private void searchInit()
        {

            this.dataGridView1.ReadOnly = true;
            // Doubling single quotes keeps the name inside the SQL string literal; a null user
            // name becomes an empty literal.
            string userName = Utility.userName == null ? null : Utility.userName.Replace("'", "''");
            // The window runs from six days before datetime1 up to midnight of the day after
            // datetime2, because between is inclusive. With both pickers on day D at construction,
            // rows from D-6 through the end of D are returned.
            string sql = "select raldeza_loginfo.\"LOGID\",raldeza_loginfo.\"LOGDATE\",raldeza_loginfo.\"LOGUSERNAME\",raldeza_funclist.\"OPERNAME\",raldeza_loginfo.\"NT\" from raldeza_loginfo join raldeza_funclist on raldeza_loginfo.\"LOGOPER\"" +
                "=raldeza_funclist.\"OPERID\" where raldeza_loginfo.\"LOGUSERNAME\" ='" + userName + "' and raldeza_loginfo.\"LOGDATE\" between to_date('" + this.datetime1.Value.AddDays(-6.0).ToString("yyyy-MM-dd") + "','yyyy-MM-dd') " +
                "and to_date('" + this.datetime2.Value.AddDays(1.0).ToString("yyyy-MM-dd") + "','yyyy-MM-dd') ";
            sql += " order by raldeza_loginfo.\"LOGID\" desc";
             System.Data.DataTable dataTable =OledbHelper.QueryTable(sql);
             // Only a null result shows the message; an empty table is bound and shows just the
             // headers.
             if (dataTable == null)
             {
                 MessageBox.Show("数据库中没有日志信息！", "提示");
                
             }
             else
             {
                 this.dataGridView1.DataSource = dataTable;
                 // Column indexes follow the order of the select list, so changing that list means
                 // changing these header assignments.
                 this.dataGridView1.Columns[0].HeaderText = "日志编号";
                 this.dataGridView1.Columns[1].HeaderText = "日志日期";
                 this.dataGridView1.Columns[2].HeaderText = "用户";
                 this.dataGridView1.Columns[3].HeaderText = "操作";
                 this.dataGridView1.Columns[4].HeaderText = "备注";
             }
        }

        private void loadUsers()
        {
            this.userLists.Items.Clear();
            // The first entry means no user filter; searchBtn_Click compares the combo text
            // against this exact string.
            this.userLists.Items.Add("全部");
            this.userLists.SelectedItem = "全部";
            string sql = "select raldeza_userinfotest.\"USERNAME\" from raldeza_userinfotest";
            System.Data.DataTable dataTable = OledbHelper.QueryTable(sql);
            if (dataTable != null)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Takes the first column of each returned row as a user name; a null result
                    // leaves only the first entry.
                    this.userLists.Items.Add(dataTable.Rows[i][0].ToString());
                }
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the filter group at the top of groupBox1 and the read-only-styled grid below it.
        /// It also wires the click handlers for searching and exporting.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.groupBox1 = new GroupBox();
            this.dataGridView1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.groupBox2 = new GroupBox();
            this.exportBtn = new DevComponents.DotNetBar.ButtonX();
            this.userLists = new ComboBox();
            this.label2 = new Label();
            this.searchBtn = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new Label();
            this.datetime2 = new DateTimePicker();
            this.label3 = new Label();
            this.datetime1 = new DateTimePicker();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.groupBox2);
           
            this.groupBox1.Location = new Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(722, 422);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;

           
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode =DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Window;
            dataGridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle;
            this.dataGridView1.GridColor = Color.FromArgb(170, 170, 170);
            this.dataGridView1.Location = new Point(13, 83);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new Size(699, 333);
            this.dataGridView1.TabIndex = 9;
         
            this.groupBox2.Controls.Add(this.exportBtn);
            this.groupBox2.Controls.Add(this.userLists);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.searchBtn);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.datetime2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.datetime1);
            this.groupBox2.Location = new Point(13, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(699, 59);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "查询条件";

            this.exportBtn.AccessibleRole = AccessibleRole.PushButton;
            this.exportBtn.ColorTable = eButtonColor.BlueOrb;
            this.exportBtn.Location = new Point(616, 23);
            this.exportBtn.Name = "exportBtn";
            this.exportBtn.Size = new Size(59, 23);
            this.exportBtn.Style = eDotNetBarStyle.StyleManagerControlled;
            this.exportBtn.TabIndex = 14;
            this.exportBtn.Text = "导出";
            this.exportBtn.Click += new EventHandler(exportBtn_Click);
          
            this.userLists.FormattingEnabled = true;
            this.userLists.Location = new Point(407, 24);
            this.userLists.Name = "userLists";
            this.userLists.Size = new Size(107, 20);
            this.userLists.TabIndex = 13;
            this.userLists.SelectedIndexChanged += new EventHandler(userLists_SelectedIndexChanged);
           
            this.label2.AutoSize = true;
            this.label2.Location = new Point(338, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "操作人员：";
           
            this.searchBtn.AccessibleRole = AccessibleRole.PushButton;
            this.searchBtn.ColorTable = eButtonColor.BlueOrb;
            this.searchBtn.Location = new Point(551, 23);
            this.searchBtn.Name = "searchBtn";
            this.searchBtn.Size = new Size(59, 23);
            this.searchBtn.Style = eDotNetBarStyle.StyleManagerControlled;
            this.searchBtn.TabIndex = 11;
            this.searchBtn.Text = "查询";
            this.searchBtn.Click += new EventHandler(searchBtn_Click);

            this.label1.AutoSize = true;
            this.label1.Location = new Point(192, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(17, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "—";
            this.datetime2.Checked = false;
            this.datetime2.Format = DateTimePickerFormat.Short;
            this.datetime2.Location = new Point(212, 23);
            this.datetime2.Name = "datetime2";
            this.datetime2.Size = new Size(102, 21);
            this.datetime2.TabIndex = 8;
           
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "日志日期：";
            this.datetime1.Checked = false;
            this.datetime1.Format = DateTimePickerFormat.Short;
            this.datetime1.Location = new Point(83, 23);
            this.datetime1.Name = "datetime1";
            this.datetime1.Size = new Size(105, 21);
            this.datetime1.TabIndex = 4;
            
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(730, 427);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.ImeMode = ImeMode.On;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogOper";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "操作日志管理";
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }



        private void searchBtn_Click(object sender, EventArgs e)
        {
            // Compares only the date parts, so the times on the pickers cannot trigger the error
            // when the days are equal.
            if (DateTime.Compare(this.datetime1.Value.Date, this.datetime2.Value.Date) == 1)
            {
                MessageBox.Show("起始时间不能大于终止时间，请重新设置！", "提示");
            }
            else
            {
                // With no where clause, the filters below are appended with and. They extend the
                // ON condition of the inner join, which restricts the rows in the same way.
                string sql = "select raldeza_loginfo.\"LOGID\",raldeza_loginfo.\"LOGDATE\",raldeza_loginfo.\"LOGUSERNAME\",raldeza_funclist.\"OPERNAME\",raldeza_loginfo.\"NT\" from raldeza_loginfo join raldeza_funclist on raldeza_loginfo.\"LOGOPER\"" +
                    "= raldeza_funclist.\"OPERID\"";
                // Uses Text rather than SelectedItem, so a name typed into the editable combo box
                // is also used as a filter.
                string userName = this.userLists.Text;
                if (userName != "全部")
                {
                    sql = sql + " and raldeza_loginfo.\"LOGUSERNAME\" = '" + userName.Replace("'", "''") + "'";
                    // The date range here covers datetime1 through the end of datetime2's day,
                    // with no six-day extension as in searchInit.
                    sql = sql + " and raldeza_loginfo.\"LOGDATE\" between to_date('" + this.datetime1.Value.ToString("yyyy-MM-dd") + "','yyyy-MM-dd') and to_date('" + this.datetime2.Value.AddDays(1.0).ToString("yyyy-MM-dd") + "','yyyy-MM-dd')";
                }
                else
                {
                    sql = sql + " and raldeza_loginfo.\"LOGDATE\" between to_date('" + this.datetime1.Value.ToString("yyyy-MM-dd") + "','yyyy-MM-dd') and to_date('" + this.datetime2.Value.AddDays(1.0).ToString("yyyy-MM-dd") + "','yyyy-MM-dd')";
                }
                // Sorts by date ascending first, with LOGID descending only among rows that share
                // the same date.
                sql += " order by raldeza_loginfo.\"LOGDATE\",raldeza_loginfo.\"LOGID\" desc";
                try
                {

                    DataTable table = OledbHelper.QueryTable(sql);
                    // A null result throws here, and the catch below logs the exception and shows
                    // its message.
                    if (table.Rows.Count > 0)
                    {
                        this.dataGridView1.DataSource = table;
                        this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                        this.dataGridView1.Columns[0].HeaderText = "日志编号";
                        this.dataGridView1.Columns[1].HeaderText = "日志日期";
                        this.dataGridView1.Columns[2].HeaderText = "用户";
                        this.dataGridView1.Columns[3].HeaderText = "操作";
                        this.dataGridView1.Columns[4].HeaderText = "备注";
                    }
                    else
                    {
                        // Binding the empty table clears any rows left from an earlier search
                        // before the message appears.
                        this.dataGridView1.DataSource = table;
                        MessageBox.Show("没有找到任何数据！", "提示");
                    }
                }
                catch (Exception ex)
                {
                    LogError.PublishError(ex);
                    MessageBox.Show(ex.Message);
                }
            }
        }


        private void exportBtn_Click(object sender, EventArgs e)
        {
            // Because AllowUserToAddRows is false, this count holds only real data rows, so an
            // empty grid skips the dialog.
            if (this.dataGridView1.Rows.Count > 0)
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = "保存为Excel文件";
                saveFileDialog.FileName = "日志-" + System.DateTime.Now.ToString("yyyyMMdd") + ".xls";
                if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.IO.Stream stream = saveFileDialog.OpenFile();
                    // Code page 0 selects the system's default ANSI encoding, which the Chinese
                    // header texts depend on.
                    System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(stream, System.Text.Encoding.GetEncoding(0));
                    string header = "";
                    try
                    {
                        // A title line comes before the column header row, so the data starts on
                        // the third line of the file.
                        streamWriter.WriteLine("内容：操作日志；日期：" + System.DateTime.Now.ToString("yyyy-MM-dd"));
                        for (int i = 0; i < this.dataGridView1.ColumnCount; i++)
                        {
                            if (i > 0)
                            {
                                header += "\t";
                            }
                            // Writes the displayed header texts joined by tabs, such as 日志编号, then
                            // a tab, then 日志日期.
                            header += this.dataGridView1.Columns[i].HeaderText;
                        }
                        streamWriter.WriteLine(header);
                        for (int j = 0; j < this.dataGridView1.Rows.Count; j++)
                        {
                            string line = "";
                            for (int k = 0; k < this.dataGridView1.Columns.Count; k++)
                            {
                                if (k > 0)
                                {
                                    line += "\t";
                                }
                                // Null cells become empty fields, but their tab separators are
                                // still written so the columns stay aligned.
                                if (this.dataGridView1.Rows[j].Cells[k].Value != null)
                                {
                                    line += this.dataGridView1.Rows[j].Cells[k].Value.ToString().Trim();
                                }
                            }
                            streamWriter.WriteLine(line);
                        }
                        // The file is closed before the prompt so it is complete when opened. The
                        // repeated Close in finally has no further effect.
                        streamWriter.Close();
                        stream.Close();
                        if (System.Windows.Forms.MessageBox.Show("导出Excel文件成功！是否打开？", "提示", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Opens the saved file with whatever program the shell associates with
                            // .xls.
                            System.Diagnostics.Process.Start(saveFileDialog.FileName);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                    finally
                    {
                        streamWriter.Close();
                        stream.Close();
                    }
                }
            }
        }

        private void userLists_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
