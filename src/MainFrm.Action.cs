/*
 * Runs the pipe-network analyses and distance-check commands of the main form on the 3D globe, and
 * clears their results. Analysis methods look up a pipeline layer by caption or take the globe's
 * selected object, find the companion network dataset named after the layer's dataset plus
 * "Network", and store result features in form fields. The matching Clear methods later reset
 * highlights, arrows and labels through those same fields. ActionToolMenuChecked links the active
 * globe action to the toolbar check states and clears any analysis whose action is no longer
 * active. The checkbox, combo and button handlers near the end run the vertical clear-distance
 * check: pick lines or a layer, list them in a grid, then analyse each one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
namespace Zallavo
{
    public partial class MainFrm
    {
        /// <summary>
        /// 管线的判断的范围
        /// </summary>
        /// <param name="polygon"></param>
        /// <param name="pipelineLayerCaption">图层名称</param>
        /// <returns>返回的集合</returns>
        private GSOFeatures Intersects_Pipeline(GSOGeoPolygon3D polygon, string pipelineLayerCaption)
        {
            // Returns null rather than an empty collection when no layer has this caption, so
            // callers must check for null.
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pipelineLayerCaption);
            if (layer == null)
                return null;
            GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
            GSOFeatureDataset dataset = featureLayer.Dataset as GSOFeatureDataset;
            GSOFeatures features = new GSOFeatures();
            // With no polygon, every feature of the layer is taken; otherwise only features found
            // inside the polygon are used.
            if (polygon == null)
                features = featureLayer.GetAllFeatures();
            else features = featureLayer.FindFeaturesInPolygon(polygon, false);
            #region MyRegion根据返回的多边形，分析获得多段线总长度
            // The sum starts at 0.01 instead of 0, so its text form contains a decimal point,
            // which the truncation at the end of this region searches for.
            double length = 0.01;
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature featureSingle = features[i];
                // Only polyline geometries add to the length; point or other features returned by
                // the search are skipped, but they stay in the returned collection.
                GSOGeoPolyline3D polylineSingle = featureSingle.Geometry as GSOGeoPolyline3D;
                if (polylineSingle == null)
                    continue;
                else
                {
                    // Length is measured on a sphere of radius 6378137 m, the WGS84 equatorial
                    // radius, so the result is in metres.
                    double lf = polylineSingle.GetSpaceLength(true, 6378137.0d);
                    length += lf;
                    // Highlighting happens only for a polygon search, so the whole-layer case
                    // leaves the display unchanged.
                    if (polygon != null)
                    featureSingle.HighLight = true;
                }
            }
            // Keeps the digits before the first '.', dropping the fraction without rounding:
            // 1234.98 becomes 1234. The total is then stored under the layer caption in
            // pipeLineDis.
            double d = Convert.ToDouble(length.ToString().Substring(0, length.ToString().IndexOf(".")));
            pipeLineDis.Add(pipelineLayerCaption, d);
            #endregion
            return features;
        }
       /// <summary>
       /// 分析多边形中的点目标
       /// </summary>
       /// <param name="polygon"></param>
       /// <param name="layername">图层名称</param>
       /// <returns></returns>
        private GSOFeatures Polygon_Contain_PointAnalysis(GSOGeoPolygon3D polygon, string layername)
        {
            // Starts as an empty collection, so a missing layer gives an empty result instead of
            // null, unlike Intersects_Pipeline.
            GSOFeatures features = new GSOFeatures();
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(layername);
            if (layer == null)
            {
                return features;
            }
            GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
            if (featureLayer != null)
            {
                GSOFeatureDataset dataset = featureLayer.Dataset as GSOFeatureDataset;
            }
            // A null polygon means the whole layer, the same rule Intersects_Pipeline uses;
            // nothing is highlighted here.
            if (polygon == null)
            {
                features = featureLayer.GetAllFeatures();
            }
            else
            {
                features = featureLayer.FindFeaturesInPolygon(polygon, false);
            }
            return features;
        }

        /// <summary>
        /// Resets the result view: removes the globe's analysis drawings, unbinds and hides the
        /// result table, then drops feature highlights.
        /// </summary>
        private void buttonItem47_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.ClearAnalysis();
            dataGridViewX1.DataSource = null;
            panelOfTable.Visible = false;
            //清除界面上的高亮
            clearFeatureHighLight();
        }


        /// <summary>
        /// Exports the result grid to Excel only when it has rows; otherwise it shows a prompt and
        /// nothing is written.
        /// </summary>
        private void toolStripDropDownButton3_Click(object sender, EventArgs e)
          {
              if (dataGridViewX1.Rows.Count > 0)
              {
                  string txtBoxText = "";
                  // A trailing '|' is trimmed from the toolbar text, and the result is used as the
                  // default file name and passed as the sheet title.
                  txtBoxText = toolStripNumbers.Text.TrimEnd('|');
                  string excelPath = string.Empty;
                  SaveFileDialog sfd = new SaveFileDialog();
                  sfd.Filter = "Excel文件|*.xls;*.xlsx";
                  sfd.AddExtension = true;
                  sfd.FileName = txtBoxText;
                  // Cancelling the dialog returns without exporting and without a message.
                  if (sfd.ShowDialog() == DialogResult.OK)
                  {
                      excelPath = sfd.FileName;
                  }
                  else
                      return;
                  // The grid, the chosen path, the title and the lineStruct and featsList fields
                  // are all handed to the exporter, so they must describe the rows now on display.
                  ExpEXCEL.ExpToExcel(dataGridViewX1, excelPath, txtBoxText, lineStruct, featsList);
                  MessageBox.Show("导出成功！");
              }
              else
              {
                  MessageBox.Show("表格内容为空！", "提示");
                  return;
              }
          }
        /// <summary>
        /// 取消工具按钮的选中状态
        /// </summary>
        private void ActionToolMenuChecked()
        {
            // Each block unchecks the toolbar buttons tied to one globe action when that action is
            // no longer active, so only the running tool stays checked.
            if (globeControl1.Globe.Action != EnumAction3D.TrackPolyline)
            {
                //垂直间距，垂直净距，水平间距
                buttonItemFX2_1.Checked = false;
                buttonItemFX2_4.Checked = false;
                buttonItemFX2_3.Checked = false;
                //管网回路
                buttonItemFX4_3.Checked = false;

            }
            // Leaving SelectObject also drops the connectivity picks and the close-valve labels,
            // because both analyses depend on objects clicked in that mode.
            if (globeControl1.Globe.Action != EnumAction3D.SelectObject)
            {
               
                //连通性分析
                buttonItemFX3_6.Checked = false;
                ClearConnexityAnalysis();
                buttonItemFX3_5.Checked = false;
                ClearCloseValvesAnalysis();
            }
            if (globeControl1.Globe.Action != EnumAction3D.DrawPath)
            {
                //向上下流向
                buttonItemFX4_2.Checked = false;

                //管网按钮
                buttonItemFX4_1.Checked = false;
            }

        }

        /// <summary>
        /// 执行网络连通性分析
        /// </summary>
        private void ConnexityAnalysis()
        {
            // Needs m_ConnexityAnalysisFirstLayer and both picked features to be set before the
            // call. The network is looked up in the same data source by the dataset name plus
            // "Network", e.g. "Water" gives "WaterNetwork".
            GSODataset dataset = m_ConnexityAnalysisFirstLayer.Dataset;
            string pipelineName = dataset.Name;//管线名称
            GSONetworkDataset networkDataset = dataset.DataSource.GetDatasetByName(pipelineName + "Network") as GSONetworkDataset;
            if (networkDataset == null)
            {
                MessageBox.Show("该图层没有创建网络拓扑，请先创建网络拓扑信息再进行分析！", "提示");
                return;
            }
            int[] arrResFeatureIDs;
            // Asks the network for the feature IDs on the path between the two picked lines; the
            // IDs are then resolved against the first layer only.
            networkDataset.ConnexityAnalysis(m_ConnexityAnalysisFirstFeature.ID, m_ConnexityAnaylsisSecondFeature.ID, out arrResFeatureIDs, false, true);
            m_ConnexityAnalyResFeatures = m_ConnexityAnalysisFirstLayer.GetFeaturesByIDs(arrResFeatureIDs);
            // Null or empty results mean the two lines are not connected; the message names both
            // feature IDs and nothing is highlighted.
            if (m_ConnexityAnalyResFeatures == null || m_ConnexityAnalyResFeatures.Length < 1)
            {
                string firstLine = "管线：" + m_ConnexityAnalysisFirstFeature.ID;
                string secondLine = "管线：" + m_ConnexityAnaylsisSecondFeature.ID;
                MessageBox.Show(firstLine + " 与 " + secondLine + " 不连通", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Each result line is highlighted and given an animated arrow; an existing arrow style
            // is reused, so only its body length and visibility change.
            for (int i = 0, count = m_ConnexityAnalyResFeatures.Length; i < count; i++)
            {
                m_ConnexityAnalyResFeatures[i].HighLight = true;
                GSOGeoPolyline3D line = m_ConnexityAnalyResFeatures[i].Geometry as GSOGeoPolyline3D;
                if (line != null)
                {
                    GSOLineStyle3D lineStyle = line.Style as GSOLineStyle3D;
                    if (lineStyle != null)
                    {
                        if (lineStyle.ArrowStyle == null)
                        {
                            lineStyle.ArrowStyle = new GSOArrowStyle();
                        }
                        lineStyle.ArrowStyle.BodyLen = 8.0f;
                        lineStyle.ArrowVisible = true;
                        lineStyle.ArrowStyle.Play();
                    }
                }
            }
            // Redraws the globe so the new highlights and arrows appear at once.
            globeControl1.Refresh();
        }

        #region 清除功能图上面绘制的要素

        /// <summary>
        /// 清除连通性分析的选中状态
        /// </summary>
        private void ClearConnexityAnalysis()
        {
            // Unhighlights and unlabels both picked features before the fields are nulled, since
            // after that the features can no longer be reached.
            if (m_ConnexityAnalysisFirstFeature != null)
            {
                m_ConnexityAnalysisFirstFeature.HighLight = false;
                m_ConnexityAnalysisFirstFeature.Label = null;
            }
            if (m_ConnexityAnaylsisSecondFeature != null)
            {
                m_ConnexityAnaylsisSecondFeature.HighLight = false;
                m_ConnexityAnaylsisSecondFeature.Label = null;
            }


            // Clearing the picks means the next connectivity run must collect two new features
            // before ConnexityAnalysis is called.
            m_ConnexityAnalysisFirstFeature = null;
            m_ConnexityAnaylsisSecondFeature = null;
            m_ConnexityAnalysisFirstLayer = null;
            m_COnnexityAnalysisSecondLayer = null;
            //清除连通性分析结果
            if (m_ConnexityAnalyResFeatures != null)
            {
                for (int i = 0, count = m_ConnexityAnalyResFeatures.Length; i < count; i++)
                {
                    m_ConnexityAnalyResFeatures[i].HighLight = false;
                    GSOGeoPolyline3D line = m_ConnexityAnalyResFeatures[i].Geometry as GSOGeoPolyline3D;
                    if (line != null)
                    {
                        GSOLineStyle3D lineStyle = line.Style as GSOLineStyle3D;
                        if (lineStyle != null)
                        {
                            lineStyle.ArrowVisible = false;
                        }
                    }
                }
                m_ConnexityAnalyResFeatures = null;
            }
        }

        /// <summary>
        /// 清除关闭阀门分析的选中状态
        /// </summary>
        private void ClearCloseValvesAnalysis()
        {
            //清除关闭阀门分析选中状态
            if (m_CloseValvesAnalyResFeatures != null)
            {
                // Runs only when a close-valve result exists, then empties each valve's label text
                // in m_CloseValvesList and starts a new empty list for the next run.
                for (int i = 0; i < m_CloseValvesList.Count; i++)
                {
                    GSOFeature gs = m_CloseValvesList[i] as GSOFeature;
                    gs.Label.Text = "";
                }
                globeControl1.Refresh();
                m_CloseValvesAnalyResFeatures = null;
                m_CloseValvesList = new ArrayList();
            }
        }
        /// <summary>
        /// 清除打开阀门分析的选中状态
        /// </summary>
        private void ClearBoosterValvesAnalysis()
        {
            //清除打开阀门分析选中状态
            if (m_BoosterValvesAnalyResFeatures != null)
            {
                // Mirrors ClearCloseValvesAnalysis for the booster-valve fields: clears label
                // text, drops the result and replaces the list with a new empty one.
                for (int i = 0; i < m_BoosterValvesList.Count; i++)
                {
                    GSOFeature gs = m_BoosterValvesList[i] as GSOFeature;
                    gs.Label.Text = "";
                }
                globeControl1.Refresh();
                m_BoosterValvesAnalyResFeatures = null;
                m_BoosterValvesList = new ArrayList();
            }
        }

      

        #endregion

        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region 退出

            // Answering No cancels the close; answering Yes writes the globe's memory layer to
            // MyPlace.kml in the startup folder before the form closes.
            if (MessageBox.Show("是否退出系统？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                    globeControl1.Globe.MemoryLayer.SaveAs(Application.StartupPath + "/MyPlace.kml");
            }
            #endregion
        }

        #region 清除功能图上面绘制的要素(2013以后)

        /// <summary>
        /// 清除向上/向下追踪分析的选中状态
        /// </summary>
        private void ClearUpDownTraceAnalysis()
        {
            // Undoes up/down trace results: removes highlight and hides arrows on every traced
            // line, then drops the stored features.
            if (m_TraceUpDownAnalyResFeatures != null)
            {
                for (int i = 0, count = m_TraceUpDownAnalyResFeatures.Length; i < count; i++)
                {
                    m_TraceUpDownAnalyResFeatures[i].HighLight = false;
                    GSOGeoPolyline3D line = m_TraceUpDownAnalyResFeatures[i].Geometry as GSOGeoPolyline3D;
                    if (line != null)
                    {
                        GSOLineStyle3D lineStyle = line.Style as GSOLineStyle3D;
                        if (lineStyle != null)
                        {
                            lineStyle.ArrowVisible = false;
                        }
                    }
                }
                m_TraceUpDownAnalyResFeatures = null;
            }
        }

       
        /// <summary>
        /// 清除受影响范围分析的选中状态
        /// </summary>
        private void ClearAffectedPipeLine()
        {
            // Only the highlight is removed here, because AffectedPipeLine highlights its lines
            // without adding arrows.
            if (m_AffectedPipeLines != null)
            {
                for (int i = 0, count = m_AffectedPipeLines.Length; i < count; i++)
                {
                    m_AffectedPipeLines[i].HighLight = false;
                }
                m_AffectedPipeLines = null;
            }
        }

        #endregion



        /// <summary>
        /// 执行网络向上下追踪分析
        /// </summary>
        /// <param name="bTraceUp">是否是向上追踪，true：向上追踪，false：向下追踪</param>
        private void NetworkTraceUpDown(bool bTraceUp)
        {
            // The line comes from the globe's current selection, not from a parameter; anything
            // other than a 3D polyline stops with a prompt.
            GSOFeature lineFeature = globeControl1.Globe.SelectedObject;//选中的管线
            if (lineFeature == null || lineFeature.Geometry == null || lineFeature.Geometry.Type != GSOEnumSpatialObjectType.SpatialObject_Polyline3D)//判断选中的对象是否为线
            {
                MessageBox.Show("请点击“编辑”—“选中对象”选择一条线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GSOLayer selectedLayer = globeControl1.Globe.SelectedObjectLayer;//选中管线所在图层
            // The actual trace, with its drawing, is done by NetworkAnalysisTool using the
            // selected line and its layer.
            NetworkAnalysisTool.TraceUpDownAnalysis(bTraceUp, lineFeature, selectedLayer);//执行网络向上下追踪分析
        }

        /// <summary>
        /// 执行网络受影响范围分析
        /// </summary>
        /// <param name="bTraceUp">true：是向上追踪；false：是向下追踪</param>
        private void AffectedPipeLine(bool bTraceUp)
        {
            // Works on the globe's current selection, so callers such as
            // NetworkBoosterValvesAnalysis rely on the clicked line still being selected.
            GSOFeature lineFeature = globeControl1.Globe.SelectedObject;//选中的管线

            if (lineFeature == null)
            {
                MessageBox.Show("请点击“编辑”—“选中对象”选择一条线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                if (lineFeature.Geometry == null || (lineFeature.Geometry.Type != GSOEnumSpatialObjectType.SpatialObject_Polyline3D))//判断选中的对象是否为线
                {
                    MessageBox.Show("请点击“编辑”—“选中对象”选择一条线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // From here on, a missing layer, dataset, data source or network dataset ends the
                // method silently, with no message, leaving m_AffectedPipeLines as it was.
                GSOLayer selectedLayer = globeControl1.Globe.SelectedObjectLayer;//选中管线所在图层 
                if (selectedLayer == null)
                {
                    return;
                }
                GSODataset dataset = selectedLayer.Dataset;
                if (dataset == null || dataset.DataSource == null)
                {
                    return;
                }
                string pipelineName = dataset.Name;
                GSONetworkDataset networkDataset = dataset.DataSource.GetDatasetByName(pipelineName + "Network") as GSONetworkDataset;
                if (networkDataset == null)
                {
                    return;
                }
                int[] arrResFeatureIDs;
                // Traces upstream when bTraceUp is true and downstream otherwise. The returned IDs
                // are resolved in the selected layer and kept in m_AffectedPipeLines for
                // ClearAffectedPipeLine.
                networkDataset.TraceUpDownAnalysis(lineFeature.ID, out arrResFeatureIDs, bTraceUp, false, true);
                m_AffectedPipeLines = selectedLayer.GetFeaturesByIDs(arrResFeatureIDs);//选中的管线
                if (m_AffectedPipeLines == null || m_AffectedPipeLines.Length < 1)
                {
                    return;
                }
                // Earlier results are not unhighlighted here, so callers clear them first with
                // ClearAffectedPipeLine.
                for (int i = 0, count = m_AffectedPipeLines.Length; i < count; i++)
                {
                    m_AffectedPipeLines[i].HighLight = true;
                }
                globeControl1.Refresh();
            }
        }

        /// <summary>
        /// Shows or hides flow-direction arrows on every feature of the layer whose caption is
        /// given. The sender argument is not read.
        /// </summary>
        private void Flow(object sender, string pipelineNameCN, bool bShow)
        {
            GSOFeatureLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pipelineNameCN) as GSOFeatureLayer;
            GSOFeatures features = layer.GetAllFeatures();
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature feature = features[i];
                GSOLineStyle3D style = feature.Geometry.Style as GSOLineStyle3D;
                if (style != null)
                {
                    // An arrow style is built only the first time a line is seen; later calls keep
                    // it, including its halved speed, and only switch visibility.
                    if (style.ArrowStyle == null)
                    {
                        style.ArrowStyle = new GSOArrowStyle();
                        style.ArrowStyle.BodyWidth = 2.0f;
                        style.ArrowStyle.BodyLen = 6.0f;
                        style.ArrowStyle.HeadWidth = 8.0f;
                        style.ArrowStyle.HeadLen = 10.0f;
                        style.ArrowStyle.OutlineVisible = true;
                        style.ArrowStyle.OutlineColor = Color.Red;
                        // Halves the default speed of a new arrow style, e.g. a default of 4
                        // becomes 2, so the animation runs at half the default rate.
                        style.ArrowStyle.Speed = style.ArrowStyle.Speed / 2.0f;
                        style.ArrowStyle.Play();
                    }
                    style.ArrowVisible = bShow;
                    layerTree.SelectedNode = null;
                }
            }
            globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// 执行网络关闭阀门分析
        /// </summary>
        /// <param name="lineFeature">选中的管线要素</param>
        /// <param name="pntBreak">点击位置</param>
        /// <param name="lineLayer">选中的管线所在图层</param>
        private bool NetworkCloseValvesAnalysis(GSOFeature lineFeature,GSOPoint3d pntBreak, GSOLayer lineLayer)
        {
            return true;
        }

        /// <summary>
        /// 执行网络打开阀门分析
        /// </summary>
        /// <param name="lineFeature">选中的管线要素</param>
        /// <param name="pntBreak">点击位置</param>
        /// <param name="lineLayer">选中的管线所在图层</param>
        private bool NetworkBoosterValvesAnalysis(GSOFeature lineFeature, GSOPoint3d pntBreak, GSOLayer lineLayer)
        {
            // Returns false when the input is not a polyline on a layer, when the dataset or its
            // source is missing, when no network exists, or when the matching valve layer is
            // missing. It returns true once valve results have been looked up, even when none are
            // found.
            if (lineLayer == null || lineFeature == null || lineFeature.Geometry == null || lineFeature.Geometry.Type != GSOEnumSpatialObjectType.SpatialObject_Polyline3D)
            {
                return false;
            }
            GSODataset dataset = lineLayer.Dataset;
            if (dataset == null || dataset.DataSource == null)
            {
                return false;
            }
            string pipelineName = dataset.Name;//管线名称
            GSONetworkDataset networkDataset = dataset.DataSource.GetDatasetByName(pipelineName + "Network") as GSONetworkDataset;
            if (networkDataset == null)
            {
                MessageBox.Show("该图层没有创建网络拓扑，请先创建网络拓扑信息再进行分析！", "提示");
                return false;
            }
            // Old booster-valve labels and affected-line highlights are cleared before the new
            // run, so results from different clicks do not mix.
            ClearBoosterValvesAnalysis();
            ClearAffectedPipeLine();//清除之前的计算结果。
            int[] arrResFeatureIDs = null;
            int[] arrValveIDs = null;
            try
            {
                // Any exception from the network analysis is discarded, and the method goes on
                // with whatever values the out arrays hold.
                networkDataset.CloseValveAnalysis(lineFeature.ID, out arrResFeatureIDs, out arrValveIDs, false, true);
            }
            catch (System.Exception)
            {
            }

            string pipelineLayerCaption = lineLayer.Name;
            // The valve layer name is the text before "管线" plus "阀门": a layer named "给水管线" leads
            // to "给水阀门". If the name has no "管线", IndexOf gives -1 and Substring throws.
            pipelineLayerCaption = pipelineLayerCaption.Substring(0, pipelineLayerCaption.IndexOf("管线"));
            GSOLayer layerValve = globeControl1.Globe.Layers[pipelineLayerCaption + "阀门"];//与选中对象所在管线图层关联的阀门图层
            if (layerValve == null)
            {
                MessageBox.Show("和选中对象所在管线图层相关联的阀门图层不存在！", "提示");
                return false;
            }
            // The valve IDs from the analysis are resolved against the valve layer, not the
            // pipeline layer.
            m_BoosterValvesAnalyResFeatures = layerValve.GetFeaturesByIDs(arrValveIDs);

            if (m_BoosterValvesAnalyResFeatures == null || m_BoosterValvesAnalyResFeatures.Length < 1)
            {
                // With no valves found, any open valve window from an earlier run is closed so it
                // does not show stale results.
                MessageBox.Show("没有找到要关闭的阀门!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (frmbooster != null) { frmbooster.Close(); }
                return true;
            }
            int count = m_BoosterValvesAnalyResFeatures.Length;
            if (count > 0)
            {
                #region  受影响范围分析
                //受影响范围分析
                AffectedPipeLine(false);
                // The window is fetched through getForm with the valves, the booster list and the
                // affected lines, refreshed with their names, and shown with this form as owner
                // only if it is not visible yet.
                frmbooster = FrmCloseValves.getForm(globeControl1, m_BoosterValvesAnalyResFeatures, m_BoosterValvesList, m_AffectedPipeLines);
                frmbooster.setLstValvesName();
                if (!frmbooster.Visible)
                {
                    frmbooster.Show(this);
                }
                #endregion
            }
            return true;
        }


        /// <summary>
        /// Turns layer-pick mode on or off for the vertical check. When on, it stops any drawing
        /// action, clears trackflag, both grids and the layer choice; in both states it removes
        /// analysis drawings and temporary features.
        /// </summary>
        private void checkBoxX2_CheckedChanged(object sender, EventArgs e)
        {
            //图选
            clearFeatureHighLight();
            comboBoxEx1.Enabled = checkBoxX2.Checked;
            if (checkBoxX2.Checked)
            {
                globeControl1.Globe.Action = EnumAction3D.ActionNull;
                trackflag = "";
                dataGridViewX2.Rows.Clear();
                dataGridViewX3.Rows.Clear();
                comboBoxEx1.SelectedIndex = -1;
            }
            globeControl1.Globe.ClearAnalysis();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }
        /// <summary>
        /// The horizontal counterpart of checkBoxX2_CheckedChanged, driven by checkBoxX8 and
        /// working on comboBoxEx4 and grids X8 and X9.
        /// </summary>
        private void checkBoxX2_CheckedChanged_shuiping(object sender, EventArgs e)
        {
            //图选
            clearFeatureHighLight();
            comboBoxEx4.Enabled = checkBoxX8.Checked;
            if (checkBoxX8.Checked)
            {
                globeControl1.Globe.Action = EnumAction3D.ActionNull;
                trackflag = "";
                dataGridViewX8.Rows.Clear();
                dataGridViewX9.Rows.Clear();
                comboBoxEx4.SelectedIndex = -1;
            }
            globeControl1.Globe.ClearAnalysis();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }
        /// <summary>
        /// Turns on line-drawing pick mode: trackflag "vertical" and the TrackPolyline action tell
        /// the globe's track handler to gather lines for the vertical check. The layer combo stays
        /// disabled while this mode is on.
        /// </summary>
        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            clearFeatureHighLight();
            if (checkBoxX1.Checked)
            {
                comboBoxEx1.SelectedItem = null;
                globeControl1.Globe.ClearAnalysis();
                layerTemp.RemoveAllFeature();
                globeControl1.Refresh();
                comboBoxEx1.Enabled = false;
                dataGridViewX2.Rows.Clear();
                dataGridViewX3.Rows.Clear();
                trackflag = "vertical";
                globeControl1.Globe.Action = EnumAction3D.TrackPolyline;
            }
            else
            {
                comboBoxEx1.Enabled = true;
            }


        }

        /// <summary>
        /// Same as checkBoxX1_CheckedChanged for the horizontal check, driven by checkBoxX7, with
        /// trackflag set to "horizontal".
        /// </summary>
        private void checkBoxX1_CheckedChanged_shuiping(object sender, EventArgs e)
        {
            clearFeatureHighLight();
            if (checkBoxX7.Checked)
            {
                comboBoxEx4.SelectedItem = null;
                globeControl1.Globe.ClearAnalysis();
                layerTemp.RemoveAllFeature();
                globeControl1.Refresh();
                comboBoxEx4.Enabled = false;
                dataGridViewX8.Rows.Clear();
                dataGridViewX9.Rows.Clear();
                trackflag = "horizontal";
                globeControl1.Globe.Action = EnumAction3D.TrackPolyline;
            }
            else
            {
                comboBoxEx4.Enabled = true;
            }


        }

        /// <summary>
        /// An index of -1, set when modes are reset, skips the refill, so clearing the combo does
        /// not reload the grid.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx1.SelectedIndex > -1)
            {
                dataGridViewX2.Rows.Clear();
                dataGridViewX3.Rows.Clear();
                listBox1.Items.Clear();
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx1.SelectedItem.ToString());
                if (layer == null) return;
                GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
                GSOFeatureDataset dataset = featureLayer.Dataset as GSOFeatureDataset;
                GSOFeatures features = featureLayer.GetAllFeatures();
                // Each row holds the layer caption and the feature name only; no feature is put in
                // the row Tag here, so buttonX1_Click rereads features from the layer in layer
                // mode.
                for (int i = 0; i < features.Length; i++)
                {
                    int intRow = dataGridViewX2.Rows.Add();
                    dataGridViewX2.Rows[intRow].Cells[0].Value = comboBoxEx1.SelectedItem.ToString();
                    dataGridViewX2.Rows[intRow].Cells[1].Value = features[i].Name;
                }
            }
        }
        /// <summary>
        /// The horizontal counterpart of comboBoxEx1_SelectedIndexChanged, filling dataGridViewX8
        /// from the layer chosen in comboBoxEx4.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged_shuiping(object sender, EventArgs e)
        {
            if (comboBoxEx4.SelectedIndex > -1)
            {
                dataGridViewX8.Rows.Clear();
                dataGridViewX9.Rows.Clear();
                listBox3.Items.Clear();
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx4.SelectedItem.ToString());
                if (layer == null) return;
                GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
                GSOFeatureDataset dataset = featureLayer.Dataset as GSOFeatureDataset;
                GSOFeatures features = featureLayer.GetAllFeatures();
                for (int i = 0; i < features.Length; i++)
                {
                    int intRow = dataGridViewX8.Rows.Add();
                    dataGridViewX8.Rows[intRow].Cells[0].Value = comboBoxEx4.SelectedItem.ToString();
                    dataGridViewX8.Rows[intRow].Cells[1].Value = features[i].Name;
                }
            }
        }

        /// <summary>
        /// Runs the vertical clear-distance check against the standard typed in textBoxX2, parsed
        /// as a double, e.g. "0.5" gives t = 0.5.
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            if (!checkBoxX1.Checked && !checkBoxX2.Checked)
            {
                MessageBox.Show("请确定是选择管线还是选择图层！", "提示");
                return;
            }
              if (textBoxX2.Text.Trim() == "")
              {
                  MessageBox.Show("净距标准不能为空！", "提示");
                  return;
              }
              double t = 0.0;
              if (!double.TryParse(textBoxX2.Text.Trim(), out t))
              {
                  MessageBox.Show("请输入正确的净距标准！", "提示");
                  return;
              }
                // Accumulated counts, lengths, summary list, temporary drawings, analysis
                // polygons, highlights and numbered features are all reset before the run, so
                // results from earlier runs are not added in.
                if (dataGridViewX2.Rows.Count > 0)
                {
                    featCount.Clear();
                    featLenth.Clear();
                    listBox1.Items.Clear();
                    layerTemp.RemoveAllFeature();
                    this.polygonJingJuAnalysises.RemoveAll();
                    clearFeatureHighLight();
                    dataGridViewX3.Rows.Clear();
                    m_FeaturesWithBianhao.Clear();
                            this.Cursor = Cursors.WaitCursor;
                  // In line mode the features come from the grid rows' Tag; rows whose Tag is not
                  // a GSOFeature are skipped.
                  if (checkBoxX1.Checked)
                    {
                        for (int i = 0; i < dataGridViewX2.Rows.Count; i++)
                        {
                            GSOFeature feature = dataGridViewX2.Rows[i].Tag as GSOFeature;
                            if (feature != null)
                            {
                                selectState = 1;
                                VerticalDistanceAnalysis("垂直净距分析", feature, m_PipelineLayerNames, t, 0);
                            }
                        }
                    }
                  else if (checkBoxX2.Checked)
                  {
                      if (comboBoxEx1.SelectedItem == null)
                      {
                          MessageBox.Show("请选择一个图层！", "提示");
                          return;
                      }
                      GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx1.SelectedItem.ToString());
                      if (layer == null) return;
                      GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
                      GSOFeatureDataset dataset = featureLayer.Dataset as GSOFeatureDataset;
                      GSOFeatures features = featureLayer.GetAllFeatures();
                      for (int i = 0; i < features.Length; i++)
                      {
                            selectState = 1;
                            VerticalDistanceAnalysis("垂直净距分析", features[i], m_PipelineLayerNames, t, 0);
                      }
                  }
                    // One summary line per pipeline layer having both a count and a length, in
                    // m_PipelineLayerNames order. A count of 3 and a length of 12.345 give
                    // "给水:3条，共12.35米".
                    if (featCount.Count > 0)
                    {
                        for (int i = 0; i < m_PipelineLayerNames.Count; i++)
                        {
                            if (featCount.ContainsKey(m_PipelineLayerNames[i]) && featLenth.ContainsKey(m_PipelineLayerNames[i]))
                            {
                                listBox1.Items.Add(m_PipelineLayerNames[i] + ":" + featCount[m_PipelineLayerNames[i]] + "条，共" + featLenth[m_PipelineLayerNames[i]].ToString("0.00") + "米");
                            }
                        }
                    }
                    // No rows in the result grid after the run means no line broke the standard,
                    // which is reported to the user.
                    if (dataGridViewX3.Rows.Count == 0&&selectState==1)
                    {
                        System.Windows.Forms.MessageBox.Show("没有不符合净距标准的管线！", "提示");
                    }
                }
                else
                {
                    MessageBox.Show("请选中要进行垂直净距分析的管线！", "提示");
                }
            globeControl1.Refresh();
            this.Cursor = Cursors.Default;
        }
    }
}
