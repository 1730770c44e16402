/*
 * Builds three document pages at run time, one for each module, each a tool bar over a split with
 * the project list or folder tree on the left and the file list on the right. The constructor
 * binds each page's DocPage delegates to its module's Affair instance, so BuildPage and the click
 * handlers never name a module. Load fills every project list and then raises changeCursor.
 * Opening a project swaps the list for a tree that loads its nodes as they are opened, and
 * selecting a node refreshes the file list. Each edit button checks what kind of node is selected
 * before it calls the Affair edit and then refreshes the files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Zallavo.GKT1_logicfile;
using Zallavo.HFS_logicfile;
using Zallavo.PATM_logicfile;

namespace Zallavo
{
    /// <summary>
    /// 文档管理: one page per document module (GKT1, HFS, PATM with its 路由/配件/统计 tables). Each
    /// page lists the module's projects; opening one shows its folder tree, a chosen folder's files
    /// on the right, and the buttons run the module's *_Affair edits, whose dialogs keep the rows in
    /// the module's table and the files on the file service.
    /// </summary>
    public partial class FormDocumentManager : Office2007Form
    {
        /// <summary>
        /// It is static, so other code can tell whether a manager window is up; Load sets it and
        /// FormClosed clears it.
        /// </summary>
        public static bool IS_OPEN = false;

        /// <summary>Raised once the pages are filled (the caller set the wait cursor).</summary>
        public event ChangeCursor changeCursor;

        /// <summary>
        /// It is indexed by comboBoxPATM.SelectedIndex, so its order must match the combo's items:
        /// index 0 gives "Route".
        /// </summary>
        private static readonly string[] PatmTables = { "Route", "Fittings", "Statistic" };
        private GKT1_Affair gkt1 = new GKT1_Affair();
        private HFS_Affair hfs = new HFS_Affair();
        private PATM_Affair patm = new PATM_Affair();
        /// <summary>
        /// The order is GKT1, HFS, PATM; Load walks it to fill each page's project list.
        /// </summary>
        private DocPage[] pages;

        /// <summary>One page's controls and its module's calls.</summary>
        private class DocPage
        {
            /// <summary>
            /// The project list and the tree share one panel and both fill it, so visibility alone
            /// decides which shows; EditFolder and EditNode also go by that visibility.
            /// </summary>
            public ListView Projects = new ListView { Name = "lv_项目" };
            public TreeView Tree = new TreeView { Name = "tv_目录", HideSelection = false };
            public ListView Files = new ListView { Name = "lv_文件", View = View.Details };
            public TextBox FindText = new TextBox { Name = "tb_查找", Width = 100 };
            public Action<bool> ShowList;                  // true: the project list, false: the tree
            public Action<string> ShowTree;
            public Action<TreeNode> Expand;
            public Action<int, string> ShowFiles;
            /// <summary>
            /// Each is called as (code, control, mark); the button captions give mark 0 add, 1
            /// rename and 2 delete for projects and files, and 0 import, 1 export and 2 download
            /// for GuideEdit.
            /// </summary>
            public Action<string, object, int> ProjEdit, FileEdit, GuideEdit;
            public Action<string> Find;
        }

        public FormDocumentManager()
        {
            InitializeComponent();
            DocPage g = new DocPage(), h = new DocPage(), p = new DocPage();
            g.ShowList = list => gkt1.TreeAndList(g.Projects, g.Tree, list);
            // BaseNode is static on the Affair class, so it holds the project opened last through
            // that class.
            g.ShowTree = name => { GKT1_Affair.BaseNode = name; gkt1.TempNode = ""; gkt1.ShowTree(g.Tree, name); };
            g.Expand = node => gkt1.ADD_TreeNode(g.Tree, node);
            g.ShowFiles = (id, name) => gkt1.Show_AllFile(id, name, g.Files, 1);
            g.ProjEdit = gkt1.Proj_edit;
            g.FileEdit = gkt1.FileEdit_form;
            g.GuideEdit = gkt1.GuideEdit_form;
            g.Find = text => gkt1.Find_File(g.Tree, g.Projects, text);
            h.ShowList = list => hfs.Itemtoshow(h.Projects, h.Tree, h.Files, list);
            h.ShowTree = name => { HFS_Affair.BaseNode = name; hfs.TempNode = ""; hfs.ShowTree(h.Tree, name); };
            h.Expand = node => hfs.ADD_TreeNode(h.Tree, node);
            h.ShowFiles = (id, name) => hfs.Show_AllFile(id, name, h.Files, null, 1);
            h.ProjEdit = hfs.Proj_edit;
            h.FileEdit = hfs.FileEdit_form;
            h.GuideEdit = hfs.GuideEdit_form;
            h.Find = text => hfs.Find_File(h.Tree, h.Projects, text);
            // The PATM list and search read the combo index only when they run, so they follow
            // whichever table is chosen at that moment.
            p.ShowList = list => patm.Itemtoshow(p.Projects, p.Tree, p.Files, PatmTables[comboBoxPATM.SelectedIndex], list);
            p.ShowTree = name => { PATM_Affair.BaseNode = name; patm.TempNode = ""; patm.ShowTree(p.Tree, name); };
            p.Expand = node => patm.ADD_TreeNode(p.Tree, node);
            p.ShowFiles = (id, name) => patm.Show_AllFile(id, name, p.Files, null, 1);
            p.ProjEdit = patm.Proj_edit;
            p.FileEdit = patm.FileEdit_form;
            p.GuideEdit = patm.GuideEdit_form;
            p.Find = text => patm.Find_File(p.Tree, p.Projects, text, PatmTables[comboBoxPATM.SelectedIndex]);
            pages = new[] { g, h, p };
            BuildPage(tabPageGKT1, g, null);
            BuildPage(tabPageHFS, h, null);
            BuildPage(tabPagePATM, p, comboBoxPATM);
            // It is set before the handler below is attached, so this first selection lists
            // nothing; Load then fills the PATM list from the Route table.
            comboBoxPATM.SelectedIndex = 0;
            // Each later choice reloads the PATM project list for the newly chosen table.
            comboBoxPATM.SelectedIndexChanged += (s, e) => p.ShowList(true);
        }

        private void FormDocumentManager_Load(object sender, EventArgs e)
        {
            IS_OPEN = true;
            foreach (DocPage page in pages) page.ShowList(true);
            // It is raised only after all three lists are read; with no subscriber nothing
            // happens.
            if (changeCursor != null) changeCursor();
        }

        private void FormDocumentManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            IS_OPEN = false;
        }

        /// <summary>The page's tool bar over the project list / folder tree (left) and the file list (right).</summary>
        private void BuildPage(TabPage tab, DocPage p, Control extra)
        {
            // Each page gets its own ImageList; image 2 marks a file node, and EditNode tells
            // files from folders by that index.
            ImageList icons = Icons();
            p.Tree.ImageList = icons;
            p.Files.SmallImageList = icons;
            p.Files.Columns.Add("文件名", 300);
            SplitContainer split = new SplitContainer { Width = 940, SplitterDistance = 260, FixedPanel = FixedPanel.Panel1, Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(p.Tree);
            split.Panel1.Controls.Add(p.Projects);
            split.Panel2.Controls.Add(p.Files);
            p.Projects.Dock = p.Tree.Dock = p.Files.Dock = DockStyle.Fill;
            p.Projects.DoubleClick += (s, e) => OpenProject(p);
            p.Tree.BeforeExpand += (s, e) =>
            {
                // a node's children are read when it is first opened (ADD_NullTreeNode leaves an empty placeholder)
                if (e.Node.Tag != null && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "") p.Expand(e.Node);
            };
            // Selecting any node, including the root that OpenProject selects, reloads the file
            // list.
            p.Tree.AfterSelect += (s, e) => ShowFiles(p);

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            if (extra != null) bar.Controls.Add(extra);
            AddButton(bar, "项目列表", () => { p.Files.Items.Clear(); p.ShowList(true); });
            AddButton(bar, "打开项目", () => OpenProject(p));
            AddButton(bar, "新建", () => EditFolder(p, 0));
            AddButton(bar, "重命名", () => EditFolder(p, 1));
            AddButton(bar, "删除", () => EditFolder(p, 2));
            // Upload needs a folder selected (file false), while rename and delete need a file; in
            // the GuideEdit row below, only download needs a file.
            AddButton(bar, "上传文件", () => EditNode(p, p.FileEdit, "W", 0, false));
            AddButton(bar, "重命名文件", () => EditNode(p, p.FileEdit, "W", 1, true));
            AddButton(bar, "删除文件", () => EditNode(p, p.FileEdit, "W", 2, true));
            AddButton(bar, "导入文件夹", () => EditNode(p, p.GuideEdit, "F", 0, false));
            AddButton(bar, "导出文件夹", () => EditNode(p, p.GuideEdit, "F", 1, false));
            AddButton(bar, "下载文件", () => EditNode(p, p.GuideEdit, "F", 2, true));
            bar.Controls.Add(p.FindText);
            AddButton(bar, "查找", () =>
            {
                p.Find(p.FindText.Text.Trim());
                // Hiding the list makes the tree the visible side, so the edit buttons accept its
                // nodes; giving each second-level node image 2 lets EditNode treat it as a file
                // for rename, delete and download.
                p.Projects.Visible = false;
                // the results are files, grouped under their folder's path
                foreach (TreeNode group in p.Tree.Nodes)
                    foreach (TreeNode n in group.Nodes) n.ImageIndex = 2;
            });
            // The split is added before the bar because WinForms docks in reverse z-order: the
            // bar, added later, takes the top edge first and the split fills what remains.
            tab.Controls.Add(split);
            tab.Controls.Add(bar);
        }

        private static void AddButton(FlowLayoutPanel bar, string text, Action click)
        {
            ButtonX button = new ButtonX { Name = "bt_" + text, Text = text, AutoSize = true };
            button.Click += (s, e) => click();
            bar.Controls.Add(button);
        }

        /// <summary>0 a folder, 2 a file (the image indexes the Affair classes give the nodes).</summary>
        private static ImageList Icons()
        {
            ImageList list = new ImageList { ImageSize = new Size(16, 16) };
            // Indexes 0 and 1 are both folder-coloured; 2 is the white file icon.
            Color[] colors = { Color.Goldenrod, Color.Goldenrod, Color.White };
            foreach (Color c in colors)
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics gr = Graphics.FromImage(b))
                {
                    gr.FillRectangle(new SolidBrush(c), 2, 3, 12, 11);
                    // DrawRectangle spans one pixel past its width and height, so 11 by 10
                    // outlines exactly the 12 by 11 fill, x 2 to 13 and y 3 to 13.
                    gr.DrawRectangle(Pens.DimGray, 2, 3, 11, 10);
                }
                list.Images.Add(b);
            }
            return list;
        }

        /// <summary>The chosen project's folder tree, its root selected.</summary>
        private void OpenProject(DocPage p)
        {
            if (p.Projects.SelectedItems.Count == 0) return;
            // The text of the first selected item is the project name passed to ShowTree.
            p.ShowTree(p.Projects.SelectedItems[0].Text);
            p.ShowList(false);
            if (p.Tree.Nodes.Count == 0) return;
            // Expanding the root raises BeforeExpand, which loads its children the first time;
            // selecting it then raises AfterSelect, which shows its files.
            p.Tree.Nodes[0].Expand();
            p.Tree.SelectedNode = p.Tree.Nodes[0];
        }

        private void ShowFiles(DocPage p)
        {
            p.Files.Items.Clear();
            TreeNode node = p.Tree.SelectedNode;
            // Tag is parsed as the node's integer id; a node with no Tag leaves the file list
            // empty.
            if (node != null && node.Tag != null) p.ShowFiles(int.Parse(node.Tag.ToString()), node.Text);
        }

        /// <summary>Add, rename or delete a project (list shown) or the chosen folder (tree shown).</summary>
        private void EditFolder(DocPage p, int mark)
        {
            // With the project list showing, mark 0 creates a project and needs no selection, but
            // rename and delete need one; with the tree showing, the edit goes through EditNode to
            // the selected folder.
            if (p.Projects.Visible)
            {
                if (mark > 0 && p.Projects.SelectedItems.Count == 0)
                {
                    MessageBox.Show("请选择项目。");
                    return;
                }
                p.ProjEdit("T", p.Projects, mark);
            }
            else
                EditNode(p, p.ProjEdit, "F", mark, false);
        }

        /// <summary>Runs an Affair edit on the chosen tree node, which must be a file (file true) or a folder.</summary>
        private void EditNode(DocPage p, Action<string, object, int> edit, string nob, int mark, bool file)
        {
            // While the project list shows, the tree's old selection is ignored and the message
            // below appears.
            TreeNode node = p.Tree.Visible ? p.Tree.SelectedNode : null;
            // Image 2 means a file, so file operations reject folders and folder operations reject
            // files; for example, 删除文件 on a folder node shows 请在目录中选择文件。
            if (node == null || node.Tag == null || (node.ImageIndex == 2) != file)
            {
                MessageBox.Show(file ? "请在目录中选择文件。" : "请在目录中选择文件夹。");
                return;
            }
            // The Affair gets the whole tree and works on its selection; the file list is then
            // reread to show the result.
            edit(nob, p.Tree, mark);
            ShowFiles(p);
        }
    }
}
