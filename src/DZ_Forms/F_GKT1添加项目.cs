/*
 * A dialog that adds, renames or deletes a project or file node in the raldeza_gkt1 table. The
 * integer in the form's Tag picks the mode: 0 adds, 1 renames, 2 deletes. GKT1_Affair.Redact_T
 * picks the node kind: "T" is a project, "F" is a file. The caller passes the current node's id,
 * name and path in the static Redact_M, Redact_N and Redact_D, and after an add or rename reads
 * the results back from Redact_M and Redact_N. Load sets the label and text box for the mode. OK
 * asks UpDownFile.Folder_Handle to act on the server folder, and only when that returns 0 does it
 * run the SQL, clean up local files and set DialogResult.OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Zallavo.GKT1_logicfile;
using Zallavo.udfiles;

namespace Zallavo.DZ_Forms
{
    public partial class F_GKT1添加项目 : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Helper used for the path steps in Load, DFiles_CleanUp in OK and character filtering in
        /// KeyPress.
        /// </summary>
        private GKT1_Affair GKTAClass1 = new GKT1_Affair();
        public string Imadir = "";
        /// <summary>
        /// Word used in every label and message; it is chosen in Load, so the messages in OK rely
        /// on Load having run first.
        /// </summary>
        public string L_Name = "";
        /// <summary>
        /// Folder path under the upload root's Dz folder, handed to Folder_Handle and
        /// DFiles_CleanUp.
        /// </summary>
        string Odir = "";

        public F_GKT1添加项目()
        {
            InitializeComponent();
        }

        private void F_添加项目_Load(object sender, EventArgs e)
        {
            string Dirs = "";
            // The path is three UpAndDown_Dir steps from the application base folder; a file node
            // replaces it with Redact_D.
            Imadir = GKTAClass1.UpAndDown_Dir(AppDomain.CurrentDomain.BaseDirectory);
            Imadir = GKTAClass1.UpAndDown_Dir(Imadir);
            Imadir = GKTAClass1.UpAndDown_Dir(Imadir);
            Dirs = Imadir;
            if (GKT1_Affair.Redact_T == "F") Imadir = GKT1_Affair.Redact_D;
            //----------根据GKT1_Affair.Redact_T是否等于T，确定显示“项目”还是“文件”
            if(GKT1_Affair.Redact_T=="T") L_Name="项目";
            else L_Name="文件";
            // Tag must be set by the caller to 0, 1 or 2; any other integer leaves the designer
            // label and box as they are.
            switch (int.Parse(this.Tag.ToString()))//根据传递的Tag值判断添加项目标志
            {
                case 0:
                    LB1_Tjxm.Text = L_Name + "名称：";
                    TB_项目名称.Visible = true;
                    TB_项目名称.Clear();
                    break;
                case 1://修改
                    LB1_Tjxm.Text = L_Name + "名称：";
                    TB_项目名称.Visible = true;
                    // Rename starts from the current name passed in Redact_N.
                    TB_项目名称.Text = GKT1_Affair.Redact_N;
                    break;     
                case 2:
                     LB1_Tjxm.Text = L_Name + "可能包含多个子文件夹及文件，\n是否还要删除。";
                     // Delete hides the text box and turns the label into a confirmation prompt,
                     // so OK skips the empty-name check for this mode.
                     TB_项目名称.Visible=false;
                     break;
             }
              
        }

        private void OK_Click(object sender, EventArgs e)
        {
           
            string sql = "";
            string Dir = "";
            string fileName = "";
            
            int NODEPID = 0;             //若添加的是项目则为0
            int NODETYPE = 0;            //2为项目;1为文件
            // If Redact_T is neither "T" nor "F", NODETYPE stays 0.
            if (GKT1_Affair.Redact_T == "T") NODETYPE = 2;
            if (GKT1_Affair.Redact_T == "F") NODETYPE = 1;
            Odir = GKT1_Affair.Redact_D;
            int Yname=0;                  //状态标志
            //--------根据添加项目或文件设定对应的操作类型
            if (int.Parse(this.Tag.ToString()) == 0 || int.Parse(this.Tag.ToString()) == 1)
            {
                if (TB_项目名称.Text == "")
                {
                    MessageBox.Show(L_Name + "名称不能为空。");
                    return;
                }
            }
            switch(int.Parse(this.Tag.ToString()))//根据传递的Tag值判断添加项目或文件
            {
                case 0:                           //添加项目或文件
                    if (GKT1_Affair.Redact_T == "T")
                    {
                        Odir = TB_项目名称.Text.Trim();
                        NODEPID = 0;              //若添加的是项目则为0
                    }
                    if (GKT1_Affair.Redact_T == "F")
                    {
                        Odir = TB_项目名称.Text.Trim();
                        // A file node's parent id comes from Redact_M; int.Parse throws if it is
                        // not numeric.
                        NODEPID = int.Parse(GKT1_Affair.Redact_M);
                    }
                    // Single quotes are doubled so a name such as O'Neil stays inside the SQL
                    // literal; NODESIGN records the current user.
                    sql = "insert into raldeza_gkt1 (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + NODEPID + ",'" + TB_项目名称.Text.Replace("'", "''") + "','" + Odir.Replace("'", "''") + "'," + NODETYPE + ",'"+Utility.userName+"')";
                    fileName = L_Name + "创建成功";
                    break;
                case 1:                           //修改项目或文件
                    // Rename keeps the old path in Odir for the folder call, while the trimmed new
                    // name becomes NODEPATH.
                    Odir = GKT1_Affair.Redact_D;
                    Dir = TB_项目名称.Text.Trim();
                    sql = "update raldeza_gkt1 set NODENAME='" + TB_项目名称.Text.Replace("'", "''") + "',NODEPATH='" + Dir.Replace("'", "''") + "' where NODEID='" + GKT1_Affair.Redact_M + "'";
                    fileName = L_Name + "修改成功";
                    break;
                case 2:                           //删除项目或文件
                    Dir = GKT1_Affair.Redact_D;
                    Odir = Dir;
                    sql = "delete raldeza_gkt1 where NODEID=" + GKT1_Affair.Redact_M;
                    fileName = L_Name + "删除成功";
                    break;
            }
            UpDownFile udfi = new UpDownFile(Utility.udserviceurl);
            // For an add the folder path ends in the new name; for rename and delete it is the old
            // path. Result 0 is success, 1 ends with Cancel, and 2 means the folder already
            // exists.
            Yname = udfi.Folder_Handle(Utility.uploadpath + "\\Dz\\" + Odir, "", TB_项目名称.Text.Trim(), int.Parse(this.Tag.ToString()));
            if (Yname == 0)
            {
                // The table changes only after the folder call returned 0, so a failed folder step
                // leaves the database as it was.
                OledbHelper.getsqlcom(sql);         //进行SQL的数据操作
                if (int.Parse(this.Tag.ToString()) > 0 && Yname == 0)
                {
                    // Rename passes the old path and the new name; delete passes the old path
                    // twice.
                    GKTAClass1.DFiles_CleanUp(Odir, Dir, int.Parse(this.Tag.ToString()));
                }
                if (int.Parse(this.Tag.ToString()) == 0)//添加项目、添文件件成功后回传其NODEID，目录路径及确定标志
                {
                    // After an add, the new node is read back by its parent and name. Its id goes
                    // back to the caller in Redact_M and its name in Redact_N.
                    GKT1_Affair.Redact_M = DocumentLibrary.NodeId("raldeza_gkt1", NODEPID, TB_项目名称.Text).ToString();
                    GKT1_Affair.Redact_N = TB_项目名称.Text.Trim();
                }
                if(int.Parse(this.Tag.ToString())==1)GKT1_Affair.Redact_N=TB_项目名称.Text.Trim();
                this.DialogResult = DialogResult.OK;
            }
            else if (Yname == 1)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            // On 2 the form stays open so the user can change the name; every other result,
            // including unknown codes, closes it.
            if (Yname == 2)
            {
                MessageBox.Show("文件夹已存在，请修改文件夹名称后提交");
            }
            else
                this.Close();
           
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
           
        }

        private void TB_项目名称_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A 0 from Files_NameChar rejects the typed character; Enter (code 13) submits as if
            // OK were clicked.
            if (GKTAClass1.Files_NameChar(e) == 0) e.Handled = true;
            if (e.KeyChar == 13) OK_Click(sender, e);
        }

    }
}
