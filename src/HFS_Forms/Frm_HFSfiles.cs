/*
 * Adds, renames or deletes files under a folder node, where the node's id and current name are
 * read from static HFS_Affair fields. In add mode the user collects local paths in a list; on OK
 * each file is uploaded to the node's path, and each successful upload inserts a database row and
 * adds an entry to the shared HFS_Affair.ADD_LV list. Rename and delete first build their SQL,
 * then ask the upload service to handle the existing remote file, and run that SQL only if the
 * service does not return 1. The form's DialogResult reports the outcome to the caller.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Zallavo.HFS_logicfile;
using Zallavo.udfiles;

namespace Zallavo.HFS_Forms
{
    /// <summary>
    /// 文件添加、重命名与删除窗体（Tag：0 添加，1 重命名，2 删除）
    /// </summary>
    public partial class Frm_HFSfiles : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Helper used to derive a file's name from a full path in add mode.
        /// </summary>
        private HFS_Affair HFSAClass = new HFS_Affair();

        public Frm_HFSfiles()
        {
            InitializeComponent();
        }

        public Frm_HFSfiles(PictureBox _PB)
        {
            InitializeComponent();
            PB = _PB;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b; null becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void Frm_HFSfiles_Load(object sender, EventArgs e)
        {
            // Tag must be set to 0, 1 or 2 before the form loads, because int.Parse throws on a
            // missing or non-numeric Tag.
            int mode = int.Parse(this.Tag.ToString());
            bool isAdd = mode == 0;
            // Add mode shows the path list with its add and delete buttons; rename and delete show
            // the label and name box instead.
            listView_Dir.Visible = isAdd;
            BT_ADD.Visible = isAdd;
            BT_DELETE.Visible = isAdd;
            TB_名称.Visible = !isAdd;
            LB_名称.Visible = !isAdd;
            switch (mode)
            {
                case 0:
                    listView_Dir.Items.Clear();
                    listView_Dir.Columns.Clear();
                    listView_Dir.GridLines = true;
                    listView_Dir.View = View.Details;
                    listView_Dir.FullRowSelect = true;
                    listView_Dir.Columns.Add("文件路径", listView_Dir.Width - 5, HorizontalAlignment.Center);
                    break;
                case 1:
                    LB_名称.Text = "文件名称：";
                    TB_名称.Text = HFS_Affair.Redact_N;
                    break;
                case 2:
                    // Delete mode only asks for confirmation, so the name box set visible above is
                    // hidden again.
                    TB_名称.Visible = false;
                    LB_名称.Text = "是否删除该文件?";
                    break;
            }
        }

        private void BT_ADD_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "所有文件(*.*)|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDialog1.FileName;
                for (int i = 0; i < listView_Dir.Items.Count; i++)
                {
                    // The duplicate check is an exact, case-sensitive comparison of full paths.
                    if (fileName == listView_Dir.Items[i].Text)
                    {
                        MessageBox.Show("该文件已存在，无法添加。");
                        return;
                    }
                }
                ListViewItem item = new ListViewItem(fileName);
                listView_Dir.Items.Add(item);
                if (fileName.Length > listView_Dir.Width)
                {
                    listView_Dir.Width = fileName.Length;
                }
            }
        }

        private void BT_OK_Click(object sender, EventArgs e)
        {
            string sql = "";
            int mode = int.Parse(this.Tag.ToString());
            // Redact_M must hold the integer NODEID of an existing raldeza_hfs row, because
            // Rows[0] throws when the query returns nothing.
            int nodeId = int.Parse(HFS_Affair.Redact_M);
            DataTable node = OledbHelper.QueryTable("select NODEPATH,NODENAME from raldeza_hfs where NODEID=" + nodeId);
            string nodePath = node.Rows[0][0].ToString();
            UpDownFile upDown;
            switch (mode)
            {
                case 0:
                    if (listView_Dir.Items.Count > 0)
                    {
                        // ADD_LV is rebuilt only when there is something to add, so an empty list
                        // leaves the caller's previous entries in place.
                        HFS_Affair.ADD_LV.Items.Clear();
                        HFS_Affair.ADD_LV.Columns.Clear();
                        HFS_Affair.ADD_LV.GridLines = true;
                        HFS_Affair.ADD_LV.View = View.Details;
                        HFS_Affair.ADD_LV.Columns.Add("文件名", 80, HorizontalAlignment.Center);
                        for (int i = 0; i < listView_Dir.Items.Count; i++)
                        {
                            string filePath = listView_Dir.Items[i].Text;
                            string fileName = HFSAClass.Files_Name(filePath, mode);
                            // Each file goes under the node's stored path, for example path A\B
                            // and name x.txt give A\B\x.txt below uploadpath\HFS.
                            string relativePath = nodePath + "\\" + fileName;
                            // The whole file is read into memory before the upload.
                            byte[] data = File.ReadAllBytes(filePath);
                            upDown = new UpDownFile(Utility.udserviceurl);
                            string remotePath = Utility.uploadpath + "\\HFS\\" + relativePath;
                            int result = upDown.UploadFiles(remotePath, data);
                            if (result == 0)
                            {
                                // The new row records the node as its parent, the mode value 0 as
                                // its type, and the current user name.
                                sql = "insert into raldeza_hfs (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + nodeId + ",'" + SqlText(fileName) + "','" + SqlText(nodePath) + "'," + mode + ",'" + SqlText(Utility.userName) + "')";
                                OledbHelper.getsqlcom(sql);
                                // The new item's Tag is the new row's NODEID, read back by its
                                // folder and name right after the insert.
                                ListViewItem item = new ListViewItem(HFSAClass.Files_Name(relativePath, mode));
                                item.Tag = DocumentLibrary.NodeId("raldeza_hfs", nodeId, fileName);
                                HFS_Affair.ADD_LV.Items.Add(item);
                            }
                            else if (result == 1)
                            {
                                // Result 1 drops the path from the list; decrementing i makes the
                                // next iteration revisit the same index, which now holds the
                                // following item.
                                listView_Dir.Items[i].Remove();
                                i--;
                            }
                            else if (result == 2)
                            {
                                // Result 2 means the name already exists. The file is overwritten
                                // only if the user agrees; otherwise result stays 2 and nothing
                                // else happens for this file.
                                if (MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    result = upDown.UploadFilesDir(remotePath, data);
                                }
                                if (result == 0)
                                {
                                    MessageBox.Show("文件覆盖成功");
                                }
                            }
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        MessageBox.Show("添加的文件不能为空。");
                    }
                    break;
                case 1:
                    PB = null;
                    sql = "update raldeza_hfs set NODENAME='" + SqlText(TB_名称.Text.Trim()) + "',NODEPATH='" + SqlText(nodePath) + "' where NODEID=" + nodeId;
                    break;
                case 2:
                    PB = null;
                    sql = "delete raldeza_hfs where NODEID=" + nodeId;
                    break;
            }
            // Rename and delete act on the remote file first, at its current path built from the
            // node path and Redact_N.
            if (mode > 0)
            {
                upDown = new UpDownFile(Utility.udserviceurl);
                string oldPath = Utility.uploadpath + "\\HFS\\" + nodePath + "\\" + HFS_Affair.Redact_N;
                // In delete mode the hidden name box's text is still passed as the new name.
                int handled = upDown.File_Handle(oldPath, "", TB_名称.Text.Trim(), mode);
                if (handled == 1)
                {
                    // A return value of 1 cancels without running the prepared SQL, so the
                    // database keeps the old name or row.
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    OledbHelper.getsqlcom(sql);
                    if (mode == 1)
                    {
                        // Redact_N is updated only after a successful rename, so later operations
                        // use the new name.
                        HFS_Affair.Redact_N = TB_名称.Text;
                    }
                    this.DialogResult = DialogResult.OK;
                }
            }
            this.Close();
        }

        private void BT_DELETE_Click(object sender, EventArgs e)
        {
            if (listView_Dir.SelectedItems.Count > 0)
            {
                ListViewItem item = listView_Dir.SelectedItems[0];
                item.Remove();
            }
            else
            {
                MessageBox.Show("请选择要删除的文件。");
            }
        }

        private void BT_CANEL_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void F_添加文件_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter runs the same path as the OK button.
            if (e.KeyChar == '\r')
            {
                BT_OK_Click(sender, e);
            }
        }
    }
}
