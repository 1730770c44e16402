/*
 * A dialog for a document tree stored in table raldeza_gkt1, whose mode comes from its Tag: 0
 * uploads a list of local files, 1 renames the current file and 2 deletes it. The caller passes
 * context through static members of GKT1_Affair (Redact_M as node or parent id, Redact_D as
 * folder, Redact_N as file name, ADD_LV as the list to fill), and Load shows the controls for the
 * mode. On OK, mode 0 uploads each file and inserts a row per success; modes 1 and 2 first act on
 * the server file through File_Handle and only then run their SQL.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.OracleClient;
using WHC.Pager.Entity;
using Zallavo.udfiles;
using System.IO;
using Zallavo.GKT1_logicfile;

namespace Zallavo.DZ_Forms
{
    public class F_GKT1添加文件 : DevComponents.DotNetBar.Office2007Form
    {
        private System.Windows.Forms.Label LB_名称;
        private System.Windows.Forms.TextBox TB_名称;
        private System.Windows.Forms.Button BT_ADD;
        private System.Windows.Forms.Button BT_DELETE;
        private System.Windows.Forms.Button BT_OK;
        private System.Windows.Forms.Button BT_CANEL;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ListView listView_Dir;

        /// <summary>
        /// 容器组件
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used in BT_OK_Click through Files_Name to derive the name that goes both into the upload
        /// path and into the NODENAME column.
        /// </summary>
        GKT1_Affair GKTAClass1 = new GKT1_Affair();

        public F_GKT1添加文件()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LB_名称 = new System.Windows.Forms.Label();
            this.TB_名称 = new System.Windows.Forms.TextBox();
            this.BT_ADD = new System.Windows.Forms.Button();
            this.BT_DELETE = new System.Windows.Forms.Button();
            this.BT_OK = new System.Windows.Forms.Button();
            this.BT_CANEL = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.listView_Dir = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // LB_名称
            // 
            this.LB_名称.AutoSize = true;
            this.LB_名称.Location = new System.Drawing.Point(33, 52);
            this.LB_名称.Name = "LB_名称";
            this.LB_名称.Size = new System.Drawing.Size(65, 12);
            this.LB_名称.TabIndex = 0;
            this.LB_名称.Text = "文件名称：";
            // 
            // TB_名称
            // 
            this.TB_名称.Location = new System.Drawing.Point(126, 49);
            this.TB_名称.Name = "TB_名称";
            this.TB_名称.Size = new System.Drawing.Size(136, 21);
            this.TB_名称.TabIndex = 1;
            // 
            // BT_ADD
            // 
            this.BT_ADD.Location = new System.Drawing.Point(13, 122);
            this.BT_ADD.Name = "BT_ADD";
            this.BT_ADD.Size = new System.Drawing.Size(51, 23);
            this.BT_ADD.TabIndex = 2;
            this.BT_ADD.Text = "添加";
            this.BT_ADD.UseVisualStyleBackColor = true;
            this.BT_ADD.Click += new System.EventHandler(this.BT_ADD_Click);
            // 
            // BT_DELETE
            // 
            this.BT_DELETE.Location = new System.Drawing.Point(78, 122);
            this.BT_DELETE.Name = "BT_DELETE";
            this.BT_DELETE.Size = new System.Drawing.Size(51, 23);
            this.BT_DELETE.TabIndex = 3;
            this.BT_DELETE.Text = "删除";
            this.BT_DELETE.UseVisualStyleBackColor = true;
            this.BT_DELETE.Click += new System.EventHandler(this.BT_DELETE_Click);
            // 
            // BT_OK
            // 
            this.BT_OK.Location = new System.Drawing.Point(157, 122);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(51, 23);
            this.BT_OK.TabIndex = 4;
            this.BT_OK.Text = "确定";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // BT_CANEL
            // 
            this.BT_CANEL.Location = new System.Drawing.Point(226, 122);
            this.BT_CANEL.Name = "BT_CANEL";
            this.BT_CANEL.Size = new System.Drawing.Size(51, 23);
            this.BT_CANEL.TabIndex = 5;
            this.BT_CANEL.Text = "取消";
            this.BT_CANEL.UseVisualStyleBackColor = true;
            this.BT_CANEL.Click += new System.EventHandler(this.BT_CANEL_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // listView_Dir
            // 
            this.listView_Dir.Location = new System.Drawing.Point(0, 0);
            this.listView_Dir.Name = "listView_Dir";
            this.listView_Dir.Size = new System.Drawing.Size(291, 116);
            this.listView_Dir.TabIndex = 6;
            this.listView_Dir.UseCompatibleStateImageBehavior = false;
            // 
            // F_GKT1添加文件
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 152);
            this.Controls.Add(this.BT_CANEL);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.BT_DELETE);
            this.Controls.Add(this.BT_ADD);
            this.Controls.Add(this.TB_名称);
            this.Controls.Add(this.LB_名称);
            this.Controls.Add(this.listView_Dir);
            this.Name = "F_GKT1添加文件";
            this.Text = "添加文件";
            this.Load += new System.EventHandler(this.F_添加文件_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.F_添加文件_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        ///  窗体加载
        /// </summary>
        private void F_添加文件_Load(object sender, EventArgs e)
        {

            bool b1 = true;

            // Tag must hold 0, 1 or 2 as text before the form loads; a null or non-numeric Tag
            // throws here. Mode 0 shows the file list with its add and remove buttons; modes 1 and
            // 2 show the name box and label instead.
            if (int.Parse(this.Tag.ToString()) == 0) b1 = true; else b1 = false;
            listView_Dir.Visible = b1;
            BT_ADD.Visible = b1;
            BT_DELETE.Visible = b1;
            TB_名称.Visible = !b1;
            LB_名称.Visible = !b1;
            switch (int.Parse(this.Tag.ToString()))
            {
                case 0: //上传文件
                    listView_Dir.Items.Clear();
                    listView_Dir.Columns.Clear();
                    listView_Dir.GridLines = true;
                    listView_Dir.View = View.Details;
                    listView_Dir.FullRowSelect = true;
                    listView_Dir.Columns.Add("文件路径", listView_Dir.Width-5, HorizontalAlignment.Center);
                    break;
                case 1: //修改
                case 2://删除
                    if (int.Parse(this.Tag.ToString())==1)
                    { 
                        LB_名称.Text = "文件名称：";
                        TB_名称.Text = GKT1_Affair.Redact_N; 
                    }
                    if (int.Parse(this.Tag.ToString()) == 2)
                    { TB_名称.Visible = b1;
                    LB_名称.Text = "是否删除该文件?"; }
                    break;
            }
        }
  

        /// <summary>
        /// 添加文件
        /// </summary>
        private void BT_ADD_Click(object sender, EventArgs e)
        {
             this.openFileDialog1.Filter = "所有文件(*.*)|*.*";
             if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
             {
                 string s0 = this.openFileDialog1.FileName;
                 // Duplicates are refused by exact path text, so a file picked twice is listed
                 // once.
                 for (int i = 0; i < listView_Dir.Items.Count; i++)
                 { if (s0 == listView_Dir.Items[i].Text) {
                     MessageBox.Show("该文件已存在，无法添加。");
                     return; 
                 } }
                 ListViewItem lvi1 = new ListViewItem(s0);
                  listView_Dir.Items.Add(lvi1);
                  if (s0.Length > listView_Dir.Width) listView_Dir.Width = s0.Length;
              }
 
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a single-quoted SQL literal, e.g.
            // it's becomes it''s; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
   
        /// <summary>
        /// 确定
        /// </summary>
        private void BT_OK_Click(object sender, EventArgs e)
        {
             string s0 = "", s1 = "";

             int nFather = int.Parse(this.Tag.ToString());
             int r1=-1;
             // Redact_M is parsed in every mode, so it must be numeric even for rename and delete.
             int nParent = int.Parse(GKT1_Affair.Redact_M);
           

            switch (nFather)
            {
                case 0:
                    if (listView_Dir.Items.Count > 0)
                    {
                        // The shared ADD_LV list is emptied first, so afterwards it holds only the
                        // files added by this click.
                        GKT1_Affair.ADD_LV.Items.Clear();
                        GKT1_Affair.ADD_LV.Columns.Clear();
                        GKT1_Affair.ADD_LV.GridLines = true;
                        GKT1_Affair.ADD_LV.View = View.Details;
                        GKT1_Affair.ADD_LV.Columns.Add("文件名", 80, HorizontalAlignment.Center);
                  
                    for (int k = 0; k < listView_Dir.Items.Count; k++)
                    {
                        s0 = listView_Dir.Items[k].Text;
                        s1 = GKT1_Affair.Redact_D + "\\" + GKTAClass1.Files_Name(s0, nFather);
                        // s20 is s1 up to its last backslash, i.e. the folder Redact_D itself.
                        // For Redact_D "A\B" it is "A\B".
                        string s20 = s1.Substring(0,s1.LastIndexOf("\\"));
                        // The whole file is read into one array and sent in a single call, so its
                        // size is bounded by memory and by the maximum array length.
                        FileStream F1 = File.OpenRead(s0);
                        byte[] data = new byte[F1.Length];
                        F1.Read(data, 0, data.Length);
                        F1.Close();
                       
                        UpDownFile objft = new UpDownFile(Utility.udserviceurl); //udfiles上传文件，下载文件  两个服务
                        string s2 = Utility.uploadpath + "\\Dz\\" + s1;                       
                        // UploadFiles result: 0 stores the table row and lists the file; 1 removes
                        // the row from the pending list and steps k back so the next row, now at
                        // index k, is not skipped; 2 offers to overwrite.
                        int i = objft.UploadFiles(s2, data);
                        

                        if (i == 0)
                        {
                            s0 = "insert into raldeza_gkt1 (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + nParent
                                   + ",'" + SqlText(GKTAClass1.Files_Name(s0, nFather)) + "','" + SqlText(s20) + "'," + nFather + ",'" + SqlText(Utility.userName) + "')";
                             OledbHelper.getsqlcom(s0);
                            ListViewItem lvi1 = new ListViewItem(GKTAClass1.Files_Name(s1, nFather));
                            lvi1.Tag = DocumentLibrary.NodeId("raldeza_gkt1", nParent, lvi1.Text); //保存fid
                            GKT1_Affair.ADD_LV.Items.Add(lvi1);
                        }
                        else if (i == 1)
                        { listView_Dir.Items[k].Remove(); k--; }
                        else if (i==2)
                        {
                            if (MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Information) == DialogResult.Yes)
                                i = objft.UploadFilesDir(s2, data);
                            // An overwrite inserts no table row and adds nothing to ADD_LV; a
                            // declined overwrite leaves i at 2 and shows nothing.
                            if (i == 0)
                            {
                                MessageBox.Show("文件覆盖成功");
                            }
                        }

                        // Set after each file regardless of its upload result.
                        this.DialogResult = DialogResult.OK;
                    }}
                    else
                    {
                        MessageBox.Show("添加的文件不能为空。");
                    }
                    break;
                case 1:
                     s0 = TB_名称.Text.Trim();

                    // The new name is trimmed before use, and NODEPATH is rewritten from Redact_D
                    // together with it.
                    s0 = "update raldeza_gkt1 set NODENAME='" + SqlText(TB_名称.Text.Trim()) + "',NODEPATH='" + SqlText(GKT1_Affair.Redact_D) + "' where NODEID='" + GKT1_Affair.Redact_M + "'";
                    break;
                case 2:
                    s0 = "delete raldeza_gkt1 where NODEID=" + GKT1_Affair.Redact_M;
                    break;
            }

            if (nFather > 0)
            {
                UpDownFile objft = new UpDownFile(Utility.udserviceurl); //udfiles上传文件，下载文件  两个服务
                // Server path of the current file: upload root, Dz, folder, then the old name
                // Redact_N; File_Handle also gets the new name and the mode.
                s1 = Utility.uploadpath + "\\Dz\\" + GKT1_Affair.Redact_D + "\\" + GKT1_Affair.Redact_N;
                r1 = objft.File_Handle(s1, "", TB_名称.Text.Trim(), nFather);


                // The file step runs before the SQL: a result of 1 cancels and leaves the table
                // unchanged; any other result runs the update or delete and, for a rename, stores
                // the new name in Redact_N.
                if (r1 == 1)
                {
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    OledbHelper.getsqlcom(s0);
                    if (nFather == 1) GKT1_Affair.Redact_N = TB_名称.Text.Trim();
                    this.DialogResult = DialogResult.OK;
                }
            }
            // Runs in every mode, including mode 0 with an empty list after its message.
            this.Close();
        }
        
        /// <summary>
        /// 删除文件
        /// </summary>
        private void BT_DELETE_Click(object sender, EventArgs e)
        {
            if (listView_Dir.SelectedItems.Count > 0)
            {
                ListViewItem lvi1 = listView_Dir.SelectedItems[0];
                // Removes only the first selected row from the pending list; nothing is uploaded
                // until OK, so no server or table change is involved.
                lvi1.Remove();
            }else{
                MessageBox.Show("请选择要删除的文件。");
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void BT_CANEL_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            
        }

        private void F_添加文件_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) acts as the OK button.
            if (e.KeyChar == 13) BT_OK_Click(sender, e);
        }

    }

}
