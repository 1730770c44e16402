/*
 * Handles mouse events on the form's two globe views: left double-clicks finish drawing a
 * pipeline, tunnel, city control line or red construction region, single clicks fill analysis
 * grids from the selection, measure heights or open context menus, and feature clicks show an HTML
 * attribute balloon. The mode flags m_AddPipeLine, m_isDrawTunnel, m_isDrawCitySevenLine and
 * m_isDrawRedPology, together with trackflag and Globe.Action, decide which branch runs, and a
 * left double-click clears those flags and resets the action afterwards. The MouseDown handlers
 * store the press position so the click handlers can tell a right click from a right-button drag.
 * isFeatureContainsBianhao both answers whether a feature has an ID field and stores that field's
 * name in featureIDFieldName, which the grid filling and GetBubbleInfo then read, so it has to run
 * before them. The last two methods walk the layer tree to find the node and layer currently set
 * as the target for new features.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;
using System.IO;
using System.Net;


namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// Runs only for the left button. Each drawing branch takes the last feature of its layer
        /// as the one this double-click just finished, so it depends on new features being appended
        /// at the end. The pipeline branch sets Action to agNone before the tunnel check, so if
        /// both flags were set the tunnel branch would no longer see agCreatePolyline and would do
        /// nothing.
        /// </summary>
        private void globeControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (m_AddPipeLine)
                {
                    if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agCreatePolyline)
                    {
                  
                        // DestLayerFeatureAdd is the layer the globe is adding drawn features to;
                        // when it is null the coordinate form is not opened.
                        GSOLayer aLayer = globeControl1.Globe.DestLayerFeatureAdd;
                        if (aLayer != null)
                        {
                            // The last feature is taken by indexing Length - 1, which expects the
                            // layer to hold at least one feature, the polyline just drawn.
                            GSOFeatures aFeatures = aLayer.GetAllFeatures();
                            GSOFeature aFeature = aFeatures[aFeatures.Length - 1];
                            GSOGeoPolyline3D aPolyline3D = aFeature.Geometry as GSOGeoPolyline3D;
                            // The drawing action ends here, before the form opens, so further
                            // clicks on the globe stop adding vertices.
                            globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.agNone;
                            if (aFeature != null && aFeature.Geometry.Type == GeoScene.Data.EnumGeometryType.GeoPolyline3D)
                            {
                                // The coordinate form is modeless with this form as owner, and it
                                // receives the feature, the globe control and the layer caption so
                                // it can work on the line in place.
                                FrmLineCoordinate m_FrmLineCoordinate = new FrmLineCoordinate(aFeature,globeControl1,aLayer.Caption);
                                m_FrmLineCoordinate.Show(this);
                            }
                            // The globe is redrawn even when the last feature was not a polyline
                            // and no form opened.
                            globeControl1.Refresh();
                        }
                    }
                }
                // The Refresh at the end of this block runs whenever the tunnel flag is set, even
                // if the action had already changed and no dialog opened.
                if (m_isDrawTunnel)
                {
                    if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agCreatePolyline)
                    {
                        // Tunnel lines are looked up by the fixed layer caption 隧道 rather than
                        // through DestLayerFeatureAdd, and the length check keeps GetAt from being
                        // asked for index -1 on an empty layer.
                        var aLayer = globeControl1.Globe.Layers.GetLayerByCaption("隧道");
                        if (aLayer != null && aLayer.GetAllFeatures().Length > 0)
                        {
                            GSOFeature feature = aLayer.GetAt(aLayer.GetAllFeatures().Length-1);//获取最后制作的一个元素
                            FrmCreateTunnel frmCreateTunnel = new FrmCreateTunnel(globeControl1, feature);
                          
                            // The dialog is modal, so the handler waits here until it closes; its
                            // result is not acted on in this method.
                            if (frmCreateTunnel.ShowDialog()==DialogResult.OK)
                            {

                            }
                        }
                    }
                    globeControl1.Refresh();
                }


                // The chosen line type in citySevenLineType is both the switch key and the caption
                // of the layer holding that kind of line, so each case finds its layer by that
                // caption and styles the layer's last feature.
                if (m_isDrawCitySevenLine)
                {
                    if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agCreatePolyline)
                    {
                       string strType = citySevenLineType;
                       string strName = cityServerLineName;

                       GSOFeature aFeature = null;
                       
                       // A type that matches no case changes no feature, but DestLayerFeatureAdd
                       // is still cleared after the switch.
                       switch (strType)
                       {
                           //绘制城市红线
                           case "城市红线":
                               var aLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (aLayer != null && aLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = aLayer.GetAt(aLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       // The new line takes the name held in cityServerLineName,
                                       // and a fresh GSOSimpleLineStyle3D replaces whatever style
                                       // the drawn geometry had.
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Red;
                                       // Only the red case sets a width; the other colours keep
                                       // the default width of a new style.
                                       lineStyle.LineWidth = 1.0;
                                       aFeature.Geometry.Style = lineStyle;
                                   }


                                  
                                  

                                   
                               }
                               break;
                               //绘制城市橙线
                           case "城市橙线":
                               var RedLineLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (RedLineLayer != null && RedLineLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = RedLineLayer.GetAt(RedLineLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Orange;
                                       aFeature.Geometry.Style = lineStyle;
                                   }




                               }
                               break;
                               //绘制城市黄线
                           case "城市黄线":
                               var YellowLineLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (YellowLineLayer != null && YellowLineLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = YellowLineLayer.GetAt(YellowLineLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Yellow;
                                       aFeature.Geometry.Style = lineStyle;
                                   }

                                   
                               }
                               break;
                               //绘制城市绿线
                           case "城市绿线":

                               var GreenLineLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (GreenLineLayer != null && GreenLineLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = GreenLineLayer.GetAt(GreenLineLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Green;
                                       aFeature.Geometry.Style = lineStyle;
                                   }
                               }
                               break;
                               //绘制城市蓝线
                           case "城市蓝线":
                               var BLueLineLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (BLueLineLayer != null && BLueLineLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = BLueLineLayer.GetAt(BLueLineLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Blue;
                                       aFeature.Geometry.Style = lineStyle;
                                   }
                               }
                               break;
                               //绘制城市紫线
                           case "城市紫线":
                               var PurpleLineLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (PurpleLineLayer != null && PurpleLineLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = PurpleLineLayer.GetAt(PurpleLineLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Purple;
                                       aFeature.Geometry.Style = lineStyle;
                                   }
                               }
                               break;
                           case "城市黑线":
                               var BlackLineLayer = globeControl1.Globe.Layers.GetLayerByCaption(strType);
                               if (BlackLineLayer != null && BlackLineLayer.GetAllFeatures().Length > 0)
                               {
                                   aFeature = BlackLineLayer.GetAt(BlackLineLayer.GetAllFeatures().Length - 1);
                                   if (aFeature != null)
                                   {
                                       aFeature.Name = strName;
                                       //构建线型样式
                                       var lineStyle = new GSOSimpleLineStyle3D();
                                       lineStyle.LineColor = Color.Black;

                                       aFeature.Geometry.Style = lineStyle;
                                   }
                               }
                               break;
                       }
                       // Clearing DestLayerFeatureAdd stops later drawn features from going into
                       // the control-line layer.
                       globeControl1.Globe.DestLayerFeatureAdd = null;
                    }
                    m_isDrawCitySevenLine = false;


                }
                // These resets run after every left double-click, whether or not a branch above
                // matched, so each of these drawing modes covers a single line.
                m_AddPipeLine = false;
                m_isDrawTunnel = false;
                m_isDrawCitySevenLine = false;
                //红线区域添加
                if (m_isDrawRedPology)
                {
                    // The region branch must run before Action is reset below; it styles the last
                    // polygon of DestLayerFeatureAdd and ignores the feature if its geometry is
                    // not a polygon.
                    if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agCreateRegion)
                    {
                        GSOLayer aLayer = globeControl1.Globe.DestLayerFeatureAdd;
                        if (aLayer != null)
                        {
                            GSOFeatures aFeatures = aLayer.GetAllFeatures();
                            GSOFeature aFeature = aFeatures[aFeatures.Length - 1];
                            if (aFeature != null)
                            {
                                var aRegion = aFeature.Geometry as GSOGeoPolygon3D;
                                if (aRegion != null)
                                {
                                    GSOSimplePolygonStyle3D aStyle = new GSOSimplePolygonStyle3D();
                                    aFeature.Name = (getLabelName(aLayer) + 1).ToString();
                                    aStyle.FillColor = Color.Red;//改为红色
                                    aRegion.Style = aStyle;
                                    //增加标签
                                    GSOLabel aLabel = new GSOLabel();
                                    // Each region gets a label with the fixed text 此区域正在施工中! and
                                    // no traction line to its anchor.
                                    aLabel.Text = "此区域正在施工中!";
                                    aLabel.Style = new GSOLabelStyle();
                                    aLabel.Style.HasTracktionLine = false;
                                    aRegion.Label = aLabel;

                                    // The style and label are set on the geometry in place, and
                                    // the globe is redrawn only when a polygon was actually
                                    // styled.
                                    globeControl1.Refresh();
                                }
                            }
                           
                        }
                    }
                }
                m_isDrawRedPology = false;
                // Resetting Action to agNone ends any drawing still in progress, even when no mode
                // flag was set.
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.agNone;
            }       
        }

        /// <summary>
        /// Stores the press position for every button on the first globe; globeControl1_MouseClick
        /// compares it with the release position to tell a right click from a right-button drag.
        /// </summary>
        private void globeControl1_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownX1 = e.X;
            mouseDownY1 = e.Y;

        }

       
        /// <summary>
        /// Stores the press position on the second globe for the same comparison in
        /// globeControl2_MouseClick.
        /// </summary>
        private void globeControl2_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDownX2 = e.X;
            mouseDownY2 = e.Y;

        }

       /// <summary>
        /// 单击右键弹出菜单
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void globeControl2_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
               // The menu opens only when the release point equals the press point to the pixel,
               // so dragging with the right button to move the view does not pop it up.
               if (e.X == mouseDownX2 && e.Y == mouseDownY2)
               {
                   RightScreenToolMenu.Show(globeControl2, e.X, e.Y);
               }
                
            }

        }


        /// <summary>
        /// Left clicks act on the current Globe.Action and trackflag: the dropper and each analysis
        /// mode return early, and otherwise the clicked point is found and, in height measurement
        /// mode, a vertical line with a height label is added. Right clicks at the press position
        /// open the context menu. The Refresh at the end runs for left clicks and other buttons but
        /// not for a right drag, which returns first.
        /// </summary>
        private void globeControl1_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // A click while the dropper action is active only unchecks buttonItemFX5_1 and
                // returns, so no hit test or measurement runs.
                if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agDropper)
                {
                    buttonItemFX5_1.Checked = false;
                  
                    return;
                }


                //分析用户单击右键选择
                if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agSelect && trackflag == "vertical")
                {

                    // The grid is cleared only when something is selected, so a click on empty
                    // space keeps the previous list.
                    if (globeControl1.Globe.SelObjectCount > 0)
                    {

                        dataGridViewX2.Rows.Clear();
                    }

                    // Each selected object yields its feature and layer; only polylines are
                    // listed, and the row Tag keeps the feature itself so it can be read back from
                    // the grid.
                    for (int index = 0; index < globeControl1.Globe.SelObjectCount; index++)
                    {
                        GSOLayer aLayer = null;
                        GSOFeature feature = null;
                        globeControl1.Globe.GetSelectObject(index, out feature, out aLayer);

                        if (feature != null && feature.Geometry.Type == GeoScene.Data.EnumGeometryType.GeoPolyline3D)
                        {
                            int rowIndex = dataGridViewX2.Rows.Add();
                            dataGridViewX2.Rows[rowIndex].Tag = feature;
                            // Column 0 holds the layer caption and column 1 the ID text.
                            dataGridViewX2.Rows[rowIndex].Cells[0].Value = aLayer.Caption;

                            string idstr;
                            // isFeatureContainsBianhao must run before GetValue because it sets
                            // featureIDFieldName to the ID field this feature has; features
                            // without such a field are listed by Name.
                            if (isFeatureContainsBianhao(feature))
                            {
                                idstr = feature.GetValue(featureIDFieldName).ToString();
                            }
                            else
                            {
                                 idstr =feature.Name;
                            }

                           
                            dataGridViewX2.Rows[rowIndex].Cells[1].Value = idstr;
                        }
                    }

                    return;
                }

                // The spacing, horizontal, collision and ftAnalysis branches repeat the vertical
                // one and differ only in the grid they fill.
                if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agSelect && trackflag == "spacing")
                {

                    if (globeControl1.Globe.SelObjectCount > 0)
                    {

                        dataGridViewLineList.Rows.Clear();
                    }

                    for (int index = 0; index < globeControl1.Globe.SelObjectCount; index++)
                    {
                        GSOLayer aLayer = null;
                        GSOFeature feature = null;
                        globeControl1.Globe.GetSelectObject(index, out feature, out aLayer);


                        if (feature != null && feature.Geometry.Type == GeoScene.Data.EnumGeometryType.GeoPolyline3D)
                        {
                            int rowIndex = dataGridViewLineList.Rows.Add();
                            dataGridViewLineList.Rows[rowIndex].Tag = feature;
                            dataGridViewLineList.Rows[rowIndex].Cells[0].Value = aLayer.Caption;

                            string idstr;
                            if (isFeatureContainsBianhao(feature))
                            {
                                idstr = feature.GetValue(featureIDFieldName).ToString();
                            }
                            else
                            {
                                idstr = feature.Name;
                            }

                            dataGridViewLineList.Rows[rowIndex].Cells[1].Value = idstr;
                        }
                    }

                    return;
                }

                if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agSelect && trackflag == "horizontal")
                {

                    if (globeControl1.Globe.SelObjectCount > 0)
                    {

                        dataGridViewX8.Rows.Clear();
                    }

                    for (int index = 0; index < globeControl1.Globe.SelObjectCount; index++)
                    {
                        GSOLayer aLayer = null;
                        GSOFeature feature = null;
                        globeControl1.Globe.GetSelectObject(index, out feature, out aLayer);


                        if (feature != null && feature.Geometry.Type == GeoScene.Data.EnumGeometryType.GeoPolyline3D)
                        {
                            int rowIndex = dataGridViewX8.Rows.Add();
                            dataGridViewX8.Rows[rowIndex].Tag = feature;
                            dataGridViewX8.Rows[rowIndex].Cells[0].Value = aLayer.Caption;
                            string idstr;
                            if (isFeatureContainsBianhao(feature))
                            {
                                idstr = feature.GetValue(featureIDFieldName).ToString();
                            }
                            else
                            {
                                idstr = feature.Name;
                            }


                            dataGridViewX8.Rows[rowIndex].Cells[1].Value = idstr;
                        }
                    }


                    return;
                }

                if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agSelect && trackflag == "collision")
                {

                    if (globeControl1.Globe.SelObjectCount > 0)
                    {

                        dataGridViewX4.Rows.Clear();
                    }

                    for (int index = 0; index < globeControl1.Globe.SelObjectCount; index++)
                    {
                        GSOLayer aLayer = null;
                        GSOFeature feature = null;
                        globeControl1.Globe.GetSelectObject(index, out feature, out aLayer);


                        if (feature != null && feature.Geometry.Type == GeoScene.Data.EnumGeometryType.GeoPolyline3D)
                        {
                            int rowIndex = dataGridViewX4.Rows.Add();
                            dataGridViewX4.Rows[rowIndex].Tag = feature;
                            dataGridViewX4.Rows[rowIndex].Cells[0].Value = aLayer.Caption;

                            string idstr;
                            if (isFeatureContainsBianhao(feature))
                            {
                               idstr = feature.GetValue(featureIDFieldName).ToString();
                            }
                            else
                            {
                                idstr = feature.Name;
                            }
                            
                            dataGridViewX4.Rows[rowIndex].Cells[1].Value = idstr;
                        }
                    }


                    return;
                }

                if (globeControl1.Globe.Action == GeoScene.Data.EnumAction3D.agSelect && trackflag == "ftAnalysis")
                {

                    if (globeControl1.Globe.SelObjectCount > 0)
                    {

                        dataGridViewX6.Rows.Clear();
                    }

                    for (int index = 0; index < globeControl1.Globe.SelObjectCount; index++)
                    {
                        GSOLayer aLayer = null;
                        GSOFeature feature = null;
                        globeControl1.Globe.GetSelectObject(index, out feature, out aLayer);


                        if (feature != null && feature.Geometry.Type == GeoScene.Data.EnumGeometryType.GeoPolyline3D)
                        {
                            int rowIndex = dataGridViewX6.Rows.Add();
                            dataGridViewX6.Rows[rowIndex].Tag = feature;
                            dataGridViewX6.Rows[rowIndex].Cells[0].Value = aLayer.Caption;
                            string idstr;
                            if (isFeatureContainsBianhao(feature))
                            {
                                idstr = feature.GetValue(featureIDFieldName).ToString();
                            }
                            else
                            {
                                idstr = feature.Name;
                            }


                            dataGridViewX6.Rows[rowIndex].Cells[1].Value = idstr;
                        }
                    }


                    return;
                }
                

                GSOPoint3d tempP;
                GSOLayer aLayer2;
                // HitTest returns the feature under the cursor, if any, and puts the hit point in
                // tempP; a point that is zero in all three coordinates is treated as no hit.
                GSOFeature aFeature = globeControl1.Globe.HitTest(e.X, e.Y, out aLayer2, out tempP, false, true, 0);

                // When nothing was hit the point comes from ScreenToScene instead, so tempP holds
                // a scene position either way.
                if (tempP.X == 0 && tempP.Y == 0 && tempP.Z == 0)
                {
                    // 地图屏幕坐标转场景坐标
                    tempP = globeControl1.Globe.ScreenToScene(e.X, e.Y);

                }

                // The clicked point is copied into the form field bsqPT on every left click that
                // gets this far, whatever the mode.
                bsqPT = new GSOGeoPoint3D(); bsqPT.X = tempP.X; bsqPT.Y = tempP.Y; bsqPT.Z = tempP.Z;
                // Height measurement runs only while buttonItemLS5 is checked and the globe is in
                // select mode.
                if (buttonItemLS5.Checked && globeControl1.Globe.Action==GeoScene.Data.EnumAction3D.agSelect)
                {
                    // GetZ gives the ground elevation under the clicked X and Y.
                    double groundHeight = globeControl1.Globe.GetZ(tempP.X, tempP.Y); //地表的高度
                    double bzHeight = 0;
                    if (aFeature != null)
                    {
                         bzHeight = aFeature.Geometry.GeoBottomCenterPoint.Z;
                    }
                    
                    
                    GSOGeoPolyline3D aPolyline = new GSOGeoPolyline3D();
                    GSOPoint3ds aPoints = new GSOPoint3ds();
                    GSOPoint3d aPoint = new GSOPoint3d();
                    aPoint.X = tempP.X;
                    aPoint.Y = tempP.Y;
                    // groundHeight is the ground height at the point, so the line runs from the
                    // ground up to the clicked point, and tempP.Z - groundHeight, its label, is the
                    // height above ground. For example Z 52.30 over ground 50.00 gives 2.30.
                    aPoint.Z = groundHeight;
                    aPoints.Add(aPoint);
                    aPoints.Add(tempP);

                    aPolyline.AddPart(aPoints);
                    // aFeature is reused to hold the new measurement feature; the feature returned
                    // by HitTest is left unchanged.
                    aFeature = new GSOFeature();
                    // Absolute altitude makes both Z values heights in scene coordinates rather
                    // than offsets from the ground, so the line runs from the terrain to the
                    // clicked point.
                    aPolyline.AltitudeMode = EnumAltitudeMode.agAbsolute;
                    aFeature.Geometry = aPolyline;

                    GSOLabel lables = new GSOLabel();
                    GSOLabelStyle lablestyles = new GSOLabelStyle();
                    // A transparent outline and background leave only the label text visible.
                    lablestyles.OutlineColor = Color.Transparent;
                    lablestyles.HasTracktionLine = false;
                    lablestyles.BackBeginColor = Color.Transparent;
                    lablestyles.BackEndColor = Color.Transparent;
                    lablestyles.BackMidColor =Color.Transparent;

                    lables.Style = lablestyles;
                    lables.Text = "高度：" + ((tempP.Z - groundHeight)).ToString("0.00") + "米";

                    aFeature.Label = lables;
                    // Each measurement adds one more feature to layerTemp, and earlier ones stay
                    // in it.
                    layerTemp.AddFeature(aFeature);


                
               
                }



            }
                //单击右键弹出菜单
                else if (e.Button == MouseButtons.Right)
                {

                    // 判断，如果mouseDownX == e.X and mouseDownY == e.Y，则弹出右键菜单
                    if (e.X == mouseDownX1 && e.Y == mouseDownY1)
                    {
                        // Opening the menu also ends height measurement by unchecking
                        // buttonItemLS5.
                        toolRightMenu.Show(globeControl1, e.X, e.Y);

                        if (buttonItemLS5.Checked)
                        {
                            buttonItemLS5.Checked = false;
                        }
                    }
                    else
                    {
                        // A right-button drag returns here, so the globe is not refreshed.
                        return;
                    }
                }

            globeControl1.Refresh();
        }
        /// <summary>
        /// Returns true when a request to fileUrl yields a response. Any exception, from an
        /// unusable URL to a failed connection or, for HTTP, an error status that GetResponse
        /// reports as a WebException, gives false. The response is closed in finally in every case,
        /// and the call blocks until the server answers or the request fails.
        /// </summary>
        public static bool RemoteFileExists(string fileUrl)
        {
            bool result = false;
            WebResponse fileResp = null;

            try
            {

                WebRequest req = WebRequest.Create(fileUrl);

                fileResp = req.GetResponse();

                result = fileResp != null ? true : false;
            }
            catch (Exception)
            {
                result = false;
            }
            finally
            {
                if (fileResp != null)
                {

                    fileResp.Close();

                }

            }
            return result;

        }


        //判断是否含有"编号"或"标识器编号"字段，用于提示框
        private bool isFeatureContainsBianhao( GSOFeature feature)
        {
            // Returns true if the feature defines either ID field. As a side effect it stores the
            // field name in featureIDFieldName, preferring 标识器编号 when both exist; when neither
            // exists featureIDFieldName keeps the name from an earlier feature.
            bool isContainsBianhao=true;
            if (feature.GetFieldDefn("编号")==null && feature.GetFieldDefn("标识器编号") == null)
            {
                isContainsBianhao = false;
            }
            else
            {
                if (feature.GetFieldDefn("标识器编号")!=null)
                {
                    featureIDFieldName = "标识器编号";                
                }
                else if (feature.GetFieldDefn("编号")!=null)
                {
                    featureIDFieldName = "编号";  
                }
            }
            return isContainsBianhao;
        }

        /// <summary>
        /// On a feature click in the first globe, builds the attribute HTML and shows it in
        /// balloonEx. A feature with a 图片编码 field gets the table plus an image, a feature with an
        /// ID field gets the table only, and any other feature shows nothing.
        /// </summary>
        private void globeControl1_FeatureMouseClickEvent(object sender, GeoScene.Globe.FeatureMouseClickEventArgs e)
        {
            GSOFeature feature = e.Feature;
            string longBubbleInfo = "";
            if (feature != null)
            {
                if (feature.GetFieldDefn("图片编码") != null)
                {
                    // This branch does not call isFeatureContainsBianhao, so the table header uses
                    // the featureIDFieldName left by the last feature checked.
                    longBubbleInfo = GetBubbleInfo(feature, globeControl1);

                    // The picture URL is PicRootURL followed by the feature's 图片编码 value. If that
                    // cannot be fetched the default picture is tried, and if neither answers the
                    // balloon shows the table without an image. Each check is a network request
                    // made during the click.
                    if (RemoteFileExists(Utility.PicRootURL + feature.GetValue("图片编码").ToString()))
                    {
                        // The 440 by 350 image fits inside the 480 by 420 content size set for the
                        // balloon below.
                        longBubbleInfo = longBubbleInfo + "<img width='440' height='350' src='" + Utility.PicRootURL + feature.GetValue("图片编码").ToString() + "' />";

                    }
                    else if (RemoteFileExists(Utility.PicDefaultURL))
                    {
                        longBubbleInfo = longBubbleInfo + "<img width='440' height='350' src='" + Utility.PicDefaultURL + "' />";

                       }
                    
                }
                else if (isFeatureContainsBianhao(feature))
                {
                    longBubbleInfo = GetBubbleInfo(feature, globeControl1);
                }
                else
                { }
                

                if (longBubbleInfo != "")
                {
                    

                    // Both the tooltip and any earlier balloon are hidden first, so only one popup
                    // shows.
                    featureTooltip.HideBalloon();
                    balloonEx.HideBalloon();



                    balloonEx.SetSize(EnumSizeIndexEx.CONTENT_CX, 480);
                    balloonEx.SetSize(EnumSizeIndexEx.CONTENT_CY, 420);
                    // The balloon opens at the click position given in the event arguments.
                    balloonEx.ShowBalloon((Int32)e.MousePos.X, (Int32)e.MousePos.Y, longBubbleInfo);
                
                }
                else
                { }
            }

        }

        /// <summary>
        /// Mirrors the first globe's handler for globeControl2, using its own featureTooltip2 and
        /// balloonEx2 while sharing GetBubbleInfo and the featureIDFieldName state.
        /// </summary>
        private void globeControl2_FeatureMouseClickEvent(object sender, GeoScene.Globe.FeatureMouseClickEventArgs e)
        {
            GSOFeature feature = e.Feature;
            string longBubbleInfo = "";
            if (feature != null)
            {
                if (feature.GetFieldDefn("图片编码") != null)
                {
                   longBubbleInfo = GetBubbleInfo(feature, globeControl2);

                   if (RemoteFileExists(Utility.PicRootURL + feature.GetValue("图片编码").ToString()))
                   {
                       longBubbleInfo = longBubbleInfo + "<img width='440' height='350' src='" + Utility.PicRootURL + feature.GetValue("图片编码").ToString() + "' />";

                   }

                   else if (RemoteFileExists(Utility.PicDefaultURL))
                   {
                       longBubbleInfo = longBubbleInfo + "<img width='440' height='350' src='" + Utility.PicDefaultURL + "' />";

                   }

                }
                else if (isFeatureContainsBianhao(feature))
                {
                  longBubbleInfo = GetBubbleInfo(feature, globeControl2);
                }
                else
                { }


                if (longBubbleInfo != "")
                {


                    featureTooltip2.HideBalloon();
                    balloonEx2.HideBalloon();



                    balloonEx2.SetSize(EnumSizeIndexEx.CONTENT_CX, 480);
                    balloonEx2.SetSize(EnumSizeIndexEx.CONTENT_CY, 420);
                    balloonEx2.ShowBalloon((Int32)e.MousePos.X, (Int32)e.MousePos.Y, longBubbleInfo);

                }
                else
                { }
            }
        }


        /// <summary>
        /// Builds an HTML table: a header row with the pipeline type and the feature's ID, then
        /// rows of two name and value pairs each. It returns an empty string for a null feature,
        /// and otherwise at least the header row and the closing tag.
        /// </summary>
        private string GetBubbleInfo(GSOFeature feature, GSOGlobeControl globeControl)
        {

            string bubbleInfo="";
            if (feature == null)
            {
                return "";
            }
            bubbleInfo = "<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\" style=\"width:100%;background:#FFFFFF none repeat scroll 0 0;border-collapse:collapse;font-family:\"Lucida Sans Unicode\",\"Lucida Grande\",Sans-Serif;font-size:10px;text-align:center;\" >";

            string strPipelienName = "";

            // The pipeline type is found by matching the trimmed 编码 value against each entry of
            // Utility.listPipelineType. The first match gives type and name joined by three
            // spaces, or the type alone when both are equal. No match leaves the header with only
            // the ID.
            if (feature.GetFieldDefn("编码")!=null)//通过编码查询管线类型名称
            {
                String pipelinecode = feature.GetFieldAsString("编码");
                if (pipelinecode != null )
                {
                    if (Utility.listPipelineType!=null)
                    {
                        for (int j = 0; j < Utility.listPipelineType.Count; j++)
                        {
                            PipelineType pipelinetype = Utility.listPipelineType[j];
                            if (pipelinetype != null && pipelinetype.code.Trim() == pipelinecode.Trim())
                            {
                                strPipelienName = pipelinetype.type + "   " + pipelinetype.name;

                                if (pipelinetype.type == pipelinetype.name)
                                {
                                    strPipelienName = pipelinetype.type;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // The ID is read with the field name stored in featureIDFieldName, so the caller must
            // have set it for this feature.
            bubbleInfo = bubbleInfo + "<tr><th colspan=4 style=\"font-size:medium; text-align:center;border-bottom:1px solid #6678B1;color:#003399;font-weight:normal;padding:10px 8px;\">" + strPipelienName+"   "+feature.GetFieldAsString(featureIDFieldName) + "</th></tr>";


            ////获取该图层的字段数量(通过配置文件)
            int fieldCount = feature.GetFieldCount();
            // The field list comes from Utility.Query_Fields keyed by the dataset Name; failing
            // that, GetpipeLineFields.GetFieldsForBubble supplies it from the dataset Caption and
            // the globe control. Either way it is a comma-separated list of field names.
            string tableName = feature.Dataset.Name;
            string fieldNames = "";
               
            if (Utility.Query_Fields.ContainsKey(tableName))
            {                  
                fieldNames = Utility.Query_Fields[tableName].ToString().Trim();
            }
            else
            {
                tableName = feature.Dataset.Caption;
                fieldNames = GetpipeLineFields.GetFieldsForBubble(tableName, globeControl);           
            }

           

            // A null list yields a table with only the header row.
            if (fieldNames != null)
            {
                // Empty entries from doubled or trailing commas are dropped before the loop.
                string[] splitpipeLine = fieldNames.Split (new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
                // Each pass writes one row and normally uses two field positions: i for the left
                // pair and i + 1 for the right, after which i is raised once here and again by the
                // loop. With a list of four names a, b, c, d, the first pass reads fields 0 and 1
                // and the second reads fields 2 and 3, so only a and c are looked up by name.
                for (int i = 0; i < splitpipeLine.Length; i++)
                {
                    string dzName = splitpipeLine[i].Trim();

                        GSOFieldDefn aFieldDefn1 = feature.GetFieldDefn(dzName); 
                        string columnName1 = "";
                        string columnValue1 = "";
                        // The configured name only decides whether the left pair is filled; the
                        // field actually shown is the one at position i, not the one named dzName.
                        // If dzName is not a field of the feature the left cells stay blank, but
                        // the right pair is still read.
                        if (aFieldDefn1 != null)
                        {
                            // A 图片编码 field is not displayed; i moves past it, which also shifts
                            // the positions used by the rest of this row and by later rows.
                            if (aFieldDefn1.Name == "图片编码") 
                            {
                                i = i + 1;                           
                            }
                            if ( i< fieldCount)
                            {
                                aFieldDefn1 = feature.GetFieldDefn(i);//aFieldDefn1更改为读取当前的字段  

                                columnName1 = aFieldDefn1.Name;
                                // continue skips the rest of the pass, so a 模型路径 field at position
                                // i produces no row and i advances by one only.
                                if (columnName1 == "模型路径")
                                { continue; }
                                if (aFieldDefn1.Type== EnumFieldType.agString)
                                {
                                    columnValue1 = feature.GetFieldAsString(i);
                                }
                                else if (aFieldDefn1.Type== EnumFieldType.agDateTime)
                                {
                                    DateTime  datetime =System.Convert.ToDateTime (feature.GetFieldAsDataTime(i));
                                    // A year of 1 or less, as in DateTime's minimum value, is
                                    // shown as a blank cell.
                                    if (datetime.Year > 1)
                                    {
                                        columnValue1 = datetime.ToShortDateString();
                                    }
                                    else
                                    {
                                        columnValue1 = "";
                                    } 
                                }
                                else if (aFieldDefn1.Type==EnumFieldType.agDouble)
                                {
                                    double columnValueDouble = feature.GetFieldAsDouble(i);
                                    // Doubles whose field names do not contain 管径, 电压 or 角度 get _米
                                    // appended to the column name, and every double is shown with
                                    // two decimals, so 1.5 appears as 1.50.
                                    if (!columnName1.Contains("管径") && !columnName1.Contains("电压") && !columnName1.Contains("角度") )
                                    {
                                        columnName1 = columnName1 + "_米";
                                    }
                                    
                                    columnValue1 = columnValueDouble.ToString("0.00");
                                }
                                else
                                {
                                    // Other types are converted with ToString unless the value is
                                    // null, which leaves the cell blank.
                                    if (!feature.IsFieldValueNull(i))
                                        columnValue1 = feature.GetValue(i).ToString();
                                }
                            }
                        }


                        string columnName2 = "";
                        string columnValue2 = "";
                        // The right pair is read only while position i + 1 exists; otherwise its
                        // cells stay blank and i is not raised here.
                        if (i + 1 < fieldCount)
                        {
                            GSOFieldDefn aFieldDefn2 = feature.GetFieldDefn(i + 1);
                            if (aFieldDefn2 != null)
                            {
                                // A 图片编码 field on the right is skipped the same way, moving the
                                // right pair one position on.
                                if (aFieldDefn2.Name=="图片编码")
                                {
                                    i = i + 1;
                                }
                                if (i+1<fieldCount)
                                {
                                    aFieldDefn2 = feature.GetFieldDefn(i + 1);//aFieldDefn1更改为读取当前的字段  

                                    columnName2 = aFieldDefn2.Name;
                                    // Here continue drops the whole row, including the left pair
                                    // already read, and also skips the extra increment below.
                                    if (columnName2 == "模型路径")
                                    { continue; }
                                    if (aFieldDefn2.Type == EnumFieldType.agString)
                                    {
                                        columnValue2 = feature.GetFieldAsString(i + 1);
                                    }
                                    else if (aFieldDefn2.Type == EnumFieldType.agDateTime)
                                    {
                                        DateTime datetime = System.Convert.ToDateTime(feature.GetFieldAsDataTime(i + 1));
                                        if (datetime.Year > 1)
                                        {
                                            columnValue2 = datetime.ToShortDateString();
                                        }
                                        else
                                        {
                                            columnValue2 = "";
                                        }
                                    }
                                    else if (aFieldDefn2.Type == EnumFieldType.agDouble)
                                    {
                                        double columnValueDouble = feature.GetFieldAsDouble(i + 1);
                                        if (!columnName2.Contains("管径") && !columnName2.Contains("电压") && !columnName2.Contains("角度" ) )
                                        {
                                            columnName2 = columnName2 + "_米";
                                        }
                                        columnValue2 = columnValueDouble.ToString("0.00");
                                    }
                                    else
                                    {
                                        if (!feature.IsFieldValueNull(i + 1))
                                            columnValue2 = feature.GetValue(i + 1).ToString();
                                    }
                                }

                            }
                            // This extra increment, together with the loop's own, moves i past
                            // both pairs just read.
                            i = i + 1;
                        }


                        // Every pass that reaches this point writes one four-cell row, even when
                        // both pairs are blank.
                        bubbleInfo = bubbleInfo + "<tr>" +
                           "<td width=100 style=\"font-size:10pt;border:1px solid #CCCCCC;color:#666699;padding:2px 2px; background-color:#E7F3FB\"><center>" + columnName1 + "</center></td>" +
                           "<td width=100 style=\"font-size:10pt;border:1px solid #CCCCCC;color:#666699;padding:2px 2px;\"><center>" + columnValue1 + "</center></td>" +
                           "<td width=100 style=\"font-size:10pt;border:1px solid #CCCCCC;color:#666699;padding:2px 2px;background-color:#E7F3FB\"><center>" + columnName2 + "</center></td>" +
                           "<td width=100 style=\"font-size:10pt;border:1px solid #CCCCCC;color:#666699;padding:2px 2px;\"><center>" + columnValue2 + "</center></td>" +
                           "</tr>";
                }
            }
            bubbleInfo = bubbleInfo + "</table>";
            return bubbleInfo;
        }

        /// <summary>
        /// Returns the layer for the node found by GetDestLayerFeatureAddTreeNode, or null when
        /// there is no such node or no loaded layer with that caption.
        /// </summary>
        private GSOLayer TreeNodeFeatureLayer()
        { 
           TreeNode node1= GetDestLayerFeatureAddTreeNode();
           if (node1 == null)
           {
               return null;
           }
           // The caption is the second '|'-separated part of the node Tag;
           // GetDestLayerFeatureAddTreeNode only returns nodes whose Tag has at least two parts.
           GSOLayer aLayer = globeControl1.Globe.Layers.GetLayerByCaption(node1.Tag.ToString().Split('|')[1]);
           if (aLayer != null)
           {
               return aLayer;
           }
           else
           {
               return null;
           } 
        }

        /// <summary>
        /// Searches the layer tree below each root node, up to three levels deep, and returns the
        /// first node whose layer is the target for new features, or null. A node whose Tag splits
        /// on '|' into more than one part is treated as a layer node with the caption in its second
        /// part; any other node is treated as a group and searched one level further, except at the
        /// third level, where such nodes are passed over. Root nodes themselves are never tested.
        /// </summary>
        private TreeNode GetDestLayerFeatureAddTreeNode()
        {
           

            for (int i = 0; i < layerTree.Nodes.Count; i++)
            {
                TreeNode treeNode = layerTree.Nodes[i];               
                for (int j = 0; j < treeNode.Nodes.Count; j++)
                {
                    TreeNode childNode = treeNode.Nodes[j];
                    if (childNode.Tag.ToString().Split('|').Length > 1)
                    {
                        GSOLayer aLayer = globeControl1.Globe.Layers.GetLayerByCaption(childNode.Tag.ToString().Split('|')[1]);
                        // Layer nodes whose caption matches no loaded layer are skipped.
                        if (aLayer == null)
                        {
                            continue;
                        }

                        if (childNode.Tag != null && aLayer.IsDestLayerFeatureAdd())
                        {
                            return childNode;
                        }
                    }
                    else
                    {
                        for (int m = 0; m < childNode.Nodes.Count; m++)
                        {
                            TreeNode childNode1 = childNode.Nodes[m];
                            if (childNode1.Tag.ToString().Split('|').Length > 1)
                            {
                                GSOLayer aLayer1 = globeControl1.Globe.Layers.GetLayerByCaption(childNode1.Tag.ToString().Split('|')[1]);
                                if (aLayer1 == null)
                                {
                                    continue;
                                }
                                if (childNode1.Tag != null && aLayer1.IsDestLayerFeatureAdd())
                                {
                                    return childNode1;
                                }
                            }
                            else
                            {
                                for (int n = 0; n < childNode1.Nodes.Count; n++)
                                {
                                    TreeNode childNode2 = childNode1.Nodes[n];
                                    if (childNode2.Tag.ToString().Split('|').Length > 1)
                                    {
                                        GSOLayer aLayer2 = globeControl1.Globe.Layers.GetLayerByCaption(childNode2.Tag.ToString().Split('|')[1]);
                                        if (aLayer2 == null)
                                        {
                                            continue;
                                        }
                                        if (childNode2.Tag != null && aLayer2.IsDestLayerFeatureAdd())
                                        {
                                            return childNode2;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        
        
    }
}
