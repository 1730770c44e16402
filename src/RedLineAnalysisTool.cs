/*
 * Measures how much pipeline lies inside red-line boundaries. Anaylysis turns the first part of
 * each red-line polyline into a polygon. For every requested layer it collects the line features
 * inside or crossing that polygon (one per 编号 value), the point features of the matching 附属物
 * layer, and the total line length inside the polygon. GetLength adds full lengths for lines
 * wholly inside and clipped lengths for the rest, and layers with a length of 0 give no result.
 * The nested wrapper classes group line features that share end points, and GetArea finds the
 * smallest polygon a line cuts from a polygon.
 */
using System;
using System.Collections.Generic;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using GeoScene.Data.Helper;

namespace Zallavo
{
    public class RedLineAnalysisTool
    {
        #region 红线分析

        /// <summary>
        /// Static, so one list is shared by every caller of this class.
        /// </summary>
        public static List<RedLineResult> redLineResultList = new List<RedLineResult>();

        /// <summary>
        /// Holds one row per pairing of red line and layer, with the features found inside and
        /// their summed length; Anaylysis always sets MinArea to 0.
        /// </summary>
        public class RedLineResult
        {
            private string _layerName;//红线分析的图层名称
            private string _redLineName;

            private double _minArea;
            private double _length;
            private GSOFeatures _lineFeaturesInRedLine;
            private GSOFeatures _pointFeaturesInRedLine;

            public GSOFeatures LineFeaturesInRedLine
            {
                get { return _lineFeaturesInRedLine; }
                set { _lineFeaturesInRedLine = value; }
            }
            public GSOFeatures PointFeaturesInRedLine
            {
                get { return _pointFeaturesInRedLine; }
                set { _pointFeaturesInRedLine = value; }
            }
            public string LayerName
            {
                get { return _layerName; }
                set { _layerName = value; }
            }
            public string RedLineName
            {
                get { return _redLineName; }
                set { _redLineName = value; }
            }
            public double MinArea
            {
                get { return _minArea; }
                set { _minArea = value; }
            }
            public double Length
            {
                get { return _length; }
                set { _length = value; }
            }
        }

        /// <summary>
        /// 红线分析
        /// </summary>
        /// <param name="redLineFeatures">红线</param>
        /// <param name="layerNames">分析的图层名称</param>
        public static List<RedLineResult> Anaylysis(GSOFeatures redLineFeatures, List<string> layerNames, GSOGlobeControl globe)
        {
            List<RedLineResult> results = new List<RedLineResult>();

            for (int k = 0; k < redLineFeatures.Length; k++)
            {
                GSOFeature redLineFeature = redLineFeatures[k];

                GSOGeoPolyline3D redLinePolyline = redLineFeature.Geometry as GSOGeoPolyline3D;

                if (null == redLinePolyline)
                {
                    continue;
                }

                // The red line's first part becomes the polygon's ring, so only that part counts
                // and any later parts are ignored.
                GSOGeoPolygon3D redLinePolygon = new GSOGeoPolygon3D();

                redLinePolygon.AddPart(redLinePolyline[0]);

                // GetLength's clip call takes a feature rather than a bare polygon, so the polygon
                // is wrapped once here per red line.
                GSOFeature redLinePolygonFeature = new GSOFeature();

                redLinePolygonFeature.Geometry = redLinePolygon;

                foreach (var layerName in layerNames)
                {
                    RedLineResult result = new RedLineResult();

                    result.LayerName = layerName;

                    result.RedLineName = redLineFeature.Name;
                    //获取图层
                    GSOLayer pipeLineLayer = globe.Globe.Layers.GetLayerByCaption(layerName);

                    // Attachment points come from a second layer whose caption is the pipe layer's
                    // caption followed by 附属物, and that layer may be absent.
                    GSOLayer pipeLinePluginLayer = globe.Globe.Layers.GetLayerByCaption(layerName + "附属物");

                    // A missing pipe layer skips that layer name for this red line, whereas a
                    // missing attachment layer only leaves the points null.
                    if (null == pipeLineLayer)
                    {
                        continue;
                    }

                    #region 获取各图层在红线内的管线和附属物
                    //附属物
                    if (null != pipeLinePluginLayer)
                    {
                        // Points are stored only when some fall inside the polygon, so
                        // PointFeaturesInRedLine stays null rather than empty otherwise.
                        GSOFeatures pointsInRedLine = pipeLinePluginLayer.FindFeaturesInPolygon(redLinePolygon, false);
                        if (null != pointsInRedLine && pointsInRedLine.Length > 0)
                        {
                            result.PointFeaturesInRedLine = pointsInRedLine;
                        }
                    }

                    // The same layer is searched twice. The isIn false search gives the list
                    // GetLength treats as inside-or-crossing, and the isIn true search gives the
                    // one it treats as wholly inside. Both keep one feature per 编号 value.
                    GSOFeatures linesInOrCrossingRedLine = FindUniqueFeaturesInPolygon(pipeLineLayer, redLinePolygon, false, "编号");

                    GSOFeatures linesWithinRedLine = FindUniqueFeaturesInPolygon(pipeLineLayer, redLinePolygon, true, "编号");


                    #endregion

                    result.LineFeaturesInRedLine = linesInOrCrossingRedLine;

                    //1.求管线总长
                    result.Length = GetLength(linesInOrCrossingRedLine, linesWithinRedLine, redLinePolygonFeature);
                    // Layers with no pipe length inside the red line are left out of the results.
                    if (result.Length == 0)
                    {
                        continue;
                    }

                    result.MinArea = 0;

                    results.Add(result);
                }
            }




            return results;
        }

        /// <summary>
        /// Keeps the first feature found for each distinct value of fieldName, compared as text, in
        /// the order the layer returns them; an empty field name returns the search result
        /// unchanged.
        /// </summary>
        private static GSOFeatures FindUniqueFeaturesInPolygon(GSOLayer layer, GSOGeoPolygon3D polygon, bool isIn, string fieldName)
        {
            GSOFeatures features = layer.FindFeaturesInPolygon(polygon, isIn);
            GSOFeatures uniqueFeatures;
            if (fieldName == "")
            {
                return features;
            }
            else
            {
                uniqueFeatures = new GSOFeatures();
                Dictionary<string, GSOFeature> tmp = new Dictionary<string, GSOFeature>();

                for (int i = 0; i < features.Length; i++)
                {
                    if (!tmp.ContainsKey(features[i].GetValue(fieldName).ToString()))
                    {
                        tmp.Add(features[i].GetValue(fieldName).ToString(), features[i]);
                        uniqueFeatures.Add(features[i]);
                    }
                }
            }
            return uniqueFeatures;
        }



        /// <summary>
        /// 得到红线内的管线总长
        /// </summary>
        /// <param name="inOrCrossFeatures">穿越或包含在红线要素</param>
        /// <param name="inFeatures">包含在红线内的要素</param>
        /// <param name="polygon">红线</param>

        private static double GetLength(GSOFeatures inOrCrossFeatures, GSOFeatures inFeatures, GSOFeature polygon)
        {
            double spaceLength = 0;

            // A line whose ID is in the wholly-inside list counts at full length. Any other line
            // is clipped to the polygon, and only its polyline pieces are summed. Lengths use a
            // sphere of radius 6378137 m with the flag set to false.
            for (int i = 0; i < inOrCrossFeatures.Length; i++)
            {
                GSOFeature f = inOrCrossFeatures[i];

                if (f != null && inFeatures.FindByID(f.ID) != null)
                {

                    GSOGeoPolyline3D p3d = f.Geometry as GSOGeoPolyline3D;

                    if (p3d != null)
                    {
                        double part = p3d.GetSpaceLength(false, 6.378137E+06);
                        spaceLength += part;
                    }
                }
                else
                {
                    GSOFeatures clipFeatures;
                    int code;
                    GSODataEngineUtility.GSPolygonClipLine(f, polygon, out clipFeatures, out code);

                    // Only clip code 1 adds the pieces; any other code adds nothing for this line.
                    if (code == 1)
                    {
                        for (int j = 0; j < clipFeatures.Length; j++)
                        {
                            GSOFeature f2 = clipFeatures[j];

                            if (f2 != null && f2.Geometry != null && f2.Geometry.Type == EnumGeometryType.GeoPolyline3D)
                            {
                                GSOGeoPolyline3D p3d = f2.Geometry as GSOGeoPolyline3D;

                                if (p3d != null)
                                {
                                    double spaceLength2 = p3d.GetSpaceLength(false, 6.378137E+06);
                                    spaceLength += spaceLength2;
                                }
                            }
                        }
                    }


                }
            }

            return spaceLength;
        }


        #region 连接管线，这种方法不好用不在使用(管线变为点位置不对)
        /// <summary>
        /// Pairs a line feature with whether its end points are taken in reverse order when its
        /// group is combined.
        /// </summary>
        private class GSOFeatureWrapper
        {
            private GSOFeature _feature;
            private bool isRevert;

            public GSOFeature Feature
            {
                get { return _feature; }
                set { _feature = value; }
            }

            public bool IsRevert
            {
                get { return isRevert; }
                set { isRevert = value; }
            }
        }

        /// <summary>
        /// Holds a group of line features joined end to end; a new feature joins when one of its
        /// end points equals an end point of a member.
        /// </summary>
        private class GSOFeaturesWrapper
        {
            public List<GSOFeatureWrapper> features;

            public GSOFeaturesWrapper()
            {
                features = new List<GSOFeatureWrapper>();
            }

            public void Add(GSOFeatureWrapper feature)
            {
                features.Add(feature);
            }

            /// <summary>
            /// Each member adds a part of just two points, its first and last vertex, swapped when
            /// IsRevert is set. Inner vertices are dropped, and the parts stay separate within one
            /// polyline.
            /// </summary>
            public GSOFeature CombineFeatures()
            {
                GSOFeature combineFeature = new GSOFeature();

                GSOGeoPolyline3D geoLine = new GSOGeoPolyline3D();

                foreach (GSOFeatureWrapper f in features)
                {
                    GSOGeoPolyline3D geoPoly = f.Feature.Geometry as GSOGeoPolyline3D;

                    if (null == geoPoly)
                    {
                        continue;
                    }

                    GSOPoint3ds points = new GSOPoint3ds();

                    if (f.IsRevert)
                    {
                        points.Add(geoPoly[0][geoPoly[0].Count - 1]);

                        points.Add(geoPoly[0][0]);
                    }
                    else
                    {
                        points.Add(geoPoly[0][0]);

                        points.Add(geoPoly[0][geoPoly[0].Count - 1]);
                    }

                    geoLine.AddPart(points);

                }

                combineFeature.Geometry = geoLine;

                return combineFeature;
            }

            /// <summary>
            /// Does a linear search by feature ID across the group's members.
            /// </summary>
            public bool Contains(int id)
            {
                foreach (GSOFeatureWrapper f in features)
                {
                    if (f.Feature.ID == id)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// p and q are the new line's start and end. Start-to-end or end-to-start contact with
            /// a member keeps its direction, while start-to-start or end-to-end contact marks it
            /// reversed. Only X and Y are compared, exactly, and the first matching member decides;
            /// false means there was no contact, and the caller then starts a new group.
            /// </summary>
            public bool Add(GSOFeature feature)
            {
                GSOGeoPolyline3D geoPoly = feature.Geometry as GSOGeoPolyline3D;

                GSOPoint3d p = geoPoly[0][0];

                GSOPoint3d q = geoPoly[0][geoPoly[0].Count - 1];

                GSOFeatureWrapper fw = new GSOFeatureWrapper();

                fw.Feature = feature;

                foreach (GSOFeatureWrapper wrapper in features)
                {
                    GSOFeature f = wrapper.Feature;

                    GSOGeoPolyline3D geoPoly2 = f.Geometry as GSOGeoPolyline3D;

                    GSOPoint3d p1 = geoPoly2[0][0];

                    GSOPoint3d p2 = geoPoly2[0][geoPoly2[0].Count - 1];

                    if ((p1.X == q.X && p1.Y == q.Y) || (p2.X == p.X && p2.Y == p.Y))
                    {
                        fw.IsRevert = false;
                        features.Add(fw);
                        return true;
                    }
                    else if ((p1.X == p.X && p1.Y == p.Y) || (p2.X == q.X && p2.Y == q.Y))
                    {
                        fw.IsRevert = true;
                        features.Add(fw);
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 连接管线
        /// </summary>
        private static GSOFeatures ConnectLine(GSOFeatures inOrCoressFeatures)
        {
            // An empty input gives null, and a single feature comes back as the same collection,
            // so only two or more features are grouped.
            if (inOrCoressFeatures.Length == 0)
            {
                return null;
            }

            if (inOrCoressFeatures.Length == 1)
            {
                return inOrCoressFeatures;
            }

            List<GSOFeaturesWrapper> featuresWrapperList = new List<GSOFeaturesWrapper>();

            GSOFeatureWrapper fw = new GSOFeatureWrapper();
            fw.Feature = inOrCoressFeatures[0];
            fw.IsRevert = false;
            GSOFeaturesWrapper featuresWrapper = new GSOFeaturesWrapper();
            featuresWrapper.Add(fw);

            featuresWrapperList.Add(featuresWrapper);

            // Each feature joins the first group it touches or starts a new one, and groups are
            // never merged afterwards. With A, C, B where B links A and C, A and C start two
            // groups, B joins A's, and two combined features come out.
            for (int i = 1; i < inOrCoressFeatures.Length; i++)
            {
                bool added = false;
                GSOFeature feature = inOrCoressFeatures[i];

                foreach (GSOFeaturesWrapper fwr in featuresWrapperList)
                {
                    featuresWrapper = fwr;
                    added = featuresWrapper.Add(feature);

                    if (added)
                    {
                        break;
                    }
                }

                if (!added)
                {
                    fw = new GSOFeatureWrapper();
                    fw.Feature = feature;
                    fw.IsRevert = false;

                    featuresWrapper = new GSOFeaturesWrapper();

                    featuresWrapper.Add(fw);

                    featuresWrapperList.Add(featuresWrapper);
                }
            }

            GSOFeatures combineFeatures = new GSOFeatures();

            // Every group becomes one combined feature, in the order the groups were started.
            foreach (GSOFeaturesWrapper fwr in featuresWrapperList)
            {
                featuresWrapper = fwr;
                GSOFeature combineFeature = featuresWrapper.CombineFeatures();
                combineFeatures.Add(combineFeature);
            }

            return combineFeatures;
        }

        #endregion

        /// <summary>
        /// 得到管线穿过红线的最小面积
        /// </summary>
        /// <param name="pipeLineFeature">管线</param>
        /// <param name="redLinePolygonFeat">红线面</param>
        private static double GetArea(GSOFeature pipeLineFeature, GSOFeature redLinePolygonFeat)
        {
            // A missing feature or a missing geometry gives 0.
            if (null == pipeLineFeature || null == pipeLineFeature.Geometry)
            {
                return 0;
            }
            GSOFeatures features;

            int code;

            GSODataEngineUtility.GSLineClipPolygon(pipeLineFeature, redLinePolygonFeat, out features, out code);

            // Only clip code 3 is treated as a cut; any other code gives 0.
            if (code != 3)
            {
                return 0;
            }

            // Starts at Double.MaxValue and keeps the smallest polygon area among the pieces, so a
            // result with no polygon pieces returns Double.MaxValue.
            double minArea = Double.MaxValue;

            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature feature = features[i];

                if (feature.Geometry.Type == EnumGeometryType.GeoPolygon3D)
                {
                    GSOGeoPolygon3D polygon = feature.Geometry as GSOGeoPolygon3D;

                    if (null != polygon)
                    {
                        minArea = polygon.Area < minArea ? polygon.Area : minArea;
                    }
                }

            }

            return minArea;


        }
        #endregion

    }
}
