/*
 * Lets the user pick a local folder with a folder browser, then runs one transfer chosen by the
 * integer in Tag between that folder and PATM_Affair.Redact_D. Modes 0 and 1 pass both paths to
 * PATM_Affair.Folder_Handle with code 3, in opposite order. Mode 2 downloads the stored file
 * Redact_N through UpDownFile and writes it into the chosen folder. Load must run before OK, since
 * it reads the mode from Tag. Drive_Name and SubForders fill a ComboBox and a TreeView supplied by
 * the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using Zallavo.PATM_logicfile;
using Zallavo.udfiles;

namespace Zallavo.PATM_Forms
{
    /// <summary>
    /// 该窗体为选择要输出的位置
    /// </summary>
    public class F_PATMInout : DevComponents.DotNetBar.Office2007Form
    {
        public F_PATMInout(){InitializeComponent();}
        #region     共有变量
        private PATM_Affair PATMAClass = new PATM_Affair();
        string dir = "";                                    //记录当前节点
        /// <summary>
        /// Taken from the text box on the first OK only; after that it is kept even if the text box
        /// changes.
        /// </summary>
        string dir_Ok = "";                                 //传出值，从TV
        int m = 0;                                          //输入类型值

        private System.Drawing.Image img1;                  //树形结构中加号
        private System.Drawing.Image img2;                  //树形结构中减号
        private System.Drawing.Image img3;                  //树形结构中固定的相同图标
        private string Imadir = "";
        /// <summary>
        /// Built once when the form is created, using the service address current at that moment.
        /// </summary>
        private UpDownFile UDF = new UpDownFile(Utility.udserviceurl);
        #endregion

        #region     局部变量
        private System.Windows.Forms.Label LB_PATMinout;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region     共有方法
        /// <summary>
        /// Adds only drives whose IsReady is true, by DriveInfo.Name. A fixed C drive appears as
        /// "C:\", and an empty removable drive is skipped.
        /// </summary>
        public void Drive_Name(ComboBox Cbm)
        {
            //获得磁盘信息，并赋值到CBM中
            Cbm.Items.Clear();
            System.IO.DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo d in allDrives)
            {
                if (d.IsReady == true)
                {
                    Cbm.Items.Add(d.Name);
                }
            }
        }
        /// <summary>
        /// A path of three characters or fewer, such as "C:\", counts as a drive root and rebuilds
        /// the whole tree. A longer path refills the selected node, or node when nothing is
        /// selected.
        /// </summary>
        public void SubForders(string dir, TreeView TV, TreeNode node)
        {
            //用于判断TreeView中的节点加载信息
            int gfler = 0;
            // Any exception, such as a missing or denied folder, is swallowed, leaving the tree as
            // far as it got.
            try
            {
                //将节点的路径赋值
                System.IO.DirectoryInfo entryDir = new System.IO.DirectoryInfo(dir);
                //声明一个新节点
                TreeNode newnode = new TreeNode();
                //当字符长度不大于3，处于根目录
                if (dir.Length <= 3)
                {
                    TV.Nodes.Clear();
                    foreach (System.IO.DirectoryInfo item in entryDir.GetDirectories())
                    {

                        TreeNode newnodee = new TreeNode(item.Name.ToString());
                        newnodee.ImageIndex = 0;
                        TV.Nodes.Add(newnodee);
                        // Blank placeholder child, so the node shows an expand marker before its
                        // own subfolders are read.
                        newnodee.Nodes.Add(new TreeNode(""));
                    }
                }
                else//不处于根目录
                {
                    newnode = TV.SelectedNode;
                    if (TV.SelectedNode == null) newnode = node;

                    // Children are cleared before GetDirectories runs, so if that call throws, the
                    // node is left empty.
                    newnode.Nodes.Clear();
                    foreach (System.IO.DirectoryInfo item in entryDir.GetDirectories())
                    {
                        TreeNode newnodee = new TreeNode(item.Name.ToString());
                        newnodee.ImageIndex = 0;
                        newnode.Nodes.Add(newnodee);
                        newnodee.Nodes.Add(new TreeNode(""));
                        gfler = 1;
                    }
                }
                // In the non-root branch, gfler stays 0 only when no subfolder was found; that
                // node then gets image 0.
                if (gfler == 0)
                    newnode.ImageIndex = 0;
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// Images from the Resource folder under the startup path are appended after the designer's
        /// images 0 and 1. Image.FromFile throws if a file is missing.
        /// </summary>
        private void F_PATMInout_Load(object sender, EventArgs e)
        {
            string adir = "";
            adir = Application.StartupPath;
            img1 = System.Drawing.Image.FromFile(adir + "/Resource/00.png");
            img2 = System.Drawing.Image.FromFile(adir + "/Resource/01.png");
            img3 = System.Drawing.Image.FromFile(adir + "/Resource/03.png");
            imageList1.Images.Add(img1);
            imageList1.Images.Add(img2);
            imageList1.Images.Add(img3);
            Imadir = PATMAClass.UpAndDown_Dir(AppDomain.CurrentDomain.BaseDirectory);
            Imadir = PATMAClass.UpAndDown_Dir(Imadir);
            Imadir = PATMAClass.UpAndDown_Dir(Imadir);
            Imadir = PATMAClass.UpAndDown_Dir(Imadir);
            
            // Mode used by OK_Click; a non-integer Tag throws here.
            m = int.Parse(Tag.ToString());
            switch (m)
            {
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Without a chosen folder, only a message is shown and the form stays open.
            if (textBox1.Text == "")
            {
                MessageBox.Show("请选择输出位置!");
            }
            else
            {
                if (dir_Ok == "") dir_Ok = textBox1.Text;
                switch (m)
                {
                    case 0:
                        // First argument joins Redact_D with a name Files_Name derives from the
                        // local folder; the second is the local folder itself.
                        PATMAClass.Folder_Handle(PATM_Affair.Redact_D + "\\" + PATMAClass.Files_Name(dir_Ok, 1), dir_Ok, "data", 3);
                        break;
                    case 1:
                        // Roles reversed: the local folder plus a name derived from Redact_D comes
                        // first, and Redact_D second.
                        PATMAClass.Folder_Handle(dir_Ok + "\\" + PATMAClass.Files_Name(PATM_Affair.Redact_D, 1), PATM_Affair.Redact_D, "", 3);
                        break;
                    case 2:

                        // Overwrites the shared Redact_D with the full service path, so later
                        // readers see it. With uploadpath U, tablename T, Redact_D docs and
                        // Redact_N a.txt, it becomes U\T\docs\a.txt.
                        PATM_Affair.Redact_D = Utility.uploadpath + "\\" + PATM_Affair.tablename + "\\" + PATM_Affair.Redact_D + "\\" + PATM_Affair.Redact_N;
                        if (System.IO.File.Exists(dir_Ok + "\\" + PATMAClass.Files_Name(PATM_Affair.Redact_D, 1)))
                        {
                            // Answering No skips the download, yet DialogResult is still set to OK
                            // below.
                            if (MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                                break;
                        }
                        byte[] bits = UDF.Down(PATM_Affair.Redact_D);
                        // FileMode.Create replaces any existing file of that name with the
                        // downloaded bytes.
                        System.IO.FileStream fs = new System.IO.FileStream(dir_Ok + "\\" + PATM_Affair.Redact_N, System.IO.FileMode.Create);
                        fs.Write(bits, 0, bits.Length);
                        fs.Close();
                        
                        // Success is reported only when the checked file is found; otherwise no
                        // message is shown.
                        if (System.IO.File.Exists(dir_Ok + "\\" + PATMAClass.Files_Name(PATM_Affair.Redact_D, 1))) {
                            MessageBox.Show("文件导出成功！");
                        }
                        break;
                }
                // Reached in every mode once a folder is chosen; setting it closes the modal form.
                DialogResult = DialogResult.OK;
            }
        }
        private void Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TV_PATMinout_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            // A collapsed node goes back to image 0.
            e.Node.ImageIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The text box is disabled and read-only, so this dialog is the only way to fill
                // it.
                textBox1.Text = folderBrowserDialog1.SelectedPath;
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_PATMInout));
            this.LB_PATMinout = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // LB_PATMinout
            // 
            this.LB_PATMinout.AutoSize = true;
            this.LB_PATMinout.Location = new System.Drawing.Point(19, 32);
            this.LB_PATMinout.Name = "LB_PATMinout";
            this.LB_PATMinout.Size = new System.Drawing.Size(65, 12);
            this.LB_PATMinout.TabIndex = 0;
            this.LB_PATMinout.Text = "选择磁盘：";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "0.png");
            this.imageList1.Images.SetKeyName(1, "1.png");
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(54, 78);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 23);
            this.OK.TabIndex = 3;
            this.OK.Text = "确定";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Location = new System.Drawing.Point(214, 78);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 23);
            this.Cancel.TabIndex = 4;
            this.Cancel.Text = "取消";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(295, 28);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 22);
            this.button1.TabIndex = 10;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(83, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(206, 21);
            this.textBox1.TabIndex = 9;
            // 
            // F_PATMInout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 122);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.LB_PATMinout);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "F_PATMInout";
            this.Text = "数据输入输出";
            this.Load += new System.EventHandler(this.F_PATMInout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
