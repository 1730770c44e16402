/*
 * Lets the user link each department to a department type by showing two trees side by side:
 * treeView1 is built from raldeza_regiontype and treeView2 from raldeza_region, each loaded
 * recursively by following the "parent" column from rows whose parent is -1. Left-clicking a
 * department reads its "rid" and highlights the matching type in treeView1, and the 应用 button
 * writes the selected type's id back into that department's "rid". Right-clicking a department
 * opens a context menu that adds or edits through FrmRegion and then reloads treeView2, or deletes
 * rows directly. Node Tags hold the row id as a string and are parsed with Convert.ToInt32
 * wherever SQL is built.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace Zallavo
{
    public class FrmRegionMgr : Office2007Form
    {
        private IContainer components = null;
        /// <summary>
        /// Holds the treeView1 node that treeView1_AfterSelect last made bold and blue, so the next
        /// selection can set it back to regular black; preNode1 does the same for treeView2.
        /// </summary>
        private TreeNode preNode = null;
        private TreeNode preNode1 = null;
        public FrmRegionMgr()
        {
            InitializeComponent();
        }

        TreeView treeView2;
        private LabelX labelX2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 添加部门类型ToolStripMenuItem;
        private ToolStripMenuItem 修改部门类型信息ToolStripMenuItem;
        private ToolStripMenuItem 删除部门类型信息ToolStripMenuItem;
        private TreeView treeView1;
        private LabelX labelX1;
        private ButtonX buttonX1;
        private ButtonX buttonX2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each tree gets one root whose Tag is "-1", the same value the top-level queries use for
        /// "parent", and the handlers recognise a root by its Text ("部门类型" or "部门信息"). The context
        /// menu is not attached to a control here; treeView2_NodeMouseClick shows it with an
        /// explicit Show call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TreeNode treeNode1 = new TreeNode("部门信息");
            TreeNode treeNode2 = new TreeNode("部门类型");
            this.treeView2 = new TreeView();
            this.labelX2 = new LabelX();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.添加部门类型ToolStripMenuItem = new ToolStripMenuItem();
            this.修改部门类型信息ToolStripMenuItem = new ToolStripMenuItem();
            this.删除部门类型信息ToolStripMenuItem = new ToolStripMenuItem();
            this.treeView1 = new TreeView();
            this.labelX1 = new LabelX();
            this.buttonX1 = new ButtonX();
            this.buttonX2 = new ButtonX();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView2
            // 
            this.treeView2.Location = new Point(207, 42);
            this.treeView2.Name = "treeView2";
            treeNode1.Name = "部门信息";
            treeNode1.Tag = "-1";
            treeNode1.Text = "部门信息";
            this.treeView2.Nodes.AddRange(new TreeNode[] { treeNode1 });
            this.treeView2.Size = new Size(172, 265);
            this.treeView2.TabIndex = 1;
            this.treeView2.AfterSelect += new TreeViewEventHandler(this.treeView2_AfterSelect);
            this.treeView2.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseClick);
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(207, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(121, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "部门信息列表：";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.添加部门类型ToolStripMenuItem,
                this.修改部门类型信息ToolStripMenuItem,
                this.删除部门类型信息ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(153, 70);
            this.contextMenuStrip1.Text = "添加部门类型";
            // 
            // 添加部门类型ToolStripMenuItem
            // 
            this.添加部门类型ToolStripMenuItem.Name = "添加部门类型ToolStripMenuItem";
            this.添加部门类型ToolStripMenuItem.Size = new Size(152, 22);
            this.添加部门类型ToolStripMenuItem.Text = "添加部门";
            this.添加部门类型ToolStripMenuItem.Click += new EventHandler(this.添加部门类型ToolStripMenuItem_Click);
            // 
            // 修改部门类型信息ToolStripMenuItem
            // 
            this.修改部门类型信息ToolStripMenuItem.Name = "修改部门类型信息ToolStripMenuItem";
            this.修改部门类型信息ToolStripMenuItem.Size = new Size(152, 22);
            this.修改部门类型信息ToolStripMenuItem.Text = "修改部门信息";
            this.修改部门类型信息ToolStripMenuItem.Click += new EventHandler(this.修改部门类型信息ToolStripMenuItem_Click);
            // 
            // 删除部门类型信息ToolStripMenuItem
            // 
            this.删除部门类型信息ToolStripMenuItem.Name = "删除部门类型信息ToolStripMenuItem";
            this.删除部门类型信息ToolStripMenuItem.Size = new Size(152, 22);
            this.删除部门类型信息ToolStripMenuItem.Text = "删除部门信息";
            this.删除部门类型信息ToolStripMenuItem.Click += new EventHandler(this.删除部门类型信息ToolStripMenuItem_Click);
            // 
            // treeView1
            // 
            this.treeView1.Location = new Point(12, 42);
            this.treeView1.Name = "treeView1";
            treeNode2.Name = "部门类型";
            treeNode2.Tag = "-1";
            treeNode2.Text = "部门类型";
            this.treeView1.Nodes.AddRange(new TreeNode[] { treeNode2 });
            this.treeView1.Size = new Size(179, 265);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(12, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(121, 23);
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "部门类型列表：";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = (eButtonColor)3;
            this.buttonX1.Location = new Point(116, 321);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 23);
            this.buttonX1.Style = (eDotNetBarStyle)9;
            this.buttonX1.TabIndex = 4;
            this.buttonX1.Text = "应用";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = (eButtonColor)3;
            this.buttonX2.Location = new Point(207, 321);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(75, 23);
            this.buttonX2.Style = (eDotNetBarStyle)9;
            this.buttonX2.TabIndex = 4;
            this.buttonX2.Text = "关闭";
            this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
            // 
            // FrmRegionMgr
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(392, 353);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.treeView2);
            this.Controls.Add(this.labelX2);
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmRegionMgr";
            this.ShowIcon = false;
            this.Text = "部门管理";
            this.Load += new EventHandler(this.FrmRegionMgr_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Needs a selection in both trees, and silently does nothing when the treeView1 root is
        /// selected. The treeView2 selection becomes the new department's parent, so a selected
        /// root passes -1 and adds a top-level department.
        /// </summary>
        private void 添加部门类型ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("请选择部门类型！");
                return;
            }
            if (treeView2.SelectedNode == null)
            {
                MessageBox.Show("请选择部门！");
                return;
            }
            if (treeView1.SelectedNode.Text == "部门类型")
                return;
            FrmRegion frm = new FrmRegion(Convert.ToInt32(treeView1.SelectedNode.Tag.ToString()), Convert.ToInt32(treeView2.SelectedNode.Tag.ToString()),-1,"");
            // Only an OK result triggers the reload. If the reload query returns no rows, the
            // existing children are left in place because Clear runs only inside the row check.
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Rebuilds every child of the treeView2 root from scratch. The previously selected
                // TreeNode objects are dropped, so preNode1 keeps a reference to a node that is no
                // longer in the tree.
                string strSql = string.Format("select \"id\",\"name\" from raldeza_region where \"parent\" = -1");
                DataTable dt = OledbHelper.QueryTable(strSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    treeView2.Nodes[0].Nodes.Clear();
                    foreach (DataRow dr in dt.Rows)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = dr[1].ToString().Trim();
                        node.Tag = dr[0].ToString();
                        treeView2.Nodes[0].Nodes.Add(node);
                        GetChildNode1(node);
                    }
                    treeView2.Nodes[0].ExpandAll();
                }
            }
        }

        /// <summary>
        /// Unlike the add handler, this one does not skip the treeView1 root. FrmRegion receives
        /// the type id, the parent department id, the department's own id and its current text.
        /// </summary>
        private void 修改部门类型信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("请选择部门类型！");
                return;
            }
            if (treeView2.SelectedNode == null)
            {
                MessageBox.Show("请选择部门！");
                return;
            }
            // The second argument comes from the selected node's Parent. For a top-level
            // department, the parent is the root, whose Tag is "-1".
            FrmRegion frm = new FrmRegion(Convert.ToInt32(treeView1.SelectedNode.Tag.ToString()), Convert.ToInt32(treeView2.SelectedNode.Parent.Tag.ToString()), Convert.ToInt32(treeView2.SelectedNode.Tag.ToString()),treeView2.SelectedNode.Text);
            DialogResult result = frm.ShowDialog();
            if (result == DialogResult.OK)
            {
                string strSql = string.Format("select \"id\",\"name\" from raldeza_region where \"parent\" = -1");
                DataTable dt = OledbHelper.QueryTable(strSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    treeView2.Nodes[0].Nodes.Clear();
                    foreach (DataRow dr in dt.Rows)
                    {
                        TreeNode node = new TreeNode();
                        node.Text = dr[1].ToString().Trim();
                        node.Tag = dr[0].ToString();
                        treeView2.Nodes[0].Nodes.Add(node);
                        GetChildNode1(node);
                    }
                    treeView2.Nodes[0].ExpandAll();
                }
            }
        }
        /// <summary>
        /// Fills the children of both trees under their design-time roots and expands them. Each
        /// top-level row starts one recursive descent, so the number of queries equals the number
        /// of rows plus the top-level query.
        /// </summary>
        private void FrmRegionMgr_Load(object sender, EventArgs e)
        {
            string strSql = string.Format("select \"id\",\"name\" from raldeza_regiontype where \"parent\" = -1");
            DataTable dt = OledbHelper.QueryTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr[1].ToString().Trim();
                    node.Tag = dr[0].ToString();
                    treeView1.Nodes[0].Nodes.Add(node);
                    GetChildNode(node);
                }
                treeView1.Nodes[0].ExpandAll();
            }

            string strSql1 = string.Format("select \"id\",\"name\" from raldeza_region where \"parent\" = -1");
            DataTable dt1 = OledbHelper.QueryTable(strSql1);
            if (dt1 != null && dt1.Rows.Count > 0)
            {
                foreach (DataRow dr in dt1.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr[1].ToString().Trim();
                    node.Tag = dr[0].ToString();
                    treeView2.Nodes[0].Nodes.Add(node);
                    GetChildNode1(node);
                }
                treeView2.Nodes[0].ExpandAll();
            }
        }
        /// <summary>
        /// Depth-first build of the type tree. It queries raldeza_regiontype for rows whose parent
        /// equals this node's id, adds each row as a child and recurses into it, and the recursion
        /// stops at a node whose query returns no rows.
        /// </summary>
        private void GetChildNode(TreeNode ParentNode)
        {
            string strSql = string.Format("select \"id\",\"name\" from raldeza_regiontype where \"parent\" ={0}", Convert.ToInt32(ParentNode.Tag.ToString()));
            DataTable dt = OledbHelper.QueryTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr[1].ToString().Trim();
                    node.Tag = dr[0].ToString();
                    ParentNode.Nodes.Add(node);
                    GetChildNode(node);
                }
            }
        }
        /// <summary>
        /// Same depth-first build as GetChildNode, but against raldeza_region for the department
        /// tree.
        /// </summary>
        private void GetChildNode1(TreeNode ParentNode)
        {
            string strSql = string.Format("select \"id\",\"name\" from raldeza_region where \"parent\" ={0}", Convert.ToInt32(ParentNode.Tag.ToString()));
            DataTable dt = OledbHelper.QueryTable(strSql);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode node = new TreeNode();
                    node.Text = dr[1].ToString().Trim();
                    node.Tag = dr[0].ToString();
                    ParentNode.Nodes.Add(node);
                    GetChildNode1(node);
                }
            }
        }
        /// <summary>
        /// Searches the descendants of node, depth first, for a Tag equal to tag, resetting each
        /// visited node to regular black along the way. On a match it selects and highlights that
        /// node in treeView1, whatever tree node belongs to. The return only ends the current
        /// level, so the caller's loop keeps going.
        /// </summary>
        private void getSelectedNode(TreeNode node, string tag)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                TreeNode cheakNode = node.Nodes[i];
                cheakNode.NodeFont = new Font("宋体", 9f, FontStyle.Regular);
                cheakNode.ForeColor = Color.Black;
                if (cheakNode.Tag.ToString() == tag)
                {
                    this.treeView1.SelectedNode = cheakNode;
                    cheakNode.NodeFont = new Font("宋体", 9f, FontStyle.Bold);
                    cheakNode.ForeColor = Color.Blue;
                    return;
                }
                else
                    getSelectedNode(cheakNode, tag);
            }
        }

        /// <summary>
        /// Requires a non-root node in both trees. It stores the selected type id as the selected
        /// department's "rid"; the affected-row count is not acted on, and any exception is passed
        /// to LogError.PublishError instead of being shown.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("请选择部门类型！");
                return;
            }
            if (treeView2.SelectedNode == null)
            {
                MessageBox.Show("请选择部门！");
                return;
            }
            if (treeView1.SelectedNode.Text == "部门类型" || treeView2.SelectedNode.Text == "部门信息")
                return;
            try
            {
                string sql = " update raldeza_region set \"rid\" = " + Convert.ToInt32(treeView1.SelectedNode.Tag.ToString()) + " where \"id\" =" + Convert.ToInt32(treeView2.SelectedNode.Tag.ToString());
                if (OledbHelper.sqlExecuteNonQuery(sql) > 0)
                {
                }
            }
            catch (Exception ex) {LogError.PublishError(ex); }
        }

        /// <summary>
        /// Bolds and colours the newly selected node and restores the previous one. The identity
        /// check keeps a reselected node from being reset and then bolded again.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = this.treeView1.SelectedNode;
            if (node != null)
            {
                if (preNode != null)
                {
                    if (preNode != node)
                    {
                        preNode.NodeFont = new Font("宋体", 9f, FontStyle.Regular);
                        preNode.ForeColor = Color.Black;
                    }
                }
                node.NodeFont = new Font("宋体", 9f, FontStyle.Bold);
                node.ForeColor = Color.Blue;
                preNode = node;
            }
        }

        /// <summary>
        /// Assigns SelectedNode from the clicked node first, because a WinForms TreeView does not
        /// select on a right click; this also fires treeView2_AfterSelect before the branching
        /// below.
        /// </summary>
        private void treeView2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView2.SelectedNode = e.Node;
            if (e.Button == MouseButtons.Left)
            {
                if (treeView2.SelectedNode.Text != "部门信息")
                {
                    //1.查找归属子类型
                    string strSql = string.Format("select \"rid\" from raldeza_region where \"id\"={0}", Convert.ToInt32(treeView2.SelectedNode.Tag.ToString()));
                    // The query returns the department's "rid", which is then matched as a string
                    // against the treeView1 Tags. For example, rid 7 matches the node whose Tag is
                    // "7".
                    DataTable dt = OledbHelper.QueryTable(strSql);
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        // Each top-level type node is reset, and its subtree is searched if it is
                        // not the match. The break ends the loop only on a top-level match; a
                        // deeper match lets the loop continue resetting the remaining top-level
                        // nodes without changing the selection.
                        for (int i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
                        {
                            TreeNode cheakNode = treeView1.Nodes[0].Nodes[i];
                            cheakNode.NodeFont = new Font("宋体", 9f, FontStyle.Regular);
                            cheakNode.ForeColor = Color.Black;
                            if (cheakNode.Tag.ToString() == dt.Rows[0][0].ToString())
                            {
                                this.treeView1.SelectedNode = cheakNode;
                                cheakNode.NodeFont = new Font("宋体", 9f, FontStyle.Bold);
                                cheakNode.ForeColor = Color.Blue;
                                break;
                            }
                            else
                                getSelectedNode(cheakNode, dt.Rows[0][0].ToString());

                        }
                    }
                }
                else
                {
                    // Clicking the department root clears the type selection. The font is reset by
                    // hand here, and preNode still points to the cleared node.
                    TreeNode cheakNode = treeView1.SelectedNode;
                    if (cheakNode != null)
                    {
                        cheakNode.NodeFont = new Font("宋体", 9f, FontStyle.Regular);
                        cheakNode.ForeColor = Color.Black;
                        treeView1.SelectedNode = null;
                    }
                }


            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right-clicking the root leaves only the add item visible, so edit and delete are
                // offered only for real departments.
                if (treeView2.SelectedNode != null && treeView2.SelectedNode.Text != "部门信息")
                {
                    添加部门类型ToolStripMenuItem.Visible = true;
                    删除部门类型信息ToolStripMenuItem.Visible = true;
                    修改部门类型信息ToolStripMenuItem.Visible = true;
                }
                else
                {
                    添加部门类型ToolStripMenuItem.Visible = true;
                    删除部门类型信息ToolStripMenuItem.Visible = false;
                    修改部门类型信息ToolStripMenuItem.Visible = false;
                }
                this.contextMenuStrip1.Show(treeView2, e.X, e.Y);
            }
            // Repaints treeView1 so that font and colour changes made to nodes that were not
            // reselected become visible.
            treeView1.Refresh();
        }

        /// <summary>
        /// Mirrors treeView1_AfterSelect for treeView2, using preNode1.
        /// </summary>
        private void treeView2_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = this.treeView2.SelectedNode;
            if (node != null)
            {
                if (preNode1 != null)
                {
                    if (preNode1 != node)
                    {
                        preNode1.NodeFont = new Font("宋体", 9f, FontStyle.Regular);
                        preNode1.ForeColor = Color.Black;
                    }
                }
                node.NodeFont = new Font("宋体", 9f, FontStyle.Bold);
                node.ForeColor = Color.Blue;
                preNode1 = node;
            }
        }

        /// <summary>
        /// Deletes the department row by id. Only when that delete affects a row does it also
        /// delete rows whose "parent" equals that id, remove the node and its child nodes from
        /// treeView2, and report success; when no row is affected, nothing is shown.
        /// </summary>
        private void 删除部门类型信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeView2.SelectedNode == null)
            {
                MessageBox.Show("请选择部门！");
                return;
            }

            string strSql = "delete from raldeza_region where id =" + Convert.ToInt32(treeView2.SelectedNode.Tag.ToString());
            if (OledbHelper.sqlExecuteNonQuery(strSql) > 0)
            {
                strSql = "delete from raldeza_region where \"parent\" =" + Convert.ToInt32(treeView2.SelectedNode.Tag.ToString());
                OledbHelper.sqlExecuteNonQuery(strSql);
                treeView2.SelectedNode.Remove();
                MessageBox.Show("删除成功！");
            }
        }

        /// <summary>
        /// Selects on any mouse button so that a right click also moves the selection, which fires
        /// treeView1_AfterSelect for highlighting.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            treeView1.SelectedNode = e.Node;
        }

        /// <summary>
        /// Closing does not apply the pending selection; only buttonX1 writes "rid".
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
