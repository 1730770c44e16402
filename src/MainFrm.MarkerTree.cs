/*
 * Drives the main form's layer and marker trees, label and particle features on the globe, pipe
 * connectivity checks, a database backup, sensor reading queries and the opening of admin dialogs.
 * A right-click on a tree node stores that node in the Tag of contextMenuStrip2 or
 * contextMenuStrip3, and the menu item handlers read it back from there, so the two steps must run
 * in that order. Checking a tree node passes its state down the subtree to the features, layers or
 * terrains held in each node's Tag, then redraws the globe once. Sensor queries turn the selected
 * marker's layer caption into a table name and then into a field list through
 * Utility.sensorMarkerLayers before building SQL. isInterlinked leaves its selections and results
 * in the shared m_ConnexityAnalysis* fields for other code to use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WHC.OrderWater.Commons;
using WHC.Data.DataHelper;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using GeoScene.Data;
using GeoScene.Data.Geometries;
using GeoScene.Engine;
using GeoScene.Tool;
using System.Windows.Forms.DataVisualization.Charting;
using GeoScene.Engine.Work;
using GeoScene.Globe.Commands;
using GeoScene.ProSys.Shape;
using WHC.Pager.Entity;
using WHC.Pager.WinControl;
using GeoScene.ProSys.Editor;
using ZedGraph;
using System.Data.OracleClient;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
       

        /// <summary>
        /// Adds a layer to the layer manager tree as a node tagged with the GSOLayer, captioned
        /// with its dataset caption and checked to match the layer's visibility; a null layer adds
        /// nothing.
        /// </summary>
        private void addNodeToLayerManagerNode(GSOLayer layer)
        {
            if (layer != null)
            {
                GSODataset ds = layer.Dataset;
                CheckDatasetGeoReference(layer.Dataset, "");

                TreeNode newTree = new TreeNode();
                newTree.Tag = layer;
                newTree.Text = layer.Dataset.Caption;
                newTree.ImageIndex = 0;
                newTree.SelectedImageIndex = 0;
                newTree.Checked = layer.Visible;
                if (!layerManagerNode.Nodes.Contains(newTree))
                {
                    // Inserting at index 0 puts the newest layer at the top of the list, and
                    // expanding the parent keeps it in view.
                    layerManagerNode.Nodes.Insert(0, newTree);
                    layerManagerNode.Expand();
                }
             
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBackDatabase_Click(object sender, EventArgs e)
        {
            // After a Yes answer, the backup builds a timestamped file name, reads the database's
            // data file path from master..sysdatabases, keeps that file's folder, and runs a
            // backup command into that folder on connBackup.
            if (MessageBox.Show("是否确定要备份数据库文件", "信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    #region 创建要备份到服务器的文件夹 和备份文件名称
                    DateTime date = DateTime.Now;
                    // Element 0 of the 'D' formats is the long date pattern of the current
                    // culture, so the file name's date part varies with regional settings.
                    string day = date.GetDateTimeFormats('D')[0].ToString();
                    // Hours, minutes and seconds are joined by literal characters rather than
                    // colons, which Windows file names cannot contain.
                    string time = System.DateTime.Now.ToString("HH时mm分ss秒").Trim();
                    string str = day + "(" + time + ")";
                    string pathToBackup = "";
                    //查询出要备份的数据库的路径
                    string strCmd = "select filename from master..sysdatabases where name='"+Utility.dbdatabase+"'";
                    System.Data.DataTable dtbl = OledbHelper.ExecuteDataTable(strCmd, new OracleParameter[0]);
                    // If no row comes back, pathToBackup stays empty, and the file name below is
                    // appended to "" to give a path starting at a drive root.
                    if (dtbl != null && dtbl.Rows.Count > 0)
                    {
                        pathToBackup = dtbl.Rows[0][0].ToString().Trim();

                        // Takes the last backslash, or the last forward slash if there is none;
                        // with neither, index is -1, Substring throws, and the catch block logs
                        // the error. Example: "D:\Data\db.mdf" gives index 7, so the folder is
                        // "D:\Data".
                        int index = (pathToBackup.LastIndexOf("\\") == -1 ? pathToBackup.LastIndexOf("/") : pathToBackup.LastIndexOf("\\"));
                        pathToBackup = pathToBackup.Substring(0, index);
                    }

                    pathToBackup += "\\管网数据库" + str + ".bak";
                    #endregion

                    OracleCommand cmd = new OracleCommand();
                    cmd.CommandType = System.Data.CommandType.Text;
                    cmd.Connection = connBackup;
                    cmd.CommandText = "backup database " + Utility.dbdatabase + " to disk='" + pathToBackup + "' with init";
                    // The connection is opened just before the command runs, and the finally block
                    // closes it even when Open or ExecuteNonQuery throws.
                    connBackup.Open();
                    cmd.ExecuteNonQuery();
                    System.Windows.Forms.MessageBox.Show("数据库文件备份成功", "提示");

                }
                catch (Exception ex)
                {
                    // On failure the error is logged and no message box is shown; the user sees a
                    // message only on success.
                    LogError.PublishError(ex);
                }
                finally
                {
                    connBackup.Close();
                }
            }
        }

        /// <summary>
        /// Shows a ring-shaped particle effect at an absolute-height position (x, y, z), replacing
        /// the earlier effect that shares its feature name.
        /// </summary>
        private void AddFire(double x, double y, double z)
        {//火灾粒子系统
            // AddFire and AddFountain both name their feature "粒子要素". Removing the first feature
            // found under that name before adding a new one keeps one effect at a time, and either
            // method replaces the other's effect.
            GSOFeatures features = globeControl1.Globe.MemoryLayer.GetFeatureByName("粒子要素", true);
            if (features.Length > 0)
                globeControl1.Globe.MemoryLayer.RemoveFeatureByID(features[0].ID);
            string path = System.Windows.Forms.Application.StartupPath + "/Resource";

            GSOGeoParticle particle = new GSOGeoParticle();
            particle.SetPosition(x, y, z);
            // With absolute height, z is taken as a height in its own right rather than an offset
            // from the terrain.
            particle.AltitudeMode = EnumAltitudeMode.ffAMAbsoluteHeight;

            //创相对方式环形火焰
            GSORingParticleEmitter ring = new GSORingParticleEmitter();
            ring.TexturePath = path + "/ParticleImage/flare1.png";
            ring.SetSizeFix(1, 1f);
            ring.VelFix = 1f;
            ring.VelRnd = 5f;
            ring.AngleXYFix = 0;
            ring.AngleXYRnd = 180;
            ring.AngleXZFix = 90;
            ring.AngleXZRnd = 0;
            ring.LifeFix = 0.5f;
            ring.LifeRnd = 0f;
            ring.RotFix = 0f;
            ring.RotRnd = 0f;
            ring.RotVelFix = 0f;
            ring.RotVelRnd = 0f;
            ring.EmitPerSec = 100f;
            ring.IsLumAdded = true;
            ring.ColorRndStart = Color.White;
            // Each particle's colour is picked at random between white and red.
            ring.ColorRndEnd = Color.Red;

            //颜色效果器
            GSOColorParticleEffector colorEffector = new GSOColorParticleEffector();
            colorEffector.SetColorChanged(0, -1, -1, 0);
            colorEffector.StartTime = 0;
            colorEffector.EndTime = -1;
            ring.AddEffector(colorEffector);

            particle.AddEmitter(ring);

            // The particle is set playing before it is wrapped in a feature and added to the
            // memory layer.
            particle.Play();

            GSOFeature feature1 = new GSOFeature();
            feature1.Geometry = particle;
            // The fixed name lets the next AddFire or AddFountain call find this feature and
            // remove it.
            feature1.Name = "粒子要素";
            globeControl1.Globe.MemoryLayer.AddFeature(feature1);
        }

        /// <summary>
        /// Same replace-then-add pattern as AddFire, but with a point emitter that uses gravity,
        /// giving a spray that rises and falls at (x, y, z).
        /// </summary>
        private void AddFountain(double x, double y, double z)
        {
            //粒子喷灌
            GSOFeatures features = globeControl1.Globe.MemoryLayer.GetFeatureByName("粒子要素", true);
            if (features.Length > 0)
                globeControl1.Globe.MemoryLayer.RemoveFeatureByID(features[0].ID);
            string path = System.Windows.Forms.Application.StartupPath + "/Resource";

            GSOGeoParticle particle = new GSOGeoParticle();
            particle.SetPosition(x, y, z);
            particle.AltitudeMode = EnumAltitudeMode.ffAMAbsoluteHeight;
            //喷泉粒子
            GSOPointParticleEmitter fountain = new GSOPointParticleEmitter();
            fountain.TexturePath = path + "/ParticleImage/test.png";
            fountain.SetSizeFix(0.5f, 2f);
            fountain.VelFix = 10;
            fountain.VelRnd = 2;
            fountain.GravityAcc = 9.8f;
            fountain.AngleXYFix = 0;
            fountain.AngleXYRnd = 180;
            fountain.AngleXZFix = 88;
            fountain.AngleXZRnd = 2;
            fountain.LifeFix = 5;
            fountain.LifeRnd = 1;
            fountain.RotFix = 0;
            fountain.RotRnd = 0;
            fountain.RotVelFix = 0;
            fountain.RotVelRnd = 0;
            fountain.EmitPerSec = 1000;
            // The alpha falls from 33 to 11 out of 255, so the white particles are drawn mostly
            // transparent.
            fountain.ColorRndStart = Color.FromArgb(33, 255, 255, 255);
            fountain.ColorRndEnd = Color.FromArgb(11, 255, 255, 255);
            fountain.IsLumAdded = false;

            particle.AddEmitter(fountain);

            particle.Play();

            GSOFeature feature1 = new GSOFeature();
            feature1.Geometry = particle;
            feature1.Name = "粒子要素";
            globeControl1.Globe.MemoryLayer.AddFeature(feature1);
        }
        /// <summary>
        /// Returns the number stored as the name of the layer's last feature. int.TryParse always
        /// assigns its out value, so a non-numeric name gives 0 and the initial -1 is never
        /// returned. Examples: last name "17" gives 17, "abc" gives 0, and an empty layer gives 0.
        /// </summary>
        public int getLabelName(GSOLayer layer)
        {
            //图层内标注对象要以数值顺序为名字
            int id = -1;
            if (layer.GetAllFeatures().Length > 0)
            {
                string trueName = layer.GetAllFeatures()[layer.GetAllFeatures().Length - 1].Name;
                int.TryParse(trueName, out id);
            }
            else
            {
                id = 0;
            }
            return id;
        }

        /// <summary>
        /// 设置标注图层显示隐藏
        /// </summary>
        /// <param name="layerName"></param>
        public void setMarkerLayerUnVisible(string layerName)
        {
            // The position of each caption in this array is also used as a child index under
            // layerMarkerTree.Nodes[0], so the tree's children must stay in the same order as
            // these 10 captions.
            string[] layers = { "标高标注", "管径标注", "埋深标注", "坐标标注", "坡度标注",
                "属性标注", "自定义标注", "距离标注", "红线工具", "扯旗标注" };

            for (int i = 0; i < layers.Length; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(layers[i]);
                // A caption with no matching layer is skipped, and its tree node keeps its checked
                // state.
                if (layer != null)
                {
                    if (layers[i] != layerName)
                    {
                        layer.Visible = false;
                        // The Count check stops an index error when the tree has fewer children
                        // than the array; layerMarkerTree must still have at least one root node.
                        if (layerMarkerTree.Nodes[0].Nodes.Count > i)
                        {
                            layerMarkerTree.Nodes[0].Nodes[i].Checked = false;
                        }
                    }
                    else
                    {
                        layer.Visible = true;
                        //随后，再设置图层内的标注文字是否显示
                        for (int j = 0; j < layer.GetAllFeatures().Length; j++)
                        {
                            GSOFeature feature = layer.GetAt(j);
                            if (feature != null)
                            {
                                feature.Visible = false;
                            }
                        }
                        if (layerMarkerTree.Nodes[0].Nodes.Count > i)
                        {
                            layerMarkerTree.Nodes[0].Nodes[i].Checked = true;
                        }
                    }
                }
            }
        }

        #region 标注对象
        /// <summary>
        /// Returns the first selected object only if its geometry is a 3D polyline drawn with a
        /// pipe style; an empty selection or any other geometry or style gives null.
        /// </summary>
        private GSOFeature IsPipeLineOfSelectedObj()
        {
            GSOFeature selectedFeature = null;
            if (globeControl1.Globe.SelObjectCount < 1)
                return null;

            GSOLayer lyr = null;
            globeControl1.Globe.GetSelectObject(0, out selectedFeature, out lyr);
            if (selectedFeature == null) return null;

            GSOGeoPolyline3D lines = selectedFeature.Geometry as GSOGeoPolyline3D;
            if (lines == null) { return null; }

            GSOPipeLineStyle3D pipeLines1 = lines.Style as GSOPipeLineStyle3D;
            if (pipeLines1 == null) { return null; }

            return selectedFeature;
        }

        /// <summary>
        /// Clears any point-geometry label in the layer at the same X, Y and Z, then fills the
        /// given feature with the point, name and a styled label whose traction line ends at
        /// point2d. The feature is returned but not added to the layer, so the caller must add it.
        /// </summary>
        private GSOFeature createLabel(GSOLayer layer, GSOFeature feature, GSOGeoPoint3D point, string labelName, string featureName, GSOPoint2d point2d)
        {
            //先清除上一次即有相同位置的属性标注
            int i = layer.GetAllFeatures().Length - 1;
            // The scan runs from the last index down, so RemoveAt cannot shift the indices still
            // to be visited; break stops after the first match, so at most one old label is
            // removed.
            while (i >= 0)
            {
                GSOFeature delFea = layer.GetAt(i);
                if (delFea != null && delFea.Geometry != null && delFea.Geometry.Type == GSEnumGeoType.ffGeoPoint3D)
                {
                    GSOGeoPoint3D tempPoint = delFea.Geometry as GSOGeoPoint3D;
                    //坐标相等则移除此标注
                    if (tempPoint.X == point.X && tempPoint.Y == point.Y && tempPoint.Z == point.Z)
                    {
                        layer.RemoveAt(i);
                        break;
                    }
                }
                i--;
            }
            point.AltitudeMode = EnumAltitudeMode.ffAMAbsoluteHeight;
            feature.Geometry = point;
            feature.Name = featureName;

            GSOLabel label = new GSOLabel();
            label.Text = labelName;
            label.Style = new GSOLabelStyle();
            label.Style.Opaque = 0.8;
            label.Style.OutlineColor = Color.Gray;
            label.Style.TractionLineEndPos = point2d;
            label.Style.OutlineWidth = 1;
            label.Style.TracktionLineWidth = 1;
            label.Style.TractionLineColor = Color.Green;
            Color start = Color.FromArgb(60, 187, 206, 230);
            Color end = Color.FromArgb(150, 187, 200, 250);
            label.Style.BackBeginColor = start;
            label.Style.BackEndColor = end;
            feature.Label = label;
            return feature;
        }

        /// <summary>
        /// Measures the space length between two points by building a two-point 3D polyline. It
        /// passes 6378137, the WGS 84 equatorial radius in metres, as the earth radius.
        /// </summary>
        private double getDistance(GSOPoint3d point1, GSOPoint3d point2)
        {
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add(point1);
            pts.Add(point2);
            line.AddPart(pts);
            double distance = line.GetSpaceLength(true, 6378137);
            return distance;
        }


        #endregion




        /// <summary>
        /// 同网判断，非输出tempFeatures
        /// </summary>
        /// <returns></returns>
        public bool isInterlinked()
        {
            if (globeControl1.Globe.SelObjectCount < 2)
            {
                MessageBox.Show("请选中至少两个管线！！");
                // Unchecks the analysis button so the toolbar does not show the tool as active
                // after the check fails.
                buttonItemFX3_6.Checked = false;
                return false;
            }
            // Clears the previous analysis before the shared fields are refilled from the current
            // selection.
            ClearConnexityAnalysis();

            globeControl1.Globe.GetSelectObject(0, out m_ConnexityAnalysisFirstFeature, out m_ConnexityAnalysisFirstLayer);
            globeControl1.Globe.GetSelectObject(1, out m_ConnexityAnaylsisSecondFeature, out m_COnnexityAnalysisSecondLayer);

            GSOGeoPolyline3D feature1 = m_ConnexityAnalysisFirstFeature.Geometry as GSOGeoPolyline3D;
            GSOGeoPolyline3D feature2 = m_ConnexityAnaylsisSecondFeature.Geometry as GSOGeoPolyline3D;
            if (feature1 == null || feature2 == null)
            {
                MessageBox.Show("请选择管线！！");
                return false;
            }

            GSOPipeLineStyle3D tempStytle1 = feature1.Style as GSOPipeLineStyle3D;
            GSOPipeLineStyle3D tempStytle2 = feature2.Style as GSOPipeLineStyle3D;
            if (tempStytle1 == null || tempStytle2 == null)
            {
                MessageBox.Show("请选择管线！！");
                return false;
            }

            // Only this failure branch clears the analysis again; the earlier and later failure
            // returns leave the two selections stored in the fields.
            if (!m_ConnexityAnalysisFirstLayer.IsSameInnerObject(m_COnnexityAnalysisSecondLayer))
            {
                MessageBox.Show("不在同一个图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ClearConnexityAnalysis();
                return false;
            }

            //判断当前图层是否创建了网络拓扑
            GSODataset ds = m_ConnexityAnalysisFirstLayer.Dataset;
            string layerName = ds.Name;
            // The network dataset is looked up by the layer dataset's name plus "Network", so a
            // dataset named "WaterPipe" needs "WaterPipeNetwork" in the same data source.
            GSONetworkDataset networkDataset = ds.DataSource.GetDatasetByName(layerName + "Network") as GSONetworkDataset;
            if (networkDataset == null)
            {
                MessageBox.Show("该图层没有创建网络拓扑，请先创建网络拓扑信息再进行分析！", "提示");
                return false;
            }
            Int32[] featureIDs;
            networkDataset.ConnexityAnalysis(m_ConnexityAnalysisFirstFeature.ID, m_ConnexityAnaylsisSecondFeature.ID, out featureIDs, false, true);
            // The IDs returned by the network analysis are mapped back to features of the first
            // layer; an empty or null result counts as "not connected".
            m_ConnexityAnalyResFeatures = m_ConnexityAnalysisFirstLayer.GetFeaturesByIDs(featureIDs);
            if (m_ConnexityAnalyResFeatures == null || m_ConnexityAnalyResFeatures.Length < 1)
            {
                string name1 = "管线：" + m_ConnexityAnalysisFirstFeature.ID;
                string name2 = "管线：" + m_ConnexityAnaylsisSecondFeature.ID;
                MessageBox.Show("请选择两条相通的管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }



        #region 右击标注菜单响应事件
        /// <summary>
        /// Handles right-clicks only. Root nodes get no menu, nodes directly under a root get
        /// contextMenuStrip2, and feature nodes one level lower get contextMenuStrip3.
        /// </summary>
        private void layerMarkerTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (e.Node.Text == "标注管理" || e.Node.Text == "传感器管理")
                {
                    return;
                }
                else if (e.Node.Parent.Text == "标注管理")
                {
                    layerMarkerTree.SelectedNode = e.Node;
                    contextMenuStrip2.Show(layerMarkerTree, e.X, e.Y);
                    // The clicked node is kept in the menu's Tag because the menu item handlers
                    // have no other way to know which node was clicked; it is set before any item
                    // can be chosen.
                    contextMenuStrip2.Tag = e.Node;
                }
                else if (e.Node.Parent.Text == "传感器管理")
                {
                    layerSensorTree.SelectedNode = e.Node;
                    contextMenuStrip2.Show(layerSensorTree, e.X, e.Y);
                    contextMenuStrip2.Tag = e.Node;
                }
                else
                {
                    if (e.Node.Tag is GSOFeature)
                    {
                        if(e.Node.Parent.Parent.Text == "标注管理"){
                            layerMarkerTree.SelectedNode = e.Node;
                            contextMenuStrip3.Show(layerMarkerTree, e.X, e.Y);
                            contextMenuStrip3.Tag = e.Node;
                        }else if(e.Node.Parent.Parent.Text == "传感器管理"){
                             layerSensorTree.SelectedNode = e.Node;
                            contextMenuStrip3.Show(layerSensorTree, e.X, e.Y);
                            contextMenuStrip3.Tag = e.Node;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the feature list under the node stored by the right-click handler, but only
        /// when that node sits directly under one of the two root nodes.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeNode node = contextMenuStrip2.Tag as TreeNode;
            TreeNode pnode = node.Parent;
            int idx = node.Index;
            if (pnode.Text == "标注管理" || pnode.Text == "传感器管理")
            {
                RefreshTreeNodeLayerFeatureList(node);
            }
        }

        /// <summary>
        /// Clears the layer node's children and rebuilds them from the layer's features with
        /// VisitFeature3Ds. The node's Tag must be a GSOLayer; a layer whose dataset is not a
        /// feature dataset ends up with no children.
        /// </summary>
        private void RefreshTreeNodeLayerFeatureList(TreeNode layerTreeNode)
        {
            layerTreeNode.Nodes.Clear();
            GSOLayer layer = (GSOLayer)layerTreeNode.Tag;
            if (layer.Dataset is GSOFeatureDataset)
            {
                VisitFeature3Ds(layer.GetAllFeatures(), layerTreeNode);
            }
        }

        /// <summary>
        /// Calls Delete on the feature behind the right-clicked feature node, redraws the globe,
        /// then removes the node so the tree matches the globe.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TreeNode tnode = contextMenuStrip3.Tag as TreeNode;
            GSOFeature feature = tnode.Tag as GSOFeature;
            if (tnode == null) { }
            else if (feature != null)
            {
                feature.Delete();
                globeControl1.Globe.Refresh();
                tnode.Remove();
            }
        }

        private void layerMarkerTree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // WinForms raises AfterCheck with TreeViewAction.Unknown when Checked is set in code.
            // Skipping those events lets CheckChildTreeNode set child check boxes without running
            // this handler, and the globe refresh, once per child.
            if (e.Action != TreeViewAction.Unknown)
            {
                CheckTreeNode(e.Node, e.Node.Checked);
            }

        }

        /// <summary>
        /// Passes the check state down the whole subtree first and then redraws the globe once, not
        /// once per node.
        /// </summary>
        private void CheckTreeNode(TreeNode node, bool bChecked)
        {
            CheckChildTreeNode(node, bChecked);
            globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// Sets visibility on the object in each node's Tag and then on every child, recursively.
        /// </summary>
        private void CheckChildTreeNode(System.Windows.Forms.TreeNode node, bool bChecked)
        {
            if (node == null)
                return;
            if (node.Tag != null)
            {
                // GetType() equality matches these exact types only, so a Tag of any other type
                // falls through to the layer and terrain checks.
                if (node.Tag.GetType() == typeof(GSOFeatureFolder) || node.Tag.GetType() == typeof(GSOFeature))
                {
                    ((GSOFeature)node.Tag).SetVisibleDirectly(bChecked);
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
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                // Setting Checked here raises AfterCheck with an Unknown action, which the handler
                // ignores, so the recursive call below is what updates the children's objects.
                node.Nodes[i].Checked = bChecked;
                CheckChildTreeNode(node.Nodes[i], bChecked);
            }
        }

        /// <summary>
        /// Looks up the layer by the right-clicked node's text, removes every feature from it and
        /// clears the node's children; the layer node itself stays. If no layer has that caption,
        /// nothing changes.
        /// </summary>
        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            TreeNode tnode = contextMenuStrip2.Tag as TreeNode;
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(tnode.Text);
            if (layer != null)
            {
                layer.RemoveAllFeature();
                tnode.Nodes.Clear();
                this.globeControl1.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Each handler from here to the log button opens a modal dialog, and ShowDialog blocks
        /// until the user closes it.
        /// </summary>
        private void buttonItem108_Click(object sender, EventArgs e)
        {
            FrmUserRepo frmUserRepo = new FrmUserRepo(-1);
            frmUserRepo.ShowDialog();
        }

        private void buttonItem111_Click(object sender, EventArgs e)
        {
            FrmUserRepoMgr frmUserRepoMgr = new FrmUserRepoMgr();
            frmUserRepoMgr.ShowDialog();
        }

        private void buttonItem112_Click(object sender, EventArgs e)
        {

        }

        private void buttonItem113_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem114_Click(object sender, EventArgs e)
        {
            FrmOper frmOper = new FrmOper(-1);
            frmOper.ShowDialog();
        }

        private void buttonItem115_Click(object sender, EventArgs e)
        {
            FrmOperMgr frmOperMgr = new FrmOperMgr();
            frmOperMgr.ShowDialog();
        }

        private void buttonItem116_Click(object sender, EventArgs e)
        {
            FrmRESC frmRESC = new FrmRESC(-1);
            frmRESC.ShowDialog();
        }

        private void buttonItem117_Click(object sender, EventArgs e)
        {
            FrmRESCMgr frmRESCMgr = new FrmRESCMgr();
            frmRESCMgr.ShowDialog();
        }

        private void buttonItem118_Click(object sender, EventArgs e)
        {
            FrmPerm frmPerm = new FrmPerm(-1);
            frmPerm.ShowDialog();
        }

        private void buttonItem119_Click(object sender, EventArgs e)
        {
            FrmPermMgr frmPermMgr = new FrmPermMgr();
            frmPermMgr.ShowDialog();
        }

        private void buttonItem120_Click(object sender, EventArgs e)
        {
            FrmAccess frmAccess = new FrmAccess(-1);
            frmAccess.ShowDialog();
        }

        private void buttonItem121_Click(object sender, EventArgs e)
        {
            FrmAccessMgr frmAccessMgr = new FrmAccessMgr();
            frmAccessMgr.ShowDialog();
        }

        private void buttonItem122_Click(object sender, EventArgs e)
        {
            FrmRegionTypeMgr frmRegionTypeMgr = new FrmRegionTypeMgr();
            frmRegionTypeMgr.ShowDialog();
        }

        private void buttonItem127_Click(object sender, EventArgs e)
        {
            FrmSysUserInfoEdit frmUserAdd = new FrmSysUserInfoEdit(-1);
            frmUserAdd.ShowDialog();
        }

        private void buttonItem128_Click_1(object sender, EventArgs e)
        {
            FrmSysUserInfoManger frmUserManager = new FrmSysUserInfoManger();
            frmUserManager.ShowDialog();
        }

        private void 添加角色_Click(object sender, EventArgs e)
        {
            FrmRole frmrole = new FrmRole(-1);
            frmrole.ShowDialog();
        }

        private void 角色管理_Click(object sender, EventArgs e)
        {
            FrmRoleMgr frmrolemgr = new FrmRoleMgr();
            frmrolemgr.ShowDialog();
        }

        private void buttonItem133_Click(object sender, EventArgs e)
        {
            FrmRegionRoleMgr frmRegionRoleMgr = new FrmRegionRoleMgr();
            frmRegionRoleMgr.ShowDialog();
        }


        private void buttonItem130_Click(object sender, EventArgs e)
        {
            FrmRegionMgr frmRegionMgr = new FrmRegionMgr();
            frmRegionMgr.ShowDialog();
        }

        private void buttonItem135_Click(object sender, EventArgs e)
        {
            FrmLogOper frmlogmgr = new FrmLogOper();
            frmlogmgr.ShowDialog();
        }

        /// <summary>
        /// Shows the newest record for the selected sensor marker. The marker's layer caption gives
        /// the table name, its trimmed Description gives the EqtID, and the configured field list
        /// gives the columns.
        /// </summary>
        private void buttonItem131_Click_1(object sender, EventArgs e)
        {
            GSOFeature feature = globeControl1.Globe.SelectedObject;
            if (feature == null)
            {
                MessageBox.Show("请选择一个传感器对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (feature.Geometry != null && feature.Geometry.Type == GSEnumGeoType.ffGeoMarker)
            {
                GSOLayer layer = globeControl1.Globe.SelectedObjectLayer;
                string tableName = getTableName(layer.Caption);
                string eqtId = feature.Description.Trim();
                if (tableName != "" && eqtId != "")
                {
                    string fields = getFields(tableName);
                    if (fields != "")
                    {
                        // Example: with table "T", fields {Temp: "Temperature"} and EqtID "E01",
                        // this builds "select T.Temp as Temperature from <sensorDatabase>.T where
                        // EqtID='E01' order by RecordDate desc limit 1;". The descending sort with
                        // LIMIT 1 returns one row, the latest.
                        string strWhere = "select " + fields + " from " + Utility.sensorDatabase + "." + tableName +
                             " where EqtID=" + ToSqlStringLiteral(eqtId) + " order by RecordDate desc limit 1;";

                        System.Data.DataTable dt = MySqlHelper.queryDataTable(strWhere);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            FrmQueryMessage.ShowForm(this, dt, layer.Caption);
                        }
                        else
                        {
                            MessageBox.Show("没有查询到相关信息！", "提示");
                        }
                    }
                    else
                    {
                        // An empty field list means sensorMarkerLayers has no field mapping for
                        // this table, which the message reports as a config file error.
                        MessageBox.Show("配置文件 \"sensorConfig.xml\" 有误！", "提示");
                    }
                }
                else
                {
                    MessageBox.Show("请选择一个传感器对象！", "提示");
                }
            }
            else
            {
                MessageBox.Show("请选择一个传感器对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Wraps the value in single quotes, doubling backslashes (an escape character in MySQL
        /// string literals by default) and doubling single quotes. Example: O'Ne\x becomes
        /// 'O''Ne\\x'.
        /// </summary>
        private static string ToSqlStringLiteral(string value)
        {
            return "'" + value.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Returns the table name of the first sensorMarkerLayers entry whose layerName equals the
        /// given caption, or "" when there is no match or the list is null.
        /// </summary>
        private string getTableName(string name)
        {
            string tableName = "";
            if (Utility.sensorMarkerLayers != null)
            {
                for (int i = 0; i < Utility.sensorMarkerLayers.Count; i++)
                {
                    MarkerLayer layer = Utility.sensorMarkerLayers[i];
                    if (layer.layerName == name) //判断图层树形目录里的节点
                    {
                        tableName = layer.tableName;
                        break;
                    }
                }
            }
            return tableName;
        }

        /// <summary>
        /// Builds a comma-separated select list from the first entry whose trimmed tableName
        /// matches, writing each key as "table.key as value". Example: keys {A: "x", B: "y"} on
        /// table "T" give "T.A as x,T.B as y". With no matching entry, or null fields, it returns
        /// "".
        /// </summary>
        private string getFields(string tabelName)
        {
            string fields = "";
            if (Utility.sensorMarkerLayers != null)
            {
                //根据表名称 对应字段
                for (int i = 0; i < Utility.sensorMarkerLayers.Count; i++)
                {
                    MarkerLayer layer = Utility.sensorMarkerLayers[i];
                    if (layer.tableName.Trim() == tabelName.Trim())
                    {
                        if (layer.fields != null)
                        {
                            foreach (string key in layer.fields.Keys)
                            {
                                string value = layer.fields[key];
                                fields += tabelName.Trim() + "." + key + " as " + value + ",";
                            }

                            fields = fields.Remove(fields.Length - 1);//移除最后一个逗号
                        }
                        break;
                    }
                }
            }
            return fields;
        }

        /// <summary>
        /// Opens the history form for the selected sensor marker, using the same caption-to-table
        /// lookup and the marker's Description as EqtID.
        /// </summary>
        private void buttonItem132_Click(object sender, EventArgs e)
        {
            GSOFeature feature = globeControl1.Globe.SelectedObject;
            if (feature == null)
            {
                MessageBox.Show("请选择一个对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (feature.Geometry != null && feature.Geometry.Type == GSEnumGeoType.ffGeoMarker)
            {
                GSOLayer layer = globeControl1.Globe.SelectedObjectLayer;
                string tableName = getTableName(layer.Caption);
                string eqtId = feature.Description;
                if (tableName != "" && eqtId != "")
                {
                    FrmQueryHistory.ShowForm(this, tableName, eqtId);
                }
                else
                {
                    MessageBox.Show("请选择一个传感器对象！", "提示"); 
                }
            }
            else
            {
                MessageBox.Show("请选择一个传感器对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// The sensor timer is created and its Tick handler attached only on the first click, so
        /// later clicks do not add duplicate handlers; this method does not start it. The alarm
        /// form is shown every time.
        /// </summary>
        private void buttonItem134_Click(object sender, EventArgs e)
        {
            if(timerOfSensor == null)
            {
                timerOfSensor = new System.Windows.Forms.Timer();
                // 30000 ms is a 30-second tick.
                timerOfSensor.Interval = 30000;//半分钟刷新
                timerOfSensor.Tick += new EventHandler(timerOfSensor_Tick);
            }
            FrmQuerySensorAlarm.ShowForm(this);
        }

        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so checkSensor runs there every 30
        /// seconds while the timer is enabled.
        /// </summary>
        private void timerOfSensor_Tick(object sender, EventArgs e)
        {
            checkSensor();
        }
    }
}
