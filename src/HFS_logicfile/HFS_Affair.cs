/*
 * Runs a WinForms file-manager view over the raldeza_hfs table, whose rows carry a node id, a
 * parent id, a name, a path and a type, and over a matching folder tree on disk. Display methods
 * query the table through OledbHelper and fill TreeView and ListView controls. Tree nodes get an
 * empty placeholder child so they can be expanded, and ADD_TreeNode later replaces those children
 * with real rows. The edit methods fill the static Redact_* fields from the current selection,
 * open a dialog form, and after OK read Redact_N and Redact_M back to add, rename or remove the
 * node on screen. Folder_Handle reads Redact_T, so one of those edit methods must set it first; it
 * then does the disk work and returns 0 for success or 1 for failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.OracleClient;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;

namespace Zallavo.HFS_logicfile
{
    /// <summary>
    /// All shared state is in fields. BaseNode, UserSign, Fclass and the Redact_* fields are
    /// static, so every instance and every form sees the same values. TempNode is per instance.
    /// </summary>
    class HFS_Affair
    {
        /// <summary>
        /// Holds the current group or project name. ShowResultTree sets it to each row's group key.
        /// ShowTree compares it with TempNode. The four-argument Find_File uses it to pick the
        /// project to search.
        /// </summary>
        public static string BaseNode = "";
        /// <summary>
        /// Last group key handled. ShowTree rebuilds its tree only when this differs from BaseNode.
        /// </summary>
        public string TempNode = "";
        public static int UserSign = 0;
        public static int Fclass = 0;
        /// <summary>
        /// Both controls fill their parent. The tree is hidden when TF is true, but it is still
        /// rebuilt from the table. The result list is always shown.
        /// </summary>
        public void Resulttoshow(TreeView TV, ListView LV_AF, bool TF, DataTable table)
        {
            TV.Dock = System.Windows.Forms.DockStyle.Fill;
            TV.Visible = !TF;
            LV_AF.Dock = System.Windows.Forms.DockStyle.Fill;
            LV_AF.Visible = true;
            ShowResultTree(TV, table);
        }
        /// <summary>
        /// 查找文件
        /// </summary>
        /// <param name="STV"></param>
        /// <param name="DLV"></param>
        /// <param name="FName"></param>
        public void Find_File(TreeView STV, ListView DLV, string FName)
        {
            // The tree is docked and shown before the name is checked, so it stays visible even
            // when the search is refused.
            STV.Dock = System.Windows.Forms.DockStyle.Fill;
            STV.Visible = true;
            DataSet ds = new DataSet();
            if (FName == "")
            {
                MessageBox.Show("查找文件名不能为空。");
            }
            else
            {
                // ShowResultTree reads columns by position (0 id, 2 name, 3 group key), so select
                // * depends on the column order of raldeza_hfs. NODETYPE 0 limits the search to
                // files.
                ds = OledbHelper.getDataSet("select * from raldeza_hfs where NODENAME like '%" + SqlText(FName) + "%' and NODETYPE = 0", "raldeza_hfs");
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("没有查到相关文件。");
                }
                else
                    ShowResultTree(STV, ds.Tables[0]);
            }
        }
        /// <summary>
        /// 显示查询结果（树型）
        /// </summary>
        /// <param name="TV">显示Tree</param>
        /// <param name="table">DataSet</param>
        public void ShowResultTree(TreeView TV, DataTable table)
        {
            // Groups rows under one parent node per run of equal column-3 values. Only adjacent
            // rows merge. Example: keys A, A, B give parent A with two children and parent B with
            // one. Keys A, B, A give two separate A parents.
            int sign1 = 0;
            // Resetting TempNode lets the first row open a new group.
            TempNode = "";
            TV.Nodes.Clear();
            string[] str1 = new string[table.Rows.Count];
            string[] strname = new string[table.Rows.Count];
            TreeNode sTN = null;
            TreeNode cTN = null;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                str1[i] = table.Rows[i][3].ToString();
                strname[i] = table.Rows[i][2].ToString();
                // Because BaseNode is static and set on every row, after the loop it holds the
                // last row's key. It also equals TempNode, so a following ShowTree call does
                // nothing.
                BaseNode = str1[i].Trim();
                if (BaseNode.Trim() != TempNode.Trim())
                {
                    sTN = new TreeNode(BaseNode);
                    cTN = new TreeNode(strname[i]);
                    cTN.Tag = table.Rows[i][0].ToString();
                    sTN.Nodes.Add(cTN);
                    TempNode = BaseNode.Trim();
                    sign1 = 0;
                }
                else
                {
                    cTN = new TreeNode(strname[i]);
                    cTN.Tag = table.Rows[i][0].ToString();
                    sTN.Nodes.Add(cTN);
                    sign1++;
                }
                // sign1 is 0 only on a group's first row, so each parent is added to the tree
                // once. Later children are appended to the parent already in the tree.
                if (sign1 == 0|| table.Rows.Count==1)
                {
                    TV.Nodes.Add(sTN); 
                }
            }
        }
        /// <summary>
        /// 显示项目
        /// </summary>
        /// <param name="LV">项目列表</param>
        /// <param name="TV">目录树</param>
        /// <param name="TF">bool</param>
        public void Itemtoshow(ListView LV, TreeView TV,ListView LV_AF, bool TF)
        {
            // TF switches between the project list and the tree. The list is reloaded only when it
            // is the one shown. The result list is always made visible.
            LV.Dock = System.Windows.Forms.DockStyle.Fill;
            TV.Dock = System.Windows.Forms.DockStyle.Fill;
            LV.Visible = TF;
            TV.Visible = !TF;
            LV_AF.Dock = System.Windows.Forms.DockStyle.Fill;
            LV_AF.Visible = true;
            if (TF)
            {
                // Data_List takes column 0 as the item text and column 1 as its tag, so NODENAME
                // must come before NODEID here.
                string sql = "select raldeza_hfs.\"NODENAME\",raldeza_hfs.\"NODEID\",raldeza_hfs.\"NODETYPE\" from raldeza_hfs where raldeza_hfs.\"NODETYPE\"=2";
                Data_List(LV, OledbHelper.getDataSet(sql, "raldeza_hfs"));
            }
        }
        /// <summary>
        /// Columns are cleared and rebuilt on each call, so the list always has the single name
        /// column. Only the first table of the DataSet is read. Any columns past the second are
        /// ignored.
        /// </summary>
        public void Data_List(ListView LV, DataSet DS)
        {
            LV.Items.Clear();
            LV.Columns.Clear();
            LV.GridLines = true;
            LV.View = System.Windows.Forms.View.Details;
            LV.FullRowSelect = true;
            LV.Columns.Add("项目名称", 200, HorizontalAlignment.Center);
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                ListViewItem LvItem = new ListViewItem(DS.Tables[0].Rows[i][0].ToString());
                // The tag keeps the raw database value, not a parsed int. Proj_edit only calls
                // ToString on it, so either form works there.
                LvItem.Tag = DS.Tables[0].Rows[i][1];
                LV.Items.Add(LvItem);
            }
        }
        /// <summary>
        /// 设置窗体(新增、编辑、删除)位置
        /// </summary>
        /// <param name="Frm"></param>
        public void FrmSetUp(Form Frm)
        {
            // The add, edit and delete dialogs open centred on the screen.
            Frm.StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// Same behaviour as the four-argument overload above. It passes tablename as the DataSet's
        /// table name, but Data_List reads Tables[0] by position, so the name has no effect on the
        /// list.
        /// </summary>
        public void Itemtoshow(ListView LV, TreeView TV, ListView LV_AF, ToolStripLabel TSL, bool TF)
        {
            LV.Dock = System.Windows.Forms.DockStyle.Fill;
            TV.Dock = System.Windows.Forms.DockStyle.Fill;
            LV.Visible = TF;
            TV.Visible = !TF;
            LV_AF.Dock = System.Windows.Forms.DockStyle.Fill;
            LV_AF.Visible = true;
            if (TF)
            {
                string sql = "select raldeza_hfs.\"NODENAME\",raldeza_hfs.\"NODEID\",raldeza_hfs.\"NODETYPE\" from raldeza_hfs where raldeza_hfs.\"NODETYPE\"=2";
                Data_List(LV, OledbHelper.getDataSet(sql, tablename));
            }
        }
        //判断查询方式
        public void Itemtoshow(ListView LV, TreeView TV, bool TF, int mark)
        {
            // Unlike the other overloads, this one leaves the result list untouched and only
            // switches between the project list and the tree.
            LV.Dock = System.Windows.Forms.DockStyle.Fill;
            TV.Dock = System.Windows.Forms.DockStyle.Fill;
            LV.Visible = TF;
            TV.Visible = !TF;
            if (TF)
            {
                string sql = "select raldeza_hfs.\"NODENAME\",raldeza_hfs.\"NODEID\",raldeza_hfs.\"NODETYPE\" from  raldeza_hfs where raldeza_hfs.\"NODETYPE\"=2";
                Data_List(LV, OledbHelper.getDataSet(sql, tablename));
            }
        }

        /// <summary>
        /// Redact_T is the edit kind set by the edit methods: T or F for folders, W for files.
        /// Folder_Handle also accepts G when adding.
        /// </summary>
        public static string Redact_T = "";//操作类型
        public static string Redact_N = "" ;//编辑名称
        /// <summary>
        /// Holds a NODEID as text. Callers run int.Parse on it after a dialog returns OK, so it
        /// must hold a number by then.
        /// </summary>
        public static string Redact_M = "";//编辑ID
        /// <summary>
        /// Proj_edit and FileEdit_form store NODEPATH here. GuideEdit_form replaces it with a full
        /// disk path.
        /// </summary>
        public static string Redact_D = "";//编辑路径
        /// <summary>
        /// FileEdit_form copies the items of this list into the tree as new file nodes after an add
        /// dialog returns OK. It is never placed on a form.
        /// </summary>
        public static ListView ADD_LV = new ListView();//暂存新建文件ListView
        public static string tablename = "HFS";
        /// <summary>
        /// 树型结构展示
        /// </summary>
        /// <param name="TV">显示Tree</param>
        /// <param name="Nodename">父节点名</param>
        public void ShowTree(TreeView TV,string Nodename)
        {
            // Rebuilds only when BaseNode differs from TempNode, so repeated calls for the same
            // group are no-ops. The root is looked up by name, and its first matching row supplies
            // the tag. If no row has that name, Rows[0] throws.
            TreeNode Newnode = new TreeNode();
            if (BaseNode.Trim() != TempNode.Trim())
            {
                TV.Nodes.Clear();
                Newnode = TV.Nodes.Add(Nodename);
                DataSet ds = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_hfs where NODENAME='" + SqlText(Nodename) + "'", "raldeza_hfs");
                Newnode.Tag = ds.Tables[0].Rows[0][0];
                Newnode.ImageIndex = 0;
                TempNode = BaseNode.Trim();
                // Gives the root a placeholder child so it shows an expand button before its
                // children are loaded.
                ADD_NullTreeNode(TV, Newnode, 0);
            }
        }

        /// <summary>
        /// Loads the direct children of ANode by NODEPID. It clears the existing children,
        /// placeholder included, and adds one node per row. Each child gets its own placeholder if
        /// it has children. This costs one extra query per child. With no rows the node is simply
        /// emptied.
        /// </summary>
        public void ADD_TreeNode(TreeView TV, TreeNode ANode)
        {
            // The tag is concatenated unquoted, so it must be numeric.
            string sql = "select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_hfs where NODEPID = " + ANode.Tag + "";
            DataSet ds = OledbHelper.getDataSet(sql, tablename);
            if (ds.Tables[0].Rows.Count > 0)
            {
                ANode.Nodes.Clear();
                int intime = 0;
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    TreeNode myTreeNode = new TreeNode(ds.Tables[0].Rows[i][2].ToString());
                    myTreeNode.Tag = ds.Tables[0].Rows[i][0];
                    // Type 0 (file) gets image 2. Every other type gets the folder image 0. An
                    // empty or non-numeric NODETYPE makes int.Parse throw.
                    intime = int.Parse(ds.Tables[0].Rows[i][3].ToString());
                    if (intime == 0) myTreeNode.ImageIndex = 2;
                    else myTreeNode.ImageIndex = 0;
                    ANode.Nodes.Add(myTreeNode);

                    ADD_NullTreeNode(TV, myTreeNode, 1);
                }
            }
            else
            {
                ANode.Nodes.Clear();
            }
        }

        /// <summary>
        /// Prints only when the node is a file (NODETYPE 0) and the user confirms the print dialog.
        /// What appears on paper comes from the PrintDocument's own page handling. A MainID with no
        /// row makes Rows[0] throw.
        /// </summary>
        public void Print(int MainID, string MainName, System.Windows.Forms.PrintDialog printdialog, 
            System.Drawing.Printing.PrintDocument printdocument)
        {
            DataSet dsAnnex = new DataSet();
            string T = "";
            int S = -1;
            string Qstr = "select NODEID,NODEPID,NODEPATH,NODETYPE from raldeza_hfs where NODEID = " + MainID + "";
            dsAnnex = OledbHelper.getDataSet(Qstr, tablename);
            S = int.Parse(dsAnnex.Tables[0].Rows[0][3].ToString());
            T = dsAnnex.Tables[0].Rows[0][2].ToString();
            if (S == 0)
            {
                if (printdialog.ShowDialog() == DialogResult.OK)
                {
                    printdocument.Print();
                }
            }
            else
            {
                MessageBox.Show("请选择图片进行打印");
            }
        }
     
        //点击显示ListView
        //LV:ListView; PB:PictureBox; p: 1树结构 ; 2是下一级
        //备注，一个文件节点可能会被反复显示
        public void Show_AllFile(int MainID, string MainName, System.Windows.Forms.ListView LV, System.Windows.Forms.PictureBox PB, int p)
        {
            // p selects the caller's mode: 1 for the tree, 2 for the next level. The node is read
            // first, and the disk path is built as StartupPath\Files\HFS\NODEPATH\NODENAME.
            // Example: path P1 and name a.txt give ...\Files\HFS\P1\a.txt.
            LV.Dock = System.Windows.Forms.DockStyle.Fill;
            LV.Visible = true;
            DataSet dsAnnex = new DataSet();
            string T = "";
            int S = -1;
            string Qstr = "select NODEID,NODEPID,NODEPATH,NODETYPE,NODENAME from raldeza_hfs where NODEID=" + MainID + "";
            dsAnnex = OledbHelper.getDataSet(Qstr, "raldeza_hfs");
            S = int.Parse(dsAnnex.Tables[0].Rows[0][3].ToString());
            T = dsAnnex.Tables[0].Rows[0][2].ToString();
            string FilePath = System.Windows.Forms.Application.StartupPath;
            FilePath += "\\Files\\HFS\\" + T + "\\" + dsAnnex.Tables[0].Rows[0][4].ToString();
            if (S == 0 && p == 2)
            {
                
                //这里文件点击时没必要反出来所有子目录
                try 
                {
                   
                }
                catch (Exception)
                {
                    System.Windows.Forms.MessageBox.Show("文件无法打开。");
                }
            }
            else
            {
                // Lists the children of MainID. This runs for folders, and for files when p is not
                // 2.
                string strSql = "select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_hfs where raldeza_hfs.\"NODEPID\"=" + MainID + "";
                dsAnnex = OledbHelper.getDataSet(strSql, "raldeza_hfs");
                // With no children the list is not cleared, so the previous items stay on screen.
                if (dsAnnex.Tables[0].Rows.Count > 0)
                {
                    LV.Items.Clear();
                    for (int i = 0; i < dsAnnex.Tables[0].Rows.Count; i++)
                    {
                        System.Windows.Forms.ListViewItem LvItem = new System.Windows.Forms.ListViewItem(dsAnnex.Tables[0].Rows[i][2].ToString());
                        LvItem.Tag = int.Parse(dsAnnex.Tables[0].Rows[i][0].ToString());
	                    if (int.Parse(dsAnnex.Tables[0].Rows[i][3].ToString()) ==0 ) LvItem.ImageIndex = 2 ;
                        else LvItem.ImageIndex = 0;
                        LV.Items.Add(LvItem);
                    }
                }
            }
        }
        /// <summary>
        /// tree展开(n=0)
        /// </summary>
        /// <param name="TV"></param>
        /// <param name="ANode"></param>
        public void ADD_NullTreeNode(TreeView TV, TreeNode ANode, int n)
        {
            // Adds one empty child when the query finds rows, so the TreeView shows an expand
            // button. With n = 0 the query matches the node's own name, so any existing node gets
            // a placeholder. With n = 1 it looks for rows whose parent is the node's tag.
            DataSet ds = new DataSet();
            if (n == 0) ds = OledbHelper.getDataSet("select raldeza_hfs.\"NODEID\",raldeza_hfs.\"NODEPID\"," +
                "raldeza_hfs.\"NODENAME\",raldeza_hfs.\"NODETYPE\" from raldeza_hfs where raldeza_hfs.\"NODENAME\"='" + SqlText(ANode.Text) + "'", "raldeza_hfs");
            if (n == 1) ds = OledbHelper.getDataSet("select raldeza_hfs.\"NODEID\",raldeza_hfs.\"NODEPID\",raldeza_hfs.\"NODENAME\"," +
                "raldeza_hfs.\"NODETYPE\" from raldeza_hfs where raldeza_hfs.\"NODEPID\"='" + SqlText(Convert.ToString(ANode.Tag)) + "'", "raldeza_hfs");
            if (ds.Tables[0].Rows.Count > 0)
            {
                TreeNode myTreeNode = new TreeNode("");
                ANode.Nodes.Add(myTreeNode);
            }
            else
            {
                ANode.Nodes.Clear();
            }
        }
        /// <summary>
        /// 编辑树与表(区分项目node与ListView包涵项目)
        /// </summary>
        /// <param name="nob">操作类型(T：文件夹  F：项目文件夹  W：文件)</param>
        /// <param name="TV">传过来的控件类型</param>
        /// <param name="mark">0:新增  1:修改  2:删除</param>
        public void Proj_edit(string nob, object sender, int mark)
        {
            // Works with either a ListView or a TreeView as sender. The check uses GetType().Name,
            // so only those exact classes match and subclasses take neither branch. The selection
            // fills Redact_N, Redact_M and Redact_D before the dialog opens.
            Redact_T = nob;
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            // These blank objects stand in when nothing is selected. In that case a rename or
            // remove acts on them and not on the control.
            ListViewItem Listview = new ListViewItem();
            TreeNode node = new TreeNode();
            DataSet dsAnnex = new DataSet();
            #region 获取编辑名称 编辑ID 编辑路径
            if (sender.GetType().Name == "ListView")
            {
                if (((ListView)sender).SelectedItems.Count > 0)
                {
                    Listview = ((ListView)sender).SelectedItems[0];
                    Redact_N = ((ListView)sender).SelectedItems[0].Text;
                    Redact_M = ((ListView)sender).SelectedItems[0].Tag.ToString();
                    // Unlike the tree branch below, this branch does not check for an empty
                    // result, so a missing row makes Rows[0] throw.
                    dsAnnex = OledbHelper.getDataSet("select NODEID,NODEPATH from raldeza_hfs where NODEID="+Redact_M , "raldeza_hfs");
                    Redact_D = dsAnnex.Tables[0].Rows[0][1].ToString();
                }
            }
            if(sender.GetType().Name=="TreeView")
            {
                if (((TreeView)sender).SelectedNode != null)
                {
                    node = ((TreeView)sender).SelectedNode;
                    Redact_N = ((TreeView)sender).SelectedNode.Text;
                    Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                    dsAnnex = OledbHelper.getDataSet("select NODEID,NODEPATH from raldeza_hfs where NODEID=" + Redact_M, "raldeza_hfs");
                    // A selected tree node with no matching row ends the edit before any dialog
                    // opens.
                    if (dsAnnex.Tables[0].Rows.Count == 0) return;
                    Redact_D = dsAnnex.Tables[0].Rows[0][1].ToString();
                }
            }
            #endregion
            Zallavo.HFS_Forms.Frm_HFSProjedits frm = new Zallavo.HFS_Forms.Frm_HFSProjedits();
            FrmSetUp(frm);//设置窗体位置
            // The dialog reads its mode from Tag: 0 add, 1 edit, 2 delete.
            frm.Tag = mark;//mark标签
            switch (mark)//编辑、新增、删除
            {
                case 0:
                    frm.Text = "添加项目";
                    break;
                case 1:
                    frm.Text = "修改项目";
                    break;
                case 2:
                    frm.Text = "删除项目";
                    break;
            }
            //根据返回值类型执行，或继续 ok一定是编辑确认时返回的，还有一个没选控件 
            //返回值：增量添加节点
            //修改，节点改为编辑值
            //删除， 删除节点
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // After OK the screen is updated from the values left in Redact_N and Redact_M. A
                // list gets a new item directly. A tree adds under the selected node. Edit renames
                // the selected entry, and delete removes it.
                switch (mark)
                {
                    case 0:
                        if (sender.GetType().Name == "ListView")
                        {
                            ListViewItem LvItem = new ListViewItem(Redact_N);
                            LvItem.Tag = int.Parse(Redact_M);
                            ((ListView)sender).Items.Add(LvItem);
                        }
                        if(sender.GetType().Name=="TreeView")
                        {
                            TreeNode myTreeNode = new TreeNode(Redact_N);
                            myTreeNode.Tag = int.Parse(Redact_M);
                            myTreeNode.ImageIndex=0;
                            node.Nodes.Add(myTreeNode);
                        }
                        break;
                    case 1:
                        if (sender.GetType().Name == "ListView")
                        {
                            Listview.Text = Redact_N;
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            node.Text = Redact_N; 
                        }
                        break;
                    case 2:
                        if (sender.GetType().Name == "ListView")
                        {
                            Listview.Remove();
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            node.Remove();
                        }
                        break;
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }
        //向上的目录截位
        public string UpAndDown_Dir(string dir)
        {
            string rdir = "";
            // Returns the parent folder. Example: D:\a\b gives D:\a, and D:\a\b\ gives D:\a\b. A
            // root path has no parent, and the null result throws.
            rdir = Directory.GetParent(dir).FullName;           
            return rdir;
        }

        /// <summary>
        /// 文件操作(删，增，改)
        /// </summary>
        /// <param name="dir">目录地址</param>
        /// <param name="Sdir">另存目录地址（用于创建和修改）</param>
        /// <param name="NewName">新文件，另存为名称（用于创建和修改）</param>
        /// <param name="n">类型（0:增加  1:编辑  2:删除   3:复制）</param>
        /// <returns></returns>
        public int Folder_Handle(string dir, string Sdir, string NewName, int n)
        {
            // Returns 0 on success and 1 on failure, and shows its own message on failure. n picks
            // the action, and Redact_T picks folder or file handling. cmddir is only the
            // folder/file word used in messages.
            string cmddir = "";
            int code = 0;
            if (Redact_T == "T" || Redact_T == "F") cmddir = "文件夹";
            if (Redact_T == "W") cmddir = "文件";
            System.IO.FileInfo objFile = new System.IO.FileInfo(dir);
            switch (n)
            {
                case 0:
                    #region 增加文件
                    //文件夹增加操作只需要判定文件夹是否创建成功即可，增加单一文件判定是否已存在，存在后直接询问是否覆盖
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        // Adding a folder fails when it already exists. Otherwise success is
                        // judged by whether the folder exists after creation.
                        if (System.IO.Directory.Exists(dir))
                        {
                            code = 1;
                            System.Windows.Forms.MessageBox.Show("该" + cmddir + "已存在，无法创建。");
                        }
                        else
                        {
                            System.IO.Directory.CreateDirectory(dir);
                            if (!System.IO.Directory.Exists(dir)) code = 1;
                        }
                    }
                    // Adding a file copies the source Sdir to the destination dir. If the
                    // destination exists the user is asked first. Answering No makes CopyTo throw,
                    // so the copy is reported as failed with code 1.
                    if (Redact_T == "W" || Redact_T == "G")
                    {
                        System.IO.FileInfo File = new System.IO.FileInfo(Sdir);
                        bool xb = true;
                        if (!File.Exists)
                        {
                            code = 1;
                            System.Windows.Forms.MessageBox.Show("没有找到要复制的" + cmddir);
                        }
                        else
                        {
                            if (objFile.Exists)
                            {
                                if (System.Windows.Forms.MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) xb = true; else xb = false;
                            }
                            try
                            {
                                File.CopyTo(dir, xb);
                            }
                            catch (Exception ex)
                            {
                                code = 1;
                                MessageBox.Show(cmddir + "复制失败。");
                            }

                        }
                    }
                    #endregion
                    break;
                case 1:
                    #region 编辑文件
                    //编辑文件夹名
                    string xdir = "";
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        // The new name replaces only the last path segment. Example: dir
                        // D:\HFS\P\old and NewName new give D:\HFS\P\new. The rename is refused if
                        // that folder already exists.
                        xdir = UpAndDown_Dir(dir) + "\\" + NewName;
                        if (System.IO.Directory.Exists(xdir))
                        {
                            code = 1;
                            System.Windows.Forms.MessageBox.Show("该" + cmddir + "已存在，无法修改。");
                        }
                        else
                        {
                            if (System.IO.Directory.Exists(dir))
                            {
                                System.IO.Directory.Move(dir, xdir);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show(cmddir + "不存在，无法修改。"); code = 1;
                            }
                        }
                    }
                    //编辑文件
                    if (Redact_T == "W")
                    {
                        if (objFile.Exists)
                        {
                            try
                            {
                                objFile = new System.IO.FileInfo(dir);                              
                                // Renames the file in place within its parent folder. Any IO error
                                // becomes code 1.
                                objFile.MoveTo(UpAndDown_Dir(dir) + "\\" + NewName);
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(cmddir + "文件名修改失败。"); code = 1;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(cmddir + "不存在，无法修改。");
                            code = 1;
                        }
                    }
                    #endregion
                    break;
                case 2:
                    #region 删除
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        if (!System.IO.Directory.Exists(dir))
                        {
                            code = 1;
                            System.Windows.Forms.MessageBox.Show(cmddir + "不存在。");
                        }
                        else
                        {
                            // Deletes recursively, then confirms the folder is really gone before
                            // reporting success.
                            Directory.Delete(dir, true);
                            if (System.IO.Directory.Exists(dir))
                            {
                                code = 1;
                                System.Windows.Forms.MessageBox.Show(cmddir + "删除失败。");
                            }
                        }


                    }
                    if (Redact_T == "W")
                    {
                        if (!objFile.Exists)
                        {
                            code = 1;
                            System.Windows.Forms.MessageBox.Show(cmddir + "不存在。");
                        }
                        else
                        {
                            try
                            {
                                objFile.Delete();
                            }
                            catch (Exception ex)
                            {
                                code = 1;
                                System.Windows.Forms.MessageBox.Show(cmddir + "删除失败。");
                            }
                        }
                    }
                    #endregion
                    break;
                case 3:
                    #region 文件复制Ctrl+c（仅做文件夹操作）
                    // Copies a whole folder and checks only that the source folder exists.
                    if (!Directory.Exists(Sdir))
                    {
                        code = 1;
                        MessageBox.Show("没有找到要复制的文件夹。");
                    }
                    else
                    {
                        try 
                        {
                            // Files_Copy creates a folder named after the source under dir's
                            // parent. It matches dir only when dir ends with the source folder's
                            // name. Example: Sdir E:\s\Docs and dir D:\HFS\P\Docs both lead to
                            // D:\HFS\P\Docs.
                            Files_Copy(dir, Sdir);

                            // Only the value data also records the copied tree in the table, under
                            // the node whose id is in Redact_M.
                            if (NewName == "data")
                            {
                                DirectoryInfo dpath = new DirectoryInfo(dir);
                                if (dpath.Exists)
                                {
                                    Files_List(dpath, int.Parse(Redact_M));
                                    // Among rows with that parent and name, max picks the newest.
                                    // The dialog gets that id and the folder's last path segment
                                    // back through Redact_M and Redact_N.
                                    DataSet ds = OledbHelper.getDataSet("select max(NODEID) from raldeza_hfs where NODEPID=" + int.Parse(Redact_M) + " and NODENAME='" + SqlText(dpath.Name.Trim()) + "'", "raldeza_hfs");
                                    string Newid = ds.Tables[0].Rows[0][0].ToString();
                                    //文件复制之后操作
                                    Redact_M = Newid;
                                    Redact_N = Files_Name(dir,1);
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                            code = 1; 
                            MessageBox.Show("文件夹制复失败。");
                        }
                    }
                    #endregion
                    break;
            }
            return code;
        }

        /// <summary>
        /// 将当前文件夹列表制作为关系树形结构的数据，程序结合
        /// </summary>
        /// <param name="dir">文件夹</param>
        /// <param name="NodeID">文件夹主ID</param>
        private void Files_List(FileSystemInfo dir, int NodeID)
        {
            // Writes a folder and everything under it into the table, depth first. Each folder row
            // is inserted before its contents so they can point at its new id. Folders get type 1
            // and files type 0, and NODESIGN is always 0.
            int FMain = NodeID;
            string FPath = dir.ToString();          
            if (!dir.Exists)
            {
                return;
            }
            DirectoryInfo d = dir as DirectoryInfo;
            if (d == null)
            {//类型转换失败
                OledbHelper.getsqlcom("insert into raldeza_hfs(NODEPID,NODENAME,NODEPATH,NodeType,NODESIGN) values(" + FMain + ",'" + SqlText(d.Name.Trim()) + "','" + SqlText(FPath) + "',1,0)");
            }
            else
            {//类型转换成功
                OledbHelper.getsqlcom("insert into raldeza_hfs (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + FMain + ",'" + SqlText(d.Name.Trim()) + "','" + SqlText(FPath) + "',1,0)");
                // The new folder id is taken as the largest NODEID in the whole table. This relies
                // on the row just inserted having the highest id.
                DataSet ds = OledbHelper.getDataSet("select max(NODEID) from raldeza_hfs", "raldeza_hfs");
                FMain = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                FPath += "\\";
                FileSystemInfo[] fileinfos = d.GetFileSystemInfos();
                foreach (FileSystemInfo fsystem in fileinfos)
                {//类型判定
                    FileInfo f = fsystem as FileInfo;
                    if (f != null)
                    {//类型转换成功
                        // A file row stores its folder path plus a separator plus its name as
                        // NODEPATH.
                        OledbHelper.getsqlcom("insert into raldeza_hfs (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + FMain + ",'" + SqlText(f.Name.Trim()) + "','" + SqlText(FPath + f.Name) + "',0,0)");
                    }
                    else
                    {//类型转换成功
                        // Subfolders recurse with the new folder id as their parent.
                        DirectoryInfo subDirectory = new DirectoryInfo(FPath + fsystem.ToString());
                        Files_List(subDirectory, FMain);
                    }
                }
            }
        }
        /// <summary>
        /// 文件,文件夹复制(修改用)
        /// </summary>
        /// <param name="Ddir">目标</param>
        /// <param name="Sdir">源</param>
        private void Files_Copy(string Ddir, string Sdir)
        {
            // Creates a folder named after the source Sdir under the parent of Ddir, then copies
            // every file into it, overwriting existing ones. Subfolders recurse with a destination
            // under the new folder and a source under Sdir. Each call again creates its folder
            // beside its destination path.
            DirectoryInfo sourceDirectory = new DirectoryInfo(Sdir);
            string Newddir = Ddir;
            try
            {
                if (!sourceDirectory.Exists)
                {
                    return;
                }

                DirectoryInfo destinationDirectory = sourceDirectory;
                string MDir = UpAndDown_Dir(Ddir);
                if (destinationDirectory == null)
                {
                    Directory.CreateDirectory(MDir + "\\" + destinationDirectory.Name);
                    return;
                }

                Directory.CreateDirectory(MDir + "\\" + destinationDirectory.Name);
                //更改目标目录
                Newddir = MDir + "\\" + destinationDirectory.Name + "\\";
                FileSystemInfo[] fileinfos = destinationDirectory.GetFileSystemInfos();
                foreach (FileSystemInfo fsystem in fileinfos)
                {
                    FileInfo f = fsystem as FileInfo;
                    if (f != null)
                    {
                        FileInfo fNew = new FileInfo(f.DirectoryName + "\\" + f.Name);
                        fNew.CopyTo(Newddir + "\\" + f.Name, true);
                    }
                    else
                    {
                        String DDir = fsystem.Name;
                        Files_Copy(Newddir + fsystem.ToString(), Sdir + "\\" + fsystem.ToString());
                    }

                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows with the stack intact, and Folder_Handle's copy case
                // catches it.
                throw;
            }
        }
        /// <summary>
        /// 截取文件名称
        /// </summary>
        /// <param name="dir">完整目录</param>
        /// <param name="n">0：文件名+扩展名   1：文件名 </param>
        /// <returns></returns>
        public string Files_Name(string dir, int n)
        {
            // n = 0 takes the text between the last backslash and the last dot and re-adds the
            // extension. Example: D:\a\report.txt gives report.txt. A path without a dot makes the
            // length negative, and Substring throws. A negative n returns an empty string.
            dir = dir.Replace('/', '\\'); // a path from Mono's file dialogs
            string ReturnName = "";
            if (n == 0)
            {
                string FN = dir.Substring(dir.LastIndexOf("\\") + 1, dir.LastIndexOf(".") - dir.LastIndexOf("\\") - 1);
                string hz = dir.Substring(dir.LastIndexOf(".") + 1, dir.Length - dir.LastIndexOf(".") - 1);
                ReturnName = FN + "." + hz;
            }
            if (n > 0)
            {
                // Any positive n returns everything after the last backslash, for example D:\a\b
                // gives b.
                ReturnName = dir.Substring(dir.LastIndexOf("\\") + 1, dir.Length - dir.LastIndexOf("\\") - 1);
            }
            return ReturnName;
        }
        /// <summary>
        /// 清理数据表遍历过的脏数据，主要是对文件类
        /// </summary>
        /// <param name="Olddir">原始目录</param>
        /// <param name="Newdir">新目录</param>
        /// <param name="n">文件编辑(1)，文件删除(2)</param>
        public void DFiles_CleanUp(string Olddir, string Newdir, int n)
        {
            // Keeps table rows in step after a disk change, matching on the last path segment of
            // each path. n = 1 renames rows whose NODEPATH equals the old segment. n = 2 deletes
            // rows whose NODEPATH equals the segment of Olddir.
            string SQLstr = "";
            string NName=Files_Name(Newdir, n);
            switch (n) //取文件名+扩展名
            {
                case 1:
                    string Oname = Files_Name(Olddir, n);//取文件名
                    OledbHelper.getsqlcom("update raldeza_hfs set NODEPATH='" + SqlText(NName) + "' where NODEPATH = '" + SqlText(Oname) + "'");
                    break;
                case 2:
                    // For deletion the name comes from Olddir, and the value computed from Newdir
                    // above is overwritten.
                    NName = Files_Name(Olddir, n);
                    SQLstr = "delete raldeza_hfs where NODEPATH = '" + SqlText(NName) + "'";
                    OledbHelper.getsqlcom(SQLstr);
                    break;
            }
        }
        /// <summary>
        /// 文件名重命名  检查非法字符
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public int Files_NameChar(KeyPressEventArgs e)
        {
            // Returns 0 when the typed character may not appear in a file name and 1 otherwise.
            int code = 1;
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            foreach(char cs in invalidFileNameChars)
            {
                if(cs==e.KeyChar)
                {
                    code = 0;
                    break;
                }
            }
            // Backspace is a control character and is listed among the invalid file-name
            // characters, so it is allowed again here to keep deletion working.
            if (e.KeyChar == 8) code = 1;
            return code;
        }
        
        /// <summary>
        /// 树、表文件编辑
        /// </summary>
        /// <param name="TV">当前节点</param>
        /// <param name="nob">类型 F文件夹 W文件</param>
        /// <param name="mark">0:新增  1:修改  2:删除</param>
        public void FileEdit_form(string nob, object sender, int mark)
        {
            // The sender is cast straight to TreeView, so any other control type throws. Edit and
            // delete are allowed only on file nodes (type 0). Add works on any selected node.
            Redact_T = nob;
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            #region 获取编辑名称 编辑ID 编辑路径
            TreeNode node = new TreeNode();
            DataSet dsAnnex = new DataSet();
            int S;
            // With no selection the dialog still opens, and any result goes to the blank node
            // created above.
            if (((TreeView)sender).SelectedNode != null)
            {
                node = ((TreeView)sender).SelectedNode;
                Redact_N = ((TreeView)sender).SelectedNode.Text;
                Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                //NODEID,NODEPATH,NODETYPE 0：文件 非0：文件夹
                dsAnnex = OledbHelper.getDataSet("select raldeza_hfs.\"NODEID\",raldeza_hfs.\"NODEPATH\",raldeza_hfs.\"NODETYPE\",raldeza_hfs.\"NODENAME\" from raldeza_hfs where raldeza_hfs.\"NODEID\"=" + Redact_M + "", "raldeza_hfs");
                if (dsAnnex.Tables[0].Rows.Count == 0) return;
                Redact_D = dsAnnex.Tables[0].Rows[0][1].ToString();

                // NODETYPE 0 is a file, and any other value is a folder or project.
                S = int.Parse(dsAnnex.Tables[0].Rows[0][2].ToString());
                //新增只能在文件夹下添加文件，修改和删除对象是文件
                if (S != 0 && mark > 0) return;

            }
            #endregion
            Zallavo.HFS_Forms.Frm_HFSfiles frm = new Zallavo.HFS_Forms.Frm_HFSfiles();
            FrmSetUp(frm);
            frm.Tag = mark;
            switch (mark)
            {
                case 0:
                    frm.Text = "添加文件";
                    break;
                case 1:
                    frm.Text = "修改文件";
                    break;
                case 2:
                    frm.Text = "删除文件";
                    break;
            }
            if (frm.ShowDialog() == DialogResult.OK)
            {
                switch (mark)
                {
                    case 0:
                        TreeNode AddNode = new TreeNode("");
                        // Every item then in ADD_LV becomes a file node (image 2) under the
                        // selected node, tagged with its parsed id.
                        for (int i = 0; i < ADD_LV.Items.Count; i++)
                        {
                            AddNode = new TreeNode(ADD_LV.Items[i].Text);
                            AddNode.Tag = int.Parse(ADD_LV.Items[i].Tag.ToString());
                            AddNode.ImageIndex = 2;
                            node.Nodes.Add(AddNode);
                        }
                        break;
                    case 1:
                        node.Text = Redact_N;
                        break;
                    case 2:
                        node.Remove();
                        break;
                }


            }
            frm.Dispose();


        }
        //导入共享文件

        public void GuideEdit_form(string nob, object sender, int mark)
        {
            // Redact_D becomes the full disk path Utility.uploadpath\HFS\NODEPATH\NODENAME. Files
            // (type 0) are accepted only for delete, and folders (type above 0) only for other
            // modes.
            Redact_T = nob;
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            TreeNode node = new TreeNode();
            DataSet dsAnnex = new DataSet();
            int S;
            string NN;string NO;
            if (((TreeView)sender).SelectedNode != null)
            {
                node = ((TreeView)sender).SelectedNode;
                Redact_N = ((TreeView)sender).SelectedNode.Text;
                Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                dsAnnex = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE,NODENAME from raldeza_hfs where NODEID=" + Redact_M + "", "raldeza_hfs");
                if (dsAnnex.Tables[0].Rows.Count == 0) return;
                Redact_D = dsAnnex.Tables[0].Rows[0][1].ToString();

                S = int.Parse(dsAnnex.Tables[0].Rows[0][2].ToString());
                NN = dsAnnex.Tables[0].Rows[0][3].ToString();
                NO = "";
                NO = Utility.uploadpath + "\\HFS\\" + Redact_D +"\\" + NN;
                Redact_D = NO;
                // These guards end the method before the dialog opens when the node type does not
                // fit the mode.
                if (S == 0 && mark != 2) return;
                if (S > 0 && mark == 2) return;

            }
            Zallavo.HFS_Forms.Frm_HFSinout frm = new Zallavo.HFS_Forms.Frm_HFSinout();
            FrmSetUp(frm);
            frm.Tag = mark;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (mark == 0)
                {
                    TreeNode myTreeNode = new TreeNode(Redact_N);
                    myTreeNode.Tag = int.Parse(Redact_M);
                    myTreeNode.ImageIndex = 0;
                    node.Nodes.Add(myTreeNode);
                    // The new folder node gets a placeholder child so it can be expanded and
                    // filled later.
                    myTreeNode.Nodes.Add(new TreeNode(""));
                }
            }
            frm.Dispose();
        }
        //hfs查找文件方法
        public void Find_File(TreeView STV, ListView DLV, string FName, int mark)
        {
            // The search scope is the project named by BaseNode when that is set, or otherwise the
            // node in Redact_M. Redact_M must then parse as an int. A scope that is a single file
            // is refused.
            string sql = "";
            DataSet ds = new DataSet();
            if (FName == "")
            {
                MessageBox.Show("查找文件名不能为空。");
            }
            else
            {
                if (BaseNode != "") ds = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE from raldeza_hfs where NODENAME='" + SqlText(BaseNode) + "' and NODETYPE=2", "raldeza_hfs");
                else ds = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE from raldeza_hfs where NODEID='" + int.Parse(Redact_M) + "'", "raldeza_hfs");
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("无法对文件进行查找。");
                }
                else if (ds.Tables[0].Rows[0][2].ToString() == "0")
                {
                    MessageBox.Show("不可以对单个文件进行查找。");
                }
                else
                {
                    sql = ds.Tables[0].Rows[0][1].ToString();
                    // Searches file rows whose NODEPATH starts with the scope's path and whose
                    // name contains FName. Example: path P1 and FName plan give NODEPATH like
                    // 'P1%' and NODENAME like '%plan%'. SqlText only doubles quotes, so % and _ in
                    // FName still act as wildcards.
                    sql = "select NODEID,NODENAME from (select * from raldeza_hfs  where NODEPATH like '" + SqlText(sql) + "%') a where NODENAME like '%" + SqlText(FName) + "%' and NODETYPE=0";
                    ds = OledbHelper.getDataSet(sql, "raldeza_hfs");
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        MessageBox.Show("没有查到相关文件。");
                    }
                    else
                    {
                        // Results replace the list's items, each tagged with its id and shown with
                        // the file image. The tree is not changed.
                        DLV.Items.Clear();
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            ListViewItem LvItem = new ListViewItem(ds.Tables[0].Rows[i][1].ToString());
                            LvItem.Tag = int.Parse(ds.Tables[0].Rows[i][0].ToString());
                            LvItem.ImageIndex = 2;
                            DLV.Items.Add(LvItem);
                        }
                    }
                }                
            }
        }

        /// <summary>
        /// SQL字符串值转义（单引号加倍）
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static string SqlText(string value)
        {
            // Every string placed inside quotes in the SQL above goes through here. Null becomes
            // an empty string, and each quote is doubled, so O'Neil becomes O''Neil and the
            // literal ends where intended.
            if (value == null) return "";
            return value.Replace("'", "''");
        }
    }
  
}
