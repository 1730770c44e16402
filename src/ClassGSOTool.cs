/*
 * Computes, for each selected red-line boundary, how far each pipeline layer intrudes into it, and
 * returns the figures as a DataTable. CalculateRedLineResult checks the selection and wraps
 * Calculate. Calculate turns each boundary's first ring into a polygon, queries each pipeline
 * layer and its attachment layer inside it, and removes duplicate pipes by their 编号 field. It adds
 * a table row when the intruded area or length is non-zero. CalculateLength sums the pipe length
 * inside the polygon. CalculateMinArea clips the polygon with one merged line, which
 * getLineFromGSOFeatures builds through the recursive path walk in getFeaturesPoints.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;
using GeoScene.Engine;

namespace Zallavo
{
    class ClassGSOTool
    {
        //计算红线分析结果表,选中要素
        public static DataTable CalculateRedLineResult(out DataTable table, bool redSH, GSOFeatures selectFeatures, GSOGlobeControl m_globeControl, List<GSOLayer> listPipelineLayers, out List<MainFrm.LineStruct> lineStruct, out List<GSOFeatures> featsList)
        {
            // All three outputs are cleared first, so the early return for an empty selection
            // leaves them null and the message box is the only other effect.
            featsList = null;
            lineStruct = null;
            table = null;
            if (selectFeatures.Length == 0)
            {
                MessageBox.Show("请选择地块红线！", "提示");
                return null;
            }
            try
            {
                // Out parameters write straight to this method's variables. If Calculate throws
                // part way, table keeps the columns and rows added before the failure and is still
                // returned below, and lineStruct and featsList keep their partial contents.
                Calculate(out table, selectFeatures, listPipelineLayers, m_globeControl, out lineStruct, out featsList);
            }
            catch (System.Exception e)
            {
                redSH = false;
                LogError.PublishError(e);
                MessageBox.Show("没有红线数据，请先导入地块红线！", "提示");
            }           
            return table;
        }

        /// <summary>
        /// Builds one table row per pair of boundary and pipeline layer whose intruded area or
        /// length is non-zero. The outputs are created before any engine query runs, so an
        /// exception from a query leaves them partly filled.
        /// </summary>
        private static void Calculate(out DataTable table, GSOFeatures selectFeatures, List<GSOLayer> listPipelineLayers,
            GSOGlobeControl m_globeControl, out List<MainFrm.LineStruct> lineStruct, out List<GSOFeatures> featsList)
        {
            GSOLayer layer = null;
            GSOLayer layerParent = null;
            featsList = new List<GSOFeatures>();
            lineStruct = new List<MainFrm.LineStruct>();
            table = new DataTable();
            // Rows below are filled by column index 0 to 5, so this column order must match those
            // assignments.
            table.Columns.Add("红线编号");
            table.Columns.Add("管线类型");
            table.Columns.Add("侵占面积\\m³");
            table.Columns.Add("侵入长度\\m");
            table.Columns.Add("侵入管线数量");
            table.Columns.Add("侵入附属物个数");
            for (int i = 0; i < selectFeatures.Length; i++)//选中要素个数
            {
                MainFrm.LineStruct lineStr;
                DataRow dataRow;
                // Each selected boundary is used as a polyline, and only its first part becomes
                // the ring of the search polygon, so any further parts play no role.
                GSOGeoPolyline3D polyline3d = selectFeatures[i].Geometry as GSOGeoPolyline3D;
                GSOGeoPolygon3D polygon3d = new GSOGeoPolygon3D();
                polygon3d.AddPart(polyline3d[0]);
                GSOFeature featurePolygon = new GSOFeature();
                featurePolygon.Geometry = polygon3d;
                for (int j = 0; j < listPipelineLayers.Count; j++)
                {
                    layerParent = listPipelineLayers[j];
                    // The attachment layer is looked up by the pipeline layer's caption plus a
                    // suffix. When no such layer exists, attachmentsFeats stays null and the row
                    // reports zero attachments.
                    layer = m_globeControl.Globe.Layers.GetLayerByCaption(layerParent.Caption + "附属物");//附属物图层
                    GSOFeatures attchmentsFeats = null;
                    if (layer != null)
                    {
                        attchmentsFeats = layer.FindFeaturesInPolygon(polygon3d, false);
                        if (attchmentsFeats.Length != 0)
                        {
                            // Attachments are collected here even when no row is added for this
                            // layer later. featsList therefore gets one entry per boundary and
                            // layer pair with hits, and its indexes need not line up with table
                            // rows.
                            featsList.Add(attchmentsFeats);
                        }
                    }
                    lineStr = new MainFrm.LineStruct();
                    GSOFeatures features = layerParent.FindFeaturesInPolygon(polygon3d, false);//落到线路外面
                    // The two queries differ only in the flag. Downstream, the flag-true result is
                    // treated as pipes lying wholly inside: CalculateLength counts those at full
                    // length and clips the rest.
                    GSOFeatures featuresTrue = layerParent.FindFeaturesInPolygon(polygon3d, true);//落到线路内面
                    // Both sets are reduced to one feature per 编号 value before counting, so a pipe
                    // stored as several features with the same number counts once.
                    features = getFeaturesByFilter(features, "编号");
                    featuresTrue = getFeaturesByFilter(featuresTrue, "编号");
                    // Each distinct intruding pipe adds one LineStruct entry tagged with this
                    // layer and boundary name.
                    for (int k = 0; k < features.Length; k++)
                    {
                        lineStr.layerName = layerParent.Caption;
                        lineStr.layerCode = features[k].GetFieldAsString("编号");
                        lineStr.hxName = selectFeatures[i].Name;
                        lineStruct.Add(lineStr);
                    }
                    double length = 0;
                    double minarea = 0;
                    minarea = CalculateMinArea(features, featuresTrue, featurePolygon);//求最小的侵占面积
                    length = CalculateLength(features, featuresTrue, featurePolygon);
                    // Rows where both measures are zero are dropped, even when attachments were
                    // found inside the polygon.
                    if (minarea != 0 || length != 0)
                    {
                        int m = 0;
                        // m counts entries across the whole lineStruct list that match both layer
                        // caption and boundary name. Normally that equals features.Length, but a
                        // later boundary with the same name as an earlier one also counts the
                        // earlier boundary's entries for this layer.
                        for (int n = 0; n < lineStruct.Count; n++)
                        {
                            if (lineStruct[n].layerName == layerParent.Caption && lineStruct[n].hxName == selectFeatures[i].Name)
                                m = m + 1;
                        }
                        dataRow = table.NewRow();
                        dataRow[0] = selectFeatures[i].Name;
                        dataRow[1] = layerParent.Caption;
                        // Area and length are stored as strings rounded to three decimals, so the
                        // table holds text rather than numbers.
                        dataRow[2] = minarea.ToString("0.000");
                        dataRow[3] = length.ToString("0.000");
                        dataRow[4] = m;
                        dataRow[5] = attchmentsFeats == null ? 0 : attchmentsFeats.Length;
                        table.Rows.Add(dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the smallest polygon piece produced when the merged intruding line cuts the
        /// boundary polygon. For example, pieces of area 120 and 380 give 120. The result is zero
        /// when no merged line or geometry is found, or when the clip result code is not 3.
        /// </summary>
        private static double CalculateMinArea(GSOFeatures features, GSOFeatures featuresTrue, GSOFeature featurePolygon)
        {
            double result = 0;
            GSOFeature lineFeature = getLineFromGSOFeatures(features, featuresTrue);
            if (lineFeature != null && lineFeature.Geometry != null)
            {
                GSOFeatures resFeatures = new GSOFeatures();
                int resultCode = 0;
                GSODataEngineUtility.GSLineClipPolygon(lineFeature, featurePolygon, out resFeatures, out resultCode);
                if (resultCode == 3)
                {
                    // Starting at MaxValue lets the first polygon piece always replace it. Pieces
                    // of other geometry types are skipped.
                    result = double.MaxValue;
                    for (int i = 0; i < resFeatures.Length; i++)
                    {

                        GSOFeature f = resFeatures[i];
                        if (f.Geometry.Type == GSEGeometryType.GSEGeoPolygon)
                        {
                            GSOGeoPolygon3D polygon3d = f.Geometry as GSOGeoPolygon3D;
                            double tempResult = polygon3d.Area;
                            if (tempResult < result)
                            {
                                result = tempResult;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sums intruding pipe length. A pipe wholly inside counts in full, and a crossing pipe
        /// counts only its clipped inside part. For example, a 50 m pipe inside plus an 80 m pipe
        /// with 30 m inside gives 80. Features that are not polylines add nothing.
        /// </summary>
        private static double CalculateLength(GSOFeatures features, GSOFeatures featuresTrue, GSOFeature featurePolygon)
        {
            double result = 0;
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature f = features[i];
                if (f != null && f.Geometry != null)
                {
                    if (f.Geometry.Type == GSEGeometryType.GSEGeoPolyline)
                    {
                        bool isTrue = false;
                        // Whether a pipe is wholly inside is decided only by its ID appearing in
                        // featuresTrue.
                        for (int j = 0; j < featuresTrue.Length; j++)
                        {
                            if (f.ID == featuresTrue[j].ID)
                            {
                                isTrue = true;
                                break;
                            }
                        }
                        if (isTrue)//完全侵入
                        {
                            GSOGeoPolyline3D polyline3d = f.Geometry as GSOGeoPolyline3D;
                            double length = polyline3d.GetSpaceLength(false, 6378137.0);
                            result = result + length;
                        }
                        else//部分侵入
                        {
                            GSOFeatures resFeatures = new GSOFeatures();
                            int resultCode = 0;
                            // Clipped pieces are summed only when the result code is 1. Any other
                            // code makes this pipe contribute nothing.
                            GSODataEngineUtility.GSPolygonClipLine(f, featurePolygon, out resFeatures, out resultCode);
                            if (resultCode == 1)
                            {
                                for (int j = 0; j < resFeatures.Length; j++)
                                {

                                    GSOFeature f1 = resFeatures[j];
                                    if (f1 != null && f1.Geometry != null)
                                    {
                                        if (f1.Geometry.Type == GSEGeometryType.GSEGeoPolyline)
                                        {
                                            GSOGeoPolyline3D polyline3d = f1.Geometry as GSOGeoPolyline3D;
                                            double length = polyline3d.GetSpaceLength(false, 6378137.0);
                                            result = result + length;
                                        }
                                    }
                                }
                            }
                        }
                        
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 根据字段过滤重复要素
        /// </summary>
        /// <param name="features"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        private static GSOFeatures getFeaturesByFilter(GSOFeatures features, string fieldName)
        {
            // A null collection passes through as null rather than an empty set.
            if (features == null)
                return null;
            GSOFeatures fs = new GSOFeatures();
            // Keeps the first feature for each trimmed field value by comparing it against every
            // feature already kept. For example, values "P1", " P1 " and "P2" keep two features:
            // the first P1 and P2.
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature f1 = features[i];
                string value1 = f1.GetValue(fieldName).ToString().Trim();
                bool isFilter = false;
                for (int j = fs.Length - 1; j >= 0; j--)
                {
                    GSOFeature f2 = fs[j];
                    string value2 = f2.GetValue(fieldName).ToString().Trim();
                    if (value1.Equals(value2))
                    {
                        isFilter = true;
                        break;
                    }
                }
                if (!isFilter)
                {
                    // Clones are returned, so callers work with separate feature objects rather
                    // than those from the layer query.
                    fs.Add(f1.Clone());
                }
            }
            return fs;
        }

        /// <summary>
        /// 合并完全侵入线段 (侵占面积)
        /// </summary>
        /// <param name="features"></param>
        /// <param name="featuresTrue"></param>
        /// <returns></returns>
        private static GSOFeature getLineFromGSOFeatures(GSOFeatures features, GSOFeatures featuresTrue)
        {
            // With one intruding line, it is returned as is, even when it lies wholly inside the
            // polygon.
            if (features.Length == 0)
            {
                return null;
            }
            else if (features.Length == 1)//只有一条线的时候，直接返回该线要素
            {
                return features[0];
            }
            else
            {
                // features1 holds clones of every line and serves as the pool of candidates that
                // can be chained onto the starting line.
                GSOFeatures features1 = new GSOFeatures();
                // featuresCross starts as the caller's lines and keeps those that cross the
                // boundary; the caller's collection stays whole for CalculateLength.
                GSOFeatures featuresCross = new GSOFeatures();
                for (int i = 0; i < features.Length; i++)
                {
                    features1.Add(features[i].Clone());
                    featuresCross.Add(features[i]);
                }

                // Lines wholly inside are removed by ID, leaving only lines that cross the
                // boundary.
                for (int i = 0; i < featuresTrue.Length; i++)//去掉featuresTrue
                {
                    for (int j = 0; j < featuresCross.Length; j++)
                    {
                        if (featuresTrue[i].ID == featuresCross[j].ID)
                        {
                            featuresCross.Remove(j);
                            break;
                        }
                    }
                }

                // Without a crossing line there is nothing to cut the polygon with, so
                // CalculateMinArea returns 0.
                if (featuresCross.Length == 0)
                {
                    return null;
                }
                // The first crossing line is the start of the chain. Other crossing lines take
                // part only if they connect to it through shared end points.
                GSOFeature lineSelectFeature = featuresCross[0];
                for (int i = 0; i < features1.Length; i++)//去掉选中线
                {
                    if (features1[i].ID == lineSelectFeature.ID)
                    {
                        features1.Remove(i);
                        break;
                    }
                }


                List<GSOPoint3ds> pointsList = new List<GSOPoint3ds>();
                GSOGeoPolyline3D polyline3d = lineSelectFeature.Geometry as GSOGeoPolyline3D;//合并后侵入线的选中线要素
                if (polyline3d != null && polyline3d.PartCount > 0)
                {
                    GSOPoint3d selsectPointStart = polyline3d[0][0];
                    GSOPoint3d selsectPointEnd = polyline3d[0][polyline3d[0].Count - 1];
                    GSOFeatures featuresSole = new GSOFeatures();//sole专一的

                    // After this loop, every line in featuresSole begins at the starting line's
                    // first point, and lines that ended there have been reversed. Only X and Y are
                    // compared, by exact equality, so Z is ignored and points that differ even
                    // slightly do not connect.
                    for (int i = 0; i < features1.Length; i++)//确定专一的开始
                    {
                        GSOGeoPolyline3D polyline3D = features1[i].Geometry as GSOGeoPolyline3D;
                        if (polyline3D != null && polyline3D.PartCount > 0)
                        {
                            GSOPoint3d pointStart = polyline3D[0][0];
                            GSOPoint3d pointEnd = polyline3D[0][polyline3D[0].Count - 1];
                            if (selsectPointStart.X == pointEnd.X && selsectPointStart.Y == pointEnd.Y)//首尾相连
                            {
                                GSOPoint3ds pss = new GSOPoint3ds();
                                for (int j = polyline3D[0].Count - 1; j >= 0; j--)
                                {
                                    pss.Add(polyline3D[0][j]);
                                }
                                polyline3D[0] = pss;
                                featuresSole.Add(features1[i]);
                            }
                            else if (selsectPointStart.X == pointStart.X && selsectPointStart.Y == pointStart.Y)//尾尾相连
                            {
                                featuresSole.Add(features1[i]);
                            }
                        }
                    }

                    GSOFeatures featuresSole1 = new GSOFeatures();//sole专一的
                    // Mirrors the loop above for the starting line's last point: afterwards, each
                    // line in featuresSole1 begins at that point.
                    for (int i = 0; i < features1.Length; i++)//确定专一的末尾
                    {
                        GSOGeoPolyline3D polyline3D = features1[i].Geometry as GSOGeoPolyline3D;
                        if (polyline3D != null && polyline3D.PartCount > 0)
                        {
                            GSOPoint3d pointStart = polyline3D[0][0];
                            GSOPoint3d pointEnd = polyline3D[0][polyline3D[0].Count - 1];
                            if (selsectPointEnd.X == pointStart.X && selsectPointEnd.Y == pointStart.Y)//尾首相连
                            {
                                featuresSole1.Add(features1[i]);
                            }
                            else if (selsectPointEnd.X == pointEnd.X && selsectPointEnd.Y == pointEnd.Y)//尾尾相连
                            {
                                GSOPoint3ds pss = new GSOPoint3ds();
                                for (int j = polyline3D[0].Count - 1; j >= 0; j--)
                                {
                                    pss.Add(polyline3D[0][j]);
                                }
                                polyline3D[0] = pss;
                                featuresSole1.Add(features1[i]);
                            }
                        }
                    }

                    // A chain is built only when exactly one end of the starting line has
                    // neighbours. When both ends or neither do, pointsList stays empty.
                    if (featuresSole.Length > 0 && featuresSole1.Length == 0)
                    {
                        for (int i = 0; i < featuresSole.Length; i++)
                        {
                            GSOGeoPolyline3D polyline3D = featuresSole[i].Geometry as GSOGeoPolyline3D;
                            if (polyline3D != null && polyline3D.PartCount > 0)
                            {
                                GSOPoint3ds ps = new GSOPoint3ds();//新的point数组
                                // The starting line is reversed so the path runs from its far end
                                // to the shared start point and then along the neighbour. The
                                // shared point is added twice, once from each line.
                                for (int j = polyline3d[0].Count - 1; j >= 0; j--)
                                {
                                    ps.Add(polyline3d[0][j]);
                                }

                                for (int j = 0; j < polyline3D[0].Count; j++)
                                {
                                    ps.Add(polyline3D[0][j]);
                                }
                                pointsList = getFeaturesPoints(featuresSole[i], polyline3D[0][polyline3D[0].Count - 1], features1, ps, pointsList, new List<int>());
                            }
                        }
                    }
                    else if (featuresSole.Length == 0 && featuresSole1.Length > 0)
                    {
                        for (int i = 0; i < featuresSole1.Length; i++)
                        {
                            GSOGeoPolyline3D polyline3D = featuresSole1[i].Geometry as GSOGeoPolyline3D;
                            if (polyline3D != null && polyline3D.PartCount > 0)
                            {
                                GSOPoint3ds ps = new GSOPoint3ds();//新的point数组
                                // The last point is left out because the neighbour already begins
                                // with that same point.
                                for (int j = 0; j < polyline3d[0].Count - 1; j++)
                                {
                                    ps.Add(polyline3d[0][j]);
                                }

                                for (int j = 0; j < polyline3D[0].Count; j++)
                                {
                                    ps.Add(polyline3D[0][j]);
                                }
                                pointsList = getFeaturesPoints(featuresSole1[i], polyline3D[0][polyline3D[0].Count - 1], features1, ps, pointsList, new List<int>());
                            }
                        }
                    }
                }

                // The longest of all walked paths becomes the cutting line. If pointsList is
                // empty, featureLast is returned with no geometry set, and CalculateMinArea yields
                // 0.
                double polylineLength = 0;//最长的侵占
                GSOFeature featureLast = new GSOFeature();
                for (int i = 0; i < pointsList.Count; i++)
                {
                    GSOGeoPolyline3D polyline3dLast = new GSOGeoPolyline3D();
                    polyline3dLast.AddPart(pointsList[i]);
                    GSOLabel lab = new GSOLabel();
                    lab.Text = i.ToString();
                    featureLast.Label = lab;
                    double length = polyline3dLast.GetSpaceLength(true, 6378137.0);
                    if (length > polylineLength)
                    {
                        polylineLength = length;
                        featureLast.Geometry = polyline3dLast;
                    }
                }
                return featureLast;
            }
        }

        /// <summary>
        /// 梳理逻辑 ，直接将两线合并
        /// </summary>
        /// <param name="featureSelect"></param>
        /// <param name="lineStart"></param>
        /// <param name="selectFeatures"></param>
        /// <param name="ps"></param>
        /// <param name="listPS"></param>
        /// <returns></returns>
        private static List<GSOPoint3ds> getFeaturesPoints(GSOFeature featureSelect, GSOPoint3d lineStart, GSOFeatures selectFeatures, GSOPoint3ds ps, List<GSOPoint3ds> listPS, List<int> walkedIDs)
        {
            // Depth-first walk. Lines that touch lineStart are oriented to begin there. Each one
            // extends its own copy of the path, and the walk continues from that line's far end. A
            // path with no further neighbour is complete and is added to listPS. For example, a
            // path ending at B with lines B-C, B-D and C-E yields the paths ending …B,C,E and
            // …B,D.
            GSOFeatures featuresRepeat = new GSOFeatures();//存储重线要素
            for (int i = 0; i < selectFeatures.Length; i++)
            {
                // The feature just walked and those earlier on the path (walkedIDs) are skipped
                // by ID, so a ring of lines ends the path instead of being walked round forever.
                if (featureSelect.ID == selectFeatures[i].ID || walkedIDs.Contains(selectFeatures[i].ID))//去除相同的要素
                {
                    continue;
                }
                GSOGeoPolyline3D polyline3D = selectFeatures[i].Geometry as GSOGeoPolyline3D;
                if (polyline3D != null && polyline3D.PartCount > 0)
                {
                    GSOPoint3d pointStart = polyline3D[0][0];
                    GSOPoint3d pointEnd = polyline3D[0][polyline3D[0].Count - 1];
                    // A neighbour whose end touches lineStart is reversed so that every line in
                    // featuresRepeat begins at lineStart.
                    if (lineStart.X == pointEnd.X && lineStart.Y == pointEnd.Y)//首尾相连
                    {
                        GSOPoint3ds pss = new GSOPoint3ds();
                        for (int j = polyline3D[0].Count - 1; j >= 0; j--)
                        {
                            pss.Add(polyline3D[0][j]);
                        }
                        polyline3D[0] = pss;
                        featuresRepeat.Add(selectFeatures[i]);
                    }
                    else if (lineStart.X == pointStart.X && lineStart.Y == pointStart.Y)//尾尾相连
                    {
                        featuresRepeat.Add(selectFeatures[i]);
                    }

                }
            }

            if (featuresRepeat.Length > 0)
            {
                for (int i = 0; i < featuresRepeat.Length; i++)
                {
                    GSOGeoPolyline3D polyline3D = featuresRepeat[i].Geometry as GSOGeoPolyline3D;
                    if (polyline3D != null && polyline3D.PartCount > 0)
                    {
                        // Each branch gets its own clone of the path, so sibling branches do not
                        // append into the same point list.
                        GSOPoint3ds psRepeat = ps.Clone();
                        for (int j = 0; j < polyline3D[0].Count; j++)
                        {
                            psRepeat.Add(polyline3D[0][j]);
                        }
                        // The walked-ID list is copied with the current line added, so each branch
                        // remembers only its own ancestors. A line can therefore appear on
                        // separate branches, but never twice on one path.
                        listPS = getFeaturesPoints(featuresRepeat[i], polyline3D[0][polyline3D[0].Count - 1], selectFeatures, psRepeat, listPS, new List<int>(walkedIDs) { featureSelect.ID });
                    }
                }
            }
            else
            {
                // No unwalked line continues from here, so the accumulated path is final.
                listPS.Add(ps);
            }
            return listPS;
        }
    }
}
