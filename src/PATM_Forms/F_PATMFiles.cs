/*
 * Runs one of three file operations, chosen by the integer in Tag, which must be set before Load
 * and OK_Click parse it. Mode 0 collects local paths in a list and uploads each file's bytes with
 * UpDownFile. For each file stored, it inserts a database row and puts a new item into the shared
 * PATM_Affair.ADD_LV. Mode 1 updates the stored name and mode 2 deletes the row for node
 * PATM_Affair.Redact_M, whose file is Redact_N in folder Redact_D. In both of these modes the file
 * service is called first, and the SQL runs only if that call did not return 1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


using Zallavo.PATM_logicfile;
using Zallavo.udfiles;
using System.Data.OleDb;
using System.Data;

namespace Zallavo.PATM_Forms
{
    /// <summary>
    /// 文件上传部分
    /// </summary>
    public class F_PATMFiles : DevComponents.DotNetBar.Office2007Form
    {
        public F_PATMFiles(){InitializeComponent() ;}
        public F_PATMFiles(PictureBox _PB) {InitializeComponent(); PB = _PB; }
        #region 共有变量
        private PictureBox PB;
        /// <summary>
        /// Its Files_Name supplies the names used in remote paths, SQL values and list items.
        /// </summary>
        private PATM_Affair PATMAClass = new PATM_Affair();
        #endregion
        #region 局部变量
        private System.Windows.Forms.ListView LV_PATMfileDir;
        private System.Windows.Forms.Label LB_PATMfilename;
        private System.Windows.Forms.TextBox TB_PATMfilename;
        private System.Windows.Forms.Button BT_ADD;
        private System.Windows.Forms.Button BT_DEL;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.OpenFileDialog OFD_ADDFile;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Mode 0 shows the path list and its add/remove buttons. Modes 1 and 2 show the label and
        /// name box in their place, because these controls overlap on the form.
        /// </summary>
        private void F_PATMFiles_Load(object sender, EventArgs e)
        {
            bool isADD=true;
            // A Tag that is not an integer string makes int.Parse throw here, before any control
            // is adjusted.
            if (int.Parse(Tag.ToString()) == 0) isADD = true; else isADD = false;
            LV_PATMfileDir.Visible = isADD;
            BT_ADD.Visible = isADD;
            BT_DEL.Visible = isADD;
            TB_PATMfilename.Visible = !isADD;
            LB_PATMfilename.Visible = !isADD;
            switch (int.Parse(Tag.ToString()))
            {
                case 0:
                    //为添加文件做准备
                    LV_PATMfileDir.Items.Clear();
                    LV_PATMfileDir.Columns.Clear();
                    LV_PATMfileDir.GridLines = true;
                    LV_PATMfileDir.View = View.Details;
                    LV_PATMfileDir.FullRowSelect = true;
                    // One column fills the list width less 5 pixels, so each full local path has
                    // its own row.
                    LV_PATMfileDir.Columns.Add("文件路径", LV_PATMfileDir.Width - 5, HorizontalAlignment.Center);
                    break;
                case 1: case 2:
                    //修改文件信息
                    if (int.Parse(Tag.ToString()) == 1)
                    {
                        LB_PATMfilename.Text = "文件名称：";
                        // Prefills the current stored name, so the user edits it rather than
                        // retyping it.
                        TB_PATMfilename.Text = PATM_Affair.Redact_N;
                    }
                    if (int.Parse(Tag.ToString()) == 2)
                    {
                        // isADD is false here, so this hides the name box and turns the label into
                        // the delete question that OK confirms.
                        TB_PATMfilename.Visible = isADD;
                        LB_PATMfilename.Text = "是否删除该文件?";
                    }
                    break;
            }
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void F_PATMFiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts like the OK button in every mode.
            if (e.KeyChar == '\r') OK_Click(sender , e);
        }
        /// <summary>
        /// Mode 0 uploads and records each listed file. Modes 1 and 2 only build SQL in the switch
        /// and execute it after the file service step below. Close runs at the end on every path,
        /// including the empty-list case, which only shows a message.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            string redact_dir = "";
            String Path_return = "";
            int m = int.Parse(Tag.ToString());              //获取保存值的钥匙
            int xz_value = -1;
            // Redact_M is parsed in every mode, so it must hold an integer even for rename and
            // delete. In mode 0 it is the parent id stored as NodePID.
            int folder_value = int.Parse(PATM_Affair.Redact_M);
            switch (m)
            {
                case 0://添加文件部分
                    if (LV_PATMfileDir.Items.Count > 0)
                    {
                        // ADD_LV is cleared and rebuilt so that afterwards it lists only the files
                        // recorded in this batch.
                        PATM_Affair.ADD_LV.Items.Clear();
                        PATM_Affair.ADD_LV.Columns.Clear();
                        PATM_Affair.ADD_LV.GridLines = true;
                        PATM_Affair.ADD_LV.View =View.Details;
                        PATM_Affair.ADD_LV.Columns.Add("文件名", 80, HorizontalAlignment.Center);
                        for (int point = 0; point < LV_PATMfileDir.Items.Count; point++)
                        {
                            redact_dir = LV_PATMfileDir.Items[point].Text;
                            // Path relative to the table folder: with Redact_D "docs" and a name
                            // "x.jpg" from Files_Name, Path_return is "docs\x.jpg".
                            Path_return = PATM_Affair.Redact_D + "\\" + PATMAClass.Files_Name(redact_dir, m);
                            // Text before the last backslash: "a\b\x.jpg" gives "a\b". Path_return
                            // always contains the backslash added above, so LastIndexOf never returns
                            // -1.
                            string folderRelage_Form = Path_return.Substring(0, Path_return.LastIndexOf("\\"));
                            string str_files = Utility.uploadpath + "\\" + PATM_Affair.tablename + "\\" + Path_return;
                            // The whole local file is read into one array sized by its length, so
                            // the upload is held fully in memory.
                            FileStream fStream = File.OpenRead(redact_dir);
                            byte[] bytes = new byte[fStream.Length];
                            fStream.Read(bytes, 0, bytes.Length);
                            fStream.Close();
                            UpDownFile UDF1 = new UpDownFile(Utility.udserviceurl);
                            xz_value = UDF1.UploadFiles(str_files, bytes);
                            //判断服务端状态码
                            switch (xz_value)
                            {
                                case 0:
                                    // On success, records the node with NodePID folder_value,
                                    // NodePath set to the folder part of Path_return, NodeType m
                                    // (0 here) and the current user as NodeSign. Single quotes are
                                    // doubled in each string value.
                                    redact_dir = "insert into " + PATM_Affair.tablename + " (NodePID,NodeName,NodePath,NodeType,NodeSign) values(" + folder_value + ",'" + PATMAClass.Files_Name(redact_dir, m).Replace("'", "''") + "','" + folderRelage_Form.Replace("'", "''") + "'," + m + ",'" + Utility.userName.Replace("'", "''") + "')";
                                    OledbHelper.getsqlcom(redact_dir);
                                    //更新树形结构	
                                    // The new row's id is read back by its folder and name.
                                    ListViewItem Lvi = new ListViewItem(PATMAClass.Files_Name(Path_return, m));
                                    Lvi.Tag = DocumentLibrary.NodeId(PATM_Affair.tablename, folder_value, Lvi.Text);
                                    PATM_Affair.ADD_LV.Items.Add(Lvi);
                                    break;
                                case 1:
                                    // Result 1 drops the path and steps point back, because Remove
                                    // shifts the next item into this index. With [a,b,c] and a
                                    // failing at 0, point becomes -1, the loop raises it to 0, and
                                    // b is handled next.
                                    LV_PATMfileDir.Items[point].Remove();
                                    point--;
                                break;
                                case 2:
                                    // Result 2 means a file of that name exists. Yes uploads again
                                    // through UploadFilesDir; No leaves xz_value at 2, so the
                                    // failure message shows. No row is inserted and nothing is
                                    // added to ADD_LV here.
                                    if (System.Windows.Forms.MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                        xz_value = UDF1.UploadFilesDir(str_files, bytes);
                                    if (xz_value == 0)
                                        MessageBox.Show("文件添加成功！");
                                    else
                                        MessageBox.Show("文件添加失败！");
                                    break;
                            }
                        }
                        // Set after the loop whatever each file's result was; on a modal form this
                        // closes it with OK.
                        DialogResult = DialogResult.OK;
                    }
                    else
                        MessageBox.Show("添加的文件不能为空。");
                    break;
                case 1: //文件信息
                    string tablename = PATM_Affair.tablename;
                    // Sets NODENAME to the trimmed text and NODEPATH to Redact_D for the row whose
                    // NODEID is Redact_M; executed only after File_Handle below.
                    redact_dir = "update " + tablename + " set " + tablename + ".\"NODENAME\"='" + TB_PATMfilename.Text.Trim().Replace("'", "''") + "'," + tablename + ".\"NODEPATH\"='" + PATM_Affair.Redact_D.Replace("'", "''") + "' where " + tablename + ".\"NODEID\"='" + PATM_Affair.Redact_M.Replace("'", "''") + "'";
                    break;
                case 2://确定删除
                    string table = PATM_Affair.tablename;
                    // Executed only after the file service step below, like the update.
                    redact_dir = "delete " + table + "  where " + table + ".\"NODEID\"=" + PATM_Affair.Redact_M;
                    break;
            }
            //修改与删除操作
            if (m > 0)
            {
                // The file service acts first. A result of 1 leaves the database untouched and
                // returns Cancel. The stored name and the service both get the trimmed
                // text.
                UpDownFile UDF1 = new UpDownFile(Utility.udserviceurl);
                // Current location of the stored file: the same parts as the mode 0 upload path,
                // plus the old name Redact_N.
                string str_files = Utility.uploadpath + "\\" + PATM_Affair.tablename + "\\" + PATM_Affair.Redact_D + "\\" + PATM_Affair.Redact_N;
                // In mode 2 Load never fills the name box, so its empty text is what gets passed.
                xz_value = UDF1.File_Handle(str_files,"", TB_PATMfilename.Text.Trim() ,m);
                if (xz_value == 1)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    OledbHelper.getsqlcom(redact_dir);
                    // Only a rename changes Redact_N, so later uses of it refer to the new name.
                    if (m == 1) PATM_Affair.Redact_N = TB_PATMfilename.Text.Trim();
                    DialogResult = DialogResult.OK;
                }
            }
            Close();
        }
        /// <summary>
        /// The filter set here replaces the designer's image-only filter, so any file type can be
        /// picked. A path already listed, compared as exact text, is rejected with a message.
        /// </summary>
        private void BT_ADD_Click(object sender, EventArgs e)
        {
            //添加文件
            OFD_ADDFile.Filter = "所有文件(*.*)|*.*";
            if (OFD_ADDFile.ShowDialog() == DialogResult.OK)
            {
                string redact_dir = OFD_ADDFile.FileName;
                for (int point = 0; point < LV_PATMfileDir.Items.Count; point++)
                {
                    if (redact_dir == LV_PATMfileDir.Items[point].Text)
                    {
                        MessageBox.Show("该文件已存在，无法添加。");
                        return;
                    }
                }
                ListViewItem the = new ListViewItem(redact_dir);
                LV_PATMfileDir.Items.Add(the);
                if (redact_dir.Length > LV_PATMfileDir.Width)
                    LV_PATMfileDir.Width = redact_dir.Length;
            }
        }
        private void BT_DEL_Click(object sender, EventArgs e)
        {
            //删除添加的文件
            if (LV_PATMfileDir.SelectedItems.Count > 0)
            {
                // Only the first selected item is removed, even when several are selected.
                ListViewItem the = LV_PATMfileDir.SelectedItems[0];
                the.Remove();
            }
            else
            {
                MessageBox.Show("请选择要删除的文件。");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The path list and the name label/box share the top of the form; Load decides which of
        /// them is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.LV_PATMfileDir = new System.Windows.Forms.ListView();
            this.LB_PATMfilename = new System.Windows.Forms.Label();
            this.TB_PATMfilename = new System.Windows.Forms.TextBox();
            this.BT_ADD = new System.Windows.Forms.Button();
            this.BT_DEL = new System.Windows.Forms.Button();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.OFD_ADDFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // LV_PATMfileDir
            // 
            this.LV_PATMfileDir.BackColor = System.Drawing.SystemColors.Window;
            this.LV_PATMfileDir.Location = new System.Drawing.Point(-2, -1);
            this.LV_PATMfileDir.Name = "LV_PATMfileDir";
            this.LV_PATMfileDir.Size = new System.Drawing.Size(287, 165);
            this.LV_PATMfileDir.TabIndex = 0;
            this.LV_PATMfileDir.UseCompatibleStateImageBehavior = false;
            // 
            // LB_PATMfilename
            // 
            this.LB_PATMfilename.AutoSize = true;
            this.LB_PATMfilename.Location = new System.Drawing.Point(38, 63);
            this.LB_PATMfilename.Name = "LB_PATMfilename";
            this.LB_PATMfilename.Size = new System.Drawing.Size(65, 12);
            this.LB_PATMfilename.TabIndex = 1;
            this.LB_PATMfilename.Text = "文件名称：";
            // 
            // TB_PATMfilename
            // 
            this.TB_PATMfilename.Location = new System.Drawing.Point(135, 60);
            this.TB_PATMfilename.Name = "TB_PATMfilename";
            this.TB_PATMfilename.Size = new System.Drawing.Size(100, 21);
            this.TB_PATMfilename.TabIndex = 2;
            // 
            // BT_ADD
            // 
            this.BT_ADD.Location = new System.Drawing.Point(12, 172);
            this.BT_ADD.Name = "BT_ADD";
            this.BT_ADD.Size = new System.Drawing.Size(47, 23);
            this.BT_ADD.TabIndex = 3;
            this.BT_ADD.Text = "添加";
            this.BT_ADD.UseVisualStyleBackColor = true;
            this.BT_ADD.Click += new System.EventHandler(this.BT_ADD_Click);
            // 
            // BT_DEL
            // 
            this.BT_DEL.Location = new System.Drawing.Point(76, 172);
            this.BT_DEL.Name = "BT_DEL";
            this.BT_DEL.Size = new System.Drawing.Size(47, 23);
            this.BT_DEL.TabIndex = 4;
            this.BT_DEL.Text = "删除";
            this.BT_DEL.UseVisualStyleBackColor = true;
            this.BT_DEL.Click += new System.EventHandler(this.BT_DEL_Click);
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(160, 172);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(47, 23);
            this.OK.TabIndex = 5;
            this.OK.Text = "确定";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(225, 172);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(47, 23);
            this.Cancel.TabIndex = 6;
            this.Cancel.Text = "取消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // OFD_ADDFile
            // 
            this.OFD_ADDFile.FileName = "添加文件";
            this.OFD_ADDFile.Filter = "图像文件(*.jpg,*.bmp,*.jpeg,*.png)|*.jpg;*.bmp;*.jpeg;*.png";
            // 
            // F_PATMFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 207);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.BT_DEL);
            this.Controls.Add(this.BT_ADD);
            this.Controls.Add(this.TB_PATMfilename);
            this.Controls.Add(this.LB_PATMfilename);
            this.Controls.Add(this.LV_PATMfileDir);
            this.Name = "F_PATMFiles";
            this.Text = "添加文件";
            this.Load += new System.EventHandler(this.F_PATMFiles_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.F_PATMFiles_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
