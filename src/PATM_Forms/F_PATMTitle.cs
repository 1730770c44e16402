/*
 * An export dialog that saves a thematic picture as a PNG under a chosen output folder, inside a
 * subfolder named after the project. The constructor's type ("R", "F" or "S") selects a table name
 * and a default file name made of a fixed prefix and the eight-digit current date. The "S" case
 * expects the Chart constructor and the others the Image one, because File_Handle picks what to
 * save from the table name. OK checks the three inputs, makes sure the folder exists, and writes
 * the file only if no file of that name is already there.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Zallavo.PATM_Forms
{
    public partial class F_PATMTitle : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Set only by initProjects; an unknown type leaves it empty, and File_Handle then saves
        /// savedimg.
        /// </summary>
        private string tablename = "";
        /// <summary>
        /// Each constructor fills one of these two fields and leaves the other null.
        /// </summary>
        private System.Drawing.Image savedimg = null;
        private System.Windows.Forms.DataVisualization.Charting.Chart savedchart = null;
        private string tempstr = "";
        public F_PATMTitle(string type, System.Drawing.Image img)
        {
            InitializeComponent();
            initProjects(type);
            savedimg = img;
        }
        public F_PATMTitle(string type, System.Windows.Forms.DataVisualization.Charting.Chart chart)
        {
            InitializeComponent();
            initProjects(type);
            savedchart = chart;
        }
        public void initProjects(string type)
        {
            // Any other type leaves tablename empty and the file name box blank.
            if (type == "R")
            {
                tablename = "raldeza_patm_route";
                this.textBoxX1.Text = "路由专题图" + DateTime.Now.ToString("yyyyMMdd");
            }
            else if (type == "F")
            {
                tablename = "raldeza_patm_fittings";
                this.textBoxX1.Text = "配件专题图" + DateTime.Now.ToString("yyyyMMdd");
            }
            else if (type == "S")
            {
                tablename = "raldeza_patm_statistic";
                this.textBoxX1.Text = "统计专题图" + DateTime.Now.ToString("yyyyMMdd");
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
            string folderName = "";
            string FileName = "";

            // The project name is read from projectLists2, the text box placed over the combo box,
            // not from projectLists.
            if (this.projectLists2.Text.Trim() == "")
            {
                MessageBox.Show("项目名称不能为空。");
                return;
            }
            else
            {
                folderName = this.projectLists2.Text;
            }

            if (this.textBoxX1.Text.Trim() == "")
            {
                MessageBox.Show("文件名称不能为空。");
                return;
            }
            else
            {
                FileName = this.textBoxX1.Text;
            }

            // textBoxX2 is disabled, so the folder dialog behind buttonX3 is the only way to fill
            // it.
            if (this.textBoxX2.Text.Trim() == "")
            {
                MessageBox.Show("输出路径不能为空");
                return;
            }

            // The folder is made before the file is written into it; Folder_Handle always returns
            // 0.
            int Yname = Folder_Handle(folderName);
            int Yname2 = File_Handle(folderName, FileName);
            if (Yname2 == 1)
            {
                MessageBox.Show("保存成功");
            }
            // The form closes even when the file already existed and nothing was saved.
            this.Close();
        }

        private int Folder_Handle(string NewName)
        {
            // For example, output C:\out and project A give C:\out\A.
            string Path = this.textBoxX2.Text + "\\" + NewName;
            if (Directory.Exists(Path))
            {
                // An existing folder is reused after a notice.
                MessageBox.Show("文件夹" + NewName + "已存在，专题图将直接添加。");
            }
            else
            {
                Directory.CreateDirectory(Path);
            }
            return 0;
        }
        private int File_Handle(string folderName, string FileName)
        {
            // For example, C:\out\A\name.png; an existing file is never overwritten, and 0 is
            // returned after a notice.
            string Path = this.textBoxX2.Text + "\\" + folderName + "\\" + FileName + ".png";
            if (File.Exists(Path))
            {
                MessageBox.Show("文件" + FileName + "已存在，可以另修改文件名后保存。");
                return 0;
            }
            else
            {
                // The statistic type saves the chart through SaveImage; the others save the stored
                // image.
                if (tablename == "raldeza_patm_statistic")
                {
                    savedchart.SaveImage(Path, System.Drawing.Imaging.ImageFormat.Png);
                }
                else
                {
                    savedimg.Save(Path, System.Drawing.Imaging.ImageFormat.Png);
                }
                return 1;
            }
        }
        /// <summary>
        /// Returns true when the type's table has a row whose NODENAME equals the name; null counts
        /// as empty and quotes are doubled.
        /// </summary>
        private bool checkProject(string projectname)
        {
            //查找指定类型的图
            string sql = "select * from " + tablename + " where " + tablename + ".NODENAME = '" + (projectname ?? "").Replace("'", "''") + "'";
            System.Data.DataTable dt = OledbHelper.QueryTable(sql);
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {

            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.textBoxX2.Text = folderBrowserDialog1.SelectedPath;
                tempstr = folderBrowserDialog1.SelectedPath;
            }
        }

    }
}
