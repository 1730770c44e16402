/*
 * Shows user-account rows from an Oracle table one page at a time, filtered to one system value
 * and optionally by part of an account name, in a grid with a delete button on each row. Loading,
 * the query button, the four paging buttons, the page dropdown, a delete and the add dialog's
 * callback all end in reloadGrid. reloadGrid counts the matching rows, rebuilds the paging bar,
 * then fetches the page. The paging handlers move currentpage, and reloadGrid clamps it against
 * the freshly counted lastpage. Role substrings in Utility.userRole decide whether adding and
 * deleting are offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Zallavo
{
    public class FrmSysUserInfoManger : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.TextBoxItem txt_user_code;
        private DevComponents.DotNetBar.ButtonItem btn_query;
        private DevComponents.DotNetBar.ButtonItem btn_add;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.LabelItem lab_page_msg;
        private DevComponents.DotNetBar.ButtonItem btn_page_first;
        private DevComponents.DotNetBar.ButtonItem btn_page_pre;
        private DevComponents.DotNetBar.ComboBoxItem combo_page_num;
        private DevComponents.DotNetBar.ButtonItem btn_page_next;
        private DevComponents.DotNetBar.ButtonItem btn_page_last;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn id;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn rowno;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn code;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn btndel;

        //定义分页
        private int pagesize = 10;
        /// <summary>
        /// 1-based index of the page shown, shared by reloadGrid and the paging handlers.
        /// </summary>
        private int currentpage = 1;
        /// <summary>
        /// Page count from the latest count query; next and last paging read it.
        /// </summary>
        private int lastpage = 1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so one flag serves every instance; it is true between Load and FormClosing.
        /// </summary>
        public static bool IS_OPEN = false;

        public FrmSysUserInfoManger()
        {
            InitializeComponent();
        }

        //Form加载事件，刷新列表
        private void FrmSysUserInfoManger_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
            reloadGrid(currentpage);

            // The role check is a substring search, so any role text containing this name keeps
            // the add button visible.
            if (Utility.userRole.IndexOf("用户新增") == -1)
            {
                btn_add.Visible = false;
            }

            if (Utility.userRole.IndexOf("用户删除") == -1)
            {
                // Hides the whole delete column, so no delete buttons are shown for this user.
                dataGridViewX1.Columns["btndel"].Visible = false;
            }
        }

        private void FrmSysUserInfoManger_FormClosing(object sender, FormClosingEventArgs e)
        {
            IS_OPEN = false;
        }

        //分页
        public void reloadGrid(int pageIndex)
        {
            // Zero or negative indexes become 1 here; an index above the page count is clamped
            // later, once lastpage is known.
            currentpage = pageIndex;
            if (pageIndex <= 0)
            {
                currentpage = 1;
            }
            string strsql = "select count(*) from raldeza_userinfotest where sysname='GHFX' ";
            if (!string.IsNullOrEmpty(txt_user_code.Text.Trim()))
            {
                // Single quotes are doubled so typed text stays inside the SQL literal; the page
                // query repeats the same filter so the count and the page agree.
                strsql = strsql + " and username like '%" + txt_user_code.Text.Trim().Replace("'", "''") + "%'";
            }
            int totalRecord = int.Parse(OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, strsql).ToString());
            int pagecount = 0;
            // Ceiling division: 25 rows at 10 per page gives 25/10+1 = 3 pages, and 30 rows gives
            // exactly 3.
            if (totalRecord % pagesize == 0)
            {
                pagecount = totalRecord / pagesize;
            }
            else
            {
                pagecount = totalRecord / pagesize + 1;
            }
            lastpage = pagecount;
            if (lastpage < currentpage)//当前页大于最大页，则当前页置为末页
            {
                currentpage = lastpage;
            }
            lab_page_msg.Text = "共" + totalRecord + "条记录，每页" + pagesize + "条，第" + currentpage + "页，共" + pagecount + "页";
            // The dropdown is rebuilt on each reload with one entry per page, numbered 1 to
            // pagecount.
            combo_page_num.Items.Clear();
            for (int i = 1; i <= pagecount; i++)
            {
                combo_page_num.Items.Add(new DevComponents.DotNetBar.ComboBoxItem(i.ToString(), i.ToString()));
            }
            // With one page all four buttons are off, on the first page only next and last are on,
            // and on the final page only first and previous are on.
            if (lastpage == 1)
            {
                btn_page_first.Enabled = false;
                btn_page_pre.Enabled = false;
                btn_page_last.Enabled = false;
                btn_page_next.Enabled = false;
            }
            else if (currentpage == 1)
            {
                btn_page_first.Enabled = false;
                btn_page_pre.Enabled = false;
                btn_page_last.Enabled = true;
                btn_page_next.Enabled = true;
            }
            else if (currentpage == lastpage)
            {
                btn_page_first.Enabled = true;
                btn_page_pre.Enabled = true;
                btn_page_last.Enabled = false;
                btn_page_next.Enabled = false;
            }
            else
            {
                btn_page_first.Enabled = true;
                btn_page_pre.Enabled = true;
                btn_page_last.Enabled = true;
                btn_page_next.Enabled = true;
            }
            // ROWNUM is assigned before ORDER BY runs, so the innermost query sorts by id first. The
            // middle query keeps the first pagesize*currentpage rows and the outer query drops those
            // before the page. For page 3 this gives rownum<=30 and rowno>=21.
            string strsql1 = "select * from (select rownum as rowno,t.* from (select id,username,'删除' as btndel" +
                " from raldeza_userinfotest where sysname='GHFX' ";
            if (!string.IsNullOrEmpty(txt_user_code.Text.Trim()))
            {
                strsql1 = strsql1 + " and username like '%" + txt_user_code.Text.Trim().Replace("'", "''") + "%'";
            }
            strsql1 = strsql1 + " order by id) t where rownum<=" + pagesize * currentpage + ") table_alias " +
                "where table_alias.rowno>=" + ((currentpage - 1) * pagesize + 1) + " order by id ";
            // Binding replaces the previous page; the designer columns pick id, rowno, username
            // and btndel by DataPropertyName.
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, strsql1).Tables[0];
            dataGridViewX1.DataSource = dt;
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            FrmSysUserInfoEdit frm = new FrmSysUserInfoEdit();
            // The edit dialog's reloadGrid event is wired to this form's reloadGrid so the dialog
            // can refresh the list; ShowDialog blocks until it closes.
            frm.reloadGrid += new ReloadSysUserInfoGrid(reloadGrid);
            frm.ShowDialog();
        }

        private void dataGridViewX1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1, so clicks on them are ignored.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    string txt = dataGridViewX1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    // The query's constant btndel column gives delete cells this text, which marks
                    // the click as a delete.
                    if (txt.Equals("删除"))
                    {
                        if (MessageBox.Show("确定删除？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The id comes from the hidden id column, looked up by name rather
                            // than position.
                            string id = dataGridViewX1.Rows[e.RowIndex].Cells["id"].Value.ToString();
                            string strsql = "delete from raldeza_userinfotest where id=" + id;
                            OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, strsql);
                            MessageBox.Show("删除成功！", "结果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Reloading the same page lets reloadGrid clamp back a page if the
                            // deleted row was the only one on the final page.
                            reloadGrid(currentpage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookup, the delete or the reload ends here and is shown
                // in full.
                MessageBox.Show("用户删除失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_query_Click(object sender, EventArgs e)
        {
            // A new filter starts at page 1, because the old page number may exceed the new count.
            currentpage = 1;
            reloadGrid(currentpage);
        }

        private void btn_page_first_Click(object sender, EventArgs e)
        {
            currentpage = 1;
            reloadGrid(currentpage);
        }

        private void btn_page_pre_Click(object sender, EventArgs e)
        {
            // Floors at page 1 before reloading.
            currentpage = currentpage - 1;
            if (currentpage <= 0)
            {
                currentpage = 1;
            }
            reloadGrid(currentpage);
        }

        private void combo_page_num_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page number is parsed from the dropdown text, whose items reloadGrid fills with
            // 1 to pagecount.
            currentpage = int.Parse(combo_page_num.Text.Trim());
            reloadGrid(currentpage);
        }

        private void btn_page_next_Click(object sender, EventArgs e)
        {
            currentpage = currentpage + 1;
            // Stops at the last page counted by the previous reload.
            if (currentpage > lastpage)
            {
                currentpage = lastpage;
            }
            reloadGrid(currentpage);
        }

        private void btn_page_last_Click(object sender, EventArgs e)
        {
            currentpage = lastpage;
            reloadGrid(currentpage);
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the search bar, the grid with its hidden id and rowno columns, and the paging
        /// bar, and wires every handler, including Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.txt_user_code = new DevComponents.DotNetBar.TextBoxItem();
            this.btn_query = new DevComponents.DotNetBar.ButtonItem();
            this.btn_add = new DevComponents.DotNetBar.ButtonItem();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.id = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.rowno = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.code = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.btndel = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.lab_page_msg = new DevComponents.DotNetBar.LabelItem();
            this.btn_page_first = new DevComponents.DotNetBar.ButtonItem();
            this.btn_page_pre = new DevComponents.DotNetBar.ButtonItem();
            this.combo_page_num = new DevComponents.DotNetBar.ComboBoxItem();
            this.btn_page_next = new DevComponents.DotNetBar.ButtonItem();
            this.btn_page_last = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.txt_user_code,
            this.btn_query,
            this.btn_add});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(562, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.bar1.TabIndex = 1;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "账号";
            // 
            // txt_user_code
            // 
            this.txt_user_code.Name = "txt_user_code";
            this.txt_user_code.TextBoxWidth = 100;
            this.txt_user_code.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // btn_query
            // 
            this.btn_query.Name = "btn_query";
            this.btn_query.Text = "查询";
            this.btn_query.Click += new System.EventHandler(this.btn_query_Click);
            // 
            // btn_add
            // 
            this.btn_add.Name = "btn_add";
            this.btn_add.Text = "新增";
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.rowno,
            this.code,
            this.btndel});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(0, 25);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(562, 343);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellContentClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "Column1";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // rowno
            // 
            this.rowno.DataPropertyName = "rowno";
            this.rowno.HeaderText = "rowno";
            this.rowno.Name = "rowno";
            this.rowno.ReadOnly = true;
            this.rowno.Visible = false;
            // 
            // code
            // 
            this.code.DataPropertyName = "username";
            this.code.HeaderText = "账号";
            this.code.Name = "code";
            this.code.ReadOnly = true;
            this.code.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btndel
            // 
            this.btndel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.btndel.DataPropertyName = "btndel";
            this.btndel.HeaderText = "删除";
            this.btndel.Name = "btndel";
            this.btndel.ReadOnly = true;
            this.btndel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.btndel.Text = "删除";
            this.btndel.UseColumnTextForButtonValue = true;
            this.btndel.Width = 35;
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
            this.bar2.Location = new System.Drawing.Point(0, 340);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(562, 28);
            this.bar2.Stretch = true;
            this.bar2.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.bar2.TabIndex = 9;
            this.bar2.TabStop = false;
            this.bar2.Text = "bar2";
            // 
            // lab_page_msg
            // 
            this.lab_page_msg.Name = "lab_page_msg";
            this.lab_page_msg.PaddingLeft = 10;
            this.lab_page_msg.PaddingRight = 10;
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
            // FrmSysUserInfoManger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 368);
            this.Controls.Add(this.bar2);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.bar1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSysUserInfoManger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSysUserInfoManger_FormClosing);
            this.Load += new System.EventHandler(this.FrmSysUserInfoManger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
