/*
 * Compares measured pipe segments with construction-drawing segments on the same road and gathers
 * the ones that break clearance limits into a DataTable. lineFeatureCompare picks a rule set from
 * the measured layer's caption, sets strLabel and calls one Create*DataTable method. That method
 * buffers each measured line, picks one matching drawing segment with GetSameFeature2 or
 * GetSameFeature, and measures horizontal and vertical distance through the first globe's 3D
 * analysis. The matching *Analysis method then writes a row only when a limit is exceeded, and it
 * highlights the offending feature. All of this uses the shared static globe controls and
 * bufferWidth, so globeControl1 and globeControl2 must be set before any method runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 双窗口比对分析
    /// </summary>
    static class DoublePanelAnalysis
    {
        /// <summary>
        /// Heading text for the result table, set by lineFeatureCompare to name the standard that
        /// applies; when the caption matches no rule set it keeps whatever value it had before.
        /// </summary>
        public static string strLabel;
        /// <summary>滑动条控制的两个窗口</summary>
        public static GSOGlobeControl globeControl1 = null;
        /// <summary>
        /// Both controls are read directly by the static methods: distance analysis runs only on
        /// globeControl1, while clearFeatureHighLight walks the layers of both, so neither may be
        /// null when those methods are called.
        /// </summary>
        public static GSOGlobeControl globeControl2 = null;
        /// <summary> 第一个窗口中的临时图层</summary>
        public static GSOLayer layerTemp = null;
        /// <summary> 第二个窗口中的临时图层</summary>
        public static GSOLayer layerTemp2 = null;
        /// <summary> 管段内外缓冲宽度 </summary>
        public static int bufferWidth = 8;
        #region 水平距离与垂直距离计算

        /// <summary>
        /// 计算一组管线与另一组管线的水平距离
        /// </summary>
        /// <param name="line1">选中的管线所在图层</param>
        /// <param name="line2">比对管线图层</param>
        /// <returns></returns>
        public static double HorizonDistance(GSOGeoPolyline3D line1, GSOGeoPolyline3D line2)
        {
            // These receive the nearest points on each line from the analysis call; the caller
            // only gets the distance back and the points are discarded.
            GSOPoint3d ptLineIntersect11 = new GSOPoint3d();
            GSOPoint3d ptLineIntersect12 = new GSOPoint3d();
            GSOPoint3d ptLineIntersect21 = new GSOPoint3d();
            GSOPoint3d ptLineIntersect22 = new GSOPoint3d();
            GSOPipeLineStyle3D pipeLayer1 = line1.Style as GSOPipeLineStyle3D;
            GSOPipeLineStyle3D pipeLayer2 = line2.Style as GSOPipeLineStyle3D;
            // The distance comes from globeControl1's Analysis3D, so the call fails if that
            // control is still null; both geometries are passed as they are, without reprojection.
            double distance =
                globeControl1.Globe.Analysis3D.ComputeHorizonDistance(line1, line2, out ptLineIntersect11,
                    out ptLineIntersect12, out ptLineIntersect21, out ptLineIntersect22, false);
            return distance;
        }
        /// <summary>
        /// 计算一组管线与另一组管线的垂直距离
        /// </summary>
        /// <param name="line1">选中的管线所在图层</param>
        /// <param name="line2">比对管线图层</param>
        /// <returns></returns>
        public static double VerticalDistance(GSOGeoPolyline3D line1, GSOGeoPolyline3D line2)
        {
            // Same pattern as HorizonDistance, but the vertical variant is called; callers compare
            // its absolute value, so the result may be negative.
            GSOPoint3d ptLineIntersect11 = new GSOPoint3d();
            GSOPoint3d ptLineIntersect12 = new GSOPoint3d();
            GSOPoint3d ptLineIntersect21 = new GSOPoint3d();
            GSOPoint3d ptLineIntersect22 = new GSOPoint3d();
            GSOPipeLineStyle3D pipeLayer1 = line1.Style as GSOPipeLineStyle3D;
            GSOPipeLineStyle3D pipeLayer2 = line2.Style as GSOPipeLineStyle3D;
            // The vertical distance is signed; JiShuiAnalysis, RanQiAnalysis and GongDianAnalysis
            // all apply Math.Abs before testing it against a limit, but they print the signed
            // value.
            double distance =
                globeControl1.Globe.Analysis3D.ComputeVerticalDistance(line1, line2, out ptLineIntersect11,
                    out ptLineIntersect12, out ptLineIntersect21, out ptLineIntersect22, false);
            return distance;
        }
        /// <summary>
        /// 水平距离浅标文字统计
        /// </summary>
        /// <param name="markerLayer"></param>
        /// <param name="markerLayer2"></param>
        /// <param name="pntIntersect1"></param>
        /// <param name="pntIntersect2"></param>
        /// <param name="distance"></param>
        /// <param name="markerVisible"></param>
        /// <returns></returns>
        static GSOPoint3d LabelHorizontalDistance(GSOLayer markerLayer, GSOLayer markerLayer2, GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, bool markerVisible)
        {
            #region 绘制线
            //计算垂直线的各点座标，并创建连线
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            // The connector is a two-point polyline from the first intersection to the second, so
            // it traces exactly the segment whose length the label reports.
            GSOPoint3ds pntsLine = new GSOPoint3ds();
            pntsLine.Add(pntIntersect1);
            pntsLine.Add(pntIntersect2);
            //添加最短距离垂直线的各点座标
            line.AddPart(pntsLine);
            //创建连线工程简单线段样式对象
            GSOSimpleLineStyle3D lineStyle = new GSOSimpleLineStyle3D();
            //设置连线工程简单线段颜色为红色
            lineStyle.LineColor = System.Drawing.Color.Red;
            //设置连线工程简单线段宽度为5.0
            lineStyle.LineWidth = 5.0;
            //设置连线工程简单线段结点为可见
            lineStyle.VertexVisible = true;
            //设置最短距离垂直线的样式
            line.Style = lineStyle;
            // Absolute altitude places the line at the Z values of the given points rather than
            // clamping it to terrain, so buried pipe intersections are drawn at depth.
            line.AltitudeMode = EnumAltitudeMode.AltitudeAbsolute;
            //创建连线工程对象
            GSOFeature featureLine = new GSOFeature();
            //设置最短距离垂直线
            featureLine.Geometry = line;
            #endregion
            #region 绘制文字
            //创建最短距离文字标注对象
            GSOGeoMarker marker = new GSOGeoMarker();
            //设置文字标注的X座标值
            marker.X = pntIntersect1.X;
            //设置文字标注的Y座标值
            marker.Y = pntIntersect1.Y;
            //设置文字标注的Z座标值
            marker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2.0;
            //设置文字标注的文本
            marker.Text = "水平" + distance.ToString("0.00") + "米";
            //设置文字标注的高程模式
            marker.AltitudeMode = EnumAltitudeMode.AltitudeAbsolute;
            //创建文字标注样式对象
            GSOMarkerStyle3D markerStyle = new GSOMarkerStyle3D();
            //创建文本样式对象
            GSOTextStyle textStyle = new GSOTextStyle();
            //设置文字标注大小固定
            textStyle.IsSizeFixed = true;
            //设置文本颜色
            textStyle.ForeColor = System.Drawing.Color.Red;
            //设置文本字号为20
            textStyle.FontSize = 20;
            //设置文编标注样文本标样式
            markerStyle.TextStyle = textStyle;
            //设置文本标注的样式
            marker.Style = markerStyle;
            //创建文字标注工程对象
            GSOFeature featureText = new GSOFeature();
            //设置最短距离文字标注
            featureText.Geometry = marker;
            #endregion
            //设置连线工程的可视性
            featureLine.Visible = featureText.Visible = markerVisible;
            //添加工程到标注图层
            markerLayer.AddFeature(featureLine);
            // The label's position uses pntIntersect1's X and Y with the averaged height, for
            // example Z 10 and 12 give a marker at Z 11.
            markerLayer.AddFeature(featureText);
            // The same feature objects are added to the marker layers of both windows, so both
            // views show identical lines and labels.
            markerLayer2.AddFeature(featureLine);
            markerLayer2.AddFeature(featureText);
            //返回当前连线的中点座标，做为下一个点的横断面计算点
            return marker.Position;
        }

        /// <summary>
        /// 垂直距离浅标文字统计
        /// </summary>
        /// <param name="markerLayer"></param>
        /// <param name="markerLayer2"></param>
        /// <param name="pntIntersect1"></param>
        /// <param name="pntIntersect2"></param>
        /// <param name="distance"></param>
        /// <param name="markerVisible"></param>
        /// <returns></returns>
        static GSOPoint3d LabelVerticalDistance(GSOLayer markerLayer, GSOLayer markerLayer2, GSOPoint3d pntIntersect1, GSOPoint3d pntIntersect2, double distance, bool markerVisible)
        {
            #region 绘制线
            //计算垂直线的各点座标，并创建连线
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            // Built exactly as in LabelHorizontalDistance; only the text prefix of the label
            // differs.
            GSOPoint3ds pntsLine = new GSOPoint3ds();
            pntsLine.Add(pntIntersect1);
            pntsLine.Add(pntIntersect2);
            //添加最短距离垂直线的各点座标
            line.AddPart(pntsLine);
            //创建连线工程简单线段样式对象
            GSOSimpleLineStyle3D lineStyle = new GSOSimpleLineStyle3D();
            //设置连线工程简单线段颜色为红色
            lineStyle.LineColor = System.Drawing.Color.Red;
            //设置连线工程简单线段宽度为5.0
            lineStyle.LineWidth = 5.0;
            //设置连线工程简单线段结点为可见
            lineStyle.VertexVisible = true;
            //设置最短距离垂直线的样式
            line.Style = lineStyle;
            // Absolute altitude keeps the vertical connector at the true heights of both points,
            // which is what makes a vertical gap visible.
            line.AltitudeMode = EnumAltitudeMode.AltitudeAbsolute;
            //创建连线工程对象
            GSOFeature featureLine = new GSOFeature();
            //设置最短距离垂直线
            featureLine.Geometry = line;
            #endregion
            #region 绘制文字
            //创建最短距离文字标注对象
            GSOGeoMarker marker = new GSOGeoMarker();
            //设置文字标注的X座标值
            marker.X = pntIntersect1.X;
            //设置文字标注的Y座标值
            marker.Y = pntIntersect1.Y;
            //设置文字标注的Z座标值
            marker.Z = (pntIntersect1.Z + pntIntersect2.Z) / 2.0;
            //设置文字标注的文本
            marker.Text = "垂直" + distance.ToString("0.00") + "米";
            //设置文字标注的高程模式
            marker.AltitudeMode = EnumAltitudeMode.AltitudeAbsolute;
            //创建文字标注样式对象
            GSOMarkerStyle3D markerStyle = new GSOMarkerStyle3D();
            //创建文本样式对象
            GSOTextStyle textStyle = new GSOTextStyle();
            //设置文字标注大小固定
            textStyle.IsSizeFixed = true;
            //设置文本颜色
            textStyle.ForeColor = System.Drawing.Color.Red;
            //设置文本字号为20
            textStyle.FontSize = 20;
            //设置文编标注样文本标样式
            markerStyle.TextStyle = textStyle;
            //设置文本标注的样式
            marker.Style = markerStyle;
            //创建文字标注工程对象
            GSOFeature featureText = new GSOFeature();
            //设置最短距离文字标注
            featureText.Geometry = marker;
            #endregion
            //设置连线工程的可视性
            featureLine.Visible = featureText.Visible = markerVisible;
            //添加工程到标注图层
            markerLayer.AddFeature(featureLine);
            // With distance 1.234 the text reads 垂直1.23米, because the value is formatted with two
            // decimals.
            markerLayer.AddFeature(featureText);
            // Adding the same feature objects to markerLayer2 mirrors the label into the second
            // window.
            markerLayer2.AddFeature(featureLine);
            markerLayer2.AddFeature(featureText);
            //返回当前连线的中点座标，做为下一个点的横断面计算点
            return marker.Position;
        }
        #endregion
        /// <summary>
        /// Turns off HighLight on every feature of every feature layer in both globes, undoing the
        /// marks set by the comparison methods; calling it before a new comparison keeps old
        /// offenders from staying highlighted.
        /// </summary>
        public static void clearFeatureHighLight()
        {
            int handle = 0;
            GSOLayer layer1, layer2;
            // Only layers that are GSOFeatureLayer are touched; other layer types are skipped but
            // still counted by handle.
            while (handle < globeControl1.Globe.Layers.Count)
            {
                layer1 = globeControl1.Globe.Layers[handle];
                if (layer1 is GSOFeatureLayer)
                {
                    GSOFeatures features = layer1.GetAllFeatures();
                    for (int i = 0; i < features.Length; i++)
                    {
                        var f = features[i];
                        f.HighLight = false;
                    }
                }
                handle++;
            }

            // handle is reset so the second globe's layers are scanned from index 0.
            handle = 0;
            // Needs globeControl2 to be set as well; this loop mirrors the first one for the
            // second window.
            while (handle < globeControl2.Globe.Layers.Count)
            {
                layer2 = globeControl2.Globe.Layers[handle];
                if (layer2 is GSOFeatureLayer)
                {
                    GSOFeatures features = layer2.GetAllFeatures();
                    for (int i = 0; i < features.Length; i++)
                    {
                        var f = features[i];
                        f.HighLight = false;
                    }
                }
                handle++;
            }
        }
        /// <summary>
        /// Builds a nine-column result table and fills it by comparing the measured layer scLayer
        /// with the drawing layer sgLayer, keeping only segments whose 所属道路 field equals road.
        /// </summary>
        public static DataTable lineFeatureCompare(GSOLayer scLayer, GSOLayer sgLayer,string road)
        {
            // Column order is fixed, and the analysis methods write by index 0 to 8, so adding or
            // reordering columns here shifts every value written later.
            DataTable dt = new DataTable();
            dt.Columns.Add("实测图层");
            dt.Columns.Add("实测管段");
            dt.Columns.Add("施工图层");
            dt.Columns.Add("施工管段");
            dt.Columns.Add("水平距离/m");
            dt.Columns.Add("水平净距国标/m");
            dt.Columns.Add("垂直距离/m");
            dt.Columns.Add("垂直净距国标/m");
            dt.Columns.Add("检测结果");
            // The caption tests are checked in order, so a caption holding both 给水 and 燃气 is
            // treated as water and drainage; a caption matching none returns the table with
            // headers only.
            if (scLayer.Caption.Contains("给水")||
                scLayer.Caption.Contains("雨水")||
                scLayer.Caption.Contains("污水")||
                scLayer.Caption.Contains("雨污"))
            {
                // Text only; the water and drainage thresholds used later are hard-coded in
                // CreateJiPaiShuiDataTable and JiShuiAnalysis.
                strLabel = "目标图层包含不符合《给水排水构筑物工程施工及验收规范》（GB50141-2008）要求的管段，具体内容如下：";
                CreateJiPaiShuiDataTable(scLayer, sgLayer, road, dt);
            }
            else if (scLayer.Caption.Contains("燃气"))
            {
                strLabel = "目标图层包含不符合《聚乙烯燃气管道工程技术规程》（GJJ63-2008）要求的管段，具体内容如下：";
                CreateRanQiDataTable(scLayer, sgLayer, road, dt);
            }
            else if (scLayer.Caption.Contains("供电"))
            {
                strLabel = "目标图层包含不符合《电力建设施工及验收技术规范》 （DL5031-94）要求的管段，具体内容如下：";
                CreateGongDianDataTable(scLayer, sgLayer, road, dt);
            }
            // Rows were added by the chosen Create*DataTable method; when nothing broke a limit
            // and every segment matched, the table has no rows.
            return dt;
        }
        /// <summary>
        /// 给水排水分析
        /// </summary>
        /// <param name="scLayer"></param>
        /// <param name="sgLayer"></param>
        /// <param name="road"></param>
        /// <param name="dt"></param>
        public static void CreateJiPaiShuiDataTable(GSOLayer scLayer, GSOLayer sgLayer, string road, DataTable dt)
        {
            // GetAllFeatures is re-read on every pass, and features are addressed by index through
            // GetAt, so the loop assumes the two orderings agree.
            for (int j = 0; j < scLayer.GetAllFeatures().Length; j++)
            {
                var scFeature = scLayer.GetAt(j);
                // Only measured segments on the requested road are checked; others are skipped and
                // never get a row.
                if (scFeature.GetFieldAsString("所属道路") == road)
                {
                    //构造缓冲区且查找该缓冲区内的管段

                    GSOGeoPolyline3D scGeo = scFeature.Geometry as GSOGeoPolyline3D;
                    // The buffer extends bufferWidth (8 by default) around the measured line; the
                    // same width is used inside GetSameFeature2, so changing it moves both the
                    // candidate search and the matching.
                    GSOGeoPolygon3D bufferPolygon = scGeo.CreateBuffer(bufferWidth, true, 5, true, false);
                    GSOFeature feature1 = null;
                    // This first query only decides whether any drawing segment lies near the
                    // measured one; the actual match is picked afterwards.
                    GSOFeatures sgFeatures = sgLayer.FindFeaturesInPolygon(bufferPolygon, true );
                    // An empty query and a failed match both lead to the same 未设计管段 row.
                    if (sgFeatures.Length >= 1)
                    {
                        // Water and drainage use GetSameFeature2, which relies on getLineLength;
                        // gas and power use GetSameFeature.
                        feature1 = GetSameFeature2(scFeature, scLayer, sgLayer, bufferWidth);
                        if (feature1 != null)
                        {
                            GSOGeoPolyline3D sgGeo = feature1.Geometry as GSOGeoPolyline3D;
                            double horizonDistance = HorizonDistance(scGeo, sgGeo); //水平
                            double verticalDistance = VerticalDistance(scGeo, sgGeo); //垂直
                            JiShuiAnalysis(scLayer.Caption, sgLayer.Caption, scFeature, feature1, horizonDistance, verticalDistance, dt);

                        }
                        else
                        {
                            // An unmatched measured segment is highlighted and reported with 无 in
                            // the drawing segment and distance columns.
                            scFeature.HighLight = true;
                            DataRow dr = dt.NewRow();
                            dr[0] = scLayer.Caption;
                            dr[1] = scFeature.GetFieldAsString("编号");
                            dr[2] = sgLayer.Caption;
                            dr[3] = "无";
                            dr[4] = "无";
                            // The standard columns still show the limit that would apply: 0.03 for
                            // 给水 layers, otherwise 0.015.
                            dr[5] = (scLayer.Caption.Contains("给水"))? "0.03" : "0.015";
                            dr[6] = "无";
                            // For drainage the vertical limit depends on the start invert height:
                            // 1.0 or less gives 0.01, higher gives 0.015, while 给水 is always 0.03.
                            if (scFeature.GetFieldAsDouble("起始管底高程") <= 1.0)
                            {
                                dr[7] = (scLayer.Caption.Contains("给水")) ? "0.03" : "0.01"; 
                            }
                            else
                            {
                                dr[7] = (scLayer.Caption.Contains("给水")) ? "0.03" : "0.015";
                            }
                            // 检测结果 marks the segment as having no counterpart in the drawing, not
                            // as a clearance breach.
                            dr[8] = "未设计管段";
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // Reached when no drawing segment lies in the buffer at all; it writes the
                        // same row as an unmatched candidate.
                        scFeature.HighLight = true;
                        DataRow dr = dt.NewRow();
                        dr[0] = scLayer.Caption;
                        dr[1] = scFeature.GetFieldAsString("编号");
                        dr[2] = sgLayer.Caption;
                        dr[3] = "无";
                        dr[4] = "无";
                        dr[5] = (scLayer.Caption.Contains("给水")) ? "0.03" : "0.015"; ;
                        dr[6] = "无";
                        if (scFeature.GetFieldAsDouble("起始管底高程") <= 1.0)
                        {
                            dr[7] = (scLayer.Caption.Contains("给水")) ? "0.03" : "0.01";
                        }
                        else
                        {
                            dr[7] = (scLayer.Caption.Contains("给水")) ? "0.03" : "0.015";
                        }
                        dr[8] = "未设计管段";
                        dt.Rows.Add(dr);

                    }
                }
            }
        }
        /// <summary>
        /// 燃气分析
        /// </summary>
        /// <param name="scLayer"></param>
        /// <param name="sgLayer"></param>
        /// <param name="road"></param>
        /// <param name="dt"></param>
        public static void CreateRanQiDataTable(GSOLayer scLayer, GSOLayer sgLayer, string road, DataTable dt)
        {
            // Same flow as the water and drainage table, but every limit is a flat 0.06 with no
            // dependence on invert height.
            for (int j = 0; j < scLayer.GetAllFeatures().Length; j++)
            {
                var scFeature = scLayer.GetAt(j);
                if (scFeature.GetFieldAsString("所属道路") == road)
                {
                    //构造缓冲区且查找该缓冲区内的管段

                    GSOGeoPolyline3D scGeo = scFeature.Geometry as GSOGeoPolyline3D;
                    // Uses the shared bufferWidth, as GetSameFeature does below.
                    GSOGeoPolygon3D bufferPolygon = scGeo.CreateBuffer(bufferWidth, true, 5, true, false);

                    GSOFeature feature1 = null;
                    GSOFeatures sgFeatures = sgLayer.FindFeaturesInPolygon(bufferPolygon, true);
                    if (sgFeatures.Length >= 1)
                    {
                        // GetSameFeature repeats the buffer and matching itself instead of calling
                        // getLineLength.
                        feature1 = GetSameFeature(scFeature, scLayer, sgLayer, bufferWidth);
                        if (feature1 != null)
                        {
                            GSOGeoPolyline3D sgGeo = feature1.Geometry as GSOGeoPolyline3D;
                            double horizonDistance = HorizonDistance(scGeo, sgGeo); //水平
                            double verticalDistance = VerticalDistance(scGeo, sgGeo); //垂直
                            RanQiAnalysis(scLayer.Caption, sgLayer.Caption, scFeature, feature1, horizonDistance, verticalDistance, dt);

                        }
                        else
                        {
                            scFeature.HighLight = true;
                            DataRow dr = dt.NewRow();
                            dr[0] = scLayer.Caption;
                            dr[1] = scFeature.GetFieldAsString("编号");
                            dr[2] = sgLayer.Caption;
                            dr[3] = "无";
                            dr[4] = "无";
                            // Both standard columns show the gas limit of 0.06 even though no
                            // distance was measured.
                            dr[5] = "0.06";
                            dr[6] = "无";
                            dr[7] = "0.06";
                            dr[8] = "未设计管段";
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // No drawing segment in the buffer; the measured segment is highlighted
                        // and reported as undesigned.
                        scFeature.HighLight = true;
                        DataRow dr = dt.NewRow();
                        dr[0] = scLayer.Caption;
                        dr[1] = scFeature.GetFieldAsString("编号");
                        dr[2] = sgLayer.Caption;
                        dr[3] = "无";
                        dr[4] = "无";
                        dr[5] = "0.06";
                        dr[6] = "无";
                        dr[7] = "0.06";
                        dr[8] = "未设计管段";
                        dt.Rows.Add(dr);

                    }
                }
            }
        }
        /// <summary>
        /// 供电分析
        /// </summary>
        /// <param name="scLayer"></param>
        /// <param name="sgLayer"></param>
        /// <param name="road"></param>
        /// <param name="dt"></param>
        public static void CreateGongDianDataTable(GSOLayer scLayer, GSOLayer sgLayer, string road, DataTable dt)
        {
            // Same flow as the gas table, with a flat limit of 0.02 for both directions.
            for (int j = 0; j < scLayer.GetAllFeatures().Length; j++)
            {
                var scFeature = scLayer.GetAt(j);
                if (scFeature.GetFieldAsString("所属道路") == road)
                {
                    //构造缓冲区且查找该缓冲区内的管段

                    GSOGeoPolyline3D scGeo = scFeature.Geometry as GSOGeoPolyline3D;
                    GSOGeoPolygon3D bufferPolygon = scGeo.CreateBuffer(bufferWidth, true, 5, true, false);

                    GSOFeature feature1 = null;
                    GSOFeatures sgFeatures = sgLayer.FindFeaturesInPolygon(bufferPolygon, true);
                    if (sgFeatures.Length >= 1)
                    {
                        // A null result means no drawing segment passed the two-way buffer test,
                        // and the row below records that.
                        feature1 = GetSameFeature(scFeature, scLayer, sgLayer, bufferWidth);
                        if (feature1 != null)
                        {
                            GSOGeoPolyline3D sgGeo = feature1.Geometry as GSOGeoPolyline3D;
                            double horizonDistance = HorizonDistance(scGeo, sgGeo); //水平
                            double verticalDistance = VerticalDistance(scGeo, sgGeo); //垂直

                            GongDianAnalysis(scLayer.Caption, sgLayer.Caption, scFeature, feature1, horizonDistance, verticalDistance, dt);

                        }
                        else
                        {
                            scFeature.HighLight = true;
                            DataRow dr = dt.NewRow();
                            dr[0] = scLayer.Caption;
                            dr[1] = scFeature.GetFieldAsString("编号");
                            dr[2] = sgLayer.Caption;
                            dr[3] = "无";
                            dr[4] = "无";
                            // Power limits are 0.02 horizontally and vertically.
                            dr[5] = "0.02";
                            dr[6] = "无";
                            dr[7] = "0.02";
                            dr[8] = "未设计管段";
                            dt.Rows.Add(dr);
                        }
                    }
                    else
                    {
                        // Reached when the buffer holds no drawing segment; it produces the same
                        // row as an unmatched match.
                        scFeature.HighLight = true;
                        DataRow dr = dt.NewRow();
                        dr[0] = scLayer.Caption;
                        dr[1] = scFeature.GetFieldAsString("编号");
                        dr[2] = sgLayer.Caption;
                        dr[3] = "无";
                        dr[4] = "无";
                        dr[5] = "0.02";
                        dr[6] = "无";
                        dr[7] = "0.02";
                        dr[8] = "未设计管段";
                        dt.Rows.Add(dr);

                    }
                }
            }
        }
        /// <summary>
        /// 给水排水管的分析
        /// </summary>
        /// <param name="scLayerName">实测图层名称</param>
        /// <param name="sgLayerName">施工图图层名称</param>
        /// <param name="scFeature">实测图层管段</param>
        /// <param name="sgFeature">施工图图层管段</param>
        /// <param name="horizonDistance">水平</param>
        /// <param name="verticalDistance">垂直</param>
        /// <param name="dt"></param>
        public static void JiShuiAnalysis(string scLayerName, string sgLayerName, GSOFeature scFeature, GSOFeature sgFeature, double horizonDistance, double verticalDistance, DataTable dt)
        {
            // flag records whether any limit was broken; the row is built either way but added
            // only when flag is true.
            bool flag = false;
            DataRow dr = dt.NewRow();
            dr[0] = scLayerName;
            dr[1] = scFeature.GetFieldAsString("编号");
            dr[2] = sgLayerName;
            dr[3] = sgFeature.GetFieldAsString("编号");
            // 给水 layers use 0.03 for both directions; all other captions that reach here use the
            // drainage limits.
            if (scLayerName.Contains("给水"))
            {
                // The raw distance is tested before rounding, so 0.031 is flagged while it is
                // displayed as 0.03.
                if (horizonDistance > 0.03) //给水排水
                {
                    // Rounded away from zero to two places, so 0.127 shows as 0.13; the same
                    // formatting is used on both branches.
                    dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    dr[5] = "0.03";
                    dr[8] = dr[8].ToString() + "水平净距";
                    scFeature.HighLight = true;
                    flag = true;
                }
                else
                {
                    dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    dr[5] = "0.03";
                }
                // Math.Abs lets a negative vertical distance count, so -0.05 is flagged just like
                // 0.05.
                if (Math.Abs(verticalDistance) > 0.03) //给水排水
                {
                    dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    dr[7] = "0.03";
                    dr[8] = dr[8].ToString() + "垂直净距";
                    scFeature.HighLight = true;
                    flag = true;
                }
                else
                {
                    dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    dr[7] = "0.03";
                }
                // A fresh row's 检测结果 cell is DBNull, which concatenates as an empty string, so the
                // text becomes for example 水平净距垂直净距超标 or just 超标 when nothing failed.
                dr[8] = dr[8] + "超标";
            }
            else
            {
                // Drainage horizontal limit is 0.015 whatever the invert height.
                if (horizonDistance > 0.015) //雨污水排水
                {
                    dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    dr[5] = "0.015";
                    scFeature.HighLight = true;
                    dr[8] = dr[8] + "水平净距";
                    flag = true;
                }
                else
                {
                    dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    dr[5] = "0.015";
                }
                // Invert heights of 1.0 or less use the tighter 0.01 vertical limit; for example
                // 0.8 with a vertical gap of 0.012 is flagged, while 1.5 with the same gap is not.
                if (scFeature.GetFieldAsDouble("起始管底高程") <= 1.0)
                {
                    if (Math.Abs(verticalDistance) > 0.01)//污水、雨水
                    {

                        dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                        dr[7] = "0.01";
                        scFeature.HighLight = true;
                        dr[8] = dr[8] + "垂直净距";
                        flag = true;
                    }
                    else
                    {
                        dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                        dr[7] = "0.01";
                    }
                }
                else
                {
                    if (Math.Abs(verticalDistance) > 0.015) //沟、雨
                    {
                        dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                        dr[7] = "0.015";
                        scFeature.HighLight = true;
                        dr[8] = dr[8] + "垂直净距";
                        flag = true;
                    }
                    else
                    {
                        dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                        dr[7] = "0.015";
                    }
                }
                // As in the 给水 branch, 超标 is appended even when no check failed, but such rows are
                // dropped below.
                dr[8] = dr[8] + "超标";
            }
            // Only breached rows reach the table; a passing pair leaves no trace apart from the
            // absence of a row.
            if (flag) dt.Rows.Add(dr);
        }
        /// <summary>
        /// 某管段被缓冲区裁剪后的长度
        /// </summary>
        /// <param name="src"></param>
        /// <param name="srcLayer"></param>
        /// <param name="bufferPolygon"></param>
        /// <returns></returns>
        public static double getLineLength(GSOFeature src, GSOLayer srcLayer, GSOGeoPolygon3D bufferPolygon)
        {
            // Finds how much of src lies inside bufferPolygon. If src shows up in this query, the
            // code treats it as wholly inside and returns its full length.
            GSOFeatures featuresInPolygon = srcLayer.FindFeaturesInPolygon(bufferPolygon, true);
            for (int j = 0; j < featuresInPolygon.Length; j++)
            {
                // Matched by ID, so a feature is recognised here only if the query returns that
                // same object.
                if (src.ID == featuresInPolygon[j].ID)
                {
                    GSOGeoPolyline3D geo = src.Geometry as GSOGeoPolyline3D;
                    // The same length arguments are used for every line in this class, which keeps
                    // the lengths comparable with each other.
                    return geo.GetSpaceLength(false, 6378137);
                }
            }

            // Clipping needs the polygon wrapped in a feature, so a temporary one is built around
            // the buffer.
            GSOFeature featurePolygon = new GSOFeature();
            featurePolygon.Geometry = bufferPolygon;
            GSOFeatures newfeatures = new GSOFeatures();
            int retCode = 0;
            double getLength = 0;

            // Clips src against the buffer; the pieces come back in newfeatures and retCode
            // reports the outcome.
            GSODataEngineUtility.GSPolygonClipLine( src, featurePolygon, out newfeatures, out retCode);
            // Any retCode other than 1 leaves getLength at 0, so the caller sees a zero overlap.
            if (retCode == 1)
            {
                for (int i = 0; i < newfeatures.Length; i++)
                {
                    GSOFeature feature = newfeatures[i];
                    if (feature != null && feature.Geometry != null && feature.Geometry.Type == EnumGeometryType.GeoPolyline)
                    {
                        GSOGeoPolyline3D src2 = feature.Geometry as GSOGeoPolyline3D;
                        // The value is overwritten on each pass, so when the clip yields several
                        // polyline pieces only the last one's length is returned.
                        getLength = src2.GetSpaceLength(false, 6378137);
                    }

                }

            }
            // 0 means either a failed clip or no polyline pieces inside the buffer.
            return getLength;

        }
        /// <summary>
        /// 一个实测管段在施工图上对应多个管段的情况下，选出一个距离该实测管段最近的施工图上的管段
        /// </summary>
        /// <param name="scFeature"></param>
        /// <param name="scLayer"></param>
        /// <param name="sgLayer"></param>
        /// <param name="bufferWidth"></param>
        /// <returns></returns>
        public static GSOFeature GetSameFeature2(GSOFeature scFeature, GSOLayer scLayer, GSOLayer sgLayer, double bufferWidth)
        {
            // Picks the drawing segment that best corresponds to scFeature. A candidate must lie
            // in scFeature's buffer and must have scFeature inside its own buffer; ties are then
            // resolved by comparing lengths.
            GSOFeature sameSgFeature = null;
            GSOFeatures sgFeatures = new GSOFeatures();
            //获取scFeature对应的语义化坐标范围
            GSOGeoPolyline3D scGeo = scFeature.Geometry as GSOGeoPolyline3D;
            GSOGeoPolygon3D bufferPolygon = scGeo.CreateBuffer(bufferWidth, true, 5, true, false);
            // Candidates are drawing features found in the measured line's buffer; this query uses
            // false, unlike the true query in CreateJiPaiShuiDataTable.
            GSOFeatures getsgFeatures = sgLayer.FindFeaturesInPolygon(bufferPolygon, false);
            //获取施工图数据过滤出与scFeature对应的集合
            for (int i = 0; i < getsgFeatures.Length; i++)
            {
                GSOFeature sgFeature = getsgFeatures[i];
                //获取sgFeature对应的语义化坐标范围
                GSOGeoPolyline3D sgGeo = getsgFeatures[i].Geometry as GSOGeoPolyline3D;
                GSOGeoPolygon3D sgBufferPolygon = sgGeo.CreateBuffer(bufferWidth, true, 5, true, false);
                // The reverse check builds a buffer around each candidate and asks which measured
                // features fall in it.
                GSOFeatures getscFeatures = scLayer.FindFeaturesInPolygon(sgBufferPolygon, false);
                //检测到对应的sgFeature之后，进行比较
                for (int j = 0; j < getscFeatures.Length; j++)
                {
                    // Matching is by Name, so any measured feature that shares scFeature's name
                    // also confirms the candidate.
                    if (getscFeatures[j].Name == scFeature.Name)
                    {
                        sgFeatures.Add(sgFeature);
                        break;
                    }
                }
            }

            // No candidate passed the two-way check, so the caller writes an undesigned row.
            if (sgFeatures.Length == 0)
            {
                return null;
            }
            else if (sgFeatures.Length == 1)
            {
                return sgFeatures[0];
            }
            else
            {
                sameSgFeature = sgFeatures[0];
                //找出sgFeatures中最匹配的管线
                double leaseLength = Double.MaxValue;
                // With several candidates, the one whose length inside scFeature's buffer is
                // nearest to scFeature's full length wins. For example, with a measured length of
                // 50 and clipped lengths of 48 and 30, the gaps are 2 and 20, so the first
                // candidate is kept.
                for (int i = 0; i < sgFeatures.Length; i++)
                {//该管段sgFeature与scFelature的长度应该最接近
                    GSOFeature sgFeature = sgFeatures[i];
                    // The length is measured inside scFeature's buffer, which is bufferPolygon
                    // here and not the candidate's own buffer.
                    double sgFeatureLength = getLineLength(sgFeature, sgLayer, bufferPolygon);
                    // The measured line's full length is recomputed on each pass; it does not
                    // change between iterations.
                    double substract = Math.Abs(sgFeatureLength - scGeo.GetSpaceLength(false, 6378137));
                    // A strict comparison keeps the earlier candidate on a tie.
                    if (substract < leaseLength)
                    {
                        sameSgFeature = sgFeatures[i];
                        leaseLength = substract;
                    }

                }
                return sameSgFeature;
            }
        }
        /// <summary>
        /// 一个实测管段在施工图上对应多个管段的情况下，选出一个距离该实测管段最近的施工图上的管段
        /// </summary>
        /// <param name="scFeature"></param>
        /// <param name="scLayer"></param>
        /// <param name="sgLayer"></param>
        /// <param name="bufferWidth"></param>
        /// <returns></returns>
        public static GSOFeature GetSameFeature(GSOFeature scFeature, GSOLayer scLayer, GSOLayer sgLayer, double bufferWidth)
        {
            // Same goal as GetSameFeature2, but the clipped-length step is written inline and the
            // choice is seeded from the first candidate instead of Double.MaxValue.
            GSOFeature sameSgFeature = null;
            GSOFeatures sgFeatures = new GSOFeatures();
            //获取scFeature对应的语义化坐标范围
            GSOGeoPolyline3D scGeo = scFeature.Geometry as GSOGeoPolyline3D;
            GSOGeoPolygon3D bufferPolygon = scGeo.CreateBuffer(bufferWidth, true, 5, true, false);
            // Candidates are drawing features found in the measured line's buffer.
            GSOFeatures getsgFeatures = sgLayer.FindFeaturesInPolygon(bufferPolygon, false);
            // The second query, with true, is used only to decide whether a candidate's full
            // length can be taken without clipping.
            GSOFeatures getsgFeatures2 = sgLayer.FindFeaturesInPolygon(bufferPolygon, true);
             // Clipping needs the buffer wrapped in a feature; src holds it for every clip below.
             GSOFeature src = new GSOFeature();
                    src.Geometry = bufferPolygon;
            // Seeded by the first candidate at i == 0, so its starting value is never compared.
            double leaseLength = 0;
            //获取施工图数据过滤出与scFeature对应的集合
            if (getsgFeatures.Length != 0)
            {
                for (int i = 0; i < getsgFeatures.Length; i++)
                {
                    GSOFeature sgFeature = getsgFeatures[i];
                    //获取sgFeature对应的语义化坐标范围
                    GSOGeoPolyline3D sgGeo = getsgFeatures[i].Geometry as GSOGeoPolyline3D;
                    GSOGeoPolygon3D sgBufferPolygon = sgGeo.CreateBuffer(bufferWidth, true, 5, true, false);
                    GSOFeatures getscFeatures = scLayer.FindFeaturesInPolygon(sgBufferPolygon, false);
                    //检测到对应的sgFeature之后，进行比较
                   
                    if (getscFeatures.Length!= 0)
                    {
                        for (int j = 0; j < getscFeatures.Length; j++)
                        {
                            // As in GetSameFeature2, a measured feature with the same Name
                            // confirms the candidate.
                            if (getscFeatures[j].Name == scFeature.Name)
                            {
                                sgFeatures.Add(sgFeature);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // This assignment is replaced later whenever sgFeatures is not empty, so
                        // the result depends only on the filtered list.
                        sameSgFeature= null;
                    }
                }
                // No candidate confirmed by the reverse check gives null, and the caller then
                // writes an undesigned row.
                if (sgFeatures.Length != 0)
                {
                    if (sgFeatures.Length == 1)
                    {
                        sameSgFeature = sgFeatures[0];
                    }
                    else
                    {
                        for (int i = 0; i < sgFeatures.Length; i++)
                        {                         
                            double value = 0;
                            GSOFeature f = sgFeatures[i];
                            bool isFind = false;
                            // An ID found in the true query means the whole candidate is used;
                            // otherwise it is clipped.
                            for (int j = 0; j < getsgFeatures2.Length; j++)
                            {
                                if (f.ID == getsgFeatures2[j].ID)
                                {
                                    isFind = true;
                                    break;  
                                }
                            }
                            // Mirrors getLineLength: the full length if the candidate counts as
                            // wholly inside, otherwise the clipped length.
                            if (isFind) 
                            {
                                 GSOGeoPolyline3D geo = f.Geometry as GSOGeoPolyline3D;
                                 value = geo.GetSpaceLength(false, 6378137);                           
                            }
                            else
                            {
                                GSOFeatures newfeatures = new GSOFeatures();
                                int retCode = 0;
                                // A failed clip leaves value at 0, so that candidate's gap equals
                                // the full measured length.
                                GSODataEngineUtility.GSPolygonClipLine(f, src, out newfeatures, out retCode);
                                if (retCode == 1)
                                {
                                    for (int k = 0; k < newfeatures.Length; k++)
                                    {
                                        GSOFeature feature = newfeatures[k];
                                        if (feature != null && feature.Geometry != null && feature.Geometry.Type == EnumGeometryType.GeoPolyline)
                                        {
                                            GSOGeoPolyline3D geo = feature.Geometry as GSOGeoPolyline3D;
                                            // Like getLineLength, only the last polyline piece's
                                            // length survives the loop.
                                            value = geo.GetSpaceLength(false, 6378137);
                                        }

                                    }
                                }
                            }                       
                                                                              
                            // The gap between the candidate's length in the buffer and the
                            // measured line's full length; for example 48 against 50 gives 2.
                            double substract = Math.Abs(value - scGeo.GetSpaceLength(false, 6378137));
                            // The first candidate always becomes the starting best, and later ones
                            // replace it only with a strictly smaller gap.
                            if (i == 0)
                            {
                                sameSgFeature = sgFeatures[0];
                                leaseLength = substract;
                            }
                            else if (substract < leaseLength)
                            {
                                sameSgFeature = sgFeatures[i];
                                leaseLength = substract;
                            }
                        }
                    }
                }
                else
                {
                    sameSgFeature = null;
                }
            }
            else
            {
                sameSgFeature = null;
            }
            return sameSgFeature;
        }
        /// <summary>
        /// 燃气检测
        /// </summary>
        /// <param name="scLayerName"></param>
        /// <param name="sgLayerName"></param>
        /// <param name="scFeature"></param>
        /// <param name="sgFeature"></param>
        /// <param name="horizonDistance"></param>
        /// <param name="verticalDistance"></param>
        /// <param name="dt"></param>
        public static void RanQiAnalysis(string scLayerName, string sgLayerName, GSOFeature scFeature, GSOFeature sgFeature, double horizonDistance, double verticalDistance, DataTable dt)
        {
            // Gas rules use a single 0.06 limit for both directions; flag decides whether the row
            // is kept.
            bool flag = false;
            DataRow dr = dt.NewRow();
            dr[0] = scLayerName;
            dr[1] = scFeature.GetFieldAsString("编号");
            dr[2] = sgLayerName;
            dr[3] = sgFeature.GetFieldAsString("编号");
            // Tested on the raw value; the displayed value is rounded to two places away from
            // zero.
            if (horizonDistance > 0.06)
            {
                dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[5] = "0.06";
                dr[8] = dr[8].ToString() + "水平净距";
                scFeature.HighLight = true;
                flag = true;
            }
            else
            {
                dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[5] = "0.06";
            }
            // Math.Abs makes negative and positive vertical gaps count the same.
            if (Math.Abs(verticalDistance) > 0.06)
            {
                dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[7] = "0.06";
                dr[8] = dr[8].ToString() + "垂直净距";
                scFeature.HighLight = true;
                flag = true;
            }
            else
            {
                dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[7] = "0.06";
            }
            // The DBNull cell concatenates as empty text, so the result is the failed checks
            // followed by 超标.
            dr[8] = dr[8] + "超标";
            // Rows without a breach are built but discarded.
            if (flag) dt.Rows.Add(dr);
        }
        /// <summary>
        /// 供电检测
        /// </summary>
        /// <param name="scLayerName">实测图层名称</param>
        /// <param name="sgLayerName">施工图层名称</param>
        /// <param name="scFeature">实测图层管段</param>
        /// <param name="sgFeature">施工图层管段</param>
        /// <param name="horizonDistance">水平距离</param>
        /// <param name="verticalDistance">垂直距离</param>
        /// <param name="dt">结果表格</param>
        public static void GongDianAnalysis(string scLayerName, string sgLayerName, GSOFeature scFeature, GSOFeature sgFeature, double horizonDistance, double verticalDistance, DataTable dt)
        {
            // Power rules use a single 0.02 limit for both directions.
            bool flag = false;//设置成true后表明有需要保存的数据
            DataRow dr = dt.NewRow();
            dr[0] = scLayerName;
            dr[1] = scFeature.GetFieldAsString("编号");
            dr[2] = sgLayerName;
            dr[3] = sgFeature.GetFieldAsString("编号");
            // For example 0.025 exceeds 0.02 and is flagged, and it displays as 0.03 after
            // rounding away from zero.
            if (horizonDistance > 0.02)
            {
                dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[5] = "0.02";
                dr[8] = dr[8].ToString() + "水平净距";
                scFeature.HighLight = true;
                flag = true;
            }
            else
            {
                dr[4] = Math.Round(horizonDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[5] = "0.02";
            }
            // Uses the absolute vertical value but stores the signed, rounded one.
            if (Math.Abs(verticalDistance) > 0.02)
            {
                dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[7] = "0.02";
                dr[8] = dr[8].ToString() + "垂直净距";
                scFeature.HighLight = true;
                flag = true;
            }
            else
            {
                dr[6] = Math.Round(verticalDistance, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                dr[7] = "0.02";
            }
            dr[8] = dr[8] + "超标";
            // Only breaching pairs are added, and their measured feature was highlighted above.
            if (flag) dt.Rows.Add(dr);
        }
    }
}
