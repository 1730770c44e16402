/*
 * Runs pipeline clearance analyses on a 3D globe. Collision, vertical clearance and spacing go
 * through VerticalDistanceAnalysis, and horizontal clearance goes through
 * HorizontalDistanceAnalysis. Each button handler first clears shared state: the featCount and
 * featLenth tallies, the temporary layer layerTemp, polygonJingJuAnalysises, highlights and the
 * result grid. It then analyses every feature of a selected pipe list or of a whole chosen layer,
 * and sums the hits per layer into a list box. Each analysis buffers the selected pipe, collects
 * candidates from the other pipeline layers, writes hits to a grid and tallies them. Label
 * positions are stored in m_FeaturesWithBianhao under "selectedName-otherName" keys, which the
 * double-click handlers use to move the camera.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

using ZedGraph;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Globe;
using GeoScene.Engine;
using GeoScene.Data;
using WHC.Pager.WinControl;
using System.Web.Services;
using GSToolTipDotNet;
using WHC.Pager.Entity;
using GeoScene.Analysis3d;
using GSGlobeDotNet;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// Draws the measured gap as a two-point line plus a text marker, both added to
        /// markerLayer, and returns the marker position. Callers store that position for later
        /// camera jumps. The marker takes X and Y from the first point, so it sits over that end of
        /// the gap.
        /// </summary>
        private GSOPoint3d LabelVerticalDistance(GSOLayer markerLayer, GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance,bool markerVisible)
        {
            GSOGeoPolyline3D geoLine = new GSOGeoPolyline3D();
            GSOPoint3ds geoPnt = new GSOPoint3ds();
            geoPnt.Add(pntIntersect1);
            geoPnt.Add(pntIntersect2);
            geoLine.AddPart(geoPnt);
            GSOSimpleLineStyle3D myLinestyle = new GSOSimpleLineStyle3D();
            myLinestyle.LineColor = Color.GreenYellow;
            myLinestyle.LineWidth = 3;
            myLinestyle.VertexVisible = true;
            geoLine.Style = myLinestyle;
            // Absolute altitude keeps the drawn line at the Z values computed by the analysis, so
            // it spans the real vertical gap between the two pipes.
            geoLine.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOFeature Linefeat = new GSOFeature();
            Linefeat.Geometry = geoLine;

            GSOGeoMarker geoMarker = new GSOGeoMarker();
            geoMarker.X = pntIntersect1.X;
            geoMarker.Y = pntIntersect1.Y;
            // The label height is the mean of the two point heights, so points at Z 10 and Z 12
            // put the text at Z 11.
            geoMarker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2;
            // Comparing the formatted text rather than the double treats any value that rounds to
            // 0.00, such as 0.004, as a crossing and labels it with the crossing text. A value
            // such as 0.25 shows as "0.25米".
            string tmp_distance = distance.ToString("0.00");
            if (tmp_distance != "0.00")
            {
                geoMarker.Text = distance.ToString("0.00") + "米";
            }
            else
            {
                geoMarker.Text = "交叉";
            }
            geoMarker.AltitudeMode = EnumAltitudeMode.Absolute;
            GSOMarkerStyle3D styleMarker = new GSOMarkerStyle3D();

            GSOTextStyle txtStyle = new GSOTextStyle();
            txtStyle.IsSizeFixed = true;
            txtStyle.ForeColor = Color.White;
            txtStyle.FontSize = 20;
            styleMarker.TextStyle = txtStyle;
            geoMarker.Style = styleMarker;

            GSOFeature markerfeat = new GSOFeature();
            markerfeat.Geometry = geoMarker;
            // Visibility is applied to both features. When collision analysis passes false, the
            // features still exist, so their position can be returned, but they are not drawn.
            Linefeat.Visible = markerfeat.Visible = markerVisible;
            // Both features belong to markerLayer. The handlers' layerTemp.RemoveAllFeature call
            // removes them before the next run.
            markerLayer.AddFeature(Linefeat);
            markerLayer.AddFeature(markerfeat);
            return geoMarker.Position;
        }
        /// <summary>
        /// 垂直净距分析
        /// </summary>
        /// <param name="type">垂直分析类型</param>
        /// <param name="selectedFeature">选中的要素</param>
        /// <param name="_pipelineLayerNames">要分析的图层名称</param>
        /// <param name="verticalDistance">垂直净距值，用于垂直净距分析“当前要素距离其他要素水平方向<=此值的进行分析垂直距离”</param>
        private void VerticalDistanceAnalysis(string type, GSOFeature selectedFeature, List<string> _pipelineLayerNames,double verticalDistance,double horizontalDistance)
        {
            // A null selection sets selectState to 0, which suppresses the caller's "nothing
            // found" message unless a later call sets it back to 1.
            if (selectedFeature == null)
            {
                selectState = 0;
                MessageBox.Show("请选择一条管线！");
                return;
            }
            // Only polyline geometry can be analysed. Any other geometry aborts with the same
            // prompt.
            GSOGeoPolyline3D polygonPolyline = selectedFeature.Geometry as GSOGeoPolyline3D;
            if (polygonPolyline == null)
            {
                selectState = 0;
                MessageBox.Show("请选择一条管线！");
                return;
			}
			// The search area is a fixed 0.1 buffer around the selected pipe. It does not depend
			// on verticalDistance or horizontalDistance, so only candidates found from this narrow
			// buffer are tested.
			var geoPolygon3D = polygonPolyline.CreateBuffer(0.1, true, 5, true, false);
			// The dataset caption names the selected pipe's own layer. It is used to skip that
			// layer in the loop below and fills the first column of the vertical-clearance grid.
			string tmp_floder = selectedFeature.Dataset.Caption;

            // Filled by ComputeHorizonDistance for each candidate. Only pntPolyline and
            // pntPolyline1, the point pair whose heights are compared, are read afterwards.
            GSOPoint3d pntPolyline, pntPolyline1, pntPolyline1Degree, pntPolyline2Degree;
         

            for (int k = 0; k < _pipelineLayerNames.Count; k++)
            {
                // The selected pipe's own layer is skipped, so pipes are only compared with other
                // layers.
                if (tmp_floder == _pipelineLayerNames[k]) continue;

                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(_pipelineLayerNames[k]);
                if (layer == null) continue;
                GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
                GSOFeatureDataset tmpDataset = featureLayer.Dataset as GSOFeatureDataset;
                // Candidate features of layer k are taken from the buffer. Each one is still
                // filtered below by geometry type and style.
                var tmpFeatures = Polygon_Contain_PointAnalysis(geoPolygon3D, _pipelineLayerNames[k]);
                for (int i = 0; i < tmpFeatures.Length; i++)
                {
                    GSOFeature resultFeat = tmpFeatures[i];
                    GSOGeoPolyline3D tmp_polyline = tmpFeatures[i].Geometry as GSOGeoPolyline3D;
                    if (tmp_polyline == null) continue;

                    // Pipe styles supply the radii needed to turn the centre-line gap into a
                    // surface-to-surface clearance. A candidate without a pipe style on either
                    // side is skipped.
                    var selectedStyle = (selectedFeature.Geometry.Style as GSOPipeLineStyle3D);
                    var analyzedStyle = (tmp_polyline.Style as GSOPipeLineStyle3D);
                    if (selectedStyle == null || analyzedStyle == null) continue;

                    double dDis = -1;//垂直距离
                    dDis = globeControl1.Globe.Analysis3D.ComputeHorizonDistance(polygonPolyline, tmp_polyline, out pntPolyline,
                        out pntPolyline1, out  pntPolyline1Degree, out pntPolyline2Degree, false);
                    // Only a result above -1 is used. Otherwise the candidate is skipped, but it
                    // is still released below.
                    if (dDis.CompareTo(-1.0) > 0)
                    {
                        // Clearance is the height difference minus both radii. For points at Z
                        // 10.0 and 11.5 with radii 0.3 and 0.2, the result is 1.5 - 0.5 = 1.0. A
                        // negative value means the pipe walls overlap.
                        dDis = Math.Abs(pntPolyline.Z - pntPolyline1.Z) - selectedStyle.Radius - analyzedStyle.Radius;//垂直距离
                        // Only pairs below the threshold are reported. Collision analysis passes
                        // 0, so the 1.0 example above is not a collision, while -0.2 is.
                        if (dDis < verticalDistance)
                        {
                            // These defaults remain in spacing mode, where no label is drawn, so a
                            // default point is what gets stored for that pair.
                            int iCount = -1;
                            GSOPoint3d tmpPoint = new GSOPoint3d();
                            if (type == "垂直净距分析")//此if结构主要保存垂直净距分析的相应信息到界面上
                            {
                                resultFeat.HighLight = true;
                                // Vertical clearance draws a visible line and label for each hit.
                                tmpPoint = LabelVerticalDistance(layerTemp, pntPolyline, pntPolyline1, dDis,true);
                                iCount = dataGridViewX3.Rows.Add();
                                dataGridViewX3.Rows[iCount].Cells[0].Value = tmp_floder;
                                dataGridViewX3.Rows[iCount].Cells[1].Value = selectedFeature.Name;
                                dataGridViewX3.Rows[iCount].Cells[2].Value = featureLayer.Caption;
                                dataGridViewX3.Rows[iCount].Cells[3].Value = resultFeat.Name;
                                dataGridViewX3.Rows[iCount].Cells[4].Value = dDis.ToString("0.00");
                            }
                            else if (type == "碰撞分析")
                            {
                                resultFeat.HighLight = true;
                                // Collision draws a hidden label only to obtain a jump position
                                // for the result grid's double-click.
                                tmpPoint = LabelVerticalDistance(layerTemp, pntPolyline, pntPolyline1, dDis, false);

                                selectedFeature.HighLight = true;//碰撞分析选中的高亮显示

                                iCount = dataGridViewX5.Rows.Add();
                                // Column 0 copies the first cell of the first selected-pipe row.
                                // buttonX5_Click only runs this after checking that dataGridViewX4
                                // has rows.
                                dataGridViewX5.Rows[iCount].Cells[0].Value = dataGridViewX4.Rows[0].Cells[0].Value.ToString();
                                dataGridViewX5.Rows[iCount].Cells[1].Value = selectedFeature.Name;
                                dataGridViewX5.Rows[iCount].Cells[2].Value = featureLayer.Caption;
                                dataGridViewX5.Rows[iCount].Cells[3].Value = resultFeat.Name;
                            }
                            else if (type == "间距分析")
                            {
                                // Spacing mode buffers the candidate by horizontalDistance and
                                // queries its layer inside that buffer. A result row is added only
                                // if the query returns a feature with the candidate's ID.
                                GSOGeoPolygon3D tmp_Buffer = tmp_polyline.CreateBuffer(horizontalDistance, true, 5, false, false);
                                if (tmp_Buffer != null)
                                {
                                    GSOFeatures corpselectedFeatures = featureLayer.FindFeaturesInPolygon(tmp_Buffer, false);//符合水平距离的要素
                                    if (corpselectedFeatures != null)
                                    {
                                        for (int j = 0; j < corpselectedFeatures.Length; j++)
                                        {
                                           GSOFeature corpFeat= corpselectedFeatures[j];
                                           if (corpFeat != null&&corpFeat.ID==resultFeat.ID)
                                           {

                                               resultFeat.HighLight = true;
                                               iCount = dataGridViewAnalysisResult.Rows.Add();
                                               // The row keeps the candidate feature so later code
                                               // can reach it from the grid.
                                               dataGridViewAnalysisResult.Rows[iCount].Tag = resultFeat;
                                               dataGridViewAnalysisResult.Rows[iCount].Cells[0].Value = dataGridViewLineList.Rows[0].Cells[0].Value.ToString();
                                               dataGridViewAnalysisResult.Rows[iCount].Cells[1].Value = selectedFeature.Name;
                                               dataGridViewAnalysisResult.Rows[iCount].Cells[2].Value = featureLayer.Caption;
                                               dataGridViewAnalysisResult.Rows[iCount].Cells[3].Value = resultFeat.Name;
                                               dataGridViewAnalysisResult.Rows[iCount].Cells[4].Value = dDis.ToString("0.00");
                                               dataGridViewAnalysisResult.Rows[iCount].Cells[5].Value = horizontalDistance.ToString("0.00");
                                               // Stops after the first ID match, so each candidate
                                               // adds at most one spacing row.
                                               break;
                                           }
                                        }
                                    }

                                }
                            }

                            // The key joins the two names with "-", for example "A-B". An existing
                            // key is not overwritten, so the first position recorded for a pair
                            // wins. The double-click handlers rebuild the same key from cells 1
                            // and 3.
                            if (!m_FeaturesWithBianhao.ContainsKey(selectedFeature.Name + "-" + tmpFeatures[i].Name))
                            {
                                m_FeaturesWithBianhao.Add(selectedFeature.Name + "-" + tmpFeatures[i].Name, tmpPoint);
                            }
                            //统计符合条件的条数和长度
                            if (featCount.ContainsKey(featureLayer.Caption))
                            {
                                // The tally is keyed by layer caption. It is incremented once per
                                // selected-pipe and candidate pair that passes the clearance test,
                                // so a pipe hit by two selected pipes is counted twice.
                                featCount[featureLayer.Caption] = featCount[featureLayer.Caption] + 1;
                            }
                            else
                            {
                                featCount.Add(featureLayer.Caption, 1);
                            }

                            if (featLenth.ContainsKey(featureLayer.Caption))
                            {
                                // Adds the candidate's length from GetSpaceLength(true, 6378137).
                                // These sums are formatted with two decimals in the handler's
                                // summary list.
                                featLenth[featureLayer.Caption] = featLenth[featureLayer.Caption] + tmp_polyline.GetSpaceLength(true, 6378137);
                            }
                            else
                            {
                                featLenth.Add(featureLayer.Caption, tmp_polyline.GetSpaceLength(true, 6378137));
                            }
                        }
                    }
                    // Each candidate's geometry and feature wrappers are released once its checks
                    // are done, before the next index is read.
                    tmp_polyline.ReleaseInnerPointer();
                    resultFeat.ReleaseInnerPointer();
                }
                // The candidate collection for this layer is released after its loop ends.
                tmpFeatures.ReleaseInnerPointer();
            }
            // A feature kept in a row of a pipe list (collision, vertical clearance, spacing) is
            // reused by later runs and is left alive.
            bool keptInList = false;
            // Each row's Tag is compared by reference, so only this exact wrapper object counts as
            // kept. A different wrapper for the same feature does not.
            foreach (DataGridView pipeList in new DataGridView[] { dataGridViewX4, dataGridViewX2, dataGridViewLineList })
            {
                foreach (DataGridViewRow row in pipeList.Rows)
                {
                    if (ReferenceEquals(row.Tag, selectedFeature)) keptInList = true;
                }
            }
            if (!keptInList)
            {
                // Features taken from a layer's GetAllFeatures in layer mode usually match no row,
                // so they are released here.
                polygonPolyline.ReleaseInnerPointer();
                selectedFeature.ReleaseInnerPointer();
            }
        }


        /// <summary>
        /// Moves the camera to the stored label position of the vertical-clearance pair under the
        /// cursor.
        /// </summary>
        private void dataGridViewX3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTestInfo = this.dataGridViewX3.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex > -1)
                {
                    // Rebuilds the "selected-other" key from the selected name (column 1) and the
                    // other name (column 3), matching the key added in VerticalDistanceAnalysis.
                    string tmpKey = this.dataGridViewX3.Rows[hitTestInfo.RowIndex].Cells[1].Value.ToString().Trim() + "-" + this.dataGridViewX3.Rows[hitTestInfo.RowIndex].Cells[3].Value.ToString().Trim();
                    if (m_FeaturesWithBianhao.ContainsKey(tmpKey))
                    {
                        globeControl1.Globe.JumpToPosition(m_FeaturesWithBianhao[tmpKey], EnumAltitudeMode.Absolute, 5);
                    }
                }
            }
        }


        /// <summary>
        /// Checks input in order: a mode is chosen, the threshold text is not empty, and it parses
        /// as a double. Only then does it run horizontal clearance for the chosen pipes or layer.
        /// </summary>
        private void buttonX1_Click_shuiping(object sender, EventArgs e)
        {
            if (!checkBoxX7.Checked && !checkBoxX8.Checked)
            {
                System.Windows.Forms.MessageBox.Show("请确定是选择管线还是选择图层！", "提示");
                return;
            }
            if (textBoxX4.Text.Trim()=="")
            {
                System.Windows.Forms.MessageBox.Show("净距标准不能为空！", "提示");
                return;
            }
            double d_Jingju = 0;
            if (!double.TryParse(textBoxX4.Text.Trim(),out d_Jingju))
            {
                System.Windows.Forms.MessageBox.Show("请输入正确的净距标准！", "提示");
                return;
            }
            // dataGridViewX8 must have at least one row even in layer mode. Otherwise only the
            // prompt at the end is shown.
            if (dataGridViewX8.Rows.Count > 0)
            {
                // The analyses only add results, so counts, lengths, buffers, highlights and grid
                // rows from the previous run are cleared first.
                featCount.Clear();
                featLenth.Clear();
                listBox3.Items.Clear();
                layerTemp.RemoveAllFeature();//移除临时图层上的多边形
                polygonJingJuAnalysises.RemoveAll();//移除净距线
                clearFeatureHighLight();
                dataGridViewX9.Rows.Clear();

                this.Cursor = Cursors.WaitCursor;

                if (checkBoxX7.Checked)
                {

                    for (int i = 0; i < dataGridViewX8.Rows.Count; i++)
                    {
                        GSOFeature tmpFeature = dataGridViewX8.Rows[i].Tag as GSOFeature;
                        if (tmpFeature != null)
                        {
                            // selectState is set to 1 before each call, so the closing message
                            // reflects a run in which at least one call started.
                            selectState = 1;
                            HorizontalDistanceAnalysis(tmpFeature, m_PipelineLayerNames, d_Jingju);
                        }
                    }
                }
                else if (checkBoxX8.Checked)
                {
                    // This local layerTemp hides the field only inside this block.
                    // HorizontalDistanceAnalysis still draws into the field.
                    GSOLayer layerTemp = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx4.SelectedItem.ToString());
                    if (layerTemp == null) return;
                    GSOFeatureLayer featureLayer = layerTemp as GSOFeatureLayer;
                    GSOFeatureDataset tmpDataset = featureLayer.Dataset as GSOFeatureDataset;
                    GSOFeatures tmpFeatures = featureLayer.GetAllFeatures();
                    for (int i = 0; i < tmpFeatures.Length; i++)
                    {
                        HorizontalDistanceAnalysis(tmpFeatures[i], m_PipelineLayerNames, d_Jingju);
                    }
                }

                if (featCount.Count > 0)
                {
                    // Summary lines follow the order of m_PipelineLayerNames, and layers without
                    // hits are skipped. Three hits totalling 120.5 produce "Layer:3条，共120.50米".
                    for (int i = 0; i < m_PipelineLayerNames.Count; i++)
                    {
                        if (featCount.ContainsKey(m_PipelineLayerNames[i]) && featLenth.ContainsKey(m_PipelineLayerNames[i]))
                        {
                            listBox3.Items.Add(m_PipelineLayerNames[i] + ":" + featCount[m_PipelineLayerNames[i]] + "条，共" +
                                featLenth[m_PipelineLayerNames[i]].ToString("0.00") + "米");
                        }
                    }
                }
                // The message appears only when no row was added and the last call left
                // selectState at 1.
                if (dataGridViewX9.Rows.Count == 0 && selectState == 1)
                {
                    System.Windows.Forms.MessageBox.Show("没有不符合净距标准的管线！", "提示");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选中要进行水平净距分析的管线！", "提示");
            }
            // Redraws the globe so the new buffers and highlights appear.
            globeControl1.Refresh();//刷新碰撞分析的净距线
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Buffers the selected pipe by dis and reports every pipe-styled polyline found by
        /// Polygon_Contain_PointAnalysis in the other layers. No distance is measured, so column 4
        /// shows the threshold, not a computed gap.
        /// </summary>
        private void HorizontalDistanceAnalysis(GSOFeature selectedFeature/*选中的要素*/, List<string> _pipelineLayerNames/*要分析的图层*/, double dis/*设定的净距范围*/)
        {
            if (selectedFeature == null)
            {
                selectState = 0;
                MessageBox.Show("请选择一条管线！");
                return;
            }
            GSOGeoPolyline3D selectedPoly3D = selectedFeature.Geometry as GSOGeoPolyline3D;
            if (selectedPoly3D == null)
            {
                selectState = 0;
                MessageBox.Show("请选择一条管线！");
                return;
            }


            string tmp_floder = selectedFeature.Dataset.Caption;

            // The buffer uses the user's threshold as its distance, so a larger threshold searches
            // a wider area.
            GSOGeoPolygon3D JingJuPoly = selectedPoly3D.CreateBuffer(dis, true, 5, true, false);
            GSOFeature jingjuFeature = new GSOFeature();
            jingjuFeature.Geometry = JingJuPoly;
            // The buffer is registered in both the analysis collection and layerTemp, so the next
            // run's RemoveAll and RemoveAllFeature calls remove it.
            polygonJingJuAnalysises.Add(jingjuFeature);
            layerTemp.AddFeature(jingjuFeature);


            for (int k = 0; k < _pipelineLayerNames.Count; k++)
            {
                if (tmp_floder == _pipelineLayerNames[k]) continue;

                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(_pipelineLayerNames[k]);
                if (layer == null) continue;
                GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
                GSOFeatureDataset tmpDataset = featureLayer.Dataset as GSOFeatureDataset;
                var tmpFeatures = Polygon_Contain_PointAnalysis(JingJuPoly, _pipelineLayerNames[k]);
                for (int i = 0; i < tmpFeatures.Length; i++)
                {
                    GSOFeature resultFeat = tmpFeatures[i];
                    GSOGeoPolyline3D tmp_polyline = tmpFeatures[i].Geometry as GSOGeoPolyline3D;
                    if (tmp_polyline == null) continue;

                    var selectedStyle = (selectedFeature.Geometry.Style as GSOPipeLineStyle3D);
                    var analyzedStyle = (tmp_polyline.Style as GSOPipeLineStyle3D);
                    if (selectedStyle == null || analyzedStyle == null) continue;

                    // Every candidate that passes the type and style checks is highlighted and
                    // gets a row. Its feature is stored in the row Tag for the double-click jump.
                    resultFeat.HighLight = true;
                    int iCount = dataGridViewX9.Rows.Add();
                    //储存分析出来的要素
                    dataGridViewX9.Rows[iCount].Tag = resultFeat;
                    //给要素赋值
                    dataGridViewX9.Rows[iCount].Cells[0].Value = tmp_floder;
                    dataGridViewX9.Rows[iCount].Cells[1].Value = selectedFeature.Name;
                    dataGridViewX9.Rows[iCount].Cells[2].Value = featureLayer.Caption;
                    dataGridViewX9.Rows[iCount].Cells[3].Value = tmpFeatures[i].Name;
                    dataGridViewX9.Rows[iCount].Cells[4].Value = dis.ToString("0.00");
                    //统计分析出来的要素的条数和长度
                    if (featCount.ContainsKey(featureLayer.Caption))
                    {
                        // The tally is kept per layer caption, as in VerticalDistanceAnalysis. A
                        // pipe found from two selected pipes is counted twice.
                        featCount[featureLayer.Caption] = featCount[featureLayer.Caption] + 1;
                    }
                    else
                    {
                        featCount.Add(featureLayer.Caption, 1);
                    }

                    if (featLenth.ContainsKey(featureLayer.Caption))
                    {
                        // Adds the candidate's GetSpaceLength(true, 6378137) to its layer's
                        // running length.
                        featLenth[featureLayer.Caption] = featLenth[featureLayer.Caption] + tmp_polyline.GetSpaceLength(true, 6378137);
                    }
                    else
                    {
                        featLenth.Add(featureLayer.Caption, tmp_polyline.GetSpaceLength(true, 6378137));
                    }
                }
            }
        }


        /// <summary>
        /// Double-clicking a horizontal-clearance row moves the camera to the stored feature.
        /// </summary>
        private void dataGridViewX9_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTestInfo = this.dataGridViewX9.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex > -1)
                {
                    GSOFeature tmp_Feature = dataGridViewX9.Rows[hitTestInfo.RowIndex].Tag as GSOFeature;
                    if (tmp_Feature != null)
                    {
                        // For this geometry type code, the feature is handled as a polyline and
                        // the camera goes to its midpoint. Other types use JumpToFeature.
                        if (tmp_Feature.Geometry != null && (int)tmp_Feature.Geometry.Type == 302)
                        {
                            //如果是线的话，则跳到线段中心位置
                            GSOGeoPolyline3D tmpPolyline = tmp_Feature.Geometry as GSOGeoPolyline3D;
                            double lenght = tmpPolyline.GetSpaceLength(true, 6378137);
                            // The segment runs from the start to half the total length. For a
                            // 200-long pipe it ends at 100, which is the midpoint along the line.
                            GSOGeoPolyline3D segment = tmpPolyline.GetSegment(0, lenght / 2);
                            // The last vertex of the segment's last part is its end point, which
                            // is the midpoint.
                            GSOPoint3d ptCenter = segment[segment.PartCount - 1][segment[segment.PartCount - 1].Count - 1];
                            globeControl1.Globe.JumpToPosition(ptCenter, EnumAltitudeMode.Absolute, 5);
                        }
                        else
                        {
                            globeControl1.Globe.JumpToFeature(tmp_Feature, 5);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs collision analysis with both thresholds set to 0. A pair is reported only when its
        /// clearance is negative, meaning the walls overlap, and horizontalDistance is not used in
        /// this mode.
        /// </summary>
        private void buttonX5_Click(object sender, EventArgs e)
        {
            if (!checkBoxX3.Checked && !checkBoxX4.Checked)
            {
                System.Windows.Forms.MessageBox.Show("请确定是选择管线还是选择图层！", "提示");
                return;
            }

            // At least one selected-pipe row is required even in layer mode. This also ensures the
            // row-0 cell read in VerticalDistanceAnalysis exists.
            if (dataGridViewX4.Rows.Count > 0)
            {
                featLenth.Clear();
                featCount.Clear();
                listBox2.Items.Clear();
                layerTemp.RemoveAllFeature();//移除临时图层上的多边形
                polygonJingJuAnalysises.RemoveAll();//移除净距线
                dataGridViewX5.Rows.Clear();
                clearFeatureHighLight();
                // Stored label positions are cleared here as well, so double-click jumps only
                // reach pairs from this run.
                m_FeaturesWithBianhao.Clear();
                // Leaves any active globe tool before the analysis starts.
                globeControl1.Globe.Action = EnumAction3D.ActionNull;

                this.Cursor = Cursors.WaitCursor;

                if (checkBoxX3.Checked)
                {

                    for (int i = 0; i < dataGridViewX4.Rows.Count; i++)
                    {
                        GSOFeature tmpFeature = dataGridViewX4.Rows[i].Tag as GSOFeature;
                        if (tmpFeature != null)
                        {
                            selectState = 1;
                            VerticalDistanceAnalysis("碰撞分析", tmpFeature, m_PipelineLayerNames, 0, 0);
                        }
                    }
                }
                else if (checkBoxX4.Checked)
                {
                    // This local layerTemp hides the field inside this block only. Labels are
                    // still added to the field.
                    GSOLayer layerTemp = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx2.SelectedItem.ToString());
                    if (layerTemp == null) return;
                    GSOFeatureLayer featureLayer = layerTemp as GSOFeatureLayer;
                    GSOFeatureDataset tmpDataset = featureLayer.Dataset as GSOFeatureDataset;
                    GSOFeatures tmpFeatures = featureLayer.GetAllFeatures();
                    for (int i = 0; i < tmpFeatures.Length; i++)
                    {
                        // selectState is set to 1 before every feature of the layer is analysed.
                        selectState = 1;
                        VerticalDistanceAnalysis("碰撞分析", tmpFeatures[i], m_PipelineLayerNames, 0, 0);
                    }
                }

                if (featCount.Count > 0)
                {
                    for (int i = 0; i < m_PipelineLayerNames.Count; i++)
                    {
                        if (featCount.ContainsKey(m_PipelineLayerNames[i]) && featLenth.ContainsKey(m_PipelineLayerNames[i]))
                        {
                            listBox2.Items.Add(m_PipelineLayerNames[i] + ":" + featCount[m_PipelineLayerNames[i]] + "条，共" +
                                featLenth[m_PipelineLayerNames[i]].ToString("0.00") + "米");
                        }
                    }
                }
                // The message shows only when no collision row was added and the last call left
                // selectState at 1.
                if (dataGridViewX5.Rows.Count == 0 && selectState == 1)
                {
                    System.Windows.Forms.MessageBox.Show("没有发生碰撞的管线！", "提示");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选中要进行碰撞分析的管线！", "提示");
            }
            globeControl1.Refresh();//刷新碰撞分析的净距线
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Moves the camera to the hidden label position of the collision pair under the cursor,
        /// using the same key as the vertical-clearance grid.
        /// </summary>
        private void dataGridViewX5_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo hitTestInfo = this.dataGridViewX5.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex > -1)
                {
                    string tmpKey = this.dataGridViewX5.Rows[hitTestInfo.RowIndex].Cells[1].Value.ToString().Trim() + "-" + this.dataGridViewX5.Rows[hitTestInfo.RowIndex].Cells[3].Value.ToString().Trim();
                    if (m_FeaturesWithBianhao.ContainsKey(tmpKey))
                    {
                        globeControl1.Globe.JumpToPosition(m_FeaturesWithBianhao[tmpKey], EnumAltitudeMode.Absolute, 5);
                    }
                }
            }
        }
        /// <summary>
        /// Checking this box switches to drawing mode. It clears earlier analysis and temporary
        /// features, disables the layer combo, and starts polyline tracking with trackflag set to
        /// "ftAnalysis".
        /// </summary>
        private void checkBoxX5_CheckedChanged(object sender, EventArgs e)
        {

            clearFeatureHighLight();
            if (checkBoxX5.Checked)
            {
                // Clearing the selection may raise SelectedIndexChanged. The handler's index > -1
                // guard makes that event do nothing.
                comboBoxEx3.SelectedItem = null;

                globeControl1.Globe.ClearAnalysis();
                this.layerTemp.RemoveAllFeature();
                globeControl1.Refresh();
                this.comboBoxEx3.Enabled = false;
                this.dataGridViewX6.Rows.Clear();
                this.dataGridViewX7.Rows.Clear();
                trackflag = "ftAnalysis";
                globeControl1.Globe.Action = EnumAction3D.TrackPolyline;
            }
            else
            {
                this.comboBoxEx3.Enabled = true;
            }
        }

        /// <summary>
        /// In layer mode the combo is enabled, tracking stops, and the grids and combo selection
        /// are reset. ClearAnalysis and temporary-feature removal run whether the box is checked or
        /// not.
        /// </summary>
        private void checkBoxX6_CheckedChanged(object sender, EventArgs e)
        {
            clearFeatureHighLight();
            this.comboBoxEx3.Enabled = checkBoxX6.Checked;
            if (checkBoxX6.Checked)
            {
                globeControl1.Globe.Action = EnumAction3D.ActionNull;
                trackflag = "";
                dataGridViewX6.Rows.Clear();
                dataGridViewX7.Rows.Clear();
                comboBoxEx3.SelectedIndex = -1;
            }
            globeControl1.Globe.ClearAnalysis();
            this.layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }

        /// <summary>
        /// Lists every feature of the chosen layer in dataGridViewX6 as the layer caption plus the
        /// feature name. No Tag is set, so these rows hold text only.
        /// </summary>
        private void comboBoxEx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx3.SelectedIndex > -1)
            {
                dataGridViewX6.Rows.Clear();
                dataGridViewX7.Rows.Clear();
                // This local layerTemp hides the field only within this method. An unknown caption
                // returns after the grids have already been cleared.
                GSOLayer layerTemp = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx3.SelectedItem.ToString());
                if (layerTemp == null) return;
                GSOFeatureLayer featureLayer = layerTemp as GSOFeatureLayer;
                GSOFeatureDataset tmpDataset = featureLayer.Dataset as GSOFeatureDataset;
                GSOFeatures tmpFeatures = featureLayer.GetAllFeatures();

                for (int i = 0; i < tmpFeatures.Length; i++)
                {
                    int icount = dataGridViewX6.Rows.Add();
                    dataGridViewX6.Rows[icount].Cells[0].Value = comboBoxEx3.SelectedItem.ToString();
                    dataGridViewX6.Rows[icount].Cells[1].Value = tmpFeatures[i].Name;
                }
            }

        }



    }
}
