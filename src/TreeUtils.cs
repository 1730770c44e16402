/*
 * Keeps a WinForms TreeView in step with what a GeoScene globe shows. InitLayerTree builds a
 * three-level tree (data source, layer type, layer) from Utility.LayerConfig and stores the
 * matching globe layer in each leaf's Tag. The other builders add layer and feature nodes that
 * carry their GSOLayer or GSOFeature in the same way. The globe-aware check helpers read that Tag
 * to copy a node's check mark into the object's Visible flag and redraw the globe, then push the
 * mark down to descendants and recompute every ancestor. The overload without a globe control
 * changes only check marks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GeoScene.Globe;
using GeoScene.Data;

namespace Zallavo
{
    public class TreeUtils
    {
        #region 构建树

        /// <summary>
        /// 加载树方法
        /// </summary>
        /// <param name="gsoGlobeControl"></param>
        /// <param name="treeView"></param>
        /// <param name="viewDatasrc"></param>
        public static void InitLayerTree(GSOGlobeControl gsoGlobeControl, TreeView treeView, string viewDatasrc)
        {
            // The config is walked in order, so sources, types and layers appear in the tree in
            // configuration order.
            LayerConfig layerConfig = Utility.LayerConfig;
            List<DataSrc> datasrcs = layerConfig.datasrcs;
            foreach (DataSrc datasrc in datasrcs)
            {
                // A null or blank viewDatasrc shows every source; otherwise only the source whose
                // label equals it exactly is added.
                if (viewDatasrc != null && !viewDatasrc.Trim().Equals("") && !datasrc.label.Equals(viewDatasrc))
                    continue;

                TreeNode frNode = treeView.Nodes.Add(datasrc.label);
                List<LayerType> layertypes = datasrc.layertypes;
                foreach (LayerType layertype in layertypes)
                {
                    TreeNode layTyNode = frNode.Nodes.Add(layertype.label);
                    List<Layer> layers = layertype.layers;
                    foreach (Layer layer in layers)
                    {

                        // Without a globe the tree is label-only: leaves get no Tag and stay
                        // unchecked, so the check helpers change no visibility for them.
                        if (gsoGlobeControl == null)
                        {
                            TreeNode layerNode = new TreeNode();
                            layerNode.Text = layer.label;
                            layTyNode.Nodes.Add(layerNode);
                        }
                        else
                        {
                            // Config layers are matched to globe layers by caption. A layer that
                            // is not loaded on the globe is skipped, so a type or source node can
                            // end up with no children.
                            GSOLayer gsoLayer = gsoGlobeControl.Globe.Layers.GetLayerByCaption(layer.layer);
                            if (gsoLayer == null)
                                continue;

                            TreeNode layerNode = new TreeNode();
                            layerNode.Tag = gsoLayer;
                            layerNode.Text = layer.label;
                            layerNode.Checked = gsoLayer.Visible;
                            // A type and source node is checked when at least one of its layers is
                            // visible, the same any-child rule that CheckParentNode applies later.
                            if (gsoLayer.Visible)
                            {
                                layTyNode.Checked = true;
                                frNode.Checked = true;
                            }
                            layTyNode.Nodes.Add(layerNode);
                        }
                    }
                }
            }
        }
        #endregion

        #region 带有复选框treeview相关方法
        /// <summary>
        /// node的checked改变
        /// </summary>
        /// <param name="node"></param>
        public static void TreeNodeCheckedChange(GSOGlobeControl globeControl, TreeNode node)
        {
            // Source and type nodes have no Tag and take part only in the cascade below. A tagged
            // node has its object's Visible set and the globe redrawn before the cascade runs.
            if (node.Tag != null)
            {
                if (node.Tag is GeoScene.Globe.GSOLayer)
                {
                    GSOLayer layer = node.Tag as GSOLayer;
                    layer.Visible = node.Checked;
                    globeControl.Globe.Refresh();
                }
                else if (node.Tag is GeoScene.Globe.GSOTerrain)
                {
                    GSOTerrain terrain = node.Tag as GSOTerrain;
                    terrain.Visible = node.Checked;
                    globeControl.Globe.Refresh();
                }
                else if (node.Tag is GeoScene.Data.GSOFeature)
                {
                    GSOFeature fea = node.Tag as GSOFeature;
                    fea.Visible = node.Checked;
                    globeControl.Globe.Refresh();
                }
            }

            // 勾选树的父节点
            CheckParentNode(node);
            // 勾选树的子节点
            if (node.Nodes.Count > 0)
                CheckChildrenNode(globeControl, node, node.Checked);
        }

        /// <summary>
        /// 设置子节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="isChecked"></param>
        public static void CheckChildrenNode(GSOGlobeControl globeControl, TreeNode parentNode, bool isChecked)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                // Setting Checked raises the TreeView's BeforeCheck and AfterCheck events, so any
                // handler attached to them runs once for each descendant.
                node.Checked = isChecked;

                // Each tagged descendant gets matching visibility and its own globe refresh, so a
                // large subtree triggers one refresh per tagged node.
                if (node.Tag != null)
                {
                    if (node.Tag is GeoScene.Globe.GSOLayer)
                    {
                        GSOLayer layer = node.Tag as GSOLayer;
                        layer.Visible = isChecked;
                        globeControl.Globe.Refresh();
                    }
                    else if (node.Tag is GeoScene.Globe.GSOTerrain)
                    {
                        GSOTerrain terrain = node.Tag as GSOTerrain;
                        terrain.Visible = isChecked;
                        globeControl.Globe.Refresh();
                    }
                    else if (node.Tag is GeoScene.Data.GSOFeature)
                    {
                        GSOFeature fea = node.Tag as GSOFeature;
                        // node.Checked was set to isChecked just above, so this is the same value
                        // used in the other two branches.
                        fea.Visible = node.Checked;
                        globeControl.Globe.Refresh();
                    }
                }

                if (node.Nodes.Count > 0)
                    CheckChildrenNode(globeControl, node, isChecked);
            }
        }

        /// <summary>
        /// 设置父节点，father节点是 都勾选时 为勾选，否则为不勾选
        /// </summary>
        /// <param name="curNode"></param>
        public static void CheckParentNode(TreeNode curNode)
        {
            // Recursion stops at a root node.
            if (curNode.Parent == null)
                return;

            // A parent is checked if any of its children is checked, not only when all are. With
            // three children, checking one checks the parent, and unchecking the last checked one
            // unchecks it. The result then moves up one level at a time to the root; the Tag
            // objects of ancestors are not touched here.
            bool isParentChecked = false;
            foreach (TreeNode node in curNode.Parent.Nodes)
            {
                if (!node.Checked)
                    continue;

                isParentChecked = true;
                break;
            }
            curNode.Parent.Checked = isParentChecked;
            CheckParentNode(curNode.Parent);
        }
        #endregion

        #region 树 节点操作
        /// <summary>
        /// 移除树节点
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="nodeText"></param>
        public static void RemoveNode(TreeNode treeNode, string nodeText)
        {
            // Matching is on exact node text. A match removes that node with its whole subtree,
            // and the search does not continue beneath it. Siblings keep being visited, so every
            // node with that text elsewhere in the tree is removed too.
            if (treeNode.Text.Equals(nodeText))
                treeNode.Remove();
            else if (treeNode.Nodes.Count > 0)
            {
                // The children are copied to a list first, because removing a node inside a direct
                // loop over Nodes would change the collection being enumerated.
                foreach (TreeNode node in treeNode.Nodes.Cast<TreeNode>().ToList())
                {
                    RemoveNode(node, nodeText);
                }
            }
        }

        /// <summary>
        /// 增加树节点
        /// </summary>
        /// <param name="tempNode"></param>
        /// <param name="layer"></param>
        public static void AddNodeToManagerNode(TreeNode tempNode, GSOLayer layer)
        {
            // Duplicates are judged by text only: if any direct child already shows the dataset
            // caption, nothing is added.
            List<string> reNodeName = new List<string>();
            for (int i = 0; i < tempNode.Nodes.Count; i++)
            {
                reNodeName.Add(tempNode.Nodes[i].Text);
            }

            if (reNodeName.Contains(layer.Dataset.Caption))
                return;

            TreeNode node = new TreeNode();
            node.Tag = layer;
            node.Text = layer.Dataset.Caption;
            node.ImageIndex = 0;
            node.SelectedImageIndex = 0;
            node.Checked = layer.Visible;
            // Inserting at index 0 puts the newest layer first, and expanding the parent shows it
            // at once.
            tempNode.Nodes.Insert(0, node);
            tempNode.Expand();
        }

        /// <summary>
        /// 添加FEATURES到TEEVIEW
        /// </summary>
        /// <param name="node"></param>
        /// <param name="features"></param>
        public static void AddNodesMatchFeatures(TreeNode node, GSOFeatures features)
        {
            // Builds the subtree recursively. A folder feature becomes a node with image 1 and its
            // children are added beneath it; any other feature gets an image chosen by its
            // geometry type. A node starts checked only when its parent node is checked and the
            // feature is visible, so a hidden folder leaves all its contents unchecked in the
            // tree, even features that are visible.
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature fea = features[i];
                if (fea.Type == EnumFeatureType.FeatureFolder)
                {
                    TreeNode tmpNode = new TreeNode();
                    tmpNode.Text = fea.Name;
                    tmpNode.ImageIndex = 1;
                    tmpNode.SelectedImageIndex = 1;
                    tmpNode.Checked = node.Checked && fea.Visible;
                    tmpNode.Tag = fea;
                    node.Nodes.Add(tmpNode);

                    // The FeatureFolder type is relied on to mean the feature is a
                    // GSOFeatureFolder, so that its Features can be walked.
                    GSOFeatureFolder foldr = fea as GSOFeatureFolder;
                    AddNodesMatchFeatures(tmpNode, foldr.Features);
                }
                else
                {
                    TreeNode tmpNode = new TreeNode() { Text = fea.Name };
                    // A feature without geometry, or with a geometry type not listed below, keeps
                    // the node's default image index.
                    if (fea.Geometry != null)
                    {
                        switch (fea.Geometry.Type)
                        {
                            // The image indices refer to the TreeView's image list. 2D and 2.5D
                            // points share index 3, and most line, rectangle, square and circle
                            // shapes share index 6.
                            case EnumGeometryType.GeoPoint:
                            case EnumGeometryType.GeoPoint25D:
                                tmpNode.ImageIndex = 3;
                                tmpNode.SelectedImageIndex = 3;
                                break;
                            case EnumGeometryType.GeoMultiPoint:
                                tmpNode.ImageIndex = 4;
                                tmpNode.SelectedImageIndex = 4;
                                break;
                            case EnumGeometryType.GeoMultiPoint25D:
                                tmpNode.ImageIndex = 5;
                                tmpNode.SelectedImageIndex = 5;
                                break;
                            case EnumGeometryType.GeoMultiPolyline:
                            case EnumGeometryType.GeoMultiPolyline25D:
                            case EnumGeometryType.GeoMultiRectangle:
                            case EnumGeometryType.GeoMultiRectangle25D:
                            case EnumGeometryType.GeoMultiSquare:
                            case EnumGeometryType.GeoMultiSquare25D:
                            case EnumGeometryType.GeoCircle:
                            case EnumGeometryType.GeoCircle25D:
                            case EnumGeometryType.GeoRectangle:
                            case EnumGeometryType.GeoRectangle25D:
                            case EnumGeometryType.GeoSquare:
                            case EnumGeometryType.GeoSquare25D:
                                tmpNode.ImageIndex = 6;
                                tmpNode.SelectedImageIndex = 6;
                                break;
                            case EnumGeometryType.GeoPolygon:
                                tmpNode.ImageIndex = 7;
                                tmpNode.SelectedImageIndex = 7;
                                break;
                            default:
                                break;
                        }
                    }
                    tmpNode.Checked = node.Checked && fea.Visible;
                    tmpNode.Tag = fea;
                    node.Nodes.Add(tmpNode);
                }
            }
        }

        /// <summary>
        /// 改变节点的勾选状态
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="isChecked"></param>
        public static void CheckChildrenNode(TreeNode parentNode, bool isChecked)
        {
            // Unlike the globe-aware overload, this one also marks parentNode itself and never
            // changes any layer or feature visibility.
            parentNode.Checked = isChecked;

            foreach (TreeNode node in parentNode.Nodes)
            {
                node.Checked = isChecked;

                if (node.Nodes.Count > 0)
                    CheckChildrenNode(node, isChecked);
            }
        }

        /// <summary>
        /// 改变树节点状态
        /// </summary>
        /// <param name="treeView"></param>
        public static void ChangeNodeCheckedStatus(TreeView treeView, string strNodeName, bool isChecked)
        {
            // Only top-level nodes are searched. The first node whose text matches is marked along
            // with its whole subtree, and if nothing matches the tree is left unchanged.
            foreach (TreeNode node in treeView.Nodes)
            {
                if (node.Text != strNodeName)
                    continue;

                CheckChildrenNode(node, isChecked);
                return;
            }
        }
        #endregion
    }
}
