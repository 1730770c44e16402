/*
 * A folder-picker dialog that opens at the application's startup directory and lists only the
 * immediate subdirectory names of the current path. That path is kept in the read-only text box.
 * Double-clicking a name moves into it, and the previous button moves to the parent. OK joins the
 * current path and the selected name into SelectedPath and closes the dialog with DialogResult OK.
 * Every listing goes through setListViewItems.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Zallavo
{
    public partial class FrmFolderSelecter : Office2007Form
    {
        /// <summary>
        /// Stays empty until OK succeeds with a selection, so read it only after the dialog returns
        /// OK.
        /// </summary>
        public string SelectedPath = "";
        public FrmFolderSelecter()
        {
            InitializeComponent();
        }

        private void FrmFolderSelecter_Load(object sender, EventArgs e)
        {
            String path = Application.StartupPath;
            this.textBoxXSelectedPath.Text = path;
            setListViewItems(path);
        }

        private void buttonXPrevious_Click(object sender, EventArgs e)
        {
            string oldPath = this.textBoxXSelectedPath.Text.Trim();
            // The startup directory is the upper bound, so pressing the button there does nothing.
            if (oldPath == Application.StartupPath)
                return;
            this.textBoxXSelectedPath.Text = Directory.GetParent(oldPath).FullName;
            setListViewItems(this.textBoxXSelectedPath.Text.Trim());
        }

        private void buttonXOK_Click(object sender, EventArgs e)
        {
            if (this.listViewExDirectories.SelectedItems.Count <= 0)
            {
                MessageBox.Show("请选中一个文件夹", "提示");
            }
            else
            {
                // For example, current path C:\App with "logs" selected gives C:\App\logs.
                this.SelectedPath = this.textBoxXSelectedPath.Text.Trim() + "\\" + this.listViewExDirectories.SelectedItems[0].Text.Trim();
                // Setting DialogResult on a modally shown form closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void listViewExDirectories_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ListViewHitTestInfo hitInfo = this.listViewExDirectories.HitTest(e.Location);
                if (hitInfo.Item != null)
                {
                    string subDirName = hitInfo.Item.Text.Trim();
                    string newPath = this.textBoxXSelectedPath.Text + "\\" + subDirName;
                    try
                    {
                        // The listing runs before the text box is updated, so if it throws, the
                        // box keeps the old path.
                        setListViewItems(newPath.Trim());
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MessageBox.Show("无法打开该文件夹", "提示");
                        return;
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("无法打开该文件夹", "提示");
                        return;
                    }
                    this.textBoxXSelectedPath.Text = newPath;

                }
            }
        }

        private void setListViewItems(string directoryPath)
        {
            // Directories are read before Clear, so a failing read leaves the old items in place.
            string[] directories = Directory.GetDirectories(directoryPath);
            this.listViewExDirectories.Clear();
            foreach (string item in directories)
            {
                // Keeps only the text after the last backslash, so C:\App\logs becomes logs.
                string tempDirName = item.Substring(item.LastIndexOf("\\") + 1);
                this.listViewExDirectories.Items.Add(tempDirName);
            }
        }


    }
}
