/*
 * Builds a tool window with two check-box trees side by side: the left one lists the layers and
 * terrains of the first globe control passed to the constructor, and the right one those of the
 * second. On load, each tree gets a layer root and a terrain root. Each layer root gets category
 * nodes read from an XML settings file beside the executable, plus two fixed categories.
 * RefreshLayerAndTerrainTree then files every globe layer under a category by matching substrings
 * of its name. Checking a node sets Visible on the layer or terrain in its Tag, refreshes that
 * globe, pushes the state to its descendants and recomputes its ancestors. Context-menu handlers
 * take the clicked node from the menu's Tag and act on the layer or terrain it stands for.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeoScene.Engine;
using GeoScene.Globe;
using GeoScene.Data;
using System.Xml;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// FrmLayerControl 的摘要说明。
    /// </summary>
    public class FrmLayerControl : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Left tree; every layer or terrain it shows, and every action it triggers, belongs to
        /// globeControl1.
        /// </summary>
        private System.Windows.Forms.TreeView layerTree1;
        private IContainer components = null;
        /// <summary>
        /// The unsuffixed root nodes belong to layerTree2 and globeControl2, while the ones ending
        /// in 1 belong to layerTree1 and globeControl1.
        /// </summary>
        private TreeNode terrainManagerNode = null;
        private TreeNode layerManagerNode = null;
        private TreeNode terrainManagerNode1 = null;
        private TreeNode layerManagerNode1 = null;

        List<string> listGroupName = new List<string>();

        /// <summary>
        /// Stores the two globes after the designer code has run; Load reads them, so they must be
        /// set before the form is shown.
        /// </summary>
        public FrmLayerControl(TreeView t,GSOGlobeControl ctl1,GSOGlobeControl ctl2)
        {
            InitializeComponent();
            this.globeControl1 = ctl1;
            this.globeControl2 = ctl2;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container, which owns the two context menus created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView layerTree2;
        private System.Windows.Forms.ContextMenuStrip layerNodeContexMenu;
        private System.Windows.Forms.ToolStripMenuItem FeatureAddLayerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LayerSelectableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LayerEditableMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveLayerMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem 移除图层ToolStripMenuItem;
        private TreeView treeView1;
        private GSOGlobeControl globeControl1;
        private GSOGlobeControl globeControl2;

        /// <summary>
        /// Designer layout: a split container with a tree in each half, and two context menus. Both
        /// menus hold the same four actions; the second also has a remove item. Each tree's
        /// AfterCheck and the form's Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layerTree1 = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.layerTree2 = new System.Windows.Forms.TreeView();
            this.layerNodeContexMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FeatureAddLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LayerSelectableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LayerEditableMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveLayerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.移除图层ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.layerNodeContexMenu.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layerTree1
            // 
            this.layerTree1.CheckBoxes = true;
            this.layerTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerTree1.ItemHeight = 16;
            this.layerTree1.Location = new System.Drawing.Point(0, 0);
            this.layerTree1.Name = "layerTree1";
            this.layerTree1.Size = new System.Drawing.Size(173, 315);
            this.layerTree1.TabIndex = 2;
            this.layerTree1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.layerTree1_AfterCheck);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.layerTree1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.layerTree2);
            this.splitContainer1.Size = new System.Drawing.Size(345, 315);
            this.splitContainer1.SplitterDistance = 173;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 3;
            // 
            // layerTree2
            // 
            this.layerTree2.CheckBoxes = true;
            this.layerTree2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerTree2.ItemHeight = 16;
            this.layerTree2.Location = new System.Drawing.Point(0, 0);
            this.layerTree2.Name = "layerTree2";
            this.layerTree2.Size = new System.Drawing.Size(171, 315);
            this.layerTree2.TabIndex = 3;
            this.layerTree2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.layerTree2_AfterCheck);
            // 
            // layerNodeContexMenu
            // 
            this.layerNodeContexMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FeatureAddLayerMenuItem,
            this.LayerSelectableMenuItem,
            this.LayerEditableMenuItem,
            this.SaveLayerMenuItem});
            this.layerNodeContexMenu.Name = "layerNodeContexMenu";
            this.layerNodeContexMenu.Size = new System.Drawing.Size(125, 92);
            // 
            // FeatureAddLayerMenuItem
            // 
            this.FeatureAddLayerMenuItem.Name = "FeatureAddLayerMenuItem";
            this.FeatureAddLayerMenuItem.Size = new System.Drawing.Size(124, 22);
            this.FeatureAddLayerMenuItem.Text = "目标图层";
            this.FeatureAddLayerMenuItem.Click += new System.EventHandler(this.FeatureAddLayerMenuItem_Click);
            // 
            // LayerSelectableMenuItem
            // 
            this.LayerSelectableMenuItem.Name = "LayerSelectableMenuItem";
            this.LayerSelectableMenuItem.Size = new System.Drawing.Size(124, 22);
            this.LayerSelectableMenuItem.Text = "可选择";
            this.LayerSelectableMenuItem.Click += new System.EventHandler(this.LayerSelectableMenuItem_Click);
            // 
            // LayerEditableMenuItem
            // 
            this.LayerEditableMenuItem.Name = "LayerEditableMenuItem";
            this.LayerEditableMenuItem.Size = new System.Drawing.Size(124, 22);
            this.LayerEditableMenuItem.Text = "可编辑";
            this.LayerEditableMenuItem.Click += new System.EventHandler(this.LayerEditableMenuItem_Click);
            // 
            // SaveLayerMenuItem
            // 
            this.SaveLayerMenuItem.Name = "SaveLayerMenuItem";
            this.SaveLayerMenuItem.Size = new System.Drawing.Size(124, 22);
            this.SaveLayerMenuItem.Text = "保存";
            this.SaveLayerMenuItem.Click += new System.EventHandler(this.SaveLayerMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.移除图层ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.contextMenuStrip1.Name = "layerNodeContexMenu";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 114);
            // 
            // 移除图层ToolStripMenuItem
            // 
            this.移除图层ToolStripMenuItem.Name = "移除图层ToolStripMenuItem";
            this.移除图层ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.移除图层ToolStripMenuItem.Text = "移除图层";
            this.移除图层ToolStripMenuItem.Click += new System.EventHandler(this.移除图层ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "目标图层";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem2.Text = "可选择";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem3.Text = "可编辑";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem4.Text = "保存";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // FrmLayerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 315);
            this.Controls.Add(this.splitContainer1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmLayerControl";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "图层控制";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmLayerControl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.layerNodeContexMenu.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Rebuilds both trees from scratch each time the form loads.
        /// </summary>
        private void FrmLayerControl_Load(object sender, System.EventArgs e)
        {
            // Clearing first fixes the root order: Nodes[0] is the layer root and Nodes[1] the
            // terrain root, because the layer root is added before the terrain root below.
            // RefreshLayerAndTerrainTree indexes the roots by these positions.
            layerTree1.Nodes.Clear();
            layerTree2.Nodes.Clear();
            layerManagerNode1 = new TreeNode();
            layerManagerNode1.ImageIndex = 0;
            layerManagerNode1.SelectedImageIndex = 0;
            layerManagerNode1.Checked = false;
            layerManagerNode1.Text = "图层管理";
            layerTree1.Nodes.Add(layerManagerNode1);

            layerManagerNode = new TreeNode();
            layerManagerNode.ImageIndex = 0;
            layerManagerNode.SelectedImageIndex = 0;
            layerManagerNode.Checked = false;
            layerManagerNode.Text = "图层管理";
            layerTree2.Nodes.Add(layerManagerNode);

            terrainManagerNode1 = new TreeNode();
            terrainManagerNode1.ImageIndex = 0;
            terrainManagerNode1.SelectedImageIndex = 0;
            terrainManagerNode1.Checked = false;
            terrainManagerNode1.Text = "地形管理";         
            layerTree1.Nodes.Add(terrainManagerNode1);

            terrainManagerNode = new TreeNode();
            terrainManagerNode.ImageIndex = 0;
            terrainManagerNode.SelectedImageIndex = 0;
            terrainManagerNode.Checked = false;
            terrainManagerNode.Text = "地形管理";
            layerTree2.Nodes.Add(terrainManagerNode);

            try
            {
                XmlDocument xd = new XmlDocument();
                // The file is resolved against the application's startup folder; a missing or
                // malformed file lands in the catch block.
                xd.Load(Application.StartupPath + @"\双屏设置.xml");
                // Every child element of every /Params/layers element becomes one category node in
                // each tree, in document order. A child without a label attribute throws, leaving
                // the categories added so far in place before the fallback adds the fixed two.
                XmlNodeList groupNodes = xd.SelectNodes("/Params/layers");
                foreach(XmlNode x in groupNodes)
                {
                    foreach(XmlNode xdd in x)
                    {
                        TreeNode t1 = new TreeNode();
                        string d = xdd.Attributes["label"].Value;
                        // Only the left tree renames this label. Layers are filed by matching
                        // category text inside layer names, so a left-globe layer lands here only
                        // if its name contains "供电", while a right-globe layer needs "电力".
                        if (d == "电力")
                        {
                            t1.Text = "供电";
                        }
                        else
                        {
                            t1.Text = d;
                        }                       
                        layerTree1.Nodes[0].Nodes.Add(t1);
                        TreeNode t2 = new TreeNode();
                        string ddd = xdd.Attributes["label"].Value;
                        t2.Text = ddd;
                        layerTree2.Nodes[0].Nodes.Add(t2);     
                    }                                   
                }
                // The fixed categories are appended last, so "基础数据" sits at Count-2 and "其它" at
                // Count-1. The filing code relies on these positions.
                TreeNode t4 = new TreeNode();
                string dd = "基础数据";
                t4.Text = dd;
                layerTree1.Nodes[0].Nodes.Add(t4);
                TreeNode t5 = new TreeNode();
                string ddd1 = "基础数据";
                t5.Text = ddd1;
                layerTree2.Nodes[0].Nodes.Add(t5);

                t4 = new TreeNode();
                dd = "其它";
                t4.Text = dd;
                layerTree1.Nodes[0].Nodes.Add(t4);
                t5 = new TreeNode();
                ddd1 = "其它";
                t5.Text = ddd1;
                layerTree2.Nodes[0].Nodes.Add(t5);                     
            }
            catch(Exception ex)
            {
                // The error is logged, and the fixed categories are still added so the filing code
                // finds its two tail positions.
                LogError.PublishError(ex);
                layerTree1.Nodes[0].Nodes.Add("基础数据");
                layerTree2.Nodes[0].Nodes.Add("基础数据");
                layerTree1.Nodes[0].Nodes.Add("其它");
                layerTree2.Nodes[0].Nodes.Add("其它");
            }
                      
            RefreshLayerAndTerrainTree();
        }

        /// <summary>
        /// Appends nodes without clearing, so it expects the freshly built roots from Load. It
        /// reads the layer and terrain collections of both globes and mirrors their current
        /// visibility into check states.
        /// </summary>
        private void RefreshLayerAndTerrainTree()
        {
            // The counts are taken once; the loops index the collections from 0 to count-1 and
            // skip null entries.
            int iBaseIndex = globeControl1.Globe.Layers.Count;
            int iTerrainBaseIndex = globeControl1.Globe.Terrains.Count;
            GSOLayer layer;
            string tt = "";
            TreeNode layerNode;
            bool distLayer;
            int i = 0;
            //按照类名称来判断
            for (i = 0; i < iBaseIndex; i++)
            {
                layer = globeControl1.Globe.Layers[i];
                if (layer != null)
                {
                    tt = layer.Name;
                    layerNode = new TreeNode();
                    layerNode.Tag = layer;
                    layerNode.Text = layer.Caption;
                    layerNode.ImageIndex = 0;
                    layerNode.SelectedImageIndex = 0;
                    layerNode.Checked = layer.Visible;
                    distLayer = false;
                    //添加到相应位置。
                    for (int j = 0; j < layerTree1.Nodes[0].Nodes.Count; j++)
                    {                      
                        // Any name containing "fttp:" goes to the second-to-last category
                        // ("基础数据"). This test sits inside the loop but does not depend on j, so it
                        // always decides on the first pass.
                        if (tt.Contains("fttp:"))
                        {
                            layerTree1.Nodes[0].Nodes[layerTree1.Nodes[0].Nodes.Count - 2].Nodes.Add(layerNode);
                            distLayer = true;
                            break;
                        }
                        // The first category in tree order whose trimmed text occurs in the layer
                        // name wins. For example, a name "供电_线路" matches the category "供电". Names
                        // containing "施工" or "规划" never match a category.
                        if (tt.Contains(layerTree1.Nodes[0].Nodes[j].Text.Trim()) && !tt.Contains("施工") && !tt.Contains("规划"))
                        {
                            layerTree1.Nodes[0].Nodes[j].Nodes.Add(layerNode);
                            distLayer = true;
                            break;
                        }
                    }
                    // This only blocks the catch-all below. A layer with one of these substrings
                    // that already matched a category stays there, and an unmatched one is not
                    // shown at all.
                    if(tt.Contains("tempLgdData") || tt.Contains("城市") || tt.Contains("标注"))
                    {
                      continue;
                    }
                    // Unmatched layers go to the last category ("其它"), except names with any of
                    // the four listed substrings, which are left out of the tree.
                    if (!distLayer && !tt.Contains("施工") && !tt.Contains("规划") && !tt.Contains("景观") && !tt.Contains("红线"))
                    {
                        layerTree1.Nodes[0].Nodes[layerTree1.Nodes[0].Nodes.Count - 1].Nodes.Add(layerNode);
                    }
                }
            }
            TreeNode t, tn;  GSOTerrain terrain, ddd;
            // A category becomes checked as soon as one child layer is visible. Categories start
            // unchecked and are never unchecked here.
            foreach (TreeNode parent in layerTree1.Nodes[0].Nodes)
            {
                t = parent;
                //遍历节点下的子节点   
                foreach (TreeNode childNode in t.Nodes)
                {
                    tn = childNode;
                    layer = tn.Tag as GSOLayer;
                    if (layer != null && layer.Visible)
                    {
                        // Setting Checked in code raises AfterCheck with Action Unknown, which
                        // both tree handlers ignore, so this changes no layer visibility.
                        t.Checked = true;
                        break;
                    }
                }
            }
            // The layer root is checked if at least one category is checked.
            foreach (TreeNode parent in layerTree1.Nodes[0].Nodes)
            {
                t = parent;
                if (t.Checked)
                {
                    layerTree1.Nodes[0].Checked = true;
                    break;
                }
            }
            // Terrains are listed flat under the terrain root, in globe order, with null entries
            // skipped.
            for (i = 0; i < iTerrainBaseIndex; i++)
            {
                terrain = globeControl1.Globe.Terrains[i];
                if (terrain != null)
                {
                    layerNode = new TreeNode();
                    layerNode.Tag = terrain;
                    layerNode.Text = terrain.Caption;
                    layerNode.ImageIndex = 0;
                    layerNode.SelectedImageIndex = 0;
                    layerNode.Checked = terrain.Visible;
                    terrainManagerNode1.Nodes.Add(layerNode);
                }
            }
            // Checks a terrain-root child only when one of its own children carries a visible
            // terrain.
            foreach (TreeNode parent in layerTree1.Nodes[1].Nodes)
            {
                t = parent;
                //遍历节点下的子节点   
                foreach (TreeNode childNode in t.Nodes)
                {
                    tn = childNode;
                    ddd = tn.Tag as GSOTerrain;
                    if (ddd != null && ddd.Visible)
                    {
                        t.Checked = true;
                        break;
                    }
                }
            }
            //吧第二个屏幕弄起来。
            int iBaseIndex1 = globeControl2.Globe.Layers.Count;
            // The second tree follows the same steps for globeControl2, with looser filing rules.
            int iTerrainBaseIndex1 = globeControl2.Globe.Terrains.Count;
          
            //按照类名称来判断
            for (i = 0; i < iBaseIndex1; i++)
            {
                layer = globeControl2.Globe.Layers[i];
                if (layer != null)
                {
                    tt = layer.Name;
                    layerNode = new TreeNode();
                    layerNode.Tag = layer;
                    layerNode.Text = layer.Caption;
                    layerNode.ImageIndex = 0;
                    layerNode.SelectedImageIndex = 0;
                    layerNode.Checked = layer.Visible;
                    distLayer = false;
                    //添加到相应位置。
                    for (int j = 0; j < layerTree2.Nodes[0].Nodes.Count; j++)
                    {
                        if (tt.Contains("fttp:"))
                        {
                            layerTree2.Nodes[0].Nodes[layerTree2.Nodes[0].Nodes.Count - 2].Nodes.Add(layerNode);
                            distLayer = true;
                            break;
                        }
                        
                        // Unlike the left tree, no "施工" or "规划" exclusion applies, and categories
                        // use the raw XML labels.
                        if (tt.Contains(layerTree2.Nodes[0].Nodes[j].Text.Trim()))
                        {
                            layerTree2.Nodes[0].Nodes[j].Nodes.Add(layerNode);
                            distLayer = true;
                            break;
                        }
                    }
                    // Only names containing "tempLgdData2" are kept out of the catch-all; every
                    // other unmatched layer goes to the last category.
                    if (tt.Contains("tempLgdData2"))
                    {
                        continue;
                    }
                    if (!distLayer)
                    {
                        layerTree2.Nodes[0].Nodes[layerTree2.Nodes[0].Nodes.Count - 1].Nodes.Add(layerNode);
                    }
                }
            }

            foreach (TreeNode parent in layerTree2.Nodes[0].Nodes)
            {
                t = parent;
                //遍历节点下的子节点   
                foreach (TreeNode childNode in t.Nodes)
                {
                    tn = childNode;
                    layer = tn.Tag as GSOLayer;
                    if (layer != null && layer.Visible)
                    {
                        t.Checked = true;
                        break;
                    }
                }
            }
            foreach (TreeNode parent in layerTree2.Nodes[0].Nodes)
            {
                t = parent;
                if (t.Checked)
                {
                    layerTree2.Nodes[0].Checked = true;
                    break;
                }
            }

            for (i = 0; i < iTerrainBaseIndex1; i++)
            {
                terrain = globeControl2.Globe.Terrains[i];
                if (terrain != null)
                {
                    layerNode = new TreeNode();
                    layerNode.Tag = terrain;
                    layerNode.Text = terrain.Caption;
                    layerNode.ImageIndex = 0;
                    layerNode.SelectedImageIndex = 0;
                    layerNode.Checked = terrain.Visible;
                    terrainManagerNode.Nodes.Add(layerNode);
                }
            }

            foreach (TreeNode parent in layerTree2.Nodes[1].Nodes)
            {
                t = parent;
                //遍历节点下的子节点   
                foreach (TreeNode childNode in t.Nodes)
                {
                    tn = childNode;
                    terrain = tn.Tag as GSOTerrain;
                    if (terrain != null && terrain.Visible)
                    {
                        t.Checked = true;
                        break;
                    }
                }
            }
            //展开
            layerManagerNode1.Expand();
            terrainManagerNode1.Expand();
            layerManagerNode.Expand();
            terrainManagerNode.Expand();
        }

        /// <summary>
        /// Replaces the right tree's categories with a flat list of globeControl2's datasets, all
        /// checked and tagged with the dataset. Node order equals layer index, which is what
        /// index-based lookups in the menu handlers expect.
        /// </summary>
        private void RefreshDataTree()
        {
            layerTree2.Nodes[0].Nodes.Clear();
            int iBaseIndex = globeControl2.Globe.Layers.Count;
            int i = 0;
            //按照类名称来判断
            for (i = 0; i < iBaseIndex; i++)
            {
                GSODataset dataset = globeControl2.Globe.Layers[i].Dataset;
                TreeNode layerNode = new TreeNode();
                layerNode.Text = dataset.Name;
                layerNode.ImageIndex = 0;
                layerNode.SelectedImageIndex = 0;
                layerNode.Checked = true;
                layerNode.Tag = dataset;
                layerTree2.Nodes[0].Nodes.Add(layerNode);
            }
        }

        /// <summary>
        /// Makes the clicked layer globeControl1's destination for new features. It runs only while
        /// the item is unchecked and leaves it checked.
        /// </summary>
        private void FeatureAddLayerMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!FeatureAddLayerMenuItem.Checked)
            {
                TreeNode node = layerNodeContexMenu.Tag as TreeNode;
                FeatureAddLayerMenuItem.Checked = true;
                // A node without a GSOLayer tag must carry text of the form "prefix|caption" in
                // its Tag. The caption after the first bar is looked up; for example, "x|Roads"
                // looks up "Roads".
                GSOLayer layer = node.Tag as GSOLayer ?? globeControl1.Globe.Layers.GetLayerByCaption(node.Tag.ToString().Split('|')[1]);
                globeControl1.Globe.DestLayerFeatureAdd = layer;
            }
        }
        /// <summary>
        /// Toggles the menu check and copies it to the layer's Selectable flag.
        /// </summary>
        private void LayerSelectableMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            int index = node.Index;
            // Without a GSOLayer tag, the node's position among its siblings is used as the layer
            // index, which holds only when the siblings follow the globe's layer order.
            GSOLayer layer = node.Tag as GSOLayer ?? globeControl1.Globe.Layers[index];
            LayerSelectableMenuItem.Checked = !LayerSelectableMenuItem.Checked;
            layer.Selectable = LayerSelectableMenuItem.Checked;
        }
        /// <summary>
        /// Always finds the layer by the caption after the first '|' in the Tag's text. A Tag text
        /// without '|' yields a single split part, and index 1 throws IndexOutOfRangeException.
        /// </summary>
        private void LayerEditableMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            GSOLayer layer= globeControl1.Globe.Layers.GetLayerByCaption(node.Tag.ToString().Split('|')[1]);
            LayerEditableMenuItem.Checked = !LayerEditableMenuItem.Checked;
            layer.Editable = LayerEditableMenuItem.Checked;
        }
        /// <summary>
        /// Saves the dataset of the layer whose caption follows the first '|' in the node Tag's
        /// text.
        /// </summary>
        private void SaveLayerMenuItem_Click(object sender, System.EventArgs e)
        {
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            int index = node.Index;
            string name = node.Tag.ToString().Split('|')[1];
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(name);
            layer.Dataset.Save();
        }

        /// <summary>
        /// Ignoring Action Unknown skips check changes made in code (parent and child updates), so
        /// only user clicks change visibility. The node's own layer or terrain is updated, then
        /// ancestors are recomputed and descendants get the same state.
        /// </summary>
        private void layerTree2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            else
            {
                if (e.Node.Tag != null)
                {

                    if (e.Node.Tag is GSOLayer)
                    {
                        GSOLayer layer = e.Node.Tag as GSOLayer;
                        if (layer != null)
                        {
                            layer.Visible = e.Node.Checked;
                            globeControl2.Globe.Refresh();
                        }
                    }
                    if (e.Node.Tag is GSOTerrain)
                    {
                        GSOTerrain terrain = e.Node.Tag as GSOTerrain;
                        terrain.Visible = e.Node.Checked;
                        globeControl2.Globe.Refresh();
                    }
                }
                // Parents are recomputed from sibling states, which already include this node's
                // new value.
                CheckParentNode(e.Node);
                if (e.Node.Nodes.Count > 0)
                {
                    checkChildrenNodeLayertree2(e.Node, e.Node.Checked);
                }
            }
        }
                
        /// <summary>
        /// Mirrors a node's state into layerTree1 by text. The layer or terrain is looked up by
        /// caption in globeControl1 rather than taken from the Tag. The first same-text node in
        /// tree1 is then updated along with its ancestors and descendants.
        /// </summary>
        private void setLayerTree1(TreeNode node)
        {
            if (node.Tag != null)
            {

                if (node.Tag is GSOLayer)
                {
                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(node.Text);
                    if (layer != null)
                    {
                        layer.Visible = node.Checked;
                        globeControl1.Globe.Refresh();
                    }
                }
                if (node.Tag is GSOTerrain)
                {
                    GSOTerrain terrain = globeControl1.Globe.Terrains.GetTerrainByCaption(node.Text);
                    terrain.Visible = node.Checked;
                    globeControl1.Globe.Refresh();
                }
            }
            TreeNode newNode = queryNodeFromTree(node.Text, layerTree1);
            if (newNode != null)
            {
                newNode.Checked = node.Checked;
                CheckParentNode(newNode);
                if (newNode.Nodes.Count > 0)
                {
                    checkChildrenNodeLayertree1(newNode, node.Checked);
                }
            }
        }

        /// <summary>
        /// Depth-first: sets each descendant's check state and its layer or terrain visibility to
        /// isChecked, refreshing globeControl1 after each one.
        /// </summary>
        private void checkChildrenNodeLayertree1(TreeNode parentNode, bool isChecked)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                node.Checked = isChecked;
                if (node.Tag is GSOLayer)
                {
                    GSOLayer layer = node.Tag as GSOLayer;
                    if (layer != null)
                    {
                        layer.Visible = isChecked;
                        globeControl1.Globe.Refresh();
                    }
                }
                if (node.Tag is GSOTerrain)
                {
                    GSOTerrain terrain = node.Tag as GSOTerrain;
                    terrain.Visible = isChecked;
                    globeControl1.Globe.Refresh();
                }
                if (node.Nodes.Count > 0)
                {
                    checkChildrenNodeLayertree1(node, isChecked);
                }
            }
        }

        /// <summary>
        /// Pre-order search below node; returns the first descendant whose text equals txt exactly,
        /// or null if none does.
        /// </summary>
        private TreeNode queryNode(TreeNode node, string txt)
        {
            foreach (TreeNode cNode in node.Nodes)
            {

                if (txt.Equals(cNode.Text))
                {
                    return cNode;
                }
                TreeNode found = queryNode(cNode, txt);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Same descent as the tree1 version, but visibility changes and refreshes go to
        /// globeControl2.
        /// </summary>
        private void checkChildrenNodeLayertree2(TreeNode parentNode, bool isChecked)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                node.Checked = isChecked;
                if (node.Tag is GSOLayer)
                {
                    GSOLayer layer = node.Tag as GSOLayer;
                    if (layer != null)
                    {
                        layer.Visible = isChecked;
                        globeControl2.Globe.Refresh();
                    }
                }
                if (node.Tag is GSOTerrain)
                {
                    GSOTerrain terrain = node.Tag as GSOTerrain;
                    terrain.Visible = isChecked;
                    globeControl2.Globe.Refresh();
                }
                if (node.Nodes.Count > 0)
                {
                    checkChildrenNodeLayertree2(node, isChecked);
                }
            }
        }

        /// <summary>
        /// Applies the state to the node's whole subtree, then refreshes both globes once instead
        /// of once per node.
        /// </summary>
        private void CheckTreeNode(TreeNode node, bool bChecked)
        {
            CheckChildTreeNode(node, bChecked);
            globeControl1.Globe.Refresh();
            globeControl2.Globe.Refresh();
        }

        /// <summary>
        /// A null node is ignored. Exact type comparison means only GSOFeatureFolder or GSOFeature
        /// itself takes the first branch, and any other tag is tried as a layer, then a terrain.
        /// </summary>
        private void CheckChildTreeNode(TreeNode node, bool bChecked)
        {
            if (node == null)
                return;

            if (node.Tag != null)
            {
                if (node.Tag.GetType() == typeof(GSOFeatureFolder) || node.Tag.GetType() == typeof(GSOFeature))
                {
                    (node.Tag as GSOFeature).SetVisibleDirectly(bChecked);
                }
                else
                {
                    GSOLayer layer = node.Tag as GSOLayer;
                    GSOTerrain terrain = node.Tag as GSOTerrain;
                    if (layer != null)
                    {
                        layer.Visible = bChecked;
                    }
                    else if (terrain != null)
                    {
                        terrain.Visible = bChecked;
                    }
                }
            }

            // Child check boxes are set before descending, so every level below ends with the same
            // state.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i].Checked = bChecked;
                CheckChildTreeNode(node.Nodes[i], bChecked);
            }
        }

        /// <summary>
        /// Makes the clicked layer globeControl2's destination for new features, found by the
        /// node's text as caption. It runs only while the item is unchecked.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!toolStripMenuItem1.Checked)
            {
                TreeNode node = contextMenuStrip1.Tag as TreeNode;
                toolStripMenuItem1.Checked = true;
                GSOLayer layer = globeControl2.Globe.Layers.GetLayerByCaption(node.Text.ToString());
                globeControl2.Globe.DestLayerFeatureAdd = layer;
            }
        }
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TreeNode node = contextMenuStrip1.Tag as TreeNode;
            int index = node.Index;
            // Falls back to the layer at the node's sibling index when the Tag is not a GSOLayer.
            GSOLayer layer = node.Tag as GSOLayer ?? globeControl2.Globe.Layers[index];
            toolStripMenuItem2.Checked = !toolStripMenuItem2.Checked;
            layer.Selectable = toolStripMenuItem2.Checked;
        }
        /// <summary>
        /// Toggles the menu check and applies it to Editable on the globeControl2 layer whose
        /// caption equals the node text.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            TreeNode node = contextMenuStrip1.Tag as TreeNode;
            GSOLayer layer = globeControl2.Globe.Layers.GetLayerByCaption(node.Text.ToString());
            toolStripMenuItem3.Checked = !toolStripMenuItem3.Checked;
            layer.Editable = toolStripMenuItem3.Checked;
        }
        /// <summary>
        /// Saves the dataset of the globeControl2 layer whose caption equals the node text.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            TreeNode node = contextMenuStrip1.Tag as TreeNode;
            int index = node.Index;
            string name = node.Text.ToString();
            GSOLayer layer = globeControl2.Globe.Layers.GetLayerByCaption(name);
            layer.Dataset.Save();
        }

        /// <summary>
        /// Removes the clicked entry from globeControl2 and from the tree, then redraws.
        /// </summary>
        private void 移除图层ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = contextMenuStrip1.Tag as TreeNode;
            TreeNode parentTn = node.Parent;
            int index = node.Index;
            // Any node that fails both tests is treated as a terrain.
            if (parentTn == layerManagerNode || node.Tag is GSOLayer)
            {
                // A layer node under a category node is removed by the layer in its tag; a node
                // straight under the root (the flat dataset list) by its sibling position, which
                // then matches the globe's order. The name is read before the layer is removed.
                GSOLayer layer = node.Tag as GSOLayer ?? globeControl2.Globe.Layers[index];
                string name = layer.Name;
                globeControl2.Globe.Layers.Remove(layer);
                // The layer's data source is also deleted under the name read before removal.
                globeControl2.Globe.DataManager.DeleteDataSourceByName(name);
            }
            else
            {
                // The node's sibling index is used as the terrain index, which matches because
                // terrains were listed in globe order.
                globeControl2.Globe.Terrains.Remove(index);
            }
            node.Remove();
            globeControl2.Globe.Refresh();
        }

        /// <summary>
        /// Mirror of the tree2 handler for layerTree1 and globeControl1: user clicks only, own
        /// object first, then ancestors, then descendants.
        /// </summary>
        private void layerTree1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            else
            {
                if (e.Node.Tag != null)
                {

                    if (e.Node.Tag is GSOLayer)
                    {
                        GSOLayer layer = e.Node.Tag as GSOLayer;
                        if (layer != null)
                        {
                            layer.Visible = e.Node.Checked;
                            globeControl1.Globe.Refresh();
                        }
                    }
                    if (e.Node.Tag is GSOTerrain)
                    {
                        GSOTerrain terrain = e.Node.Tag as GSOTerrain;
                        terrain.Visible = e.Node.Checked;
                        globeControl1.Globe.Refresh();
                    }
                }
                CheckParentNode(e.Node);
                if (e.Node.Nodes.Count > 0)
                {
                    checkChildrenNodeLayertree1(e.Node, e.Node.Checked);
                }
            }
        }
        /// <summary>
        /// Tree2 counterpart of setLayerTree1: caption lookups go to globeControl2, and the first
        /// same-text node in layerTree2 is synced.
        /// </summary>
        private void setLayerTree2(TreeNode node)
        {
            if (node.Tag != null)
            {

                if (node.Tag is GSOLayer)
                {
                    GSOLayer layer = globeControl2.Globe.Layers.GetLayerByCaption(node.Text);
                    if (layer != null)
                    {
                        layer.Visible = node.Checked;
                        globeControl2.Globe.Refresh();
                    }
                }
                if (node.Tag is GSOTerrain)
                {
                    GSOTerrain terrain = globeControl2.Globe.Terrains.GetTerrainByCaption(node.Text);
                    terrain.Visible = node.Checked;
                    globeControl2.Globe.Refresh();
                }
            }
            TreeNode newNode = queryNodeFromTree(node.Text, layerTree2);
            if (newNode != null)
            {
                newNode.Checked = node.Checked;
                CheckParentNode(newNode);
                if (newNode.Nodes.Count > 0)
                {
                    checkChildrenNodeLayertree2(newNode, node.Checked);
                }
            }
        }

        /// <summary>
        /// Tests each top-level node, then its descendants, before moving to the next top-level
        /// node. The first exact text match in that order wins when captions repeat, and null means
        /// no match.
        /// </summary>
        private TreeNode queryNodeFromTree(string txt, TreeView tree)
        {
            TreeNode resualtNode = null;
            foreach (TreeNode node in tree.Nodes)
            {
                if (node.Text.Equals(txt))
                {
                    return node;
                }
                resualtNode = queryChildNode(txt, node);
                if (null != resualtNode)
                {
                    return resualtNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Same pre-order search as queryNode, with the arguments swapped.
        /// </summary>
        private TreeNode queryChildNode(string txt, TreeNode parent)
        {
            TreeNode resualtNode = null;
            foreach (TreeNode node in parent.Nodes)
            {
                if (txt.Equals(node.Text))
                {
                    return node;
                }
                resualtNode = queryChildNode(txt, node);
                if (null != resualtNode)
                {
                    return resualtNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Generic check handler: ignores changes made in code, recomputes ancestors and pushes the
        /// state into child nodes.
        /// </summary>
        private void CheckControl(TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            if (e.Node != null && !Convert.IsDBNull(e.Node))
            {
                CheckParentNode(e.Node);
                if (e.Node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }

        /// <summary>
        /// Every descendant must have a non-null Tag, because its text is inspected. A Tag text
        /// containing '|' names a globeControl1 layer by the caption after the first bar.
        /// </summary>
        private void CheckAllChildNodes(TreeNode pn, bool IsChecked)
        {
            foreach (TreeNode node in pn.Nodes)
            {
                node.Checked = IsChecked;
                if (node.Tag.ToString().Contains("|"))
                {
                    string name = node.Tag.ToString().Split('|')[1];
                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(name);
                    if (layer != null)
                    {
                        layer.Visible = IsChecked;
                        globeControl1.Globe.Refresh();
                    }
                }
                // Only feature leaves get visibility set, so folders change only through their
                // leaves.
                if (node.Tag is GSOFeature)
                {
                    if (node.Nodes.Count == 0)
                    {
                        GSOFeature feature = node.Tag as GSOFeature;
                        feature.Visible = IsChecked;
                        globeControl1.Globe.Refresh();
                    }
                }

                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, IsChecked);
                }
            }
        }

        /// <summary>
        /// A parent is checked exactly when at least one of its children is checked, and the rule
        /// climbs to the root. For example, unchecking the last checked layer in a category
        /// unchecks the category, and then the root too if no other category is checked. These
        /// code-made changes raise AfterCheck with Action Unknown, which the tree handlers skip, so
        /// no visibility changes.
        /// </summary>
        private void CheckParentNode(TreeNode curNode)
        {
            bool bCheckFlag = false;
            if (curNode.Parent != null)
            {
                foreach (TreeNode node in curNode.Parent.Nodes)
                {
                    if (node.Checked)
                    {
                        bCheckFlag = true;
                        break;
                    }
                }
                if (bCheckFlag)
                {
                    curNode.Parent.Checked = true;
                    CheckParentNode(curNode.Parent);
                }
                else
                {
                    curNode.Parent.Checked = false;
                    CheckParentNode(curNode.Parent);
                }
            }
        }
    }
}
