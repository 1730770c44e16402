/*
 * Event handlers of the main form that act on the layer tree, the two globe controls and the end
 * of drawing on the globe. Tree-node handlers delete, toggle editing, save and fly to layers or
 * features, and treat a node whose Tag text holds "|" as naming a layer caption after that
 * character. When a drawn polyline or polygon is finished, the handlers choose an analysis from
 * the checked toolbar buttons or from the trackflag string, so those must be set before drawing
 * starts. The statistics helpers fill the shared workWellLen and pipeLineDis collections just
 * before handing them to a result form. Most finished analyses set the globe action back to none.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using GeoScene.Engine;
using GeoScene.Data;
using GeoScene.Core.Maths;
using System.Collections;
using System;
using System.Data;
using GeoScene.Generic;
using System.Collections.Generic;
using System.Linq;
using DevComponents.DotNetBar.Controls;
using WHC.Pager.WinControl;
using MySql.Data.MySqlClient;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// Deletes the selected tree node's object: for a child of "临时图层" it removes the layer from
        /// the globe; for a child of "我的地标" it deletes the feature. Nodes without a parent are
        /// ignored.
        /// </summary>
        private void 删除ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TreeNode node = layerTree.SelectedNode;
            if (node != null && node.Parent != null)
            {
                if (node.Parent.Text.Trim() == "临时图层")
                {
                    if (node.Tag is GSOLayer)
                    {
                        GSOLayer layer = node.Tag as GSOLayer;
                        // Walks the layer list backwards so removing an item does not shift the
                        // indices still to be visited. Every layer whose caption equals the node's
                        // layer caption is removed, not just the first.
                        for (int i = globeControl1.Globe.Layers.Count - 1; i >= 0; i--)
                        {
                            if (globeControl1.Globe.Layers[i].Caption == layer.Caption)
                            {
                                globeControl1.Globe.Layers.Remove(globeControl1.Globe.Layers[i]);
                            }
                        }
                        globeControl1.Globe.Refresh();
                        // node.Remove() clears node.Parent, so the "我的地标" check below fails for a
                        // node just removed here.
                        node.Remove();
                    }
                }
                // Parent is checked again because the branch above may already have detached the
                // node.
                if (node.Parent != null && node.Parent.Text.Trim() == "我的地标")
                {
                    if (node.Tag is GSOFeature)
                    {
                        GSOFeature feature = node.Tag as GSOFeature;
                        feature.Delete();
                        globeControl1.Globe.Refresh();
                        node.Remove();
                    }
                }

            }



        }

        /// <summary>
        /// Flips the menu item's check mark and copies it to the selected temporary layer's
        /// Editable flag. The check mark belongs to the menu item, not the layer, so it is not
        /// reset when a different layer is selected.
        /// </summary>
        private void 可编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = layerTree.SelectedNode;
            if (node != null && node.Parent != null)
            {
                if (node.Parent.Text.Trim() == "临时图层")
                {
                    if (node.Tag is GSOLayer)
                    {
                        GSOLayer layer = node.Tag as GSOLayer;
                        // The new state is the inverse of the menu's current check. For example,
                        // if the menu is unchecked, it becomes checked and the layer becomes
                        // editable.
                        可编辑ToolStripMenuItem.Checked = !可编辑ToolStripMenuItem.Checked;
                        layer.Editable = 可编辑ToolStripMenuItem.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the dataset of the layer whose caption equals the text of the node stored in the
        /// context menu's Tag. The node comes from that Tag, not from the tree's SelectedNode.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectnode = contextMenuStripDeleteLayerNode.Tag as TreeNode;
            int index = selectnode.Index;
            string value = selectnode.Text.ToString();
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(value);
            layer.Dataset.Save();
        }

        /// <summary>
        /// Flies the camera to the layer behind the selected node: to its bounds center for a
        /// temporary layer, or to a layer named after "|" in the node's Tag text.
        /// </summary>
        private void 定位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = layerTree.SelectedNode;
            if (node != null)
            {
                if (node.Parent != null && node.Parent.Text.Trim() == "临时图层")
                {
                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(node.Text.ToString());
                    double centerX = layer.LatLonBounds.Center.X;
                    double centerY = layer.LatLonBounds.Center.Y;
                    // A center of exactly (0, 0) is taken as no geographic bounds, and the plain
                    // Bounds center is used instead.
                    if (centerX == 0.0 && centerY == 0.0)
                    {
                        centerX = layer.Bounds.Center.X;
                        centerY = layer.Bounds.Center.Y;
                    }
                    // The target height passed here is 10 for temporary layers.
                    globeControl1.Globe.FlyToPosition(new GSOPoint3d(centerX, centerY, 10), EnumAltitudeMode.absolute);
                }
                else if (node.Tag != null && node.Tag.ToString().Contains("|"))
                {
                    // In a Tag such as "x|Caption", the text after the first "|" is taken as the
                    // layer caption.
                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(node.Tag.ToString().Split('|')[1]);
                    if (layer != null)
                    {
                        // The "红线" layer gets a fixed destination with extra view arguments
                        // instead of its bounds center, and it is made visible.
                        if (layer.Caption == "红线")
                        {
                            globeControl1.Globe.FlyToPosition(new GSOPoint3d(120.610963, 31.188121, 50), EnumAltitudeMode.absolute,
                                            -4, 50, 1000);
                            // After the flight, the fly-to speed and the track-point action are
                            // also set for this layer.
                            globeControl1.Globe.FlyToPointSpeed = 10000000;
                            globeControl1.Globe.Action = EnumAction3D.trackpt;
                            // This looks the layer up again by the same caption that was just
                            // matched, then makes it visible.
                            GSOLayer redline = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                            if (redline != null)
                            {
                                redline.Visible = true;
                            }
                            globeControl1.Refresh();
                        }
                        else
                        {
                            double centerX = layer.LatLonBounds.Center.X;
                            double centerY = layer.LatLonBounds.Center.Y;
                            // Other layers are approached at their lat/lon bounds center at height
                            // 100. No (0, 0) fallback is made here, unlike the temporary-layer
                            // branch.
                            globeControl1.Globe.FlyToPosition(new GSOPoint3d(centerX, centerY, 100), EnumAltitudeMode.absolute);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicking a node flies to what its Tag refers to. The three Tag checks are
        /// separate ifs, not an else chain, so each check is tested in turn.
        /// </summary>
        private void layerTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.layerTree.SelectedNode != null)
            {
                if (this.layerTree.SelectedNode.Tag != null && this.layerTree.SelectedNode.Tag.ToString().Contains("|"))
                {
                    string Layername = this.layerTree.SelectedNode.Tag.ToString().Split('|')[1];

                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(Layername);
                    if (layer != null)
                    {
                        if (layer.Caption == "红线")
                        {
                            globeControl1.Globe.FlyToPosition(new GSOPoint3d(120.610963, 31.188121, 50), EnumAltitudeMode.absolute,
                                                -4, 50, 1000);
                            globeControl1.Globe.FlyToPointSpeed = 10000000;
                            globeControl1.Globe.Action = EnumAction3D.trackpt;
                            GSOLayer redline = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                            if (redline != null)
                            {
                                redline.Visible = true;
                            }
                            globeControl1.Refresh();
                        }
                        else
                        {
                            double centerX = layer.LatLonBounds.Center.X;
                            double centerY = layer.LatLonBounds.Center.Y;
                            // Same as the locate menu's handling of "|" tags, except the target
                            // height here is 0 instead of 100.
                            globeControl1.Globe.FlyToPosition(new GSOPoint3d(centerX, centerY, 0), EnumAltitudeMode.absolute);
                        }
                    }
                }
                if (this.layerTree.SelectedNode.Tag is GSOLayer)
                {
                    GSOLayer layer = this.layerTree.SelectedNode.Tag as GSOLayer;
                    // Only the first feature of the layer is used as the destination. A layer with
                    // no features causes no flight.
                    if (layer.GetAllFeatures().Length > 0)
                    {
                        GSOFeature feature = layer.GetAt(0);
                        if (feature != null && feature.Geometry != null)
                        {
                            // With geometry, the camera flies to its geographic center point;
                            // otherwise FlyToFeature is left to choose the view.
                            globeControl1.Globe.FlyToPosition(feature.Geometry.GeoCenterPoint, EnumAltitudeMode.absolute);
                        }
                        else
                        {
                            globeControl1.Globe.FlyToFeature(feature);
                        }
                    }
                }
                if (this.layerTree.SelectedNode.Tag is GSOFeature)
                {
                    GSOFeature feature = this.layerTree.SelectedNode.Tag as GSOFeature;
                    if (feature.Geometry != null)
                    {
                        // Single features get extra view arguments (0, 0, 10), unlike the layer
                        // case above.
                        this.globeControl1.Globe.FlyToPosition(feature.Geometry.GeoCenterPoint, EnumAltitudeMode.absolute, 0, 0, 10);
                    }
                    else
                    {
                        globeControl1.Globe.FlyToFeature(feature);
                    }
                }
            }
        }

        /// <summary>
        /// Hides both balloons on globe 1 when its camera starts moving, because they are shown at
        /// fixed screen positions that would no longer match the scene.
        /// </summary>
        private void globeControl1_CameraBeginMoveEvent(object sender, CameraBeginMoveEventArgs e)
        {
            if (featureTooltip.IsVisible())
            {
                featureTooltip.HideBalloon();
            }
            if (balloonEx.IsVisible())
            {
                balloonEx.HideBalloon();
            }
        }

        /// <summary>
        /// The same balloon hiding as above, for the second globe and its own tooltip and balloon.
        /// </summary>
        private void globeControl2_CameraBeginMoveEvent(object sender, CameraBeginMoveEventArgs e)
        {
            if (featureTooltip2.IsVisible())
            {
                featureTooltip2.HideBalloon();
            }
            if (balloonEx2.IsVisible())
            {
                balloonEx2.HideBalloon();
            }
        }

        /// <summary>
        /// Caps the camera distance of globe 1 after wheel zooming. For example, a distance of
        /// 25,000,000 is reset to 20,000,000, while 19,000,000 is left alone.
        /// </summary>
        private void globeControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (globeControl1.Globe.CameraState.Distance > 20000000)
            {
                GSOCameraState gSOCameraState = globeControl1.Globe.CameraState;
                gSOCameraState.Distance = 20000000;
                // The changed state is assigned back through CameraState, and the globe is
                // refreshed so the cap takes effect.
                globeControl1.Globe.CameraState = gSOCameraState;
                globeControl1.Globe.Refresh();
            }
        }

        /// <summary>
        /// The same distance cap as globe 1, applied to the second globe.
        /// </summary>
        private void globeControl2_MouseWheel(object sender, MouseEventArgs e)
        {
            if (globeControl2.Globe.CameraState.Distance > 20000000)
            {
                GSOCameraState gSOCameraState = globeControl2.Globe.CameraState;
                gSOCameraState.Distance = 20000000;
                globeControl2.Globe.CameraState = gSOCameraState;
                globeControl2.Globe.Refresh();
            }
        }

        /// <summary>
        /// Runs when a polyline drawn on globe 1 is finished and chooses the work from the checked
        /// buttons. FX2_1 or FX2_3 runs a section analysis against pipelines. Otherwise FX2_4 runs
        /// a baseline profile and FX4_3 digs a pit along the line; with none of these, a distance
        /// label is made when distanceMarker is set.
        /// </summary>
        private void globeControl1_TrackPolylineEndEvent(object sender, TrackPolylineEndEventArgs e)
        {
            // These two lists stay paired by index: each crossing point at position k belongs to
            // the pipeline feature at position k.
            ArrayList arrayListPoint = new ArrayList();
            ArrayList arryListFeatures = new ArrayList();
            if (e.Polyline != null)
            {
                if (buttonItemFX2_1.Checked || buttonItemFX2_3.Checked)
                {
                    if (m_PipelineLayerNames != null)
                    {
                        // A buffer polygon of width 0.1 around the drawn line is used to pick the
                        // candidate pipelines.
                        GSOGeoPolygon3D Buffer = e.Polyline.CreateBuffer(0.1, true, 5, true, false);

                        for (int i = 0; i < m_PipelineLayerNames.Count; i++)
                        {
                            if (m_PipelineLayerNames[i] != null)
                            {
                                GSOLayer ip_Layer = globeControl1.Globe.Layers.GetLayerByCaption(m_PipelineLayerNames[i]);//得到管线图层

                                // Missing or hidden pipeline layers are skipped, so only visible
                                // pipes enter the section.
                                if (ip_Layer == null || !ip_Layer.Visible)
                                {
                                    continue;
                                }
                                GSOFeatureLayer layer = ip_Layer as GSOFeatureLayer;
                                if (layer != null)
                                {
                                    GSOFeatures FeatureArry = layer.FindFeaturesInPolygon(Buffer, false);
                                    if (FeatureArry != null)
                                    {
                                        for (int j = 0; j < FeatureArry.Length; j++)
                                        {
                                            GSOFeature tempFeature = FeatureArry[j];
                                            GSOGeoPolyline3D tempGeoPolyline3D = tempFeature.Geometry as GSOGeoPolyline3D;
                                            if (tempGeoPolyline3D != null)
                                            {
                                                if (tempGeoPolyline3D.Style != null)
                                                {
                                                    // Only geometries whose style is exactly
                                                    // GSOPipeLineStyle3D are kept. The exact type is
                                                    // compared, so a derived style type would not match.
                                                    if (tempGeoPolyline3D.Style.GetType() == typeof(GSOPipeLineStyle3D))
                                                    {
                                                        GSOPoint3d ptfrom = new GSOPoint3d();
                                                        GSOPoint3d ptInt = new GSOPoint3d();
                                                        double distance1, distance2;
                                                        double distance = globeControl1.Globe.Analysis3D.ComputeTwoGeoPolylineDistance(e.Polyline,
                                                           tempGeoPolyline3D, out ptfrom, out ptInt,
                                                           out distance1, out distance2, false, false, 0);
                                                        globeControl1.Globe.Action = EnumAction3D.none;
                                                        // A result above -1 counts as a hit, and ptInt is
                                                        // kept as that pipe's point on the section.
                                                        if (distance > -1)
                                                        {
                                                            arrayListPoint.Add(ptInt);
                                                            arryListFeatures.Add(tempFeature);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A layer that returns no result set stops the whole
                                        // handler here. It also skips the action reset and menu
                                        // update at the end.
                                        MessageBox.Show("请重新绘制断面");
                                        return;
                                    }
                                }
                            }

                        }
                    }

                    // FX2_1 opens the FrmHDMAnalysis3 chart and FX2_3 opens the FrmRoadHDM chart.
                    // Both are obtained through GetForm, shown only when isShowFirst is false, and
                    // then told to load the chart.
                    if (buttonItemFX2_1.Checked)
                    {
                        FrmHDMAnalysis3 frm = FrmHDMAnalysis3.GetForm(arrayListPoint, arryListFeatures, e.Polyline, globeControl1);//将这个并且线周围的管线图层进行缓冲分析
                        if (!frm.isShowFirst)
                        {
                            frm.Show(this);
                        }

                        frm.LoadChartEvent();


                    }
                    else
                    {
                        FrmRoadHDM frm = FrmRoadHDM.GetForm(arrayListPoint, arryListFeatures, e.Polyline, globeControl1);//将这个并且线周围的管线图层进行缓冲分析
                        if (!frm.isShowFirst)
                        {
                            frm.Show(this);
                        }
                        frm.LoadChartEvent();
                    }

                    // The drawn line is cleared after the section data has been taken from it.
                    globeControl1.Globe.ClearLastTrackPolyline();
                }
                else
                {
                    if (buttonItemFX2_4.Checked)
                    {
                        FrmBaseLineProfillAnalysis frm = new FrmBaseLineProfillAnalysis(globeControl1.Globe, e.Polyline);
                        frm.Show(this);

                        globeControl1.Globe.ClearLastTrackPolyline();
                    }
                    else
                    {
                        if (buttonItemFX4_3.Checked)
                        {
                            // The pit outline is a buffer of width m_dDigPitWidthAlongLine around
                            // the drawn line.
                            GSOGeoPolygon3D polygon3D = e.Polyline.CreateBuffer(m_dDigPitWidthAlongLine, false, 0, false, false);
                            GSOGeoPit geoPit = new GSOGeoPit();
                            geoPit.PitPolygon = polygon3D;
                            // m_dDigPitValue means a depth when m_bDigPitByDepth is set, and an
                            // absolute bottom altitude otherwise. PitDepthUsing tells the pit
                            // which of the two to use.
                            if (m_bDigPitByDepth)
                            {
                                geoPit.PitDepth = m_dDigPitValue;
                                geoPit.PitDepthUsing = true;
                            }
                            else
                            {
                                geoPit.PitBottomAlt = m_dDigPitValue;
                                geoPit.PitDepthUsing = false;
                            }
                            globeControl1.Globe.AddPit("", geoPit);

                            GSOLayer roadLayer = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
                            if (roadLayer != null)
                            {
                                // The road layer is hidden after the pit is added, as in the
                                // polygon pit case.
                                roadLayer.Visible = false;
                            }
                            globeControl1.Globe.ClearLastTrackPolyline();
                        }
                        else
                        {

                            // 距离标注
                            if (distanceMarker)
                            {
                                // setMarkerLayerUnVisible is called with the "距离标注" caption before
                                // that layer is found and made visible.
                                setMarkerLayerUnVisible("距离标注");
                                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption("距离标注");
                                if (layer != null)
                                {
                                    layer.Visible = true;
                                    // A return of -1 from getLabelName skips labeling. Otherwise
                                    // its value plus one numbers the new line and its label.
                                    if (getLabelName(layer) != -1)
                                    {
                                        GSOGeoPolyline3D currentPolyline = e.Polyline;
                                        if (currentPolyline.PartCount > 0)
                                        {
                                            double Length = currentPolyline.GetSpaceLength(true, 6378137);

                                            // A zero-length line returns here, which skips the
                                            // action reset at the end of the method.
                                            if (Length == 0) return;
                                            GSOGeoPoint3D point = new GSOGeoPoint3D();//标注点
                                            // The part of the line from its start to half its
                                            // length is taken, and the last point of that part is
                                            // the midpoint along the line. For example, for a 300
                                            // m line, the segment covers 0 to 150 m and its end
                                            // point is 150 m along.
                                            GSOGeoPolyline3D segment = currentPolyline.GetSegment(0, Length / 2);
                                            GSOPoint3d temPoint1 = segment[segment.PartCount - 1][segment[segment.PartCount - 1].Count - 1];
                                            point.X = temPoint1.X;
                                            point.Y = temPoint1.Y;
                                            point.Z = temPoint1.Z;


                                            // "{0:F}" formats with two decimals, so 123.456
                                            // becomes "123.46", and the unit "米" is appended after
                                            // it.
                                            string value = String.Format(("{0:F}"), Length);
                                            string valueUnits = value + "米";
                                            GSOPoint2d anchor = new GSOPoint2d(0, 30);


                                            int FieldName = getLabelName(layer);
                                            GSOFeature f = new GSOFeature();
                                            f.Geometry = currentPolyline;
                                            // If getLabelName returns 3, the line is named
                                            // "4-line" and the label text is "4".
                                            f.Name = (FieldName + 1).ToString() + "-line";
                                            layer.AddFeature(f);
                                            globeControl1.Globe.ClearLastTrackPolyline();

                                            GSOFeature feature = new GSOFeature();
                                            feature = createLabel(layer, feature, point, valueUnits, (FieldName + 1).ToString(), anchor);
                                            layer.AddFeature(feature);
                                            globeControl1.Refresh();
                                        }
                                    }
                                }
                            }

                        }

                    }
                }
            }

            // The action is reset and the tool menu checks are refreshed after every polyline path
            // that reaches this point.
            globeControl1.Globe.Action = EnumAction3D.none;
            ActionToolMenuChecked();
        }

        /// <summary>
        /// Returns the features of the layer with the given caption that lie in the polygon, or all
        /// of its features when the polygon is null. It also records their count in workWellLen
        /// under that caption.
        /// </summary>
        private GSOFeatures PolygonIntersectAnalysis(GSOGeoPolygon3D polygon, string pipelinetype)
        {
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pipelinetype);
            // A missing layer returns null before anything is added to workWellLen.
            if (layer == null) return null;
            GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
            GSOFeatureDataset dataSet = featureLayer.Dataset as GSOFeatureDataset;
            GSOFeatures features;
            if (polygon == null)
            {

                features = featureLayer.GetAllFeatures();
            }
            else
            {
                features = featureLayer.FindFeaturesInPolygon(polygon, false);
            }

            // The caption is the key, so the same caption is counted once per clearing of
            // workWellLen.
            workWellLen.Add(pipelinetype, features.Length);
            return features;
        }

        /// <summary>
        /// 阀门数量统计 in the polygon, or over the whole area when it is null.
        /// </summary>
        private void ShowValveStatis(GSOGeoPolygon3D polygon3D)
        {
            // workWellLen is cleared first so the statistics form gets only entries added during
            // this run.
            workWellLen.Clear();
            List<GSOFeatures> featuresList = new List<GSOFeatures>();
            if (Utility.LayerNamesList != null)
            {
                ArrayList LayerNames = Utility.LayerNamesList;
                for (int i = 0; i < LayerNames.Count; i++)
                {
                    string LayerName = LayerNames[i] as string;
                    // Only layers named "给水", "天然气" or "热力" are queried, each for point features
                    // of type "阀门".
                    if (LayerName == "给水" || LayerName == "天然气" || LayerName == "热力")
                    {
                        GSOFeatures features = Intersect_PointLayerByType(polygon3D, LayerName, "阀门");
                        featuresList.Add(features);
                    }

                }
            }
            FrmAllWorkWellStatis frm = new FrmAllWorkWellStatis(workWellLen, featuresList,
                                                        dataGridViewX1, toolStripNumbers, globeControl1, panelOfTable, "阀门");
            frm.Show(this);
            // The length field is blanked because this result is a count, not a length.
            toolStripFeatureLength.Text = "";
        }

        /// <summary>
        /// 管线长度统计 in the polygon, or over the whole area when it is null.
        /// </summary>
        private void ShowPipelineDistanceStatis(GSOGeoPolygon3D polygon3D)
        {
            // pipeLineDis is cleared so the form gets only entries from this run. Each pipeline
            // layer contributes one entry to featuresList, in the order of m_PipelineLayerNames.
            pipeLineDis.Clear();
            List<GSOFeatures> featuresList = new List<GSOFeatures>();
            for (int i = 0; i < m_PipelineLayerNames.Count; i++)
            {
                GSOFeatures features = Intersects_Pipeline(polygon3D, m_PipelineLayerNames[i]);
                featuresList.Add(features);
            }
            // Mode 0 is passed here, while the spatial query in the polygon handler uses mode 1
            // through ShowForm.
            FrmAllPipelineStatis frm = new FrmAllPipelineStatis(0, pipeLineDis, featuresList, dataGridViewX1, toolStripNumbers,
                                                                toolStripFeatureLength, globeControl1, panelOfTable);
            frm.Show(this);
        }

        /// <summary>
        /// 井盖数量统计 in the polygon, or over the whole area when it is null.
        /// </summary>
        private void ShowWorkWellStatis(GSOGeoPolygon3D polygon3D)
        {
            workWellLen.Clear();
            List<GSOFeatures> featuresList = new List<GSOFeatures>();
            if (Utility.LayerNamesList != null)
            {
                ArrayList LayerNames = Utility.LayerNamesList;
                for (int i = 0; i < LayerNames.Count; i++)
                {
                    string LayerName = LayerNames[i] as string;

                    // The table name is the layer name followed by "管线附属物", and grouping returns
                    // each value of 附属物名称 once.
                    string sql = "select 附属物名称 from " + LayerName + "管线附属物 group by 附属物名称";

                    DataSet data = OledbHelper.getDataSet(sql, LayerName + "管线附属物");
                    if (data != null)
                    {
                        for (int j = 0; j < data.Tables[0].Rows.Count; j++)
                        {
                            string tableString = data.Tables[0].Rows[j][0].ToString();
                            // An accessory type is counted when "井", "孔" or "篦" occurs at an index
                            // above zero. For example, a name beginning with "井" gives index 0 and
                            // is not matched by that character.
                            if (tableString.IndexOf("井") > 0 || tableString.IndexOf("孔") > 0 || tableString.IndexOf("篦") > 0)
                            {
                                GSOFeatures features = Intersect_PointLayerByType(polygon3D, LayerName, data.Tables[0].Rows[j][0].ToString());
                                featuresList.Add(features);
                            }
                        }
                    }
                }
            }
            FrmAllWorkWellStatis frm = new FrmAllWorkWellStatis(workWellLen, featuresList,
                                                        dataGridViewX1, toolStripNumbers, globeControl1, panelOfTable);
            frm.Show(this);
        }

        /// <summary>
        /// Runs when a polygon drawn on globe 1 is finished, but only while the action is still
        /// trackPolygon. It dispatches on trackflag, so that string must be set before drawing
        /// begins. A flag not listed leaves the action unchanged.
        /// </summary>
        private void globeControl1_TrackPolygonEndEvent(object sender, TrackPolygonEndEventArgs e)
        {

            if (globeControl1.Globe.Action == EnumAction3D.trackPolygon && e.Polygon != null)
            {
                GSOGeoPolygon3D polygon3D = e.Polygon;
                switch (trackflag)
                {
                    case "valvequery":
                        ShowValveStatis(polygon3D);
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;
                    case "PipelineDistanceStatistics":
                        ShowPipelineDistanceStatis(polygon3D);
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;
                    case "PipelineSpatialQuery":
                        {
                            // The spatial query highlights every found pipeline feature. Layers
                            // with a null result are left out of the list passed to the form.
                            pipeLineDis.Clear();
                            List<GSOFeatures> arrayList = new List<GSOFeatures>();
                            for (int i = 0; i < m_PipelineLayerNames.Count; i++)
                            {
                                GSOFeatures features = Intersects_Pipeline(polygon3D, m_PipelineLayerNames[i]);//存放所有的特征
                                if (features != null)
                                {
                                    for (int j = 0; j < features.Length; j++)
                                    {
                                        GSOFeature tempFeature = features[j];
                                        if (tempFeature != null)
                                        {
                                            tempFeature.HighLight = true;
                                        }
                                    }
                                    arrayList.Add(features);
                                }
                            }
                            FrmAllPipelineStatis.ShowForm(1, pipeLineDis, arrayList, dataGridViewX1, toolStripNumbers,
                                                          toolStripFeatureLength, globeControl1, panelOfTable);
                            // Analysis graphics are cleared after the form is shown. The highlight
                            // flags set above stay on the features.
                            globeControl1.Globe.ClearAnalysis();
                            globeControl1.Globe.Action = EnumAction3D.none;
                        }
                        break;
                    case "workwellquery":
                        ShowWorkWellStatis(polygon3D);
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;
                    case "pit":
                        // The pit depth comes from a modal dialog. If it is cancelled, no pit is
                        // added, but the drawn polygon is still cleared and the action reset.
                        FrmDigPitSetting frmTackPolygonDlg = new FrmDigPitSetting();
                        if (frmTackPolygonDlg.ShowDialog() == DialogResult.OK)
                        {
                            double dDepth = frmTackPolygonDlg.m_dDigPitValue;

                            GSOGeoPit geoPit = new GSOGeoPit();
                            geoPit.PitPolygon = polygon3D;
                            geoPit.PitDepth = dDepth;
                            geoPit.PitDepthUsing = true;
                            globeControl1.Globe.AddPit("", geoPit);

                            GSOLayer roadLayer = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
                            if (roadLayer != null)
                            {
                                roadLayer.Visible = false;
                            }
                        }
                        globeControl1.Globe.ClearLastTrackPolygon();
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;
                    case "digFillAnalysis":
                        // The globe and polygon are set on the dialog before it is shown.
                        DigFillAnalysisDlg DigFillAnalysisDlg = new DigFillAnalysisDlg();
                        DigFillAnalysisDlg.m_globe = globeControl1.Globe;
                        DigFillAnalysisDlg.m_polygon3D = polygon3D;
                        globeControl1.Globe.Action = EnumAction3D.none;
                        DigFillAnalysisDlg.Show(this);
                        break;
                    case "FloodAnalysis":
                        FrmFloodAnalysis FrmFloodAnalysis = new FrmFloodAnalysis(globeControl1.Globe, polygon3D);
                        FrmFloodAnalysis.Show(this);
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;

                    case "BSQDuoBianXiangStatis":
                        // The drawn polygon is added to the memory layer as a feature in absolute
                        // altitude mode, then moved up by 3 along Z.
                        GSOFeature tempFeatureRegion = new GSOFeature();
                        tempFeatureRegion.Geometry = e.Polygon;
                        tempFeatureRegion.Geometry.AltitudeMode = EnumAltitudeMode.absolute;
                        globeControl1.Globe.MemoryLayer.AddFeature(tempFeatureRegion);
                        tempFeatureRegion.Geometry.MoveZ(3);

                        workWellLen.Clear();

                        List<GSOFeatures> temPointLayers = new List<GSOFeatures>();
                        // PolygonIntersectAnalysis both returns the "标识器" features in the polygon
                        // and records their count in workWellLen, which was cleared just before.
                        GSOFeatures featuresValve = PolygonIntersectAnalysis(e.Polygon, "标识器");
                        temPointLayers.Add(featuresValve);



                        FrmBSQDuoBianXingStatis frmBSQ = new FrmBSQDuoBianXingStatis(workWellLen, globeControl1, temPointLayers);
                        frmBSQ.Show(this);
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;
                    case "DiameterSectionStatis":
                    case "DepthSectionStatis":
                    case "DiameterClassfyStatis":
                    case "MaterialClassfyStatis":
                    case "AccessoryClassfyStatis":
                        // These five classification statistics share one helper, which receives
                        // the flag to tell them apart.
                        ShowClassfyStatis(trackflag, polygon3D);
                        globeControl1.Globe.Action = EnumAction3D.none;
                        break;
                    // An empty flag does nothing and leaves the tracking action as it is.
                    case "":
                        break;

                }



            }
        }

        /// <summary>
        /// Shows a tooltip for the hovered feature. If isFeatureContainsBianhao accepts it, the
        /// value of featureIDFieldName is shown; otherwise the feature name is shown when it is not
        /// empty. Any exception is caught and ignored, so a failed lookup shows nothing.
        /// </summary>
        private void globeControl1_FeatureMouseHoverEvent(object sender, FeatureMouseHoverEventArgs e)
        {
            try
            {
                if (e.Feature != null)
                {
                    if (isFeatureContainsBianhao(e.Feature))
                    {

                        featureTooltip.ShowBalloon((int)e.MousePos.X, (int)e.MousePos.Y, e.Feature.GetValue(featureIDFieldName).ToString());
                    }
                    else
                    {
                        if (e.Feature.Name != "")
                        {
                            featureTooltip.ShowBalloon((int)e.MousePos.X, (int)e.MousePos.Y, e.Feature.Name);
                        }
                    }




                }
            }
            catch (Exception)
            {

            }
        }
    }



}
