/*
 * Drives a WinForms file manager whose folder tree is stored as rows of a database table, with
 * each row's path built under the application's Files folder. Every query goes through OledbHelper
 * against the static tablename. Table_name, Itemtoshow and Find_File switch that name between
 * three tables, so the last switch decides which table every later call uses. Project rows
 * (NODETYPE 2) fill a ListView. ShowTree, ADD_TreeNode and ADD_NullTreeNode then build the tree
 * lazily, giving a node an empty placeholder child until its real children are loaded. The edit
 * methods copy the selection into the static Redact_ fields, show a dialog, and after OK update
 * the view from those fields, while Folder_Handle, Files_Copy and Files_List change the disk and
 * insert rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Data;

namespace Zallavo.PATM_logicfile
{
    /// <summary>
    /// TempNode is the only per-instance field; the table choice, the edit values and the add
    /// buffer are static and shared by every instance.
    /// </summary>
    class PATM_Affair
    {
        /// <summary>
        /// Holds the BaseNode value the tree was last built for; ShowTree compares against it to
        /// skip a rebuild.
        /// </summary>
        public string TempNode = "";
        #region 公用变量
        //基准节点
        public static string BaseNode = "";
        //用户标识
        public static int UserSign = 0;
        //私有标识
        public static string IfSign = "";
        //文件属性0私有1共享
        public static int Fclass = 0;

        //表名称
        public static string tablename = "raldeza_patm_route";
        //返回类型
        public static string Redact_T = "";
        //返回名称
        public static string Redact_N = "";
        //返回标识
        public static string Redact_M = "";
        //返回目录
        public static string Redact_D = "";
        /// <summary>
        /// Buffer whose items FileEdit_form turns into new tree nodes after an add dialog returns
        /// OK; each item's Tag must parse as an int.
        /// </summary>
        public static ListView ADD_LV = new ListView();
        #endregion

        #region 显示窗体
        /// <summary>
        /// 窗体显示方式
        /// </summary>
        /// <param name="Frm">窗体名称</param>
        public void FrmSetUp(Form Frm)
        { Frm.StartPosition = FormStartPosition.CenterScreen; }
        #endregion

        #region 初始化
        /// <summary>
        /// 填充表名
        /// </summary>
        /// <param name="TSL">分类</param>
        public void Table_name(string TSL)
        {
            // An unrecognised TSL leaves tablename as it was; since the field is static, the
            // choice holds for every instance and every later query until it is changed again.
            switch (TSL)
            {
                case "Route":
                    tablename = "raldeza_patm_route";
                    break;
                case "Fittings":
                    tablename = "raldeza_patm_fittings";
                    break;
                case "Statistic":
                    tablename = "raldeza_patm_statistic";
                    break;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="LV">视图</param>
        /// <param name="DS">数据库数据集</param>
        public void Data_List(ListView LV, DataSet DS)
        {
            #region 视图
            // Columns and items are rebuilt from scratch, so repeated calls never stack columns;
            // the single column is sized from LV.Parent, so LV must already sit in a container.
            LV.Items.Clear();
            LV.Columns.Clear();
            LV.GridLines = true;
            LV.View = View.Details;
            LV.FullRowSelect = true;
            LV.Columns.Add("项目名称", LV.Parent.Width - 3, HorizontalAlignment.Center);
            // Column 0 of each row becomes the item text and column 1 its Tag; with Itemtoshow's
            // query that is NODENAME as text and NODEID as Tag, which Proj_edit later reads back.
            for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
            {
                ListViewItem AItem = new ListViewItem(DS.Tables[0].Rows[i][0].ToString());
                AItem.Tag = DS.Tables[0].Rows[i][1];
                LV.Items.Add(AItem);
            }
            #endregion
        }
        #endregion

        #region 切换界面
        /// <summary>
        /// 切换视图界面
        /// </summary>
        /// <param name="LV">项目列表视图</param>
        /// <param name="TV">文件列表试图</param>
        /// <param name="LV_AF">文件效果图列表试图</param>
        /// <param name="TSL">表类型</param>
        /// <param name="TF">切换标志</param>
        public void Itemtoshow(ListView LV, TreeView TV, ListView LV_AF, string TSL, bool TF)
        {
            LV.Dock = DockStyle.Fill;
            TV.Dock = DockStyle.Fill;
            // TF picks which of the two views shows, while LV_AF is shown either way.
            LV.Visible = TF;
            TV.Visible = !TF;
            LV_AF.Dock = DockStyle.Fill;
            LV_AF.Visible = true;
            // Only the list is refilled; when TF is false the tree is left as it is. The query
            // keeps NODETYPE 2 rows, the ones the list shows as projects.
            if (TF == true)
            {
                Table_name(TSL);
                Data_List(LV, OledbHelper.getDataSet("select NODENAME,NODEID,NODETYPE from " + tablename + "  where NODETYPE=2", tablename));
            }
        }
        /// <summary>
        /// 切换视图界面
        /// </summary>
        /// <param name="LV">项目列表视图</param>
        /// <param name="TV">文件列表视图</param>
        /// <param name="TF">切换标志</param>
        /// <param name="mark">菜单类型</param>
        public void Itemtoshow(ListView LV, TreeView TV, bool TF, int mark)
        {
            LV.Dock = DockStyle.Fill;
            TV.Dock = DockStyle.Fill;
            LV.Visible = TF;
            TV.Visible = !TF;
            if (TF == true)
            {
                // Same mapping as Table_name but keyed by menu index: 0, 1 and 2 pick the three
                // tables, and any other mark keeps the current table.
                switch (mark)
                {
                    case 0:
                        tablename = "raldeza_patm_route";
                        break;
                    case 1:
                        tablename = "raldeza_patm_fittings";
                        break;
                    case 2:
                        tablename = "raldeza_patm_statistic";
                        break;
                }
                Data_List(LV, OledbHelper.getDataSet("select NODENAME,NODEID,NODETYPE from " + tablename + " where NODETYPE=2", tablename));
            }
        }
        #endregion

        #region 遍历系统文件
        /// <summary>
        /// 打开项目加载树集合
        /// </summary>
        /// <param name="TV">树集合</param>
        /// <param name="Nodename">项目名称</param>
        public void ShowTree(TreeView TV, string Nodename)
        {
            TreeNode Vnode = new TreeNode();
            // A repeat call with BaseNode unchanged keeps the existing tree. Example: BaseNode "A"
            // and TempNode "" rebuild and set TempNode to "A"; a second call with BaseNode still
            // "A" does nothing.
            if (BaseNode.Trim() != TempNode.Trim())
            {
                TV.Nodes.Clear();
                Vnode = TV.Nodes.Add(Nodename);
                // Rows[0] is taken without a count check, so Nodename must match an existing row;
                // when several rows share the name, the first one returned supplies the root's ID.
                DataSet Ds = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from " + tablename + " where NODENAME='" + SqlText(Nodename) + "'", tablename);
                Vnode.Tag = Ds.Tables[0].Rows[0][0];
                Vnode.ImageIndex = 0;
                TempNode = BaseNode.Trim();
                // Mode 0 looks the root up by its own name, so the placeholder is added whenever
                // that row exists, and the root is expandable before any children load.
                ADD_NullTreeNode(TV, Vnode, 0);
            }
        }

        /// <summary>
        /// 加载指定节点子节点
        /// </summary>
        /// <param name="TV">媒体类集合</param>
        /// <param name="ANode">媒体节点</param>
        public void ADD_TreeNode(TreeView TV, TreeNode ANode)
        {
            // Children are the rows whose NODEPID equals the parent's Tag, which holds the
            // parent's NODEID.
            DataSet Ds = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from " + tablename
                                                       + " where NODEPID =" + ANode.Tag, tablename);
            if (Ds.Tables[0].Rows.Count > 0)
            {
                // Clearing first removes the placeholder added by ADD_NullTreeNode and any
                // children from an earlier load, so reloading a node never duplicates entries.
                ANode.Nodes.Clear();
                int NT = 0;
                for (int i = 0; i < Ds.Tables[0].Rows.Count; i++)
                {
                    TreeNode Vnode = new TreeNode(Ds.Tables[0].Rows[i][2].ToString());
                    Vnode.Tag = Ds.Tables[0].Rows[i][0];
                    NT = int.Parse(Ds.Tables[0].Rows[i][3].ToString());
                    // NODETYPE 0 rows are files and get image 2; every other type gets image 0.
                    if (NT == 0)
                        Vnode.ImageIndex = 2;
                    else
                        Vnode.ImageIndex = 0;
                    ANode.Nodes.Add(Vnode);
                    // Each child gets a placeholder only if it has children of its own, so files
                    // and empty folders show no expand sign.
                    ADD_NullTreeNode(TV, Vnode, 1);
                }
            }
            else
            {
                // With no child rows the placeholder is dropped too, leaving the node as a leaf.
                ANode.Nodes.Clear();
            }
        }

        #endregion

        #region 显示文件效果
        /// <summary>
        /// 打印文件
        /// </summary>
        /// <param name="MainID">节点标识</param>
        /// <param name="MainName">节点路径</param>
        /// <param name="printdialog">打印对话框</param>
        /// <param name="printdocument">打印文档实例</param>
        public void Print(int MainID, string MainName, PrintDialog printdialog, PrintDocument printdocument)
        {
            DataSet Vds = new DataSet();
            string path = "";
            int T = -1;
            // MainID is numeric and goes unquoted into the query; an ID with no row makes Rows[0]
            // throw.
            Vds = OledbHelper.getDataSet("select NODEID,NODEPID,NODEPATH,NODETYPE,NODENAME from " + tablename + " where NODEID =" + MainID, tablename);
            T = int.Parse(Vds.Tables[0].Rows[0][3].ToString());
            path = Vds.Tables[0].Rows[0][2].ToString();

            path = Application.StartupPath + "\\Files\\" + tablename + "\\" + Vds.Tables[0].Rows[0][2].ToString() + "\\" + Vds.Tables[0].Rows[0][4].ToString();

            // Only type 0 rows (files) reach the print dialog, and folders and projects get a
            // message instead. What is printed comes from printdocument's own PrintPage handlers.
            if (T == 0)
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
        /// <summary>
        /// 基本视图
        /// </summary>
        /// <param name="MainID">节点标识</param>
        /// <param name="MainName">节点路径</param>
        /// <param name="LV">视图</param>
        /// <param name="PB">图片框</param>
        /// <param name="p">属性</param>
        public void Show_AllFile(int MainID, string MainName, ListView LV, PictureBox PB, int p)
        {
            LV.Dock = DockStyle.Fill;
            LV.Visible = true;
            DataSet Vds = new DataSet();
            string path = "";
            int T = -1;
            // Same lookup as Print; path joins the startup folder, Files, tablename, NODEPATH and
            // NODENAME with backslashes.
            Vds = OledbHelper.getDataSet("select NODEID,NODEPID,NODEPATH,NODETYPE,NODENAME from " + tablename + " where NODEID=" + MainID, tablename);
            T = int.Parse(Vds.Tables[0].Rows[0][3].ToString());
            path = Application.StartupPath + "\\Files\\" + tablename + "\\" + Vds.Tables[0].Rows[0][2].ToString() + "\\" + Vds.Tables[0].Rows[0][4].ToString();

            #region 显示文件效果
            if (T == 0)
            {
            }
            if (T == 0 && p == 2)
            {
                try
                {
                }
                catch (Exception)
                {
                    MessageBox.Show("文件无法打开。");
                }
            }
            else
            {
                #region 加载指定节点子节点
                // Every case except a file with p equal to 2 lists the node's direct children.
                // Items are cleared only when children exist, so a node without children leaves
                // the previous items showing.
                Vds = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from " + tablename + " where NODEPID=" + MainID, tablename);
                if (Vds.Tables[0].Rows.Count > 0)
                {
                    LV.Items.Clear();
                    for (int i = 0; i < Vds.Tables[0].Rows.Count; i++)
                    {
                        ListViewItem AItem = new ListViewItem(Vds.Tables[0].Rows[i][2].ToString());
                        // Unlike Data_List, the Tag here is an int parsed from NODEID.
                        AItem.Tag = int.Parse(Vds.Tables[0].Rows[i][0].ToString());
                        if (int.Parse(Vds.Tables[0].Rows[i][3].ToString()) == 0) AItem.ImageIndex = 2;
                        else AItem.ImageIndex = 0;
                        LV.Items.Add(AItem);
                        #endregion
                    }
                }

            }
            #endregion
        }
        #endregion

        #region 更新树节点
        /// <summary>
        /// 更新无子节点
        /// </summary>
        /// <param name="TV">媒体类集合</param>
        /// <param name="ANode">媒体类节点</param>
        /// <param name="n">模式</param>
        public void ADD_NullTreeNode(TreeView TV, TreeNode ANode, int n)
        {
            DataSet Ds = new DataSet();
            // n must be 0 or 1. Mode 0 finds the node's own row by its text, and mode 1 finds its
            // children by NODEPID. Any other n leaves Ds with no tables, so Tables[0] below
            // throws.
            if (n == 0)
                Ds = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from " + tablename
                                                   + " where NODENAME='" + SqlText(ANode.Text) + "'", tablename);
            if (n == 1)
                Ds = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from " + tablename
                                                  + " where NODEPID='" + ANode.Tag + "'", tablename);
            if (Ds.Tables[0].Rows.Count > 0)
            {
                // The empty child only marks that children exist; ADD_TreeNode clears it when it
                // loads the real ones.
                TreeNode Vnode = new TreeNode("");
                ANode.Nodes.Add(Vnode);
            }
            else
            {
                // Clearing also removes a placeholder added by an earlier call.
                ANode.Nodes.Clear();
            }
        }
        #endregion

        #region 项目编辑窗口
        /// <summary>
        /// 编辑窗体事件
        /// </summary>
        /// <param name="nob">类型</param>
        /// <param name="sender">视图</param>
        /// <param name="mark">属性0：添加1：修改2：删除</param>
        public void Proj_edit(string nob, Object sender, int mark)
        {
            // The static Redact_ fields are reset on every call, so they carry only this edit: the
            // type code, plus the selected entry's name, NODEID and NODEPATH.
            Redact_T = nob;
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            ListViewItem lvitem = new ListViewItem();
            TreeNode tvnode = new TreeNode();
            DataSet d = new DataSet();
            // The view is matched by the exact runtime class name, so a class derived from
            // ListView or TreeView matches neither branch.
            if (sender.GetType().Name == "ListView")
            {
                if (((ListView)sender).SelectedItems.Count > 0)
                {
                    lvitem = ((ListView)sender).SelectedItems[0];
                    Redact_N = ((ListView)sender).SelectedItems[0].Text;
                    Redact_M = ((ListView)sender).SelectedItems[0].Tag.ToString();
                    // Unlike the tree branch, this one reads Rows[0] without a count check, so the
                    // selected item's Tag must be an existing NODEID.
                    d = OledbHelper.getDataSet("select NODEID,NODEPATH from " + tablename + " where  NodeID=" + Redact_M, tablename);
                    Redact_D = d.Tables[0].Rows[0][1].ToString();
                }
            }
            if (sender.GetType().Name == "TreeView")
            {
                if (((TreeView)sender).SelectedNode != null)
                {
                    tvnode = ((TreeView)sender).SelectedNode;
                    Redact_N = ((TreeView)sender).SelectedNode.Text;
                    Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                    d = OledbHelper.getDataSet("select NODEID,NODEPATH from " + tablename + " where NODEID=" + Redact_M, tablename);
                    if (d.Tables[0].Rows.Count == 0) return;
                    Redact_D = d.Tables[0].Rows[0][1].ToString();
                }
            }

            // The dialog receives mark through its Tag, and its title is set from the same value.
            Zallavo.PATM_Forms.F_PATMProjedit f = new Zallavo.PATM_Forms.F_PATMProjedit();
            FrmSetUp(f);
            f.Tag = mark;
            switch (mark)
            {
                case 0:
                    f.Text = "添加项目";
                    break;
                case 1:
                    f.Text = "修改项目";
                    break;
                case 2:
                    f.Text = "删除项目";
                    break;
            }
            // After OK the view is updated from whatever Redact_N and Redact_M hold at that
            // moment. For an add, Redact_M must then contain a numeric NODEID, or int.Parse
            // throws.
            if (f.ShowDialog() == DialogResult.OK)
            {
                switch (mark)
                {
                    case 0:
                        if (sender.GetType().Name == "ListView")
                        {
                            ListViewItem T = new ListViewItem(Redact_N);
                            T.Tag = int.Parse(Redact_M);
                            ((ListView)sender).Items.Add(T);
                        }
                        // With no node selected, tvnode is a fresh node outside the tree, so an
                        // added child does not appear anywhere.
                        if (sender.GetType().Name == "TreeView")
                        {
                            TreeNode tn = new TreeNode(Redact_N);
                            tn.Tag = int.Parse(Redact_M);

                            tn.ImageIndex = 0;
                            tvnode.Nodes.Add(tn);
                        }
                        break;
                    case 1:
                        // lvitem and tvnode are the selected entries, or detached new objects when
                        // nothing was selected; in that case a rename or removal has no visible
                        // effect.
                        if (sender.GetType().Name == "ListView")
                        {
                            lvitem.Text = Redact_N;
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            tvnode.Text = Redact_N;
                        }
                        break;
                    case 2:
                        if (sender.GetType().Name == "ListView")
                        {
                            lvitem.Remove();
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            tvnode.Remove();
                        }
                        break;
                }
            }
            // Disposal is explicit because a form shown with ShowDialog is not disposed when it
            // closes.
            f.Dispose();
        }
        #endregion

        #region 文件编辑窗口
        /// <summary>
        /// 切换到父目录
        /// </summary>
        /// <param name="dir">目录</param>
        /// <returns>父目录</returns>
        public string UpAndDown_Dir(string dir)
        {
            string path = "";
            // GetParent drops the last segment, so D:\Files\p1\old gives D:\Files\p1; for a root
            // path it returns null and FullName throws.
            path = Directory.GetParent(dir).FullName;
            return path;
        }
        /// <summary>
        /// 操作磁盘文件夹
        /// </summary>
        /// <param name="dir">文件路径</param>
        /// <param name="Sdir">打开路径</param>
        /// <param name="NewName">修改名</param>
        /// <param name="n">类型0：添加1：修改2：删除3：复制</param>
        /// <returns>操作返回值,0操作成功，1操作失败</returns>
        public int Folder_Handle(string dir, string Sdir, string NewName, int n)
        {
            // Redact_T, set by the edit methods, picks the kind of object: T and F mean folders, W
            // and G mean files, and text stays empty for G. Vint becomes 1 on any failure the code
            // detects; exceptions thrown outside the try blocks still reach the caller.
            string text = "";
            int Vint = 0;
            if (Redact_T == "T" || Redact_T == "F") text = "文件夹";
            if (Redact_T == "W") text = "文件";
            FileInfo afi = new FileInfo(dir);
            switch (n)
            {
                case 0:
                    // Adding a folder creates dir; the existence check afterwards turns a creation
                    // that did not take effect into a failure result.
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        if (Directory.Exists(dir))
                        {
                            Vint = 1;
                            MessageBox.Show("该" + text + "已存在，无法创建。");
                            break;
                        }
                        Directory.CreateDirectory(dir);
                        if (!Directory.Exists(dir)) Vint = 1;
                    }
                    // Adding a file copies Sdir to dir. Overwrite stays true unless the target
                    // exists and the user answers No; CopyTo then throws, and the catch reports
                    // failure.
                    if (Redact_T == "W" || Redact_T == "G")
                    {
                        FileInfo SFI = new FileInfo(Sdir);
                        bool overwrite = true;
                        if (!SFI.Exists)
                        {
                            Vint = 1;
                            MessageBox.Show("没有找到要复制的" + text);
                            break;
                        }
                        if (afi.Exists)
                        {
                            if (MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                overwrite = true;
                            else
                                overwrite = false;
                        }
                        try
                        {
                            SFI.CopyTo(dir, overwrite);
                        }
                        catch (Exception ex)
                        { Vint = 1; MessageBox.Show(text + "复制失败。"); break; }


                    }
                    break;
                case 1:
                    string afile = "";
                    // A rename keeps the folder in its parent: the new path is the parent of dir
                    // plus NewName. Example: dir D:\Files\p1\old with NewName new moves to
                    // D:\Files\p1\new. An existing target is refused before any move.
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        afile = UpAndDown_Dir(dir) + "\\" + NewName;
                        if (Directory.Exists(afile))
                        {
                            Vint = 1;
                            MessageBox.Show("该" + text + "已存在，无法修改。");
                            break;
                        }
                        if (Directory.Exists(dir))
                        {
                            Directory.Move(dir, afile);
                        }
                        else
                        {
                            MessageBox.Show(text + "不存在，无法修改。");
                            Vint = 1;
                            break;
                        }
                    }
                    // Type G has no rename branch, so it returns 0 without touching the disk.
                    if (Redact_T == "W")
                    {
                        if (afi.Exists)
                        {
                            try
                            {
                                afi = new FileInfo(dir);
                                afi.MoveTo(UpAndDown_Dir(dir) + "\\" + NewName);
                            }
                            catch (Exception ex)
                            { MessageBox.Show(text + "文件名修改失败。"); Vint = 1; break; }
                        }
                        else
                        {
                            MessageBox.Show(text + "不存在，无法修改。");
                            Vint = 1;
                        }
                    }
                    else
                    {
                    }
                    break;
                case 2:
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        if (!Directory.Exists(dir))
                        {
                            Vint = 1;
                            MessageBox.Show(text + "不存在。");
                            break;
                        }
                        // Folders are deleted recursively with all their contents; the check
                        // afterwards turns a folder that still exists into a failure result.
                        Directory.Delete(dir, true);
                        if (Directory.Exists(dir))
                        {
                            Vint = 1;
                            MessageBox.Show(text + "删除失败。");
                            break;
                        }
                    }
                    if (Redact_T == "W")
                    {
                        if (!afi.Exists)
                        {
                            Vint = 1;
                            MessageBox.Show(text + "不存在。");
                            break;
                        }
                        try
                        {
                            afi.Delete();
                        }
                        catch (Exception ex)
                        { Vint = 1; MessageBox.Show(text + "删除失败。"); break; }
                    }
                    break;
                case 3:
                    // Case 3 copies a whole folder tree; Files_Copy rethrows its errors, so any
                    // failure lands in the catch below and returns 1.
                    if (!Directory.Exists(Sdir))
                    {
                        Vint = 1;
                        MessageBox.Show("没有找到要复制的文件夹。");
                    }
                    else
                    {
                        try
                        {
                            Files_Copy(dir, Sdir);
                            // Only when NewName is "data" are the copied folders registered in the
                            // database.
                            if (NewName == "data")
                            {
                                DirectoryInfo T = new DirectoryInfo(dir);
                                #region 跟新数据库
                                if (T.Exists)
                                {
                                    // The highest NODEID before inserting marks a boundary.
                                    // Files_List inserts the root folder first, so the smallest ID
                                    // above the old maximum is that root. Example: maximum 120,
                                    // rows 121 to 123 inserted, Redact_M becomes "121". This
                                    // assumes NODEID values grow with each insert.
                                    DataSet d = OledbHelper.getDataSet("select max(NODEID) from  " + tablename, tablename);
                                    string Maxnob = d.Tables[0].Rows[0][0].ToString();
                                    // The new rows hang under the NODEID currently held in
                                    // Redact_M.
                                    Files_List(T, int.Parse(Redact_M));
                                    d = OledbHelper.getDataSet("select min(NODEID) from " + tablename + " where NODEID > " + Maxnob, tablename);
                                    Redact_M = d.Tables[0].Rows[0][0].ToString();
                                    // Mode 1 returns the last path segment, which becomes the new
                                    // node's name.
                                    Redact_N = Files_Name(dir, 1);//文件名
                                }
                                #endregion
                            }
                        }
                        catch (Exception ex)
                        { Vint = 1; MessageBox.Show("文件夹制复失败。"); }
                    }
                    break;
            }
            return Vint;
        }
        /// <summary>
        /// 复制文件入库
        /// </summary>
        /// <param name="dir">目录</param>
        /// <param name="NodeID">数据库节点标识</param>
        private void Files_List(FileSystemInfo dir, int NodeID)
        {
            // Depth-first walk: it inserts a row for the folder, then one per file, then recurses
            // into subfolders with the folder's new ID as parent. Folder rows get NODETYPE 1 and
            // file rows NODETYPE 0, and each row records Utility.userName in NODESIGN.
            int fnob = NodeID;
            string path = dir.ToString();
            // A path that does not exist inserts nothing.
            if (!dir.Exists)
            {
            }
            else
            {
                DirectoryInfo dirInfo = dir as DirectoryInfo;
                DataSet d = new DataSet();
                if (dirInfo == null)
                {
                    OledbHelper.getsqlcom("insert into " + tablename + " (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) " +
                                      "values(" + fnob + ",'" + SqlText(dirInfo.Name.Trim()) + "','" + SqlText(path) + "',1,'" + SqlText(Utility.userName) + "')");
                }
                else
                {
                    OledbHelper.getsqlcom("insert into " + tablename + " (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) " +
                                     "values(" + fnob + ",'" + SqlText(dirInfo.Name.Trim()) + "','" + SqlText(path) + "',1,'" + SqlText(Utility.userName) + "')");
                    // The folder's own ID is read back as the table maximum right after its
                    // insert, so no other insert may land in between.
                    d = OledbHelper.getDataSet("select max(NODEID) from " + tablename, tablename);
                    fnob = int.Parse(d.Tables[0].Rows[0][0].ToString());
                    // Each file's NODEPATH is the folder path plus a backslash and the file name.
                    path += "\\";
                    FileSystemInfo[] fileInfos = dirInfo.GetFileSystemInfos();
                    foreach (FileSystemInfo fileInfo in fileInfos)
                    {
                        FileInfo afile = fileInfo as FileInfo;
                        if (afile != null)
                        {
                            OledbHelper.getsqlcom("insert into " + tablename + " (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) " +
                                                         "values(" + fnob + ",'" + SqlText(afile.Name.Trim()) + "','" + SqlText(path + afile.Name) + "',0,'" + SqlText(Utility.userName) + "')");
                        }
                        else
                        {
                            // Subfolders are rebuilt from the path string, so the recursion keeps
                            // the same path form the walk started with.
                            DirectoryInfo subDir = new DirectoryInfo(path + fileInfo.ToString());
                            Files_List(subDir, fnob);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 复制文件夹
        /// </summary>
        /// <param name="Ddir">目标目录</param>
        /// <param name="Sdir">打开目录</param>
        private void Files_Copy(string Ddir, string Sdir)
        {
            // Recreates the source folder, under its own name, inside the parent of Ddir, then
            // copies its files and recurses into subfolders. Example: Ddir D:\Files\p1\x and Sdir
            // E:\src\docs create D:\Files\p1\docs. A missing source returns without doing
            // anything.
            DirectoryInfo dir = new DirectoryInfo(Sdir);
            string path = Ddir;
            try
            {
                if (!dir.Exists)
                {
                    return;
                }
                DirectoryInfo dirInfo = dir as DirectoryInfo;
                string adir = UpAndDown_Dir(Ddir);
                if (dirInfo == null)
                {
                    Directory.CreateDirectory(adir + "\\" + dirInfo.Name);
                }
                else
                {

                    Directory.CreateDirectory(adir + "\\" + dirInfo.Name);
                    // path now ends in a backslash, so each recursive call's Ddir lies inside the
                    // new folder, and UpAndDown_Dir in that call lands back on the new folder.
                    path = adir + "\\" + dirInfo.Name + "\\";
                    FileSystemInfo[] fileInfos = dirInfo.GetFileSystemInfos();
                    foreach (FileSystemInfo fileInfo in fileInfos)
                    {
                        FileInfo afile = fileInfo as FileInfo;
                        if (afile != null)
                        {
                            afile = new FileInfo(afile.DirectoryName + "\\" + afile.Name);
                            // A file that already exists at the destination is overwritten.
                            afile.CopyTo(path + "\\" + afile.Name, true);
                        }
                        else
                        {
                            string a = fileInfo.Name;
                            Files_Copy(path + fileInfo.ToString(), Sdir +
                                                                   "\\" +fileInfo.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown unchanged, so Folder_Handle's catch reports them.
                throw;
            }
        }
        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="dir">路径</param>
        /// <param name="n">0：无辅助扩名1：有扩展名</param>
        /// <returns>名称</returns>
        public string Files_Name(string dir, int n)
        {
            // Forward slashes are normalised so the backslash searches below find the last
            // segment.
            dir = dir.Replace('/', '\\'); // a path from Mono's file dialogs
            string name = "";
            // Mode 0 splits the last segment at its last dot and joins the halves again, so a dot
            // must follow the last backslash; otherwise the length goes negative and Substring
            // throws. Example: C:\a\b.txt gives b and txt, hence b.txt.
            if (n == 0)
            {
                string a = dir.Substring(dir.LastIndexOf("\\") + 1, dir.LastIndexOf(".") - dir.LastIndexOf("\\") - 1);
                string b = dir.Substring(dir.LastIndexOf(".") + 1, dir.Length - dir.LastIndexOf(".") - 1);
                name = a + "." + b;
            }
            // Any positive n returns everything after the last backslash, so C:\a\b.txt gives
            // b.txt; a string with no backslash comes back whole.
            if (n > 0)
            {
                name = dir.Substring(dir.LastIndexOf("\\") + 1, dir.Length - dir.LastIndexOf("\\") - 1);
            }
            return name;
        }
        /// <summary>
        /// 更新，删除数据库数据
        /// </summary>
        /// <param name="Olddir">原节点</param>
        /// <param name="Newdir">新节点</param>
        /// <param name="n">修改0删除1</param>
        public void DFiles_CleanUp(string Olddir, string Newdir, int n)
        {
            string V_sql = "";
            // The new name is taken before the switch, so with n equal to 0 Newdir must still meet
            // mode 0's dot rule, although no SQL follows.
            string Nd = Files_Name(Newdir, n);
            // The code updates when n is 1 and deletes when n is 2; other values run no SQL.
            switch (n)
            {
                case 1:
                    string Od = Files_Name(Olddir, n);
                    // Only the current user's rows, by NODESIGN, are changed, and the match is on
                    // the exact NODEPATH value.
                    OledbHelper.getsqlcom("update " + tablename + " set NODEPATH='" + SqlText(Nd) + "' where NODEPATH = '" + SqlText(Od) + "' and NODESIGN='" + SqlText(Utility.userName) + "'");
                    break;
                case 2:
                    Nd = Files_Name(Olddir, n);
                    // The delete is not limited by NODESIGN, so every row with that NODEPATH is
                    // removed whoever owns it.
                    V_sql = "delete " + tablename + " where NODEPATH = '" + SqlText(Nd) + "'";
                    OledbHelper.getsqlcom(V_sql);
                    break;
            }
        }
        /// <summary>
        /// 文件名通用验证
        /// </summary>
        /// <param name="e">键入参数</param>
        /// <returns>1：符合0：不符合</returns>
        public int Files_NameChar(KeyPressEventArgs e)
        {
            int Vin = 1;
            // The invalid set can include control characters such as backspace (8). The check
            // below re-allows backspace after the loop, so erasing in the box still works.
            char[] chars = Path.GetInvalidFileNameChars();
            foreach (char aChar in chars)
            {
                if (aChar == e.KeyChar)
                {
                    Vin = 0; break;
                }
            }
            if (e.KeyChar == 8) Vin = 1;
            return Vin;
        }
        /// <summary>
        /// 文件编辑窗口体
        /// </summary>
        /// <param name="nob">类型</param>
        /// <param name="sender">视图</param>
        /// <param name="mark">属性0：添加1：修改2：删除</param>
        public void FileEdit_form(string nob, object sender, int mark)
        {
            // Same pattern as Proj_edit, but sender must be a TreeView; any other object makes the
            // cast throw.
            Redact_T = nob;
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            TreeNode tvnode = new TreeNode();
            DataSet d = new DataSet();
            int Vfw;
            if (((TreeView)sender).SelectedNode != null)
            {
                tvnode = ((TreeView)sender).SelectedNode;
                Redact_N = ((TreeView)sender).SelectedNode.Text;
                Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                d = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE from " + tablename + " where NODEID=" + Redact_M, tablename);
                if (d.Tables[0].Rows.Count == 0) return;
                Redact_D = d.Tables[0].Rows[0][1].ToString();
                Vfw = int.Parse(d.Tables[0].Rows[0][2].ToString());
                // A change or delete (mark above 0) is allowed only on file rows, NODETYPE 0; for
                // folders and projects the method returns without a dialog.
                if (Vfw != 0 && mark > 0) return;
            }

            Zallavo.PATM_Forms.F_PATMFiles f = new Zallavo.PATM_Forms.F_PATMFiles();
            FrmSetUp(f);
            f.Tag = mark;
            switch (mark)
            {
                case 0:
                    f.Text = "添加文件";
                    break;
                case 1:
                    f.Text = "修改文件";
                    break;
                case 2:
                    f.Text = "删除文件";
                    break;
            }
            if (f.ShowDialog() == DialogResult.OK)
            {
                switch (mark)
                {
                    case 0:
                        TreeNode tn = new TreeNode("");
                        // An add takes every item in the static ADD_LV when the dialog closes and
                        // attaches each one as a file node (image 2) under the selected node.
                        for (int i = 0; i < ADD_LV.Items.Count; i++)
                        {
                            tn = new TreeNode(ADD_LV.Items[i].Text);
                            tn.Tag = int.Parse(ADD_LV.Items[i].Tag.ToString());
                            tn.ImageIndex = 2;
                            tvnode.Nodes.Add(tn);
                        }
                        break;
                    case 1:
                        tvnode.Text = Redact_N;
                        break;
                    case 2:
                        tvnode.Remove();
                        break;
                }
            }
            f.Dispose();
        }

        #endregion

        #region 引导类编辑窗口
        /// <summary>
        /// 引导编辑窗口建造
        /// </summary>
        /// <param name="nob"></param>
        /// <param name="sender"></param>
        /// <param name="mark"></param>
        public void GuideEdit_form(string nob, Object sender, int mark)
        {
            Redact_T = nob;
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            TreeNode tvnode = new TreeNode();
            DataSet d = new DataSet();
            int fw;
            if (((TreeView)sender).SelectedNode != null)
            {
                tvnode = ((TreeView)sender).SelectedNode;
                Redact_N = ((TreeView)sender).SelectedNode.Text;
                Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                // IfSign is appended as raw SQL after the ID condition, so it must be empty or a
                // complete extra clause; if it filters out the row, the method returns.
                d = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE from " + tablename + " where NODEID=" + Redact_M + IfSign, tablename);
                if (d.Tables[0].Rows.Count == 0) return;
                Redact_D = d.Tables[0].Rows[0][1].ToString();

                fw = int.Parse(d.Tables[0].Rows[0][2].ToString());
                // Files (type 0) accept only mark 2, and every other type rejects mark 2.
                if (fw == 0 && mark != 2) return;
                if (fw > 0 && mark == 2) return;
            }
            Zallavo.PATM_Forms.F_PATMInout f = new Zallavo.PATM_Forms.F_PATMInout();
            FrmSetUp(f);
            f.Tag = mark;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Only an add changes the view here; other marks leave the tree untouched after
                // OK.
                if (mark == 0)
                {


                    TreeNode tn = new TreeNode(Redact_N);
                    tn.Tag = int.Parse(Redact_M);
                    tn.ImageIndex = 0;
                    tvnode.Nodes.Add(tn);
                    // ADD_TreeNode clears this empty child when it loads the node's real children.
                    tn.Nodes.Add(new TreeNode("")); //必要的空节点
                }

            }
            f.Dispose();
        }
        #endregion

        #region 查找文件类
        /// <summary>
        /// 查询文件试图
        /// </summary>
        /// <param name="STV">原试图</param>
        /// <param name="DLV">存放目标试图</param>
        /// <param name="FName">文件标题</param>
        /// <param name="mark">文件类型</param>
        public void Find_File(TreeView STV, ListView DLV, string FName, string mark)
        {
            STV.Dock = DockStyle.Fill;
            STV.Visible = true;
            DataSet ds = new DataSet();
            // An empty title is refused before tablename changes; otherwise mark switches the
            // table just as Table_name does, and that choice persists for later calls.
            if (FName == "")
            {
                MessageBox.Show("查找文件名不能为空。");
                return;
            }
            else
            {
                switch (mark)
                {
                    case "Route":
                        tablename = "raldeza_patm_route";
                        break;
                    case "Fittings":
                        tablename = "raldeza_patm_fittings";
                        break;
                    case "Statistic":
                        tablename = "raldeza_patm_statistic";
                        break;
                }
                // Matches file rows (type 0) whose name contains FName anywhere; SqlText escapes
                // quotes, but % and _ in FName still act as LIKE wildcards.
                ds = OledbHelper.getDataSet("select * from " + tablename + " where NODENAME like '%" + SqlText(FName) + "%' and NodeType=0", tablename);
                if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("没有查到相关文件。");
                    return;
                }
                // ShowResultTree reads columns 0, 2 and 3 by position, so it depends on the column
                // order that select * returns.
                ShowResultTree(STV, ds.Tables[0]);
            }
        }
        /// <summary>
        /// 查询结果加载树
        /// </summary>
        /// <param name="table">查询集合</param>
        public void ShowResultTree(TreeView TV, DataTable table)
        {
            // Groups consecutive rows by their column 3 value: a row whose value differs from the
            // previous one opens a new top node, and rows repeating it join that node. Rows are
            // not sorted here, so a value that reappears later opens a second group. Example: A,
            // A, B gives top node A with two children and B with one.
            int n = 0;
            TempNode = "";
            TV.Nodes.Clear();
            string[] Bnode = new string[table.Rows.Count];
            string[] pnode = new string[table.Rows.Count];
            TreeNode Tnode1 = null;
            TreeNode Tnode = null;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                Bnode[i] = table.Rows[i][3].ToString();
                pnode[i] = table.Rows[i][2].ToString();
                BaseNode = Bnode[i].Trim();
                // BaseNode and TempNode are shared with ShowTree, so after the loop both hold the
                // last group value, and a following ShowTree on this instance skips its rebuild
                // unless BaseNode changes.
                if (BaseNode.Trim() != TempNode.Trim())
                {
                    Tnode1 = new TreeNode(BaseNode);
                    Tnode = new TreeNode(pnode[i]);
                    // Tags here are strings, not the ints the other builders store.
                    Tnode.Tag = table.Rows[i][0].ToString();
                    Tnode1.Nodes.Add(Tnode);
                    TempNode = BaseNode.Trim();
                    n = 0;
                }
                else
                {
                    Tnode = new TreeNode(pnode[i]);
                    Tnode.Tag = table.Rows[i][0].ToString();
                    Tnode1.Nodes.Add(Tnode);
                    n++;
                }
                // A group joins the tree when it is opened (n is 0); its later children attach to
                // a node that is already in the tree.
                if (n == 0 || table.Rows.Count == 1)
                {
                    TV.Nodes.Add(Tnode1);
                }
            }
        }
        #endregion

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling single quotes keeps a value inside a quoted SQL literal, so it's becomes
            // it''s. Null passes through unchanged, and string concatenation turns it into an
            // empty literal.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
