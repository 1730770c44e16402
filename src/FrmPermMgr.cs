/*
 * Lists permission records in a read-only grid and lets the user edit or delete each one through
 * link cells. Load and a successful edit both run the same join query and rebind the grid to the
 * resulting table. A cell click reads the row's id and picks the action from the clicked column's
 * header text: edit opens a separate dialog, and delete asks for confirmation and then runs a
 * delete statement.
 */
using System;
using DevComponents.DotNetBar;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;


namespace Zallavo
{
    /// <summary>
    /// Grid column order and data binding come from InitializeComponent, so the query's column
    /// aliases must match each column's DataPropertyName.
    /// </summary>
    public class FrmPermMgr : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        /// <summary>
        /// Bound to the query's "id" column; the click handler reads this cell by name to get the
        /// record id.
        /// </summary>
        private DataGridViewTextBoxColumn 编号;
        private DataGridViewTextBoxColumn 权限名称;
        private DataGridViewTextBoxColumn 操作名称;
        private DataGridViewLinkColumn 编辑;
        private DataGridViewLinkColumn 删除;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmPermMgr()
        {
            InitializeComponent();

        }
        private void FrmPermMgr_Load(object sender, EventArgs e)
        {
            // The left join keeps permissions that have no matching operation, with an empty
            // operation name; the two constant columns supply the link text shown in the edit and
            // delete cells.
            string sql = @"select raldeza_perm.""id"",raldeza_perm.""name"",raldeza_oper.""name"" as ""操作名称"",'编辑' as ""编辑"",'删除' as ""删除""  from raldeza_perm left join raldeza_oper on raldeza_perm.""oid"" = raldeza_oper.""id""";
            DataTable dt = OledbHelper.QueryTable(sql);
            dataGridViewX1.DataSource = dt;
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index -1 means the header row or the row-header column, and neither of them holds a
            // record.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                int id = Convert.ToInt32(dataGridViewX1.Rows[e.RowIndex].Cells["编号"].Value.ToString());
                // The action is chosen by header text, so renaming the 编辑 or 删除 header text breaks
                // this dispatch.
                if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "编辑")
                {
                    FrmPerm frm = new FrmPerm(id);
                    // The grid is requeried only when the dialog returns OK; a cancelled edit
                    // leaves it unchanged.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        //重新刷新表
                        string sql = @"select raldeza_perm.""id"",raldeza_perm.""name"",raldeza_oper.""name"" as ""操作名称"",'编辑' as ""编辑"",'删除' as ""删除""  from raldeza_perm left join raldeza_oper on raldeza_perm.""oid"" = raldeza_oper.""id""";
                        DataTable dt = OledbHelper.QueryTable(sql);
                        dataGridViewX1.DataSource = dt;
                    }
                }
                else if (dataGridViewX1.Columns[e.ColumnIndex].HeaderText == "删除")
                {
                    DialogResult Delresult = MessageBox.Show("是否要删除该条记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Delresult == DialogResult.Yes)
                    {

                        string strSql = "delete from raldeza_perm where \"id\" = " + id;
                        int Result = OledbHelper.sqlExecuteNonQuery(strSql);
                        // The row is removed from the grid only when the delete affected at least
                        // one record, so a failed delete leaves the row visible.
                        if (Result > 0)
                        {
                            dataGridViewX1.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                }
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: components is disposed only for a managed dispose, and
            // the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.权限名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.操作名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.编辑 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.删除 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.编号,
            this.权限名称,
            this.操作名称,
            this.编辑,
            this.删除});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(10, 43);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.Size = new System.Drawing.Size(486, 167);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            // 
            // 编号
            // 
            this.编号.DataPropertyName = "id";
            this.编号.FillWeight = 171.2329F;
            this.编号.HeaderText = "编号";
            this.编号.Name = "编号";
            this.编号.ReadOnly = true;
            // 
            // 权限名称
            // 
            this.权限名称.DataPropertyName = "name";
            this.权限名称.FillWeight = 121.221F;
            this.权限名称.HeaderText = "权限名称";
            this.权限名称.Name = "权限名称";
            this.权限名称.ReadOnly = true;
            // 
            // 操作名称
            // 
            this.操作名称.DataPropertyName = "操作名称";
            this.操作名称.HeaderText = "操作名称";
            this.操作名称.Name = "操作名称";
            this.操作名称.ReadOnly = true;
            // 
            // 编辑
            // 
            this.编辑.DataPropertyName = "编辑";
            this.编辑.FillWeight = 66.71371F;
            this.编辑.HeaderText = "编辑";
            this.编辑.Name = "编辑";
            this.编辑.ReadOnly = true;
            this.编辑.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.编辑.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // 删除
            // 
            this.删除.DataPropertyName = "删除";
            this.删除.FillWeight = 52.49603F;
            this.删除.HeaderText = "删除";
            this.删除.Name = "删除";
            this.删除.ReadOnly = true;
            this.删除.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.删除.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(421, 221);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(75, 29);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonX2.TabIndex = 5;
            this.buttonX2.Text = "关闭";
            this.buttonX2.Click += new System.EventHandler(this.buttonX2_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(10, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(140, 23);
            this.labelX1.TabIndex = 4;
            this.labelX1.Text = "权限信息列表：";
            // 
            // FrmPermMgr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(508, 260);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.dataGridViewX1);
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmPermMgr";
            this.ShowIcon = false;
            this.Text = "权限管理";
            this.Load += new System.EventHandler(this.FrmPermMgr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
