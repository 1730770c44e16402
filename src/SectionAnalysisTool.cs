/*
 * Runs two pipe analyses on a 3D globe. HDMAnalysis buffers a traced section line and searches the
 * visible feature layers named in pipeLayerNames for pipe polylines inside that buffer. For each
 * pipe it finds the closest point and stores that point's planar distance from the line's first
 * vertex and its elevation in the shared static hdmDic, which ClearHDMAnalysis empties.
 * ZDMAnalysis checks, through endpoint gaps under 1 metre, that the selected pipes join end to end
 * without branches, then merges touching pairs into single polylines until none touch. getDistance
 * measures those endpoint gaps with a radius of 6378137 metres.
 */
using System;
using System.Collections.Generic;
using GeoScene.Data;
using GeoScene.Globe;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// Result of HDMAnalysis for one pipe: Dis is the rounded planar distance from the section
    /// line's first vertex, in the units of the projection in Utility.projectStr, and Z is the
    /// elevation of the pipe's closest point.
    /// </summary>
    public class HDMCoordinate
    {
        double dis;
        double z;
        public double Dis
        {
            get
            {
                return dis;
            }
            set
            {
                dis = value;
            }
        }
        public double Z
        {
            get
            {
                return z;
            }
            set
            {
                z = value;
            }
        }
    }
    // 剖面分析：垂直密度分析
    public class SectionAnalysisTool
    {
        /// <summary>
        /// Shared by every call and returned by HDMAnalysis itself, so clearing it also empties a
        /// dictionary a caller may still hold. Add throws on a feature already present, so each
        /// feature may be found only once per run, which rules out listing the same layer caption
        /// twice.
        /// </summary>
        public static Dictionary<GSOFeature, HDMCoordinate> hdmDic = new Dictionary<GSOFeature, HDMCoordinate>();
        //剖面分析：清除上一次垂直密度分析结果
        public static void ClearHDMAnalysis(GSOGlobeControl globeControl)
        {
            // Also called at the start of HDMAnalysis, so results never pile up across runs.
            hdmDic.Clear();

            globeControl.Globe.ClearLastTrackPolyline();
            // Sets the globe's interactive operation back to none.
            globeControl.Globe.Action = EnumAction3D.OperationNone;
        }

        /// <summary>
        /// 计算点到剖面线起点的水平距离
        /// </summary>
        /// <param name="point">管线上的点</param>
        /// <param name="polyLine">剖面线</param>
        /// <returns>距离及高程</returns>
        private static HDMCoordinate getSpaceDisBetweenLineAndPoint(GSOPoint3d point, GSOGeoPolyline3D polyLine)
        {
            // The origin is the first vertex of the first part, so distances grow from where the
            // section line starts, whatever direction it later takes.
            double startX = polyLine[0][0].X;
            double startY = polyLine[0][0].Y;
            // The projection is registered from Utility.projectStr on every call, and both points
            // are projected with it, so the distance below is planar.
            int projectId = GSOProjectManager.AddProject(Utility.projectStr);
            GSOPoint2d startPoint = GSOProjectManager.Forward(new GSOPoint2d(startX, startY), projectId);
            GSOPoint2d curPoint = GSOProjectManager.Forward(new GSOPoint2d(point.X, point.Y), projectId);
            double dx = Math.Abs(curPoint.X - startPoint.X);
            double dy = Math.Abs(curPoint.Y - startPoint.Y);
            // Abs makes no difference once squared. Offsets of 30 and 40 give 50.00, and a
            // distance of 12.3456 would be stored as 12.35.
            double dis = Math.Round(Math.Sqrt(dx * dx + dy * dy), 2);
            HDMCoordinate coordinateHDM = new HDMCoordinate();
            coordinateHDM.Dis = dis;
            coordinateHDM.Z = point.Z;
            return coordinateHDM;
        }

        /// <summary>
        /// 剖面分析：垂直密度分析
        /// </summary>
        /// <param name="globeControl">三维控件对象</param>
        /// <param name="polyLine">剖面线</param>
        /// <param name="pipeLayerNames">管线图层图层名称集合</param>
        /// <returns>管线HDM距离字典集合</returns>
        public static Dictionary<GSOFeature, HDMCoordinate> HDMAnalysis(GSOGlobeControl globeControl, GSOGeoPolyline3D polyLine, List<string> pipeLayerNames)
        {
            // Emptying hdmDic before validation means an early null return still leaves no results
            // from the previous run.
            ClearHDMAnalysis(globeControl);
            // Missing input or an empty layer list gives null, not an empty dictionary.
            if (globeControl == null || polyLine == null || pipeLayerNames == null || pipeLayerNames.Count == 0)
            {
                return null;
            }
            globeControl.Globe.ClearLastTrackPolyline();
            globeControl.Globe.Action = EnumAction3D.OperationNone;

            // Features are searched inside a polygon built around the section line with a width
            // argument of 0.1, so pipes passing close to the line without touching it are still
            // found.
            GSOGeoPolygon3D polygon = polyLine.CreateBuffer(0.1, true, 5d, true, false);
            for (int i = 0; i < pipeLayerNames.Count; i++)
            {
                GSOLayer layer = globeControl.Globe.Layers.GetLayerByCaption(pipeLayerNames[i]);
                // Layers not found by caption, hidden layers, and layers that are not feature
                // layers are skipped, so a hidden pipe layer contributes nothing.
                if (layer == null || !layer.Visible || layer as GSOFeatureLayer == null)
                {
                    continue;
                }
                GSOFeatureLayer featureLayer = layer as GSOFeatureLayer;
                //选中剖面线缓冲区域内的全部符合条件的要素
                GSOFeatures features = featureLayer.FindFeaturesInPolygon(polygon, false);
                if (features == null || features.Length == 0)
                {
                    continue;
                }
                for (int j = 0; j < features.Length; j++)
                {
                    GSOFeature feature = features[j];
                    GSOGeoPolyline3D tmpPolyline = feature.Geometry as GSOGeoPolyline3D;
                    // Only polylines whose style is exactly GSOPipeLineStyle3D count; GetType
                    // compares exact types, so a style of a derived class is skipped as well.
                    if (tmpPolyline == null || tmpPolyline.Style == null || tmpPolyline.Style.GetType() != typeof(GSOPipeLineStyle3D))
                    {
                        continue;
                    }

                    GSOPoint3d p1 = new GSOPoint3d();
                    GSOPoint3d p2 = new GSOPoint3d();
                    double fDis, tDis;
                    // p2 is returned alongside the second line argument, tmpPolyline, and is used
                    // as the pipe's position and height. A result of -1 or less is treated as no
                    // distance found.
                    double minDis = globeControl.Globe.Analysis3D.ComputeTwoGeoPolylineDistance(polyLine, tmpPolyline, out p1, out p2, out fDis, out tDis, false, false, 0.0d);
                    if (minDis > -1)
                    {
                        HDMCoordinate coordinateHDM = getSpaceDisBetweenLineAndPoint(p2, polyLine);
                        hdmDic.Add(feature, coordinateHDM);
                    }
                }
            }
            // The shared dictionary itself is returned, not a copy.
            return hdmDic;
        }

        /// <summary>
        /// 地下密度分析
        /// </summary>
        /// <param name="selectFeatures">选中管线集合</param>
        /// <returns>拼接处理后准备进行地下密度分析的管线集合，如果返回null则认为连接管线线不符合要求</returns>
        public static List<GSOFeature> ZDMAnalysis(GSOFeatures selectFeatures)
        {
            List<GSOFeature> result = new List<GSOFeature>();
            // A single selection is returned as it is, without checking its geometry.
            if (selectFeatures != null && selectFeatures.Length == 1)
            {
                result.Add(selectFeatures[0]);
                return result;
            }
            //检查选中管线的连接关系 必须是一条线路的管线才符合要求
            for (int i = 0; i < selectFeatures.Length; i++)
            {
                var baseLine = selectFeatures[i].Geometry as GSOGeoPolyline3D;
                bool flag = false;
                int[] count = new int[2] { 0, 0 };//端部连接个数：0表示末端连接次数，1表示首端连接次数
                // A feature without polyline geometry or parts skips this check and is not
                // rejected by it.
                if (baseLine != null && baseLine.PartCount > 0)
                {
                    for (int j = 0; j < selectFeatures.Length; j++)
                    {
                        if (i == j) { continue; }//不检索自身
                        var curLine = selectFeatures[j].Geometry as GSOGeoPolyline3D;
                        if (curLine != null && curLine.PartCount > 0)
                        {
                            //计算端部距离
                            int try_i = 0;//记录符合条件的一项
                            double minDis = 1.0;//判定为连接线的最小距离：1米以内为连接
                            // The four gaps, by index: 0 is base end to cur start, 1 base end to
                            // cur end, 2 base start to cur start, 3 base start to cur end, where
                            // an end is the last point of the last part.
                            double[] distances = new double[4] { 
                                getDistance(baseLine[baseLine.PartCount - 1][baseLine[baseLine.PartCount - 1].Count - 1], curLine[0][0]),
                                getDistance(baseLine[baseLine.PartCount-1][baseLine[baseLine.PartCount-1].Count-1], curLine[curLine.PartCount-1][curLine[curLine.PartCount-1].Count-1]),
                                getDistance(baseLine[0][0], curLine[0][0]),
                                getDistance(baseLine[0][0], curLine[curLine.PartCount-1][curLine[curLine.PartCount-1].Count-1])
                            };
                            // Picks the smallest gap; the strict comparison keeps the lower index
                            // on ties, so gaps of 5, 0.3, 0.3 and 8 give distance 0.3 with try_i
                            // 1.
                            double distance = distances[0];
                            for (int k = 1; k < distances.Length; k++)
                            {
                                if (distance > distances[k])
                                {
                                    distance = distances[k];
                                    try_i = k;//记录端部为哪个端部连接
                                }
                            }
                            // A gap under 1 metre counts as a joint. Indexes 2 and 3 touch base's
                            // start and are counted in count[1]; indexes 0 and 1 touch its end and
                            // are counted in count[0].
                            if (distance < minDis)
                            {
                                flag = true;
                                if (try_i > 1)//端部为第一个端部连接
                                {
                                    count[1] = count[1] + 1;
                                }
                                else//端部为第二个端部连接
                                {
                                    count[0] = count[0] + 1;
                                }
                            }
                        }
                    }
                    //没有连接或同一端部连接多于1个则不符合要求
                    if (!flag || count[0] > 1 || count[1] > 1)
                    {
                        MessageBox.Show("请选择相连接的一条线上的管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return null;
                    }
                }
            }
            //拼接管线处理
            for (int i = 0; i < selectFeatures.Length; i++)
            {
                // Merging repeats until no two remaining lines are within 1 metre; each merge
                // replaces a pair with one new feature.
                var baseLine = selectFeatures[i].Geometry as GSOGeoPolyline3D;
                if (baseLine == null || baseLine.PartCount <= 0)
                {
                    continue;
                }
                for (int j = 0; j < selectFeatures.Length; j++)
                {
                    if (i == j) { continue; }//不检索自身
                    var curLine = selectFeatures[j].Geometry as GSOGeoPolyline3D;
                    if (curLine == null || curLine.PartCount <= 0)
                    {
                        continue;
                    }
                    //计算端部距离
                    int try_i = 0;//记录符合条件的一项
                    double minDis = 1.0;//判定为连接线的最小距离：1米以内为连接
                    double[] distances = new double[4] { 
                                getDistance(baseLine[baseLine.PartCount - 1][baseLine[baseLine.PartCount - 1].Count - 1], curLine[0][0]),
                                getDistance(baseLine[baseLine.PartCount-1][baseLine[baseLine.PartCount-1].Count-1], curLine[curLine.PartCount-1][curLine[curLine.PartCount-1].Count-1]),
                                getDistance(baseLine[0][0], curLine[0][0]),
                                getDistance(baseLine[0][0], curLine[curLine.PartCount-1][curLine[curLine.PartCount-1].Count-1])
                            };
                    double distance = distances[0];
                    for (int k = 1; k < distances.Length; k++)
                    {
                        if (distance > distances[k])
                        {
                            distance = distances[k];
                            try_i = k;//记录端部为哪个端部连接
                        }
                    }
                    if (distance >= minDis)
                    {
                        continue;
                    }
                    //创建新的线
                    GSOFeature newFeature = new GSOFeature();
                    GSOGeoPolyline3D newLine = new GSOGeoPolyline3D();
                    GSOPoint3ds newPoints;
                    // Every case flattens both lines into one part and orders the points so the
                    // joint sits in the middle: for case 3, base A to B and cur C to A' become B,
                    // A, A', C. Both joint points are kept, so they appear as two vertices up to 1
                    // metre apart.
                    switch (try_i)
                    {
                        case 0://首尾连接
                            newPoints = new GSOPoint3ds();
                            //拼接baseline
                            for (int m = 0; m < baseLine.PartCount; m++)
                            {
                                for (int n = 0; n < baseLine[m].Count; n++)
                                {
                                    newPoints.Add(baseLine[m][n]);
                                }
                            }
                            //拼接curline
                            for (int m = 0; m < curLine.PartCount; m++)
                            {
                                for (int n = 0; n < curLine[m].Count; n++)
                                {
                                    newPoints.Add(curLine[m][n]);
                                }
                            }
                            newLine.AddPart(newPoints);
                            break;
                        case 1:
                            newPoints = new GSOPoint3ds();
                            //拼接baseline
                            for (int m = 0; m < baseLine.PartCount; m++)
                            {
                                for (int n = 0; n < baseLine[m].Count; n++)
                                {
                                    newPoints.Add(baseLine[m][n]);
                                }
                            }
                            //拼接curline
                            for (int m = curLine.PartCount - 1; m >= 0; m--)
                            {
                                for (int n = curLine[m].Count - 1; n >= 0; n--)
                                {
                                    newPoints.Add(curLine[m][n]);
                                }
                            }
                            newLine.AddPart(newPoints);
                            break;
                        case 2:
                            newPoints = new GSOPoint3ds();
                            //拼接baseline
                            for (int m = baseLine.PartCount - 1; m >= 0; m--)
                            {
                                for (int n = baseLine[m].Count - 1; n >= 0; n--)
                                {
                                    newPoints.Add(baseLine[m][n]);
                                }
                            }
                            //拼接curline
                            for (int m = 0; m < curLine.PartCount; m++)
                            {
                                for (int n = 0; n < curLine[m].Count; n++)
                                {
                                    newPoints.Add(curLine[m][n]);
                                }
                            }
                            newLine.AddPart(newPoints);
                            break;
                        case 3:
                            newPoints = new GSOPoint3ds();
                            //拼接baseline
                            for (int m = baseLine.PartCount - 1; m >= 0; m--)
                            {
                                for (int n = baseLine[m].Count - 1; n >= 0; n--)
                                {
                                    newPoints.Add(baseLine[m][n]);
                                }
                            }
                            //拼接curline
                            for (int m = curLine.PartCount - 1; m >= 0; m--)
                            {
                                for (int n = curLine[m].Count - 1; n >= 0; n--)
                                {
                                    newPoints.Add(curLine[m][n]);
                                }
                            }
                            newLine.AddPart(newPoints);
                            break;
                    }
                    newFeature.Geometry = newLine;
                    // The pair is removed from selectFeatures and the merged feature is added to
                    // it; this is the caller's own collection, changed in place.
                    selectFeatures.Remove(j);
                    selectFeatures.Remove(i);
                    selectFeatures.Add(newFeature);
                    // With the outer i++, i-- revisits index i, which now holds another feature.
                    // break leaves the inner loop because the list has changed. The merged feature
                    // is checked again when the loop reaches it, so a chain of several pipes
                    // merges step by step.
                    i--;
                    break;
                }
            }
            //返回选项中的管线集合
            for (int i = 0; i < selectFeatures.Length; i++)
            {
                result.Add(selectFeatures[i]);
            }
            return result;
        }

        /// <summary>
        /// Puts the two points into a temporary two-vertex polyline and takes its length with a
        /// radius of 6378137, the WGS 84 equatorial radius in metres, which gives the 1 metre
        /// threshold above its unit.
        /// </summary>
        static double getDistance(GSOPoint3d point1, GSOPoint3d point2)
        {
            GSOGeoPolyline3D curLine = new GSOGeoPolyline3D();
            GSOPoint3ds curLine_part0 = new GSOPoint3ds();
            curLine_part0.Add(point1);
            curLine_part0.Add(point2);
            curLine.AddPart(curLine_part0);
            double dis = curLine.GetSpaceLength(true, 6378137.0);
            return dis;
        }
    }
}
