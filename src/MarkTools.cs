/*
 * Draws text labels on named globe layers to annotate pipe features, and clears those layers
 * again. A caller passes a feature and an EnumMarkLayer value to showMarker. Its switch picks a
 * layer caption and a builder method, which turns the feature's geometry and fields into a list of
 * MarkInfo items, each a point plus text. The list overload makes the layer visible and hands each
 * item to addLabel. addLabel first deletes any point feature already at the same coordinates, then
 * adds a new labelled point. Callers share one MarkTools instance from getInstance, and that
 * instance holds no state of its own.
 */
using System;
using System.Collections.Generic;
using GeoScene.Globe;
using GeoScene.Data;

namespace Zallavo
{
    /// <summary>
    /// 用于对标注层的定位标记的个体描述，便于构造标志，确认标志是否被删除过等操作
    /// </summary>
    public class MarkInfo
    {
        /// <summary>
        /// Text that addLabel puts on the label; builders fill it from feature fields, vertex
        /// coordinates or caller text.
        /// </summary>
        private string desc;
        /// <summary>
        /// Anchor of the label. addLabel assigns this object itself as the new feature's geometry.
        /// A null point makes addLabel skip the marker; createCustomeMiddleMarks leaves it null for
        /// geometries that are neither polylines nor models.
        /// </summary>
        private GSOGeoPoint3D point;
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        public GSOGeoPoint3D Point
        {
            get { return point; }
            set { point = value; }
        }
    }

    //对标注定位的类，将对标注进行的画图功能封装于此
    public class MarkTools
    {
        /// <summary>
        /// Lazily created shared instance. Being public and static, it can also be read or replaced
        /// directly, bypassing getInstance.
        /// </summary>
        public static MarkTools markTools;

        //单例模式，取对象
        public static MarkTools getInstance()
        {
            // The first call creates the instance and later calls return the stored one.
            if (markTools != null)
            {
                return markTools;
            }
            else {
                markTools = new MarkTools();
                return markTools;
            }
        }

        /// <summary>
        /// 根据不同的标识类型，删除标志
        /// </summary>
        /// <param name="e"></param>
        /// <param name="globalControl"></param>
        public void removeMarkerByMarkerLayer(EnumMarkLayer e, GSOGlobeControl globalControl) {
            // Stays empty when the value matches no case, and then nothing is removed.
            string layername = "";

            // Maps each marker kind to its layer caption. These captions must match the ones in
            // showMarker, or removal would clear a different layer than the one drawn on.
            switch (e)
            {
                case EnumMarkLayer.Mark_Altitude:
                    layername = "标高标注";
                    break;
                case EnumMarkLayer.Mark_Diameter:
                    layername = "管径标注";
                    break;
                case EnumMarkLayer.Mark_Depth:
                    layername = "埋深标注";
                    break;
                case EnumMarkLayer.Mark_Location:
                    layername = "坐标标注";
                    break;
                case EnumMarkLayer.Mark_Slope:
                    layername = "坡度标注";
                    break;
                case EnumMarkLayer.Mark_Property:
                    layername = "属性标注";
                    break;
                case EnumMarkLayer.Mark_Custom:
                    layername = "自定义标注";
                    break;
                case EnumMarkLayer.Mark_Distance:
                    layername = "距离标注";
                    break;
                case EnumMarkLayer.Mark_Redline:
                    layername = "红线工具";
                    break;

                case EnumMarkLayer.Mark_Flag:
                    layername = "扯旗标注";
                    break;
            }

            // Clears every feature on the matched layer, not only the labels of one feature. The
            // lookup result is used without a check, so a layer with that caption is expected to
            // exist in the globe.
            if (layername != "")
            {
                GSOLayer markLayer = globalControl.Globe.Layers.GetLayerByCaption(layername);
                markLayer.RemoveAllFeature();
            }
        }

        //删除所有标识
        public void removeAllMarker(GSOGlobeControl globalControl)
        {
            // Clears the same ten captions that removeMarkerByMarkerLayer maps to, one after
            // another. Each lookup result is used unchecked, so every one of these layers is
            // expected to exist.
            GSOLayer markLayer = globalControl.Globe.Layers.GetLayerByCaption("标高标注");
            markLayer.RemoveAllFeature();

            GSOLayer markLayer1 = globalControl.Globe.Layers.GetLayerByCaption("管径标注");
            markLayer1.RemoveAllFeature();

            GSOLayer markLayer2 = globalControl.Globe.Layers.GetLayerByCaption("埋深标注");
            markLayer2.RemoveAllFeature();

            GSOLayer markLayer3 = globalControl.Globe.Layers.GetLayerByCaption("坐标标注");
            markLayer3.RemoveAllFeature();

            GSOLayer markLayer4 = globalControl.Globe.Layers.GetLayerByCaption("坡度标注");
            markLayer4.RemoveAllFeature();

            GSOLayer markLayer5 = globalControl.Globe.Layers.GetLayerByCaption("属性标注");
            markLayer5.RemoveAllFeature();

            GSOLayer markLayer6 = globalControl.Globe.Layers.GetLayerByCaption("自定义标注");
            markLayer6.RemoveAllFeature();

            GSOLayer markLayer7 = globalControl.Globe.Layers.GetLayerByCaption("距离标注");
            markLayer7.RemoveAllFeature();

            GSOLayer markLayer8 = globalControl.Globe.Layers.GetLayerByCaption("红线工具");
            markLayer8.RemoveAllFeature();
            GSOLayer markLayer9 = globalControl.Globe.Layers.GetLayerByCaption("扯旗标注");
            markLayer9.RemoveAllFeature();
            
        }


        /// <summary>
        /// 根据要素、类型以及插件画布，创建对应的标注点集合
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="globalControl"></param>
        /// <param name="e"></param>
        public void showMarker(GSOFeature feature, GSOGlobeControl globalControl, EnumMarkLayer e,string labelTxt)
        {
            string layerName = "";
            // Starts as an empty list so that kinds with no builder (Distance and Redline) still
            // reach the list overload; for them, the only effect is that the layer is made
            // visible.
            System.Collections.Generic.List<MarkInfo> marks = new System.Collections.Generic.List<MarkInfo>();

            // Property, Custom and Flag all use the middle-point builder with the caller's
            // labelTxt. The other kinds ignore labelTxt and build their text from the feature's
            // fields or coordinates.
            switch (e)
            {
                case EnumMarkLayer.Mark_Altitude:
                    layerName = "标高标注";
                    marks = createAltitudeMarks(feature);
                    break;
                case EnumMarkLayer.Mark_Diameter:
                    layerName = "管径标注";
                    marks = createDiameterMarks(feature);
                    break;
                case EnumMarkLayer.Mark_Depth:
                    layerName = "埋深标注";
                    marks = createDepthMarks(feature);
                    break;
                case EnumMarkLayer.Mark_Location:
                    layerName = "坐标标注";
                    marks = createLocationMarks(feature);
                    break;
                case EnumMarkLayer.Mark_Slope:
                    layerName = "坡度标注";
                    marks = createSlopeMarks(feature);
                    break;
                case EnumMarkLayer.Mark_Property:
                    layerName = "属性标注";
                    marks = createCustomeMiddleMarks(feature, labelTxt);
                    break;
                case EnumMarkLayer.Mark_Custom:
                    layerName = "自定义标注";
                    marks = createCustomeMiddleMarks(feature, labelTxt);
                    break;
                case EnumMarkLayer.Mark_Distance:
                    layerName = "距离标注";
                    break;
                case EnumMarkLayer.Mark_Redline:
                    layerName = "红线工具";
                    break;
                case EnumMarkLayer.Mark_Flag:
                    layerName = "扯旗标注";
                    marks = createCustomeMiddleMarks(feature, labelTxt);
                    break;
            }

            // The layer is looked up by the chosen caption and passed on unchecked, so it is
            // expected to exist.
            showMarker(marks, globalControl.Globe.Layers.GetLayerByCaption(layerName));
        }

        /// <summary>
        /// 根据构造的标注点集合及标注层，对集合中的标志进行标注
        /// </summary>
        /// <param name="marks"></param>
        /// <param name="layer"></param>
        public void showMarker(System.Collections.Generic.List<MarkInfo> marks, GSOLayer layer)
        {
            // The layer is shown even when marks is empty. Each mark replaces any point feature
            // already at its exact coordinates. So showing the same kind twice for one pipe leaves
            // one label per point, and a start label landing on a neighbouring pipe's end label
            // replaces it.
            layer.Visible = true;
            foreach (MarkInfo mark in marks)
            {
                addLabel(mark, layer);
            }
        }

        //标高
        private System.Collections.Generic.List<MarkInfo> createAltitudeMarks(GSOFeature resFeature)
        {
            // Expects a 3D polyline. geow[0] is its first part, index 0 its first vertex and Count
            // - 1 its last, so a pipe with vertices A, B, C gets labels at A and C only.
            // Coordinates are copied into a new point, so the label's geometry is a separate
            // object from the pipe's vertex.
            GSOGeoPolyline3D geow = resFeature.Geometry as GSOGeoPolyline3D;
            GSOGeoPoint3D point1 = new GSOGeoPoint3D();
            point1.X = geow[0][0].X;
            point1.Y = geow[0][0].Y;
            point1.Z = geow[0][0].Z;

            // The field value is read as a string and inserted as is, with the metre unit appended
            // after it.
            string startMarkerText = "起点标高：" + resFeature.GetFieldAsString("起始地面高程") + "米";
            MarkInfo startMarker = new MarkInfo();
            startMarker.Desc = startMarkerText;
            startMarker.Point = point1;

            GSOGeoPoint3D point2 = new GSOGeoPoint3D();
            point2.X = geow[0][geow[0].Count - 1].X;
            point2.Y = geow[0][geow[0].Count - 1].Y;
            point2.Z = geow[0][geow[0].Count - 1].Z;

            string endMarkerText = "终点标高：" + resFeature.GetFieldAsString("终止地面高程") + "米";
            MarkInfo endMarker = new MarkInfo();
            endMarker.Desc = endMarkerText;
            endMarker.Point = point2;

            return new System.Collections.Generic.List<MarkInfo>() { startMarker, endMarker };
        }

        //管径
        private System.Collections.Generic.List<MarkInfo> createDiameterMarks(GSOFeature resFeature)
        {
            // One label at the polyline's GeoCenterPoint.
            GSOGeoPolyline3D geow = resFeature.Geometry as GSOGeoPolyline3D;

            GSOGeoPoint3D point = new GSOGeoPoint3D();
            GSOPoint3d cpoint = geow.GeoCenterPoint;
            point.X = cpoint.X;
            point.Y = cpoint.Y;
            point.Z = cpoint.Z;

            // The diameter is read as a float, so its text follows float-to-string formatting; for
            // example, 300 prints as 300, not 300.0.
            string boilmarkText = "管径：" + resFeature.GetFieldAsFloat("管径_毫米") + "毫米";
            MarkInfo boilmark = new MarkInfo();
            boilmark.Desc = boilmarkText;
            boilmark.Point = point;

            return new System.Collections.Generic.List<MarkInfo>() { boilmark };
        }

        //埋深
        private System.Collections.Generic.List<MarkInfo> createDepthMarks(GSOFeature resFeature)
        {
            // Same first-vertex and last-vertex scheme as createAltitudeMarks, but reading the
            // start and end depth fields.
            GSOGeoPolyline3D geow = resFeature.Geometry as GSOGeoPolyline3D;
            GSOGeoPoint3D point1 = new GSOGeoPoint3D();
            point1.X = geow[0][0].X;
            point1.Y = geow[0][0].Y;
            point1.Z = geow[0][0].Z;
            string startMarkerText = "起点埋深：" + resFeature.GetFieldAsString("起始埋深") + "米";
            MarkInfo startMarker = new MarkInfo();
            startMarker.Desc = startMarkerText;
            startMarker.Point = point1;

            GSOGeoPoint3D point2 = new GSOGeoPoint3D();
            point2.X = geow[0][geow[0].Count - 1].X;
            point2.Y = geow[0][geow[0].Count - 1].Y;
            point2.Z = geow[0][geow[0].Count - 1].Z;
            string endMarkerText = "终点埋深：" + resFeature.GetFieldAsString("终止埋深") + "米";
            MarkInfo endMarker = new MarkInfo();
            endMarker.Desc = endMarkerText;
            endMarker.Point = point2;

            return new System.Collections.Generic.List<MarkInfo>() { startMarker, endMarker };
        }

        //坐标
        private System.Collections.Generic.List<MarkInfo> createLocationMarks(GSOFeature resFeature)
        {
            GSOGeoPolyline3D geow = resFeature.Geometry as GSOGeoPolyline3D;

            GSOGeoPoint3D point1 = new GSOGeoPoint3D();
            point1.X = geow[0][0].X;
            point1.Y = geow[0][0].Y;
            point1.Z = geow[0][0].Z;
            // The text shows the vertex's own coordinates to two decimals, for example (120.12345,
            // 30.5, 8) prints as (120.12,30.50,8.00).
            string startMarkerText = "起点坐标：(" + geow[0][0].X.ToString("0.00") + "," + geow[0][0].Y.ToString("0.00") + "," + geow[0][0].Z.ToString("0.00") + ")";
            MarkInfo startMarker = new MarkInfo();
            startMarker.Desc = startMarkerText;
            startMarker.Point = point1;

            GSOGeoPoint3D point2 = new GSOGeoPoint3D();
            point2.X = geow[0][geow[0].Count - 1].X;
            point2.Y = geow[0][geow[0].Count - 1].Y;
            point2.Z = geow[0][geow[0].Count - 1].Z;
            string endMarkerText = "终点坐标：(" + geow[0][geow[0].Count - 1].X.ToString("0.00") + "," + geow[0][geow[0].Count - 1].Y.ToString("0.00") + "," + geow[0][geow[0].Count - 1].Z.ToString("0.00") + ")";
            MarkInfo endMarker = new MarkInfo();
            endMarker.Desc = endMarkerText;
            endMarker.Point = point2;

            return new System.Collections.Generic.List<MarkInfo>() { startMarker, endMarker };
        }

        //坡度
        private System.Collections.Generic.List<MarkInfo> createSlopeMarks(GSOFeature resFeature)
        {
            // The label sits at the centre point, but the slope uses only the first two vertices
            // of the first part. Bends after the first segment do not change the result, and the
            // polyline needs at least two vertices.
            GSOGeoPolyline3D gwl = resFeature.Geometry as GSOGeoPolyline3D;

            GSOGeoPoint3D point = new GSOGeoPoint3D();
            GSOPoint3d cpoint = gwl.GeoCenterPoint;
            point.X = cpoint.X;
            point.Y = cpoint.Y;
            point.Z = cpoint.Z;
            //计算坡角及坡度
            GSOPoint3ds pts = new GSOPoint3ds();
            // A temporary two-point polyline is built just to measure the length of the first
            // segment.
            pts.Add(gwl[0][0]);
            pts.Add(gwl[0][1]);
            GSOGeoPolyline3D ptemp = new GSOGeoPolyline3D();
            ptemp.AddPart(pts);

            double onelength = ptemp.GetSpaceLength(true, 6378137);
            // End Z minus start Z, so a pipe that falls from its first to its second vertex gets a
            // negative slope.
            double height = gwl[0][1].Z - gwl[0][0].Z;

            // angle is rise over run and dg is its arctangent in degrees. For example, length 100
            // and height 2 give angle 0.0200 and dg 1.1458. A zero length gives infinity or NaN,
            // since this is floating-point division.
            double angle = Convert.ToDouble(height / onelength);
            double dg = Math.Atan(angle) * 180 / Math.PI;

            string slopemarkText = "坡度：" + angle.ToString("0.0000") + "度" + "   坡角:" + dg.ToString("0.0000") + "度";
            MarkInfo slopemark = new MarkInfo();
            slopemark.Desc = slopemarkText;
            slopemark.Point = point;

            return new System.Collections.Generic.List<MarkInfo>() { slopemark };
        }

        //标注
        private System.Collections.Generic.List<MarkInfo> createCustomeMiddleMarks(GSOFeature resFeature, string text)
        {
            // Stays null for any geometry other than Polyline3d or Model. The marker is still
            // returned, and addLabel then skips it, so nothing is drawn.
            GSOGeoPoint3D point = null;
            if (resFeature.Geometry.Type == EnumGSOGeometryType.Polyline3d)
            {
                GSOGeoPolyline3D gwl = resFeature.Geometry as GSOGeoPolyline3D;
                point = new GSOGeoPoint3D();
                GSOPoint3d cpoint = gwl.GeoCenterPoint;
                point.X = cpoint.X;
                point.Y = cpoint.Y;
                point.Z = cpoint.Z;

            }
            else if (resFeature.Geometry.Type == EnumGSOGeometryType.Model)
            {
                GSOGeoModel model = resFeature.Geometry as GSOGeoModel;
                point = new GSOGeoPoint3D();
                GSOPoint3d cpoint = model.GeoCenterPoint;
                point.X = cpoint.X;
                point.Y = cpoint.Y;
                point.Z = cpoint.Z;
            }

            // The caller's text is used unchanged as the label.
            string text1 = text;
            MarkInfo text1Marker = new MarkInfo();
            text1Marker.Desc = text1;
            text1Marker.Point = point;


            return new System.Collections.Generic.List<MarkInfo>() { text1Marker };
        }

        //判断两个对象是否在同一个标识上
        private System.Collections.Generic.List<GSOFeature> getFeaturesAtSamePos(MarkInfo mark, GSOLayer markLayer)
        {
            // Linear scan over the layer. GetAllFeatures() is called again on each loop test, and
            // each feature is read by index with GetAt.
            System.Collections.Generic.List<GSOFeature> results = new System.Collections.Generic.List<GSOFeature>();

            for (int i = 0; i < markLayer.GetAllFeatures().Length; i++)
            {
                GSOFeature tmp = markLayer.GetAt(i);
                if (tmp != null && tmp.Geometry != null && tmp.Geometry.Type ==
                    EnumGSOGeometryType.Point3d)
                {
                    GSOGeoPoint3D p = tmp.Geometry as GSOGeoPoint3D;
                    // Only point features with exactly equal X, Y and Z count as the same
                    // position; there is no tolerance, so 120.0000001 and 120.0 do not match.
                    // mark.Point is non-null here because addLabel returns earlier otherwise.
                    if (p.X == mark.Point.X && p.Y == mark.Point.Y && p.Z == mark.Point.Z)
                    {
                        results.Add(tmp);
                    }
                }
            }
            return results;
        }

        private void addLabel(MarkInfo mark, GSOLayer markLayer)
        {
            // Markers without a point are skipped silently.
            if (mark.Point == null)
            {
                return;
            }
            // Matches are collected first and removed afterwards, so the layer is not changed
            // while getFeaturesAtSamePos walks it by index.
            System.Collections.Generic.List<GSOFeature> features = getFeaturesAtSamePos(mark, markLayer);

            foreach (GSOFeature f in features)
            {
                markLayer.RemoveFeatureByID(f.ID);
            }

            GSOFeature feature = new GSOFeature();
            // The Z stored in the point is taken as an absolute height.
            mark.Point.AltitudeMode = EnumAltitudeMode.Absolute;
            feature.Geometry = mark.Point;
            // A new GUID as the name gives each label feature a distinct name, even for labels
            // placed repeatedly at one spot.
            feature.Name = Guid.NewGuid().ToString();

            GSOLabel label = new GSOLabel();
            label.Text = mark.Desc;
            label.Style = new GSOLabelStyle(); ;
            label.Style.Opaque = 0.8;//设置轨迹点遮罩层的不透明度
            label.Style.OutlineColor = System.Drawing.Color.Gray;//设置文字遮罩层的边界颜色
            label.Style.TractionLineEndPos = new GSOPoint2d(0, 60);
            label.Style.OutlineWidth = 1; //设置文字遮罩层边界的宽度
            label.Style.TracktionLineWidth = 1;//设置互动层的牵引线的宽度
            label.Style.TractionLineColor = System.Drawing.Color.Green; //设置牵引线的颜色

            System.Drawing.Color beginColor;//设置背后景的起始颜色
            System.Drawing.Color endColor;//设置背景景的终止颜色
            // The background gradient runs from a more transparent light blue (alpha 60) to a less
            // transparent one (alpha 150).
            beginColor = System.Drawing.Color.FromArgb(60, 187, 206, 230);
            endColor = System.Drawing.Color.FromArgb(150, 187, 200, 250);

            label.Style.BackBeginColor = beginColor;
            label.Style.BackEndColor = endColor;

            feature.Label = label;

            // Added only after the geometry, label and style are fully set.
            markLayer.AddFeature(feature);
        }


        //构造方法，禁用用户直接使用
        private MarkTools()
        {
            
        }
    }


}
