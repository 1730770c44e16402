/*
 * Keeps a tree of rows in the raldeza_gkt1 table, each tied to its parent by NODEPID and to a disk
 * location by NODEPATH, in step with WinForms lists and trees and the disk. The display methods
 * query through OledbHelper and expand the tree lazily, using a blank child as an expand mark. The
 * edit methods fill the static Redact_ fields from the selected item, open a modal form, and after
 * OK apply the result to the control. Folder_Handle makes the disk changes and returns 1 on
 * failure, and Files_List records a copied folder's contents as rows.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics; 
using Zallavo.DZ_Forms;
#endregion
namespace Zallavo.GKT1_logicfile
{
    class GKT1_Affair
    {
        #region 设置全局变量

        /// <summary>
        /// ShowTree compares this with TempNode and rebuilds only when the two differ.
        /// ShowResultTree also overwrites it with the last grouping key it handled, so ShowTree
        /// then skips its rebuild until BaseNode is set to a different value.
        /// </summary>
        public static string BaseNode = "";
        /// <summary>
        /// This is per instance, unlike BaseNode: each GKT1_Affair object tracks which BaseNode its
        /// own tree was last built for.
        /// </summary>
        public string TempNode = "";

        /// <summary>
        /// Written into the NODESIGN column of every row that Files_List inserts.
        /// </summary>
        public static int UserSign = 0;

        public static int Fclass=0; //数据 文件 类型

        /// <summary>
        /// Folder_Handle picks folder operations for T and F and file operations for W. G is
        /// accepted only by its add branch, which copies a file, and G gets an empty noun in the
        /// messages.
        /// </summary>
        public static string Redact_T = "";//存储添加的文件类型或名称 T文件夹 F数据文件 W文件类型

        public static string Redact_N = "";//存储文件或文件夹名称

        /// <summary>
        /// Holds a NODEID as text. The add branches parse it with int.Parse, so after an add dialog
        /// returns OK it must hold a whole number. Folder_Handle's data-folder copy uses it as the
        /// parent id and then replaces it with the new folder's id.
        /// </summary>
        public static string Redact_M = "";//存储文件或文件夹在数据库表中的字段MID

        /// <summary>
        /// Filled with the selected row's NODEPATH before each edit dialog opens.
        /// </summary>
        public static string Redact_D = "";//存储文件或文件夹在的目录

        /// <summary>
        /// After an add dialog returns OK, FileEdit_form turns every item here into a child tree
        /// node, so each item's Tag must parse as an int. That method does not clear the list.
        /// </summary>
        public static ListView ADD_LV = new ListView();//存储在目录管理添加的文件ListView

        #endregion 设置全局变量


        #region 设置窗体属性

        /// <summary>
        ///设置窗体的启动位置
        /// </summary>
        /// <param name="Frm"></param>
        public void FrmSetUp(Form Frm)
        {
            // Each of the three dialog-opening methods below calls this before ShowDialog.
            Frm.StartPosition = FormStartPosition.CenterScreen;  //窗体启动位置为桌面中央。
        }

        #endregion  设置窗体属性 


        #region tree&list121

         /// <summary>
        /// 展示目录ListView
        /// </summary>
        /// <param name="LV"></param>
        /// <param name="DS"></param>
        public void Data_List(ListView LV, DataSet  DS)
        {
                  
            // Both items and columns are cleared so that repeated calls do not stack extra
            // columns.
            LV.Items.Clear();
            LV.Columns.Clear();
            LV.GridLines = true;
            LV.View = View.Details;
            LV.FullRowSelect = true;
            
            // Makes one column sized to the parent's width minus 3 pixels, e.g. 297 for a
            // 300-pixel parent. LV must already have a parent control.
            LV.Columns.Add("项目名称", LV.Parent.Width - 3, HorizontalAlignment.Center);
          
            // Column 0 of each row gives the text and column 1 the Tag, stored as the raw cell
            // value; with TreeAndList's query these are NODENAME and NODEID. An empty table leaves
            // just the header.
            for (int m = 0; m < DS.Tables[0].Rows.Count; m++)//遍历表的所有行
            {
                ListViewItem lvItem = new ListViewItem(DS.Tables[0].Rows[m][0].ToString());
                lvItem.Tag = DS.Tables[0].Rows[m][1];
                LV.Items.Add(lvItem);
            }
        }


        /// <summary>
        /// 展示ListView或者TreeView
        /// </summary>
        /// <param name="LV"></param>
        /// <param name="TV"></param>
        /// <param name="TF"></param>
        public void TreeAndList(ListView LV, TreeView TV, bool TF)
        {
           
            // Both controls fill the same area and exactly one is visible at a time; TF true shows
            // the list.
            LV.Dock = DockStyle.Fill;
            TV.Dock = DockStyle.Fill;

            LV.Visible = TF;
            TV.Visible = !TF;

            // Only the list is reloaded here, with the rows whose NODETYPE is 2. The tree keeps
            // whatever it already holds.
            if (TF == true)
            { Data_List(LV, OledbHelper.getDataSet("select NODENAME,NODEID,NODETYPE from raldeza_gkt1 where NODETYPE=2", "raldeza_gkt1")); }
            
          

        }


        #endregion tree&list

        #region 显示treeiew 121

        /// <summary>
        /// 点击项目目录 显示树形状
        /// **局部函数
        /// </summary>
        /// <param name="TV"></param>
        /// <param name="Nodename"></param>
        public void ShowTree(TreeView TV, string Nodename)
        {
            TreeNode ANode = new TreeNode();
            //点击项目目录 显示树形状
          
                if (BaseNode.Trim() != TempNode.Trim())
                {
                    TV.Nodes.Clear();
                    ANode = TV.Nodes.Add(Nodename);

                    // Nodename must match at least one row or Rows[0] fails. With several matches,
                    // the first row returned supplies the Tag.
                    DataSet DS = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_gkt1 where NODENAME='" + SqlText(Nodename) +"'" , "raldeza_gkt1");
                    ANode.Tag = DS.Tables[0].Rows[0][0];
                    ANode.ImageIndex = 0;
                    TempNode = BaseNode.Trim();
                    // With n 0 this checks that a row with this name exists and, if so, adds a
                    // blank child so the root shows an expand mark before ADD_TreeNode fills it.
                    ADD_NullTreeNode(TV, ANode, 0);
                }
          
        }
        /// <summary>
        ///  局部函数
        /// </summary>
        /// <param name="TV"></param>
        /// <param name="ANode"></param>
        public void ADD_TreeNode(TreeView TV, TreeNode ANode)
        {

            // Loads the node's children by NODEPID. The Tag goes into the SQL unquoted, so it must
            // be a numeric NODEID.
            DataSet AdataSet = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_gkt1 where NODEPID=" + ANode.Tag, "raldeza_gkt1");
            if (AdataSet.Tables[0].Rows.Count > 0)
            {
                // Clearing first removes the blank placeholder child, so expanding twice does not
                // duplicate children.
                ANode.Nodes.Clear();
                int mark=0;
                for (int i = 0; i < AdataSet.Tables[0].Rows.Count; i++)
                {
                    TreeNode tn1 = new TreeNode(AdataSet.Tables[0].Rows[i][2].ToString());
                    tn1.Tag = AdataSet.Tables[0].Rows[i][0];
                    // NODETYPE 0 gets image 2 and any other value gets image 0. A cell that is not
                    // an integer makes int.Parse throw.
                    mark = int.Parse(AdataSet.Tables[0].Rows[i][3].ToString());
                    if (mark == 0)tn1.ImageIndex=2;
                    else tn1.ImageIndex = 0;
                    
                    ANode.Nodes.Add(tn1);
                    // Each child gets its own placeholder only if it has children (n 1), which
                    // keeps loading to one level per expansion.
                    ADD_NullTreeNode(TV, tn1, 1);
                }
            }
            else
            {
                // With no children, the placeholder is removed so the expand mark disappears.
                ANode.Nodes.Clear();
            }
        }
        /// <summary>
        ///  双击Treeview 节点  显示选中节点的子文件或者子文件夹
        /// </summary>
        /// <param name="MainID"></param>
        /// <param name="MainName"></param>
        /// <param name="LV"></param>
        public void Show_AllFile(int MainID, string MainName, ListView LV,int p)
        {
            DataSet DS = new DataSet();
         
            string Dir = "";
            int ftype = -1;
           // MainID must exist in the table. In this query, column 2 is NODEPATH and column 3 is
           // NODETYPE.
           DS = OledbHelper.getDataSet("select NODEID,NODEPID,NODEPATH,NODETYPE from raldeza_gkt1 where  NODEID=" + MainID,"raldeza_gkt1");
            
            ftype = int.Parse(DS.Tables[0].Rows[0][3].ToString());
            Dir = DS.Tables[0].Rows[0][2].ToString();
            // Only a file row with p 2 is opened, and the list is left unchanged. Any other
            // combination lists the row's children; e.g. p 1 on a file just queries for that
            // file's children.
            if (ftype == 0 && p==2 )
            {
                try
                {
                    // Process.Start hands the path to the shell, which opens it with its
                    // associated program. A missing path or a missing association lands in the
                    // catch.
                    Process.Start(Dir);
                }
                catch (Exception)
                {
                    MessageBox.Show("文件无法打开。");
                }
                return;
            }
            else
            {
			    DS = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_gkt1 where NODEPID=" + MainID,"raldeza_gkt1");
				// When there are no children, the current list items stay in place rather than
				// being cleared.
				if (DS.Tables[0].Rows.Count > 0)
                {
                    LV.Items.Clear();
                    for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
                    {
                        ListViewItem lvItem = new ListViewItem(DS.Tables[0].Rows[i][2].ToString());
                        // Tags here are ints, while Data_List stores the raw cell value. The image
                        // follows the same NODETYPE rule as ADD_TreeNode.
                        lvItem.Tag = int.Parse(DS.Tables[0].Rows[i][0].ToString());
                        if (int.Parse(DS.Tables[0].Rows[i][3].ToString()) == 0) lvItem.ImageIndex = 2;
                        else  lvItem.ImageIndex = 0;
                        LV.Items.Add(lvItem);
                    }
                }
            }
        }

        /// <summary>
        ///  局部函数
        /// </summary>
        /// <param name="TV"></param>
        /// <param name="ANode"></param>
        /// <param name="n"></param>
        public void ADD_NullTreeNode(TreeView TV, TreeNode ANode, int n)
        {
            DataSet AdataSet = new DataSet();
            // n 0 asks whether the node's own name exists in the table, and n 1 asks whether any
            // row has this node as parent. For any other n the DataSet has no table and Tables[0]
            // fails, so n must be 0 or 1.
            if (n == 0)  AdataSet = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_gkt1 where NODENAME='" + SqlText(ANode.Text) + "'" , "raldeza_gkt1");
            if (n == 1)  AdataSet = OledbHelper.getDataSet("select NODEID,NODEPID,NODENAME,NODETYPE from raldeza_gkt1 where NODEPID='" + ANode.Tag + "'" , "raldeza_gkt1");

            if (AdataSet.Tables[0].Rows.Count > 0)
            {
                // This blank child only makes the expand mark appear; ADD_TreeNode clears it when
                // the node is expanded.
                TreeNode tn1 = new TreeNode("");
                ANode.Nodes.Add(tn1);
            }
            else
            {
                ANode.Nodes.Clear();
            }
        }       

        #endregion 显示treeiew 

        #region 目录管理

        /// <summary>
        /// 编辑项目调用 处理工程文件添加，删除修改窗体、
        /// </summary>
        /// <param name="nob"></param>
        /// <param name="sender"></param>
        /// <param name="mark"></param>
        public void Proj_edit(string nob, object sender, int mark)
        {//nob==数据库预留字（文件查询条件)
            // nob becomes the type code that Folder_Handle reads while the dialog runs.
            Redact_T = nob;
            ListViewItem lvItem = new ListViewItem();
            TreeNode ANode = new TreeNode();
            // Cleared so that a dialog opened with nothing selected does not see the previous
            // selection's values.
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            DataSet DS = new DataSet();
            // Matching uses the exact runtime type name. A control of another type, or of a
            // subclass, skips both branches, and the dialog opens with empty Redact values.
            if (sender.GetType().Name == "ListView")  //添加项目修改 ListView
            {
                if (((ListView)sender).SelectedItems.Count > 0)//Selecteditems
                {
                    lvItem = ((ListView)sender).SelectedItems[0];
                    Redact_N = ((ListView)sender).SelectedItems[0].Text;
                    // The selected item must carry a non-null Tag. The lookup is not checked for
                    // an empty result, so that NODEID must exist.
                    Redact_M = ((ListView)sender).SelectedItems[0].Tag.ToString();
					DS = OledbHelper.getDataSet("select NODEID,NODEPATH from raldeza_gkt1 where NODEID=" + Redact_M,"raldeza_gkt1");
                    Redact_D = DS.Tables[0].Rows[0][1].ToString();
                }
            }
            if (sender.GetType().Name == "TreeView")//添加项目目录管理 TreeView
            {
                if (((TreeView)sender).SelectedNode != null)
                {
                    ANode = ((TreeView)sender).SelectedNode;
                    Redact_N = ((TreeView)sender).SelectedNode.Text;
                    Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
                    DS = OledbHelper.getDataSet("select NODEID,NODEPATH from raldeza_gkt1 where NODEID=" + Redact_M,"raldeza_gkt1");
                    // A missing row stops here, without opening the dialog.
                    if (DS.Tables[0].Rows.Count == 0) return;
                    Redact_D = DS.Tables[0].Rows[0][1].ToString();
                }
            }
            F_GKT1添加项目 F_GKT1_addpro = new F_GKT1添加项目();//项目添加，修改，删除为同一个窗体

            FrmSetUp(F_GKT1_addpro);
            // The form reads its mode from Tag: 0 add, 1 modify, 2 delete. Any other mark leaves
            // the default title and changes nothing after OK.
            F_GKT1_addpro.Tag = mark;
            switch (mark)//显示窗体标题信息
            {
                case 0:
                    F_GKT1_addpro.Text = "添加项目";
                    break;
                case 1:
                    F_GKT1_addpro.Text = "修改项目";
                    break;
                case 2:
                    F_GKT1_addpro.Text = "删除项目";
                    break;
            }
            // After OK, the control is updated in place from the Redact values rather than
            // reloaded from the table.
            if (F_GKT1_addpro.ShowDialog() == DialogResult.OK)
            {
                switch (mark)
                {
                    // Adds an entry built from Redact_N and Redact_M, and int.Parse needs Redact_M
                    // to be numeric. In the tree case the entry goes under the selected node. With
                    // no node selected, ANode is the unattached node from above, so nothing new
                    // shows.
                    case 0: //添加可以精确到文件夹目录
                        if (sender.GetType().Name == "ListView")
                        {
                            ListViewItem lvItem1 = new ListViewItem(Redact_N);
                            lvItem1.Tag = int.Parse(Redact_M);
                            ((ListView)sender).Items.Add(lvItem1);
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            TreeNode ANode1 = new TreeNode(Redact_N);
                            ANode1.Tag = int.Parse(Redact_M);
                            ANode1.ImageIndex = 0;
                            ANode.Nodes.Add(ANode1);
                        }
                        break;
                    case 1:
                        F_GKT1_addpro.Text = "修改项目";
                        if (sender.GetType().Name == "ListView")
                        {
                            lvItem.Text = Redact_N;
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            ANode.Text = Redact_N;
                        }
                        break;
                    // When nothing was selected, Remove acts on the unattached item or node from
                    // above and leaves the control unchanged.
                    case 2:
                        if (sender.GetType().Name == "ListView")
                        {
                            lvItem.Remove();
                        }
                        if (sender.GetType().Name == "TreeView")
                        {
                            ANode.Remove();
                        }
                        break;
                }

            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            F_GKT1_addpro.Dispose();
        }
        /// <summary>
        /// 选择DataFolder，转成数据文件上一级文件目录
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public string UpAndDown_Dir(string dir)
        {
            string ADir = "";// 返回 Dir的目录
            // Directory.GetParent works on the path text: D:\p\data gives D:\p, while D:\p\data\
            // with a trailing separator gives D:\p\data. For a root such as C:\ it returns null,
            // and FullName throws.
            ADir = Directory.GetParent(dir).FullName; // 指定的目录的父级目录（）
            return ADir;
        }

        /// <summary>
        /// 文件夹处理
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="Sdir"></param>
        /// <param name="NewName"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public int Folder_Handle(string dir, string Sdir, string NewName, int n)
        {
         
            // mess is the noun used in the message boxes; for G it stays empty.
            string mess = "";
            // 0 means success and 1 failure. Any n other than 0 to 3, or a Redact_T that a branch
            // does not handle, returns 0 with nothing done.
            int my_flag = 0;
            if (Redact_T == "T" || Redact_T == "F") mess = "文件夹";
            if (Redact_T == "W") mess = "文件";

            FileInfo Sfi = new FileInfo(dir);
            switch (n)
            {
                // Inside the switch, each break within an if leaves the whole switch, so a failure
                // skips every later step of that case.
                case 0:	//添加文件
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        if (Directory.Exists(dir)) // Directory 对象只能处理文件夹 例如文件夹添加
                        {
                            my_flag = 1;//不添加
                            MessageBox.Show("该" + mess + "已存在，无法创建。");
                            break;
                        }
                        Directory.CreateDirectory(dir);// 创建新文件夹
                        // Rechecks the folder afterwards, so a creation that did not take effect
                        // still reports 1.
                        if (!Directory.Exists(dir)) my_flag = 1;
                    }
                    if (Redact_T == "W" || Redact_T == "G")
                    {
                        FileInfo fi = new FileInfo(Sdir);
                        bool FileFlag = true;
                        if (fi.Exists != true)
                        {
                            my_flag = 1;
                            MessageBox.Show("没有找到要复制的" + mess);
                            break;
                        }
                        // If the target exists and the user answers No, CopyTo runs without
                        // overwrite and throws because the file exists. The catch then reports a
                        // copy failure with result 1.
                        if (Sfi.Exists)
                        {
                            if (MessageBox.Show("文件夹下有同名文件，是否替换?", "提示", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Asterisk) == DialogResult.Yes) FileFlag = true;
                            else FileFlag = false;
                        }
                        try
                        {
                            fi.CopyTo(dir, FileFlag);
                        }
                        catch (Exception exc)
                        {
                            my_flag = 1;
                            MessageBox.Show(mess + "复制失败。");
                            break;
                        }
                    }
                    break;

                case 1:
                    String str;
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        // The new name replaces only the last segment: dir D:\p\old with NewName
                        // new gives D:\p\new.
                        str = UpAndDown_Dir(dir) + "\\" + NewName;
                        
                        if (Directory.Exists(str))
                        {
                            my_flag = 1;
                            MessageBox.Show("该" + mess + "已存在，无法修改。");
                            break;
                        }
                        if (Directory.Exists(dir))
                        {
                            Directory.Move(dir, str);
                        }
                        else
                        { MessageBox.Show(mess + "不存在，无法修改。");
                            my_flag = 1;
                            break; 
                        }
                    }
                    if (Redact_T == "W")
                    {
                        if (Sfi.Exists)
                        {
                            try
                            {
                                Sfi = new FileInfo(dir);
                                // The target is the parent folder plus NewName, so NewName must
                                // include any extension. An existing target makes MoveTo throw,
                                // which is caught below.
                                Sfi.MoveTo(UpAndDown_Dir(dir) + "\\" + NewName);
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(mess + "文件名修改失败。");
                                my_flag = 1;
                                break;
                            }
                        }
                        else
                        { MessageBox.Show(mess + "不存在，无法修改。"); my_flag = 1; }
                    }
                    break;
                case 2:
                    if (Redact_T == "T" || Redact_T == "F")
                    {
                        if (!Directory.Exists(dir))
                        {
                            my_flag = 1;
                            MessageBox.Show(mess + "不存在。");
                            break;
                        }
                        // Deletes recursively, then rechecks existence to report a delete that did
                        // not take effect.
                        Directory.Delete(dir, true);
                        if (Directory.Exists(dir))
                        {
                            my_flag = 1;
                            MessageBox.Show(mess + "删除失败。");
                            break;
                        }
                    }
                    if (Redact_T == "W")
                    {
                        if (Sfi.Exists != true)
                        {
                            my_flag = 1;
                            MessageBox.Show(mess + "不存在。");
                            break;
                        }

                        try
                        {
                            Sfi.Delete();
                        }
                        catch (Exception exc)
                        {
                            my_flag = 1;
                            MessageBox.Show(mess + "删除失败。");
                            break;
                        }
                    }
                    break;
                // Copies the folder Sdir to dir whatever Redact_T holds.
                case 3:
                    if (!Directory.Exists(Sdir))
                    {
                        my_flag = 1;
                        MessageBox.Show("没有找到要复制的文件夹。");
                        break;
                    }
                    try
                    {
                        // Files_Copy names the copy after the source folder, so dir is only found
                        // to exist below when its last segment matches Sdir's.
                        Files_Copy(dir, Sdir);
                        if (NewName == "data")//如果文件夹等于data 说明是复制data文件夹
                        {
                            DirectoryInfo Ddi = new DirectoryInfo(dir);
                            if (Ddi.Exists)
                            {
                                // max(NODEID) taken before the inserts marks where the new rows
                                // start.
                                DataSet DS = OledbHelper.getDataSet("select max(NODEID) from raldeza_gkt1","raldeza_gkt1");
                                string BID = DS.Tables[0].Rows[0][0].ToString();//同时将复制的文件夹中所有的文件添加信息
                                // Redact_M is the parent id for the copied tree's top row. A
                                // non-numeric value throws and is reported as a copy failure.
                                Files_List(Ddi, int.Parse(Redact_M));
                                // The copied folder's own row is the first one added after BID.
                                DS = OledbHelper.getDataSet("select min(NODEID) from raldeza_gkt1 where NODEID > " + BID, "raldeza_gkt1");
                                Redact_M = DS.Tables[0].Rows[0][0].ToString();//获取刚添加项目的ID
                                // Redact_N becomes dir's last segment.
                                Redact_N = Files_Name(dir, 1);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any failure in the copy or in the row inserts lands here. Files and rows
                        // written before the failure remain.
                        my_flag = 1;
                        MessageBox.Show("文件夹制复失败。");
                    }
                    break;
            }
            return my_flag;
        }
        /// <summary>
        /// 列出目录下所有文件列表信息
        /// 
        /// 
        /// 局部方法
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="NodeID"></param>
        private void Files_List(FileSystemInfo dir, int NodeID)
        {
            // BID starts as the parent id and is replaced by this folder's own id once its row
            // exists.
            int BID = NodeID;
            string NoteDir = dir.ToString();
            if (dir.Exists == false) return;

            DirectoryInfo d = dir as DirectoryInfo;
            if (d == null)
            {
                 OledbHelper.getsqlcom( "insert into raldeza_gkt1 (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + BID + ",'"
                    + SqlText(d.Name.Trim()) + "','" + SqlText(NoteDir) + "',1," + UserSign + ")");
            }
            else
            {
                
                // Inserts the folder row with NODETYPE 1 and the path as given. Because this row
                // is written before anything inside the folder, a copied tree's top folder gets
                // the lowest new NODEID, which Folder_Handle relies on.
                OledbHelper.getsqlcom("insert into raldeza_gkt1 (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + BID + ",'"
                    + SqlText(d.Name.Trim()) + "','" + SqlText(NoteDir) + "',1," + UserSign + ")");
                // The newest NODEID is taken as this folder's row, so no other insert may happen
                // between these two statements.
                DataSet DS = OledbHelper.getDataSet("select max(NODEID) from raldeza_gkt1","raldeza_gkt1");
                BID = int.Parse(DS.Tables[0].Rows[0][0].ToString());

                NoteDir += @"\";
                FileSystemInfo[] fsInfos = d.GetFileSystemInfos();
                foreach (FileSystemInfo i in fsInfos)
                {
                    FileInfo fi = i as FileInfo;
                    if (fi != null)
                    {
                        // Files get NODETYPE 0, which the display code shows with image 2, and a
                        // path of the folder plus the file name.
                        OledbHelper.getsqlcom("insert into raldeza_gkt1 (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(" + BID + ",'"
                         + SqlText(fi.Name.Trim()) + "','" + SqlText(NoteDir + fi.Name) + "',0," + UserSign + ")");
                    }
                    else
                    {
                        DirectoryInfo d1 = new DirectoryInfo(NoteDir + i.ToString());
                        // Subfolders recurse with this folder's id as parent, so rows are inserted
                        // depth-first.
                        Files_List(d1, BID);
                    }
                }
            }
        }
        /// <summary>
        /// 复制文件夹中的内容
        /// 
        /// 局部方法
        /// </summary>
        /// <param name="Ddir"></param>
        /// <param name="Sdir"></param>
        private void Files_Copy(string Ddir, string Sdir)
        {
            DirectoryInfo Sdi = new DirectoryInfo(Sdir);
            string NewDDir = Ddir;
            // Any exception stops the copy and is passed on to the caller; files copied so far stay.
            try
            {

            if (Sdi.Exists != true ) return;

            DirectoryInfo dSub = Sdi;
            // The copy is created as Ddir's parent plus the source folder's name, not Ddir's own
            // last segment: Ddir D:\p\x with Sdir E:\s\data creates D:\p\data.
            string ParentsDir = UpAndDown_Dir(Ddir);
            if (dSub == null)
            {
                Directory.CreateDirectory(ParentsDir + "\\" + dSub.Name);
                return;
            }
            
            
                Directory.CreateDirectory(ParentsDir + "\\" + dSub.Name);
                // NewDDir ends with a separator so that child names can be appended directly.
                NewDDir = ParentsDir + "\\" + dSub.Name + "\\";
                FileSystemInfo[] fsInfos = dSub.GetFileSystemInfos();
                foreach (FileSystemInfo i in fsInfos)
                {
                    FileInfo fi = i as FileInfo;
                    if (fi != null)
                    {
                        FileInfo Dfi = new FileInfo(fi.DirectoryName + "\\" + fi.Name);
                        // Existing files at the target are overwritten.
                        Dfi.CopyTo(NewDDir + "\\" + fi.Name, true);
                    }
                    else
                    {
                        // Recursing with NewDDir plus the subfolder name makes that call's parent
                        // NewDDir, so the subfolder copy lands inside the copy made here.
                        Files_Copy(NewDDir + i.ToString(), Sdir + "\\" + i.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                throw;
            }
        }

        
        /// <summary>
        /// 得到文件名
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        public string Files_Name(string dir, int n)
        {
            dir = dir.Replace('/', '\\'); // a path from Mono's file dialogs
            string AName = "";

            // n 0 rebuilds the last segment from the part between the last backslash and the last
            // dot, plus the text after that dot: C:\d\a.b.txt gives a.b and txt, so a.b.txt. The
            // last dot must come after the last backslash, or Substring gets a negative length and
            // throws.
            if (n == 0)
            {
                string AN = dir.Substring(dir.LastIndexOf("\\") + 1, dir.LastIndexOf(".") - dir.LastIndexOf("\\") - 1);//区文件名
                string AT = dir.Substring(dir.LastIndexOf(".") + 1, dir.Length - dir.LastIndexOf(".") - 1);//区文件类型
                AName = AN + "." + AT;//连接文件名和类型
            }
            if (n > 0)
            {
                // n above 0 returns everything after the last backslash: D:\p\data gives data, and
                // a trailing backslash gives an empty string. A negative n returns an empty
                // string.
                AName = dir.Substring(dir.LastIndexOf("\\") + 1, dir.Length - dir.LastIndexOf("\\") - 1);//区文件夹名
            }
            return AName;

        }

        /// <summary>
        /// 根据相关文件的增减,同步数据库里文件记录的改变
        /// </summary>
        /// <param name="Olddir"></param>
        /// <param name="Newdir"></param>
        /// <param name="n"></param>
        public void DFiles_CleanUp(string Olddir, string Newdir, int n)
        {
            
            // n 1 rewrites NODEPATH from Olddir to Newdir; n 2 deletes rows whose NODEPATH is
            // Olddir. Both compare NODEPATH with the full path. Other n change
            // nothing.
            string strCom = "";
            switch (n)
            {// 不同的n 获得不同的文件名
                case 1://文件夹重命名
                    // Both paths go through SqlText, so quotes in names do not end the literals.
                    OledbHelper.getsqlcom("update raldeza_gkt1 set NODEPATH='" + SqlText(Newdir) + "' where NODEPATH = '" + SqlText(Olddir) + "'");
                    break;

                case 2: // 删/增文件
                    strCom = "delete raldeza_gkt1 where NODEPATH = '" + SqlText(Olddir) + "'";
                    OledbHelper.getsqlcom(strCom);
                    break;
            }
        }
        /// <summary>
        /// 文件类型没有问题 返回1
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public int Files_NameChar(KeyPressEventArgs e)
        {
            // Returns 0 when the typed character may not appear in a file name and 1 otherwise, so
            // a KeyPress handler can reject the character.
            int f = 1;
            char[] oInvalidChar = Path.GetInvalidFileNameChars();// 获取文件名中不允许的字符。
            foreach (char invalidChar in oInvalidChar)
            {
                if (invalidChar == e.KeyChar) { f = 0; break; }
            }
            // Backspace is char 8, which Windows lists among invalid file name characters, so it
            // is let through again to keep editing possible.
            if (e.KeyChar == 8) f = 1;
            return f;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string SqlText(string text)
        {
            // Doubling single quotes keeps text inside a quoted SQL literal: O'Neil becomes
            // O''Neil. Only quoted text goes through here; numeric ids are concatenated as they
            // are.
            return text == null ? "" : text.Replace("'", "''");
        }

        #endregion 目录管理

        #region  数据管理
        /// <summary>
        /// 编辑数据调用
        /// </summary>
        /// <param name="nob"></param>
        /// <param name="sender"></param>
        /// <param name="mark"></param>
        public void FileEdit_form(string nob, object sender, int mark)
        {
            Redact_T = nob;
            TreeNode node = new TreeNode();
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            DataSet DS = new DataSet();
            int ftype;
            // sender is cast to TreeView without a check. With nothing selected, the dialog still
            // opens and node stays an unattached TreeNode.
            if (((TreeView)sender).SelectedNode != null)
            {
                node = ((TreeView)sender).SelectedNode;
                Redact_N = ((TreeView)sender).SelectedNode.Text;
                Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
				DS = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE from raldeza_gkt1 where NODEID=" + Redact_M,"raldeza_gkt1");
                if (DS.Tables[0].Rows.Count == 0) return;
                Redact_D = DS.Tables[0].Rows[0][1].ToString();
                ftype = int.Parse(DS.Tables[0].Rows[0][2].ToString());
                // A non-file row (NODETYPE not 0) allows only add, mark 0; modify and delete need
                // a file row. For example, a folder with mark 1 returns here without a dialog.
                if (ftype != 0 && mark > 0) return;
            }
            F_GKT1添加文件 F_GKT1_addfile = new F_GKT1添加文件();
            FrmSetUp(F_GKT1_addfile);
            F_GKT1_addfile.Tag = mark;

            switch (mark)
            {
                case 0:
                    F_GKT1_addfile.Text = "添加文件";
                    break;
                case 1:
                    F_GKT1_addfile.Text = "修改文件";
                    break;
                case 2:
                    F_GKT1_addfile.Text = "删除文件";
                    break;
            }
            if (F_GKT1_addfile.ShowDialog() == DialogResult.OK)
            {
                switch (mark)
                {
                    case 0:
                        TreeNode anode1 = new TreeNode("");
                        // Each listed item becomes a child with the file image 2, and its Tag is
                        // parsed as an int.
                        for (int i = 0; i < ADD_LV.Items.Count; i++)
                        {
                            anode1 = new TreeNode(ADD_LV.Items[i].Text);
                            anode1.Tag = int.Parse(ADD_LV.Items[i].Tag.ToString());
                            anode1.ImageIndex = 2;
                            node.Nodes.Add(anode1);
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
            F_GKT1_addfile.Dispose();
        }
        #endregion 数据管理

        #region  数据输入输出
        /// <summary>
        /// 编辑项目调用
        /// </summary>
        /// <param name="nob"></param>
        /// <param name="sender"></param>
        /// <param name="mark"></param>
        public void GuideEdit_form(string nob, object sender, int mark)
        {
            Redact_T = nob;
            TreeNode node = new TreeNode();
            Redact_N = "";
            Redact_M = "";
            Redact_D = "";
            DataSet DS = new DataSet();
            int ftype;
            if (((TreeView)sender).SelectedNode != null)
            {
                node = ((TreeView)sender).SelectedNode;
                Redact_N = ((TreeView)sender).SelectedNode.Text;
                Redact_M = ((TreeView)sender).SelectedNode.Tag.ToString();
				DS = OledbHelper.getDataSet("select NODEID,NODEPATH,NODETYPE from raldeza_gkt1 where NODEID=" + Redact_M,"raldeza_gkt1");
                if (DS.Tables[0].Rows.Count == 0) return;
                Redact_D = DS.Tables[0].Rows[0][1].ToString();
                ftype = int.Parse(DS.Tables[0].Rows[0][2].ToString());
                // A file row (NODETYPE 0) allows only mark 2, and a row with NODETYPE above 0
                // allows every mark except 2. For example, a folder with mark 2 returns without a
                // dialog.
                if (ftype == 0 && mark != 2) return;
                if (ftype > 0 && mark == 2) return;
            }
            F_GKT1数据输入输出 F_GKT1_datadf = new F_GKT1数据输入输出();
            FrmSetUp(F_GKT1_datadf);
            // Unlike the other edit methods, this one sets no title; the form gets only the mark
            // in Tag.
            F_GKT1_datadf.Tag = mark;
            if (F_GKT1_datadf.ShowDialog() == DialogResult.OK)
            {
                // Only mark 0 changes the tree. The new node gets a blank child so that it can be
                // expanded and loaded by ADD_TreeNode.
                if (mark == 0)
                {
                    TreeNode anode1 = new TreeNode(Redact_N);
                    anode1.Tag = int.Parse(Redact_M);
                    anode1.ImageIndex = 0;
                    node.Nodes.Add(anode1);
                    anode1.Nodes.Add(new TreeNode(""));
                }

            }
            F_GKT1_datadf.Dispose();
        }
        #endregion 数据输入输出

        #region  查询文件

        /// <summary>
        /// 查询文件调用
        /// </summary>
        /// <param name="STV"></param>
        /// <param name="DLV"></param>
        /// <param name="FName"></param>
        public void Find_File(TreeView STV, ListView DLV, string FName)
        {
            STV.Dock = DockStyle.Fill;
            STV.Visible = true;
            DataSet ds = new DataSet();

            // Only an empty string is refused; a name made of spaces is still searched.
            if (FName == "")
            {
                MessageBox.Show("查找文件名不能为空。");
            }
            else
            {
				// Matches file rows (NODETYPE 0) whose name contains FName anywhere. No ORDER BY
				// is given, so ShowResultTree groups the rows in whatever order the query returns
				// them.
				ds =  OledbHelper.getDataSet("select * from raldeza_gkt1 where NODENAME like '%" + SqlText(FName) +"%' and NODETYPE=0","raldeza_gkt1");
				if (ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("没有查到相关文件。");
                }
                else  ShowResultTree(STV, ds.Tables[0]);
            }

        }


		//https://social.msdn.microsoft.com/Forums/windows/zh-CN/3ffdb0bb-ef0d-4ec7-8c4d-1a9e49f1f7fb/c-treeview-?forum=csharpgeneralzhcn //
        public void ShowResultTree(TreeView TV,DataTable table)
        {
            // Groups rows by column 3 into top-level nodes with one child per row. Column 2 is the
            // child text and column 0, as a string, its Tag; which fields these are depends on the
            // table's column order.
            int baseFolderCount=0;
            // Clearing TempNode makes the first row always start a group.
            TempNode = "";
            TV.Nodes.Clear();
            string[] BaseFolder = new string[table.Rows.Count];
            string[] BranchFile = new string[table.Rows.Count];
            TreeNode ANodeBase = null;
            TreeNode ANodeBranch = null;

            for (int i = 0; i < table.Rows.Count; i++)
            {

                BaseFolder[i] = table.Rows[i][3].ToString();
                BranchFile[i] = table.Rows[i][2].ToString();
                // This writes the static BaseNode, so after a search ShowTree skips its rebuild
                // until BaseNode is set to something other than the last key.
                BaseNode = BaseFolder[i].Trim();

                // Only consecutive equal keys share a node. Keys A, A, B give A with two children
                // and B with one, while A, B, A give three top-level nodes.
                if (BaseNode.Trim() != TempNode.Trim())
                {

                    ANodeBase = new TreeNode(BaseNode);
                    ANodeBranch = new TreeNode(BranchFile[i]);
                    ANodeBranch.Tag = table.Rows[i][0].ToString();
                    ANodeBase.Nodes.Add(ANodeBranch);
                    TempNode = BaseNode.Trim();
                    baseFolderCount = 0;

                }
                else
                {
                    ANodeBranch = new TreeNode(BranchFile[i]);
                    ANodeBranch.Tag = table.Rows[i][0].ToString();
                    ANodeBase.Nodes.Add(ANodeBranch);
                    baseFolderCount++;
                }
                // A group's node is added to TV once, at its first row, while baseFolderCount is
                // 0. Later children still appear because the same node object is already in the
                // tree.
                if (baseFolderCount == 0 || table.Rows.Count==1)
                {
                    TV.Nodes.Add(ANodeBase);
                }

            }

       }




        #endregion 查询文件
    }
}
