/*
 * Imports line features from a layer into a named feature dataset as 3D pipes. doBuild walks the
 * layer's features and skips any that are not polylines of nonzero length. For each remaining one
 * it builds a copy: updateGemotry sets vertex heights from the start and end depth fields,
 * getRadius and getPipeLineStyle size a round or rectangular tube from attribute fields, and the
 * name comes from the unique-id field. That name decides duplicates: Append mode keeps the stored
 * feature, and any other mode replaces it. The dataset is opened before the loop and saved and
 * closed after it.
 */
using System;
using GeoScene.Engine;
using GeoScene.Data;
using GeoScene.Globe;
using System.Drawing;
using GeoScene.Data.Helper;

namespace Zallavo
{
    /// <summary>
    /// 地下管线入库工具类
    /// </summary>
    public class LineBuilder:ModelBuilder
    {
 
        public LineBuilder(GSODataSource ds)
            : base(ds)
        {
            
        }
      
        /// <summary>
        /// Accepts every layer, so no check is made before doBuild runs.
        /// </summary>
        public override bool validate(GSOLayer layer)
        {
            return true;
        }
        public override bool doBuild(EnumUpdateMode updateMode,EnumBuildMode buildMode, BaseParam param)
        {
            LineParam lineParam = param as LineParam;
            // Looks up an existing dataset by layer name; a missing one is created from the source
            // layer, so a first import and a later update take the same path from here on.
            GSOFeatureDataset fds = ds.GetDatasetByName(lineParam.layerName) as GSOFeatureDataset;

            if(null==fds)
            {
                //创建数据集
                fds = CreateDBFeatureDataset(layer, lineParam.layerName);
            }
            fds.Open();
            GSOFeatures features = layer.GetAllFeatures(true);
            for (int i = 0; i < features.Length;i++ )
            {
                GSOFeature f = features[i];
                GSOGeoPolyline3D polyline = f.Geometry as GSOGeoPolyline3D;
                // Lengths are measured on a sphere of radius 6378137 m. A null geometry or a
                // zero-length line is logged with its ID and left out, so one bad feature does not
                // stop the import.
                if(null==polyline||polyline.GetSpaceLength(true, 6.378137E+06)==0)
                {
                    LogHelper.Error("出现数据无法入库:" + f.ID);
                    continue;
                }
                GSOFeature newFeature = fds.CreateFeature();
                //计算半径
                double radius = getRadius(lineParam, f);
                // The radius feeds both the height offset of the vertices and the round pipe
                // style, so it is computed once per feature and passed to both.
                newFeature.Geometry = updateGemotry(f, lineParam, radius, buildMode);
                newFeature.Geometry.Style = getPipeLineStyle(lineParam, f, radius);
                newFeature.Name = f.GetFieldAsString(lineParam.uniqueIdFieldName);
                setFeatureValueByShapeFeature(f, newFeature);
                //验证ID唯一性
                if(fds.GetFeatureByName(newFeature.Name,true).Length>0)
                {
                    // A name already in the dataset is handled by mode: Append skips the new
                    // feature and leaves the stored one, while any other mode deletes the first
                    // stored match so that the add below replaces it.
                    if (EnumUpdateMode.Append.Equals(updateMode))
                    {
                        continue;
                       
                    }else{
                        GSOFeature tempFeature = fds.GetFeatureByName(newFeature.Name, true)[0];
                        tempFeature.Delete();
                    }
                }
                //写入数据集
                fds.AddFeature(newFeature);


            }
            
            // Saving happens once after the loop, covering all adds and deletes; the method
            // returns true even when some features were skipped.
            fds.Save();
            fds.Close();

            return true;
        }
            //计算半径
        private double getRadius(LineParam lineParam,GSOFeature f)
        {
            // The radius is the diameter field halved and divided by 1000, so a diameter of 300
            // gives 0.15. It stays 0 when the field is a non-numeric string or of any other type.
            double radius = 0;
            GSOFieldDefn fieldDefn = f.GetFieldDefn(lineParam.diameterFieldName);
            // String fields are parsed with the current culture's number format, while Double and
            // OFTInteger fields are read directly as numbers.
            if(fieldDefn.Type==EnumFieldType.String)
            {
                string fv = f.GetFieldAsString(lineParam.diameterFieldName);
                //判断是否是数值
                double x = 0;
                bool isDou = double.TryParse(fv, out x);
                if (isDou)
                    radius = x / 2000.0;

            }else if(fieldDefn.Type==EnumFieldType.Double||fieldDefn.Type==EnumFieldType.OFTInteger) {
                radius = f.GetFieldAsDouble(lineParam.diameterFieldName) / 2000.0;
            }
            return radius;
        }
        //设置管线样式
        private GSOLineStyle3D getPipeLineStyle(LineParam lineParam, GSOFeature f, double radius)
        {
            //圆形管样式编辑
            if (lineParam.channelHeight == "")
            {
                // An empty channel-height field name selects a round pipe, with alpha from
                // transparency, the radius from getRadius, and the slice count and corner slice
                // angle from the parameters.
                return new GSOPipeLineStyle3D()
                {
                    LineColor = System.Drawing.Color.FromArgb(lineParam.transparency, lineParam.lineColor),
                    Slice = lineParam.sliceNum,
                    CornerSliceAngle = lineParam.cornerSliceAngle,
                    Radius = radius

                };
            }
            //矩形管样式编辑
            double d = f.GetFieldAsDouble(lineParam.channelWidth) / 1000.0;
            // Otherwise channelWidth and channelHeight name the fields read as width and height,
            // each scaled by 1/1000, so 800 and 600 give 0.8 and 0.6.
            double h = f.GetFieldAsDouble(lineParam.channelHeight) / 1000.0;
            GSOExtendSectionLineStyle3D gssc1 = new GSOExtendSectionLineStyle3D();
            gssc1.LineColor = Color.FromArgb(Convert.ToByte(lineParam.transparency), lineParam.lineColor);
            //添加渠道轮廓点
            GSOPoint3ds channelSections = new GSOPoint3ds();
            // These are the corners of a rectangle centred on the line, listed top-left,
            // bottom-left, bottom-right, top-right; a 0.8 by 0.6 section runs from (-0.4, 0.3)
            // round to (0.4, 0.3). Closing the section and anchoring it at its centre keeps the
            // line on the channel's axis.
            channelSections.Add(new GSOPoint3d(d / -2, h / 2, 0));
            channelSections.Add(new GSOPoint3d(d / -2, h / -2, 0));
            channelSections.Add(new GSOPoint3d(d / 2, h / -2, 0));
            channelSections.Add(new GSOPoint3d(d / 2, h / 2, 0));
            gssc1.SetSectionPoints(channelSections);
            gssc1.IsClosed = true;
            gssc1.SetAnchorByAlign(EnumAlign.Center);
            return gssc1;
        }
        //更新几何投影类型和高度值
        private GSOGeometry updateGemotry(GSOFeature f, LineParam lineParam, double radius,EnumBuildMode buildMode)
        {
            // The altitude mode is set on the source geometry: absolute for the altitude build
            // mode, relative to ground for any other.
            f.Geometry.AltitudeMode = EnumBuildMode.Alititude.Equals(buildMode) ? EnumAltitudeMode.Absolute :  EnumAltitudeMode.RelativeToGround;
            GSOGeoPolyline3D polyline = f.Geometry as GSOGeoPolyline3D;
            if (polyline == null)
            {
                //检验数据，剔除没有位置的数据
                return null;
            }
            double startDepth = f.GetFieldAsDouble(lineParam.startDepthFieldName);
            double endDepth = f.GetFieldAsDouble(lineParam.endDepthFieldName);
            // isRevert flips the sign of both depths. Then a relativeMode of 1 adds the diameter
            // and any other value subtracts it, so a start of 1.5 with radius 0.15 gives 1.2
            // without the flip and -1.8 with it.
            startDepth = lineParam.isRevert ? -startDepth : startDepth;
            endDepth = lineParam.isRevert ? -endDepth : endDepth;
            startDepth = lineParam.relativeMode == 1 ? startDepth + radius * 2 : startDepth - radius * 2;
            endDepth = lineParam.relativeMode == 1 ? endDepth + radius * 2 : endDepth - radius * 2;

            GSOPoint3ds points = new GSOPoint3ds();
            // Only the first part is rewritten. Each vertex height is interpolated by its planar
            // distance from the first vertex over the first-to-last distance: with start 2 and end
            // 4, a vertex halfway gives 3. A vertex farther than the last one gets a weight above
            // 1 and extrapolates.
            for (int i = 0; i < polyline[0].Count; i++)
            {
                GSOPoint3d p = polyline[0][i];
                int pointCount = polyline[0].Count;
                double endToEndDistance = Math.Sqrt(Math.Pow(polyline[0][pointCount - 1].Y - polyline[0][0].Y, 2) + Math.Pow(polyline[0][pointCount - 1].X - polyline[0][0].X, 2));
                // When the first and last vertices coincide there is no span to scale by, so every
                // vertex takes the start depth.
                if (0 == endToEndDistance)//首尾重合
                {
                    p.Z = startDepth;

                }
                else
                {
                    double weight = Math.Sqrt(Math.Pow((p.Y - polyline[0][0].Y), 2) + Math.Pow((p.X - polyline[0][0].X), 2)) / endToEndDistance;
                    p.Z = startDepth + (endDepth - startDepth) * weight;
                }
                // Falls back to the end depth if the interpolated height comes out infinite.
                if (Double.IsInfinity(p.Z))
                {
                    p.Z = endDepth;
                }

                points.Add(p);
            }
            // The new points replace the first part only; any other parts of the polyline are left
            // as they were.
            polyline[0] = points;
            return polyline;
        }

    }
}
