/*
 * Part of the main form that handles the redline review and storage commands, the simulated design
 * change, the ground and road opacity sliders, loading vector files and the pipeline query
 * windows, together with geometry helpers built on the globe engine. The helpers join pipe
 * segments whose end vertices match exactly into the longest chain, measure point-to-line
 * distances through projected coordinates, and test which end of a line lies inside a polygon by
 * placing points on the globe's memory layer. Several methods share that memory layer and clear or
 * fill it, so their results overwrite one another. doWork sets shlayername, which the
 * design-change button later passes to its form. The flags boolfrmShResult and boolfrmModify keep
 * each window from being shown more than once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GeoScene.Globe;
using GeoScene.Data;
using GeoScene.Engine;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Collections;
using WHC.Pager.Entity;
using Zallavo.Forms;
using Zallavo.Properties;
using DevComponents.DotNetBar.Controls;
using GlobeTrans;
namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// Adds the reviewed layer to the layer tree and opens the analysis result window once.
        /// Runs on a worker thread: tree changes, the refresh, the window's place and owner, and
        /// Show go through Invoke onto the UI thread.
        /// </summary>
        private void doWork()
        {
            FrmShResult frmShResult = null;
            // Both dimensions are passed unchanged to the result window's constructor as 1.
            Double fLen = 1;
            Double fWide = 1;
            if (frmSh.rukuLayer != null)
            {
                // Invoke is synchronous, so the layer node is in the tree before shlayername is
                // read below and before the result window is built.
                this.Invoke(new EventHandler(delegate
                {
                    try
                    {
                        // Collects the current texts of the top-level layer nodes so that a second
                        // run does not add a duplicate node for the same layer.
                        List<string> NodesText = new List<string>();
                        for (int i = 0; i < layerManagerNode.Nodes.Count; i++)
                        {
                            NodesText.Add(layerManagerNode.Nodes[i].Text);
                        }
                        if (!NodesText.Contains(frmSh.rukuLayer.Caption))
                        {
                            TreeNode node = new TreeNode();
                            node.Tag = frmSh.rukuLayer;
                            node.Text = frmSh.rukuLayer.Dataset.Caption;
                            node.ImageIndex = 0;
                            node.SelectedImageIndex = 0;
                            node.Checked = frmSh.rukuLayer.Visible;
                            // Inserting at index 0 places the reviewed layer at the top of the
                            // layer manager list.
                            layerManagerNode.Nodes.Insert(0, node);
                            layerManagerNode.Expand();
                        }
                    }
                    catch(Exception e){
                        // A failure while building the node is shown to the user and does not stop
                        // the refresh or the rest of doWork.
                        System.Windows.Forms.MessageBox.Show(e.Message, "提示");
                    }
                    globeControl1.Refresh();
                }));
                // Records the reviewed layer's caption. The result window built below and the
                // design-change form opened by buttonItem134 both receive it.
                shlayername = frmSh.rukuLayer.Caption;
            }

            if (frmShResult != null && !frmShResult.IsDisposed)
            {
                try
                {
                    clearFeatureHighLight();
                    ClearRedlineAnalyseResult();
                    frmShResult.Close();
                }
                catch(Exception e){
                    System.Windows.Forms.MessageBox.Show( e.Message);
                }
            }
             // A new result window is constructed on every call, but it is shown only while
             // boolfrmShResult is still false.
             frmShResult = new FrmShResult(fLen, fWide, shlayername, globeControl1, m_PipelineLayerNames);

            if (!boolfrmShResult)
            {
                this.Invoke(new EventHandler(delegate
                {
                    // Places the window at the bottom-right of the main form: 10 pixels in from
                    // the right edge and 50 pixels up from the bottom edge.
                    frmShResult.Location = new Point(this.Width - frmShResult.Width-10, this.Height - frmShResult.Height-50);
                    frmShResult.Owner = this;
                }));
                // The analysis runs on the calling worker thread, between the two UI-thread calls,
                // so the UI stays responsive while it works.
                frmShResult.analysis();

                this.Invoke(new EventHandler(delegate
                {
                    frmShResult.Show();
                    globeControl1.Refresh();
                }));
                // Once this is set, later calls in this file build the window but do not analyse
                // or show it again.
                boolfrmShResult = true;
            }
        }

        /// <summary>
        /// 清除管线分析结果
        /// </summary>
        public void ClearRedlineAnalyseResult()
        {
            // Every layer captioned "tempLgdData" is emptied rather than removed, so the layers
            // stay in the globe.
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer pLayer = globeControl1.Globe.Layers[i];
                if (pLayer.Caption == "tempLgdData")
                {
                    pLayer.RemoveAllFeature();
                }
            }
            // layerTemp is emptied as well. The refresh then redraws the globe without the
            // analysis graphics.
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }

        private void buttonItem132_Click_1(object sender, EventArgs e)
        {
            // Logs the button's caption text under the current user name.
            LogManager.saveLog(Utility.userName, buttonItem132.Text);
            // The Oracle data source is opened once and cached in shds, so later clicks reuse the
            // connection.
            if(shds==null)
            {
                string sgdbip = Utility.sgdbip;
                string sgdbname = Utility.sgdbname;
                string sgdbuser = Utility.sgdbuser;
                string sgdbpwd = Utility.sgdbpwd;
                // The connection string is the host and database name joined with a slash, with
                // the user name and password passed separately.
                shds = globeControl1.Globe.DataManager.OpenOracleDataSource(sgdbip + @"/" + sgdbname, "", "", sgdbuser, sgdbpwd);
                if(shds==null)
                {
                    MessageBox.Show("数据库连接失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The history form opens even when the connection failed, in which case shds is still
            // null.
            FrmCheckHistory shlayers = new FrmCheckHistory(globeControl1, shds);
            shlayers.Show();
        }

        private void buttonItem133_Click_1(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, "审核入库");
            Zallavo.Forms.FrmShRK frmRK = new Forms.FrmShRK(globeControl1);
            frmRK.Show();
        }

        private void buttonItem134_Click_1(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, "模拟设计修改");
            // The form is rebuilt on every click with the latest reviewed layer name and result
            // list, but it is shown only on the first click, while boolfrmModify is false.
            frmModify = new Zallavo.Forms.FrmMnModify(globeControl1, shlayername, shresultLists);
            if (!boolfrmModify)
            {
                frmModify.Owner = this;
                // Uses the same bottom-right placement as the analysis result window.
                frmModify.Location = new Point(this.Width - frmModify.Width - 10, this.Height - frmModify.Height - 50);
                frmModify.Show();
                boolfrmModify = true;
            }
        }



        
        //绘制直线
        private void drawCLine(GSOPoint3d fpt, GSOPoint3d tpt)
        {
            // Builds a single-part polyline from fpt to tpt and adds it to the globe's memory
            // layer as a feature with no style or label.
            GSOGeoPolyline3D geoline = new GSOGeoPolyline3D();
            GSOPoint3ds ptss = new GSOPoint3ds();
            ptss.Add(fpt);
            ptss.Add(tpt);
            geoline.AddPart(ptss);
            GSOGeoPoint3D geopt1 = new GSOGeoPoint3D();
            GSOGeoPoint3D geopt2 = new GSOGeoPoint3D();
            geopt1.X = fpt.X;
            geopt1.Y = fpt.Y;
            geopt1.Z = 0;
            geopt2.X = tpt.X;
            geopt2.Y = tpt.Y;
            geopt2.Z = 0;
            GSOFeature feaLIne = new GSOFeature();
            feaLIne.Geometry = geoline;
            globeControl1.Globe.MemoryLayer.AddFeature(feaLIne);
        }


        private void buttonItem138_Click_2(object sender, EventArgs e)
        {
            ;
        }

        /// <summary>
        /// 比较点是否一样
        /// </summary>
        private bool comparePoint(GSOPoint3d pt1, GSOPoint3d pt2)
        {
            // Only X and Y are compared, with exact floating-point equality. Z is ignored, so
            // points at different heights still match.
            double lon1 = 0, lat1 = 0, lon2 = 0, lat2 = 0;
            lon1 = pt1.X;
            lat1 = pt1.Y;
            lon2 = pt2.X;
            lat2 = pt2.Y;
            if (lon1 == lon2 && lat1 == lat2)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 点到线的
        /// </summary>
        /// <param name="point">点对象</param>
        /// <param name="line">线对象</param>
        /// <param name="length">垂线长度</param>
        /// 
        /// <param name="pointChuiDian">垂线与线的交点</param>
        private void comparePointLine(GSOPoint3d point, GSOGeoPolyline3D line, out double length, out GSOPoint3d pointChuiDian)
        {
            //返回线的第一点
            GSOPoint3d pts = line[0][0];
            // Only the first two vertices of the first part are used, so the line is treated as
            // the straight segment from pts to ptse.
            GSOPoint3d ptse = line[0][1];

            GSOGeoPolyline3D line1 = new GSOGeoPolyline3D();
            GSOPoint3ds ptss = new GSOPoint3ds();
            ptss.Add(point);
            ptss.Add(pts);
            line1.AddPart(ptss);
            // len1 is the spatial length from the point to the segment start, computed without
            // terrain (false).
            double len1 = line1.GetSpaceLength(false);
            double k1 = getXieLu("", point.X, point.Y, pts.X, pts.Y);
            double k2 = getXieLu("", pts.X, pts.Y, ptse.X, ptse.Y);
            // Tangent of the angle between the point-to-start line and the segment, from their
            // projected slopes; jiao is that angle.
            double tang = Math.Abs(k1 - k2) / (1 + k1 * k2);
            double jiao = Math.Atan(tang);
            // The right triangle with hypotenuse len1 gives the perpendicular distance as len1·sin
            // and the distance along the segment to the foot as len1·cos. For example, len1 = 10
            // at 30° gives length 5 and pc2 ≈ 8.66.
            double pc1 = len1 * Math.Sin(jiao);
            length = Math.Abs(pc1);
            double pc2 = len1 * Math.Cos(jiao);
            // The segment's line is rebuilt in projected coordinates as y = k2·x + b, passing
            // through the projected start point.
            GSOPoint2d ptZhongDian = Latlon_2_XYZ(pts.X, pts.Y);
            double b = ptZhongDian.Y - k2 * ptZhongDian.X;
            GSOPoint2d ptChuiXian = new GSOPoint2d();
            // Second point on the segment's line, 100 projected units along X from the start, on
            // the side toward which the segment runs.
            ptChuiXian.X = ptZhongDian.X + (Latlon_2_XYZ(ptse.X, ptse.Y).X < ptZhongDian.X ? -100 : 100);
            ptChuiXian.Y = ptChuiXian.X * k2 + b;
            // The helper point is converted back to longitude and latitude so it can form a
            // geographic line together with pts.
            ptChuiXian = XYZ_2_Latlon(ptChuiXian.X, ptChuiXian.Y);
            GSOPoint3d ptChui = new GSOPoint3d();
            ptChui.X = ptChuiXian.X;
            ptChui.Y = ptChuiXian.Y;

            GSOGeoPolyline3D line2 = new GSOGeoPolyline3D();
            GSOPoint3ds pts2 = new GSOPoint3ds();
            pts2.Add(pts);
            pts2.Add(ptChui);
            line2.AddPart(pts2);

                // Taking the part of the line from its start up to length pc2 and reading that
                // part's second vertex gives the perpendicular foot, returned through
                // pointChuiDian.
                GSOGeoPolyline3D line3 = line2.GetSegment(0, pc2);
                pointChuiDian = line3[0][1];
        }
        
        
        //计算两点连线在投影坐标下的斜率
        public static double getXieLu(string projectName, double lon1, double lat1, double lon2, double lat2)
        {
            // Equal longitudes return 0 instead of dividing by a zero projected X difference.
            if (lon1 == lon2)
            {
                return 0.0;
            }
            GSOPoint2d point31 = Latlon_2_XYZ(projectName, lon1, lat1);
            GSOPoint2d point32 = Latlon_2_XYZ(projectName, lon2, lat2);
            // Slope is the rise over the run of the two points after projection with the named
            // projection.
            double k2 = (point32.Y - point31.Y) / (point32.X - point31.X);
            return k2;
        }
        public static GSOPoint2d Latlon_2_XYZ(double lon, double lat)
        {
            //投影平台
            int m_iProject = GSOProjectManager.AddProject(null);
            //经纬度转投影坐标
            GSOPoint2d pt = new GSOPoint2d(lon, lat);
            GSOPoint2d ptProject = GSOProjectManager.Forward(pt, m_iProject);
            return ptProject;
        }

        public static GSOPoint2d Latlon_2_XYZ(string projectName, double lon, double lat)
        {
            //投影平台
            int m_iProject = GSOProjectManager.AddProject(projectName);

            //经纬度转投影坐标
            GSOPoint2d pt = new GSOPoint2d(lon, lat);
            GSOPoint2d ptProject = GSOProjectManager.Forward(pt, m_iProject);
            return ptProject;
        }
        public static GSOPoint2d XYZ_2_Latlon(double x, double y)
        {
            // Inverse of Latlon_2_XYZ(lon, lat): registers the null-named projection and maps
            // projected X and Y back to longitude and latitude.
            int m_iProject = GSOProjectManager.AddProject(null);
            //投影坐标转经纬度
            GSOPoint2d pt = new GSOPoint2d(x, y);
            GSOPoint2d ptProject = GSOProjectManager.Inverse(pt, m_iProject);
            return ptProject;
        }
        public static GSOPoint2d XYZ_2_Latlon(string projectName, double x, double y)
        {
            //投影平台
            int m_iProject = GSOProjectManager.AddProject(projectName);

            //投影坐标转经纬度
            GSOPoint2d pt = new GSOPoint2d(x, y);
            // Inverse transform using the projection registered under projectName.
            GSOPoint2d ptProject = GSOProjectManager.Inverse(pt, m_iProject);
            return ptProject;
        }
        /// <summary>
        /// 求管线的是否是切入切出
        /// </summary>
        /// <param name="markerPosition">参考进口的点</param>
        /// <param name="linep">管线，获取管线开始的点</param>
        /// <param name="sevenPolygon">目标面</param>
        /// <returns>参考点到管线在面内端点的距离</returns>
        public double getInDistance(GSOPoint3d markerPosition, GSOGeoPolyline3D linep, GSOGeoPolygon3D sevenPolygon)
        {
            // The measured line always starts at markerPosition, and its second point is the end
            // of linep found inside the polygon.
            GSOGeoPolyline3D linePoint = new GSOGeoPolyline3D();
            GSOPoint3ds psFirst = new GSOPoint3ds();
            psFirst.Add(markerPosition);
            // If linep does not have exactly one part, temp keeps its default coordinates and the
            // distance is measured to that point.
            GSOPoint3d temp = new GSOPoint3d();
            if (linep.PartCount==1)
            {
                GSOPoint3ds psLinePoint = linep[0];
                //需要判断哪个点在内部哪个点在外部
                //开始点
                GSOPoint3d pFirst = psLinePoint[0];
                // Only the first two vertices are examined, so for a polyline with more vertices
                // the far end is never tested.
                GSOPoint3d pSecond = psLinePoint[1];

                GSOGeoPoint3D geopoint3d = new GSOGeoPoint3D();
                geopoint3d.X = pFirst.X;
                geopoint3d.Y = pFirst.Y;
                geopoint3d.Z = pFirst.Z;
                GSOFeature geofe = new GSOFeature();
                geofe.Geometry = geopoint3d;

                GSOGeoPoint3D geopoint3d2 = new GSOGeoPoint3D();
                geopoint3d2.X = pSecond.X;
                geopoint3d2.Y = pSecond.Y;
                geopoint3d2.Z = pSecond.Z;
                GSOFeature geofe2 = new GSOFeature();
                geofe2.Geometry = geopoint3d2;

                GSOLayer pMemLayer = globeControl1.Globe.MemoryLayer;
                // The memory layer is emptied before each test so that FindFeaturesInPolygon sees
                // one point at a time. Its earlier contents are lost, and the second point is left
                // in it afterwards.
                pMemLayer.RemoveAllFeature();
                pMemLayer.AddFeature(geofe);
                GSOFeatures geofes = pMemLayer.FindFeaturesInPolygon(sevenPolygon, true); ;
                pMemLayer.RemoveAllFeature();
                pMemLayer.AddFeature(geofe2);
                GSOFeatures geofes2 = pMemLayer.FindFeaturesInPolygon(sevenPolygon, true); ;

                // If the first vertex lies inside the polygon it is chosen. Otherwise the second
                // vertex is chosen, even when neither lies inside.
                if (geofes.Length != 0)
                {
                    temp = pFirst;
                }
                else
                {
                    temp = pSecond;
                }
            }
            psFirst.Add(temp);
            linePoint.AddPart(psFirst);
            double length = 0.00;
            // Length is measured with the flag set to true, as in the chain comparison in
            // getLineFromGSOFeatures.
            length = linePoint.GetSpaceLength(true);
            return length;
        }

        /// <summary>
        /// Walks depth first from lineStart through lines whose first or last vertex matches it
        /// exactly in X and Y, and appends one point list to listPS for each chain that cannot be
        /// extended further. ps holds the points collected so far; walkedIDs the lines walked
        /// before featureSelect, which are not walked again, so a ring of lines ends the chain.
        /// </summary>
        private List<GSOPoint3ds> getFeaturesPoints(GSOFeature featureSelect, GSOPoint3d lineStart, GSOFeatures selectFeatures, GSOPoint3ds ps, List<GSOPoint3ds> listPS, List<int> walkedIDs)
        {

            GSOFeatures features = new GSOFeatures();
            //遍历所有管线，方向掉头
            for (int i = 0; i < selectFeatures.Length; i++)
            {
                // The line just reached and any line already walked on this path are skipped,
                // which keeps the recursion from returning along the same line.
                if (featureSelect.ID == selectFeatures[i].ID || walkedIDs.Contains(selectFeatures[i].ID))
                {
                    continue;
                }
                GSOGeoPolyline3D p = selectFeatures[i].Geometry as GSOGeoPolyline3D;

                if (p != null && p.PartCount > 0)
                {

                    GSOPoint3d p0 = p[0][0];
                    GSOPoint3d pEnd = p[0][p[0].Count - 1];
                    // An end-vertex match is tested first. The line's first part is reversed in
                    // place so the walk continues from the shared point toward the far end.
                    if (lineStart.X == pEnd.X && (lineStart.Y == pEnd.Y))
                    {
                        GSOPoint3ds ptNew = new GSOPoint3ds();
                        for (int j = p[0].Count - 1; j >= 0; j--)
                        {
                            ptNew.Add(p[0][j]);
                        }
                        // Reversing writes into the geometry held by selectFeatures, so later
                        // searches in the same call tree see the line in its new direction.
                        p[0] = ptNew;
                        features.Add(selectFeatures[i]);
                    }
                    else if (lineStart.X == p0.X && (lineStart.Y == p0.Y))
                    {
                        features.Add(selectFeatures[i]);
                    }

                }
            }

            if (features.Length > 0)
            {
                for (int j = 0; j < features.Length; j++)
                {
                    GSOGeoPolyline3D p = features[j].Geometry as GSOGeoPolyline3D;
                    if (p != null && p.PartCount > 0)
                    {
                        // Each branch extends its own copy of the points, so the sibling branches
                        // of a fork do not share one list.
                        GSOPoint3ds psNext = ps.Clone();
                        for (int i = 0; i < p[0].Count; i++)
                        {
                            psNext.Add(p[0][i]);
                        }
                        // Continues from the far end of the next line, passing a copy of walkedIDs
                        // with the current line added, so each path keeps its own history.
                        listPS = getFeaturesPoints(features[j], p[0][p[0].Count - 1], selectFeatures, psNext, listPS, new List<int>(walkedIDs) { featureSelect.ID });
                    }
                }
            }
            else
            {
                // No line continues from lineStart, so the points gathered on this path form one
                // finished chain.
                listPS.Add(ps);
            }
            return listPS;
        }

        /// <summary>
        /// 多条管线需求一条形成管线 
        /// </summary>
        /// <param name="features"></param>
        /// <param name="featuresTrue"></param>
        /// <returns></returns>
        private GSOFeature getLineFromGSOFeatures(GSOFeatures features, GSOFeatures featuresTrue)
        {
            // No feature gives null, and a single feature is returned as is, without reversal or
            // chaining.
            if (features.Length == 0)
            {
                return null;
            }
            else if (features.Length == 1)
            {
                return features[0];
            }
            // Clones are taken before the removal below, so the check set still includes the
            // excluded lines, and reversals made while chaining change the clones rather than the
            // features passed in. The removal works on featuresCross, so the caller's collection
            // keeps the contained lines for its length count.
            GSOFeatures featuresCheck = new GSOFeatures();
            GSOFeatures featuresCross = new GSOFeatures();

            for (int i = 0; i < features.Length; i++)
            {
                featuresCheck.Add(features[i].Clone());
                featuresCross.Add(features[i]);
            }
            //去掉重合的部分 
            for (int i = 0; i < featuresTrue.Length; i++)
            {
                // Removes from featuresCross each feature whose ID appears in featuresTrue,
                // leaving the lines that are not in that set.
                for (int k = 0; k < featuresCross.Length; k++)
                {
                    if (featuresTrue[i].ID == featuresCross[k].ID)
                    {
                        featuresCross.Remove(k);
                        break;
                    }
                }
            }
            if (featuresCross.Length == 0)
            {
                return null;
            }
            //找到一个头 
            GSOFeature featurefirst = featuresCross[0];
            //从要核查的数组中排除一个
            for (int i = 0; i < featuresCheck.Length; i++)
            {
                if (featuresCheck[i].ID == featurefirst.ID)
                {

                    featuresCheck.Remove(i);
                    break;
                }
            }
            List<GSOPoint3ds> list_ps = new List<GSOPoint3ds>();

            GSOGeoPolyline3D p = featurefirst.Geometry as GSOGeoPolyline3D;

            if (p != null && p.PartCount > 0)
            {
                GSOPoint3d p0 = p[0][0];
                GSOPoint3d pEnd = p[0][p[0].Count - 1];
                GSOFeatures fearring = new GSOFeatures();
                // Collects the lines that meet the head's first vertex, reversing those that touch
                // it with their end so that each one runs away from the head.
                for (int i = 0; i < featuresCheck.Length; i++)
                {
                    GSOGeoPolyline3D pcheck = featuresCheck[i].Geometry as GSOGeoPolyline3D;
                    if (pcheck != null && pcheck.PartCount > 0)
                    {
                        GSOPoint3d p0C = pcheck[0][0];
                        GSOPoint3d pEndC = pcheck[0][pcheck[0].Count - 1];
                        if (p0.X == pEndC.X && p0.Y == pEndC.Y)
                        {
                            //说明这条线是正确的，连接后面的
                            GSOPoint3ds ptNew = new GSOPoint3ds();
                            for (int j = pcheck[0].Count - 1; j >= 0; j--)
                            {
                                ptNew.Add(pcheck[0][j]);
                            }
                            pcheck[0] = ptNew;
                            fearring.Add(featuresCheck[i]);
                        }
                        else if (p0.X == p0C.X && p0.Y == p0C.Y)
                        {
                            //说明这条线是反着的,连接后面的
                            fearring.Add(featuresCheck[i]);
                        }
                    }
                }
                GSOFeatures fearringend = new GSOFeatures();
                // Collects the lines that meet the head's last vertex, reversing those that touch
                // it with their end so that each one starts at the junction.
                for (int i = 0; i < featuresCheck.Length; i++)
                {
                    GSOGeoPolyline3D pcheck = featuresCheck[i].Geometry as GSOGeoPolyline3D;
                    if (pcheck != null && pcheck.PartCount > 0)
                    {
                        GSOPoint3d p0C = pcheck[0][0];
                        GSOPoint3d pEndC = pcheck[0][pcheck[0].Count - 1];
                        if (pEnd.X == p0C.X && pEnd.Y == p0C.Y)
                        {
                            //说明这条线是正确的，连接后面的
                            fearringend.Add(featuresCheck[i]);
                        }
                        else if (pEnd.X == pEndC.X && pEnd.Y == pEndC.Y)
                        {
                            //说明这条线是反着的,连接后面的
                            GSOPoint3ds ptNew = new GSOPoint3ds();
                            for (int j = pcheck[0].Count - 1; j >= 0; j--)
                            {
                                ptNew.Add(pcheck[0][j]);
                            }
                            pcheck[0] = ptNew;
                            fearringend.Add(featuresCheck[i]);
                        }
                    }
                }
                // Chaining happens only when exactly one end of the head has neighbours. If both
                // ends or neither do, list_ps stays empty and null is returned.
                if (fearring.Length > 0 && fearringend.Length == 0)
                {
                    for (int i = 0; i < fearring.Length; i++)
                    {
                        GSOGeoPolyline3D p2 = fearring[i].Geometry as GSOGeoPolyline3D;
                        if (p2 != null && p2.PartCount > 0)
                        {
                            GSOPoint3ds ps = new GSOPoint3ds();//用来保存顺序
                            // The head is written in reverse so that it ends at its first vertex,
                            // where the neighbour line begins.
                            for (int j = p[0].Count - 1; j >= 0; j--)
                            {
                                ps.Add(p[0][j]);
                            }
                            for (int j = 0; j < p2[0].Count; j++)
                            {
                                ps.Add(p2[0][j]);
                            }

                            // Each neighbour starts its own depth-first walk from its far end with
                            // an empty walked list. Every finished chain is appended to list_ps.
                            list_ps = getFeaturesPoints(fearring[i], p2[0][p2[0].Count - 1], featuresCheck, ps, list_ps, new List<int>());

                        }
                    }
                }
                else if (fearring.Length == 0 && fearringend.Length > 0)
                {
                    for (int i = 0; i < fearringend.Length; i++)
                    {
                        GSOGeoPolyline3D p2 = fearringend[i].Geometry as GSOGeoPolyline3D;
                        if (p2 != null && p2.PartCount > 0)
                        {
                            GSOPoint3ds ps = new GSOPoint3ds();//用来保存顺序
                            // The head is written forward without its last vertex, because the
                            // neighbour line starts at that same point.
                            for (int j = 0; j < p[0].Count - 1; j++)
                            {
                                ps.Add(p[0][j]);
                            }
                            for (int j = 0; j < p2[0].Count; j++)
                            {
                                ps.Add(p2[0][j]);
                            }

                            list_ps = getFeaturesPoints(fearringend[i], p2[0][p2[0].Count - 1], featuresCheck, ps, list_ps, new List<int>());

                        }
                    }
                }

            }


            //判断碰到没有碰到自己，如果碰到选择长度最大的线
            double length = 0.00;
            GSOFeature featureNew = new GSOFeature();
            // The longest chain by space length wins; a chain of length 0 never replaces the empty
            // starting feature, and with no chain at all null is returned.
            for (int i = 0; i < list_ps.Count; i++)
            {
                GSOGeoPolyline3D polyLine = new GSOGeoPolyline3D();
                polyLine.AddPart(list_ps[i]);
                GSOLabel label = new GSOLabel();
                label.Text = i.ToString();
                featureNew.Label = label;
                double length2 = polyLine.GetSpaceLength(true);
                if (length2 > length)
                {
                    featureNew.Geometry = polyLine;
                    length = length2;
                }
            }
            return featureNew.Geometry == null ? null : featureNew;
        }



        /// <summary>
        /// 从结果中寻找权重最大和最小的挖开、非挖开
        /// </summary>
        /// <param name="rrlist"></param>
        /// <returns></returns>
        public ArrayList getRedlineState(ArrayList rrlist)
        {
            // Each result keeps its original order in the returned list; only the state field
            // changes.
            ArrayList rerrslist = new ArrayList();
            double[] doubles = new double[rrlist.Count];
            RedlineResult rr;
            for (int i = 0; i < rrlist.Count; i++)
            {
                rr = (RedlineResult)rrlist[i];
                // distance is stored as text and parsed here, so a value that is not a number
                // throws a FormatException.
                doubles[i] = double.Parse(rr.distance);
            }
            ArrayList samples = new ArrayList(doubles);
            samples.Sort();
            // Sorting a copy gives the smallest and largest distance. samples[0] is read without a
            // check, so the list needs at least one entry.
            double min = Convert.ToDouble(samples[0]);
            double max = Convert.ToDouble(samples[samples.Count - 1]);
            for (int i = 0; i < rrlist.Count; i++)
            {
                rr = (RedlineResult)rrlist[i];
                doubles[i] = double.Parse(rr.distance);
                // Every entry equal to the minimum is marked "min", and every one equal to the
                // maximum is marked "max". When all distances are equal, min equals max and every
                // entry is marked "min".
                if (doubles[i] == min)
                {
                    rr.state = "min";
                    rerrslist.Add(rr);
                }
                else if (doubles[i] == max)
                {
                    rr.state = "max";
                    rerrslist.Add(rr);
                }
                else
                    rerrslist.Add(rr);
            }
            return rerrslist;
        }

        private void sliderItem1_ValueChanged(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, sliderItem1.Text);
            // Ground opacity is the inverse of the slider: a value of 30 gives 100 − 30 = 70.
            this.globeControl1.Globe.GroundOpaque = 100 - sliderItem1.Value;
            GSOLayer gsplayer = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
            if (gsplayer != null)
            {
                // The road layer, when present, gets the same opacity as the ground so the two
                // stay matched.
                gsplayer.Opaque = 100 - sliderItem1.Value;
            }

            // optiValue keeps the raw slider position, not the opacity derived from it.
            optiValue = sliderItem1.Value;

        }

        private void sliderItem3_ValueChanged(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, sliderItem3.Text);
            // Same behaviour as sliderItem1: ground and road opacity both become 100 minus the
            // slider value, and optiValue keeps the raw value.
            this.globeControl1.Globe.GroundOpaque = 100 - sliderItem3.Value;
            GSOLayer gsplayer = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
            if (gsplayer != null)
            {
                gsplayer.Opaque = 100 - sliderItem3.Value;
            }

            optiValue = sliderItem3.Value;

        }

        private void buttonItem139_Click(object sender, EventArgs e)
        {
            string layerName = "";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The third filter entry lets .lgd and .shp files be picked together.
            openFileDialog1.Filter = "矢量数据(*.shp)|*.shp|矢量数据(*.lgd)|*.lgd|全部支持格式(*.lgd,*.shp)|*.lgd;*.shp;";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string[] fileSplit = openFileDialog1.FileName.Split('\\');
                int count = fileSplit.Length;
                string filename = openFileDialog1.FileName.Split('\\')[count - 1];

                // Every selected file is added to the globe as its own layer, in the order the
                // dialog returns them.
                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {
                    string pfile = openFileDialog1.FileNames[i];
                    layerName = pfile;
                    GSOLayer layerChora = globeControl1.Globe.Layers.Add(pfile);
                }
               
            }
            // The globe is refreshed even when the dialog is cancelled.
            globeControl1.Refresh();
        }

        private void buttonItem142_Click(object sender, EventArgs e)
        {
            // Loads a fixed shapefile whose polyline parts are used as the rings of a clipping
            // polygon.
            GSOLayer Player = globeControl1.Globe.Layers.Add(@"D:\data\demo_shp\test.shp");
            if (Player == null)
                return;
            ArrayList pList = new ArrayList();


            GSOFeatures featureP = Player.GetAllFeatures();
            int countP = featureP.Length;
            GSOGeoPolygon3D polygonTemp = new GSOGeoPolygon3D();
            // Every part of every feature's polyline is added as a part of a single polygon, so
            // all features together build one multi-part clip area.
            for (int j = 0; j < countP; j++)
            {
                // Features are read by index from the layer, up to the count returned by
                // GetAllFeatures.
                GSOFeature featureTemp = Player.GetAt(j);
                GSOGeoPolyline3D polyLine = featureTemp.Geometry as GSOGeoPolyline3D;
                List<GSOPoint3ds> pslist = new List<GSOPoint3ds>();
                for (int k = 0; k < polyLine.PartCount; k++)
                {
                    pslist.Add(polyLine[k]);
                }
                for (int k = 0; k < pslist.Count; k++)
                {
                    polygonTemp.AddPart(pslist[k]);
                }
            }
            
            GSOLayer LLayer = globeControl1.Globe.Layers.Add(@"C:\Users\user01\Desktop\demo\test.lgd");
            GSOFeatures featureClip = new GSOFeatures();
            int lengthClip = 0;
            GSOGeoPolygon3D polygonClip = new GSOGeoPolygon3D();
            List<GSOPoint3d> list3ds = new List<GSOPoint3d>();
            if (LLayer != null)
            {
                GSOFeature fujianxian = new GSOFeature();
                fujianxian.Geometry = polygonTemp;
                // The search runs twice with the flag false and then true. The second result is
                // passed as the set to exclude when chaining the first into one line.
                GSOFeatures feature1 = LLayer.FindFeaturesInPolygon(polygonTemp, false);
                GSOFeatures feature2 = LLayer.FindFeaturesInPolygon(polygonTemp, true);
                GSOFeature featurejj = new GSOFeature();

                featurejj = getLineFromGSOFeatures(feature1, feature2);

                if (featurejj != null)
                {

                    // The chained line is clipped by the polygon feature. The pieces and their
                    // count come back through featureClip and lengthClip.
                    GSODataEngineUtility.GSLineClipPolygon(featurejj, fujianxian, out featureClip, out lengthClip);
                }
                else
                {
                    MessageBox.Show("没有找到切割面的线对象！");
                }

                // featureClip stays empty when no chain was found, so nothing is added in that
                // case.
                for (int i = 0; i < featureClip.Length; i++)
                {
                    GSOFeature feaLIne = featureClip[i];
                    globeControl1.Globe.MemoryLayer.AddFeature(feaLIne);
                }
            }
            
        }

        private void buttonItem143_Click(object sender, EventArgs e)
        {
            // Loads a fixed local file expected to hold a line with ID 2 and a polygon with ID 1.
            GSOLayer pLayer = globeControl1.Globe.Layers.Add(@"d:\lineAndPolygon.lgd");
            GSOLayer LLayer = globeControl1.Globe.Layers.GetLayerByCaption(@"d:\lineAndPolygon.lgd");
            ArrayList pList = new ArrayList();


            GSOFeatures featureClip = pLayer.GetAllFeatures();
            int countClip = featureClip.Length;
            GSOGeoPolyline3D polyLine = new GSOGeoPolyline3D();
            GSOGeoPolygon3D polygonTemp = new GSOGeoPolygon3D();
            GSOFeature featureSel1 = featureClip.FindByID(2);
            GSOFeature featureSel2 = featureClip.FindByID(1);
            GSOFeatures features = new GSOFeatures();
            int lengthp = 0;

            // Clips feature 2 by feature 1 and adds every resulting piece to the memory layer.
            GSODataEngineUtility.GSLineClipPolygon(featureSel1, featureSel2, out features, out lengthp);
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature featureAdd = features[i];
                globeControl1.Globe.MemoryLayer.AddFeature(featureAdd);
            }
            List<GSOPoint3d> list3ds = new List<GSOPoint3d>();
            for (int i = 0; i < polyLine.PartCount; i++)
            {
                GSOPoint3ds pts = polyLine[i];
                for (int j = 0; j < pts.Count; j++)
                {
                    list3ds.Add(pts[j]);
                }
            }
            List<GSOPoint3d> list3dsPoly = new List<GSOPoint3d>();
            for (int i = 0; i < polygonTemp.PartCount; i++)
            {
                GSOPoint3ds pts = polygonTemp[i];
                for (int j = 0; j < pts.Count; j++)
                {
                    list3dsPoly.Add(pts[j]);
                }
            }
        }

        private void buttonItemSearch1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch1.Text);
            // trackflag records which command started polygon tracking, and the globe switches to
            // drawing a polygon.
            trackflag = "PipelineSpatialQuery";
            globeControl1.Globe.Action = EnumAction3D.TrackPolygon;
            globeControl1.Globe.TrackPolygonTool.TrackMode = EnumTrackMode.TrackPolygon;
        }

        private void buttonItemSearch9_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch9.Text);
            // Every query button opens its window with the same result grid, table panel and the
            // status items for count and feature length.
            FrmKeywordQuery.ShowForm(this.globeControl1, m_PipelineLayerNames, this.dataGridViewX1, this.panelOfTable, this.toolStripNumbers, this.toolStripFeatureLength);
        }

        private void buttonItemSearch2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch2.Text);
            FrmCodingQuery.ShowForm(this.globeControl1, m_PipelineLayerNames, this.dataGridViewX1, this.panelOfTable, this.toolStripNumbers, this.toolStripFeatureLength);
        }

        private void buttonItemSearch3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch3.Text);
            FrmFlyToPosition.ShowForm(this.globeControl1);
        }

        private void buttonItemSearch10_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch10.Text);
            // The fitting query takes instrumenLayerNames, where the other pipeline queries take
            // m_PipelineLayerNames.
            FrmFittingQuery.ShowForm(this.globeControl1, instrumenLayerNames, this.dataGridViewX1, this.panelOfTable, this.toolStripNumbers, this.toolStripFeatureLength);
        }

        private void buttonItemSearch4_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch4.Text);
            FrmDiameterQuery.ShowForm(this.globeControl1, m_PipelineLayerNames, this.dataGridViewX1, this.panelOfTable, this.toolStripNumbers, this.toolStripFeatureLength);
        }

        private void buttonItemSearch5_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSearch5.Text);
            FrmMaterialSel.ShowForm(this.globeControl1, m_PipelineLayerNames, this.dataGridViewX1, this.panelOfTable, this.toolStripNumbers, this.toolStripFeatureLength);
        }
    }
}
