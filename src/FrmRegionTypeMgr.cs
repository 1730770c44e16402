/*
 * Shows raldeza_regiontype as a tree and edits it. reload reads every row and rebuilds everything
 * under the fixed root from the parent column, working recursively. Selecting a node copies its
 * name into the text box, which the add and rename buttons read. Delete gathers the ids of the
 * selected subtree and removes them in one statement. Every change goes through execute, which
 * reloads on success, so node Tags always hold ids from the latest read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 部门类型管理：raldeza_regiontype 的类型树（parent 为上级类型，-1 为顶层），添加、改名和删除（连同下级）。
    /// 每个节点的 Tag 为类型 id，根节点为 "-1"，同 FrmRegionMgr。
    /// </summary>
    public partial class FrmRegionTypeMgr : Office2007Form
    {
        public FrmRegionTypeMgr()
        {
            InitializeComponent();
        }

        private void FrmRegionTypeMgr_Load(object sender, EventArgs e)
        {
            reload();
        }

        private void reload()
        {
            DataTable dt = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                "select \"id\",\"name\",\"parent\" from raldeza_regiontype order by \"id\"").Tables[0];
            TreeNode root = treeView1.Nodes[0];
            // Only the root's children are cleared. The root comes from the designer with Tag "-1"
            // and is kept, so top-level types are the rows whose parent is -1.
            root.Nodes.Clear();
            addChildren(root, dt);
            root.ExpandAll();
        }

        private void addChildren(TreeNode parentNode, DataTable dt)
        {
            // The filter is built from the Tag; for example, the root gives "[parent]=-1". Each
            // match becomes a child node, and the recursion then fills that child's own children.
            // A row whose parent is not a loaded id, and is not -1, never appears in the tree.
            foreach (DataRow dr in dt.Select("[parent]=" + parentNode.Tag))
            {
                TreeNode node = new TreeNode(dr["name"].ToString().Trim());
                // The id is stored as a string so the filter above can append it directly.
                node.Tag = dr["id"].ToString();
                parentNode.Nodes.Add(node);
                addChildren(node, dt);
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root has no parent, so selecting it empties the box, ready for a new top-level
            // name.
            textBoxX1.Text = e.Node.Parent == null ? "" : e.Node.Text;
        }

        // 添加: a new type under the selected one (the root gives a top-level type).
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (!FrmRowEditBase.NameGiven(textBoxX1, "类型"))
                return;
            // With nothing selected, the insert gets parent -1.
            TreeNode parentNode = treeView1.SelectedNode ?? treeView1.Nodes[0];
            execute("insert into raldeza_regiontype(\"name\",\"parent\") values(:name,:parent)",
                new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("parent", Convert.ToInt32(parentNode.Tag)));
        }

        // 修改: renames the selected type.
        private void buttonX3_Click(object sender, EventArgs e)
        {
            // The root is refused here because its -1 matches no row.
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show("请选择部门类型！", "提示");
                return;
            }
            if (!FrmRowEditBase.NameGiven(textBoxX1, "类型"))
                return;
            execute("update raldeza_regiontype set \"name\"=:name where \"id\"=:id",
                new OracleParameter("name", textBoxX1.Text.Trim()), new OracleParameter("id", Convert.ToInt32(treeView1.SelectedNode.Tag)));
        }

        // 删除: the selected type and every type below it.
        private void buttonX4_Click(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null || treeView1.SelectedNode.Parent == null)
            {
                MessageBox.Show("请选择部门类型！", "提示");
                return;
            }
            if (MessageBox.Show("是否删除该类型及其下级类型？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            List<string> ids = new List<string>();
            collectIds(treeView1.SelectedNode, ids);
            // Selecting type 3, whose child is 7 and grandchild is 9, gives "in (3,7,9)".
            execute("delete from raldeza_regiontype where \"id\" in (" + string.Join(",", ids.ToArray()) + ")");
        }

        // The tree holds only ids read from the table, so they go into the SQL as numbers.
        private void collectIds(TreeNode node, List<string> ids)
        {
            // The node's own id goes in first, followed by each child's subtree in order.
            ids.Add(Convert.ToInt32(node.Tag).ToString());
            foreach (TreeNode child in node.Nodes)
                collectIds(child, ids);
        }

        private void execute(string sql, params OracleParameter[] parameters)
        {
            try
            {
                // The same call serves insert, update and delete, and its return value is ignored.
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql, parameters);
                reload();
            }
            catch (Exception ex)
            {
                // On failure the tree keeps its old nodes because reload is skipped.
                MessageBox.Show("保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
