/*
 * Turns every feature of the source point layer into a 3D model feature in a named dataset, and
 * creates that dataset when the data source lacks it. doBuild walks the layer's features and asks
 * createModel for a positioned model for each one. It copies attributes across by field position,
 * then skips or replaces any same-named feature depending on the update mode, and finally saves
 * and closes the dataset. createModel and getModelPath both branch on which identifying field the
 * source dataset defines, so the height rule and the model file always come from the same branch.
 * Line-oriented helpers for pipe radius, pipe style and per-vertex depth interpolation sit
 * alongside and take a LineParam.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    public class PointBuilder : ModelBuilder
    {
        /// <summary>
        /// Model file folders under the application startup folder; both end with a backslash so
        /// that file names can be appended directly.
        /// </summary>
        static string filedPathF = Application.StartupPath + "\\雨篦工井模型\\";
        static string filedPathG = Application.StartupPath + "\\管道配件gcm\\";

        public PointBuilder(GSODataSource ds)
            : base(ds)
        {
        }


        /// <summary>
        /// Accepts any layer without inspecting it.
        /// </summary>
        public override bool validate(GSOLayer layer)
        {
            return true;
        }

        /// <summary>
        /// Expects param to be a PointParam; the dataset stays open for the whole loop and is saved
        /// and closed only after every feature has been handled.
        /// </summary>
        public override bool doBuild(EnumUpdateMode updateMode, EnumBuildMode buildMode, BaseParam param)
        {
            PointParam pointParam = param as PointParam;
            GSOFeatureDataset modelDataset = ds.GetDatasetByName(pointParam.layerName) as GSOFeatureDataset;
            if (modelDataset == null)
            {
                //不存在则创建
                modelDataset = this.CreateDBFeatureDataset(this.layer, pointParam.layerName);
            }

            modelDataset.Open();

            GSOFeatures features = layer.GetAllFeatures(true);
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature f = features[i] as GSOFeature;
                GSOGeoPoint3D pt3d = f.Geometry as GSOGeoPoint3D;
                GSOFeature newF = modelDataset.CreateFeature();
                // The unique id value becomes the feature name, which is also the key used below
                // to find an existing copy.
                newF.Name = f.GetValue(pointParam.uniqueIdFieldName).ToString();
                newF.Geometry = this.createModel(f, pointParam,buildMode);
                setFeatureValueByShapeFeature(f, newF);

                if (modelDataset.GetFeatureByName(newF.Name, true).Length > 0)
                {
                    //追加时如果存在已有要素忽略
                    if (updateMode.Equals(EnumUpdateMode.Append)) continue;
                    // In non-append modes only the first same-named match is deleted, so the new
                    // feature takes its place.
                    GSOFeature oldFeature = modelDataset.GetFeatureByName(newF.Name, true)[0] as GSOFeature;
                    oldFeature.Delete();
                }
                modelDataset.AddFeature(newF);
            }
            // Save commits all additions and deletions together, and Close follows so the dataset
            // is not left open.
            modelDataset.Save();
            modelDataset.Close();
            return true;
        }

        /// <summary>
        /// 创建井点模型
        /// </summary>
        /// <param name="f"></param>
        /// <param name="pointParam"></param>
        /// <returns></returns>
        private GSOGeoModel createModel(GSOFeature f, PointParam pointParam, EnumBuildMode buildMode)
        {
            // The geometry is taken to be a point; X and Y are copied unchanged and only Z depends
            // on the branch and the build mode.
            GSOGeoPoint3D pt3d = f.Geometry as GSOGeoPoint3D;
            GSOGeoModel model = new GSOGeoModel();
            GSOPoint3d pos = new GSOPoint3d();
            pos.X = pt3d.X;
            pos.Y = pt3d.Y;
            if (ExitFiled(f, "管点编码"))
            {
                // With a "管点编码" field, absolute mode uses the z field directly and relative mode
                // subtracts it from altitude, e.g. altitude 12.5 and z 1.5 give 1.5 absolute or
                // 11.0 relative.
                pos.Z = buildMode.Equals(EnumBuildMode.Alititude) ? Convert.ToDouble(f.GetValue(pointParam.z)) : Convert.ToDouble(f.GetValue(pointParam.altitudeFieldName)) - Convert.ToDouble(f.GetValue(pointParam.z));
            }
            else if (ExitFiled(f, "附属物编码"))
            {
                //高度=管底埋深+指定高度
                pos.Z = buildMode.Equals(EnumBuildMode.Alititude) ? Convert.ToDouble((f.GetValue(pointParam.altitudeFieldName)).ToString()) + pointParam.upGround : pointParam.upGround;
            }
            else
            {
                // Otherwise absolute mode places the model at altitude minus well depth, e.g. 12.5
                // and 2.0 give 10.5, while relative mode uses the well depth itself.
                pos.Z = buildMode.Equals(EnumBuildMode.Alititude) ? Convert.ToDouble(f.GetValue(pointParam.altitudeFieldName)) - Convert.ToDouble(f.GetValue(pointParam.wellDepthFiledName)) : Convert.ToDouble(f.GetValue(pointParam.wellDepthFiledName));
            }
            model.Position = pos;
            model.Align = EnumEntityAlign.空间物体为顶端;
            // Absolute build mode pairs with absolute elevation and any other mode with
            // terrain-relative height, matching how Z was computed above.
            model.AltitudeMode = buildMode.Equals(EnumBuildMode.Alititude) ? EnumAltitudeMode.绝对高程 : EnumAltitudeMode.相对地形;
            model.FilePath = getModelPath(f, pointParam);
            model.Name = f.GetValue(pointParam.uniqueIdFieldName).ToString();
            return model;
        }
        private string getModelPath(GSOFeature f, PointParam pointParam)
        {
            // All three values are read before branching, although each branch uses only some of
            // them.
            string fsName = f.GetFieldAsString(pointParam.attachNameFieldName);
            string pointEncoding = f.GetFieldAsString(pointParam.pointEncodingFieldName);
            double wellDepthFiled = f.GetFieldAsDouble(pointParam.wellDepthFiledName);
            if (ExitFiled(f, "管点编码"))
            {
                // Layers with "管点编码" use a per-name subfolder: attachment name X resolves to
                // X\X.gcm inside the fittings folder.
                return filedPathG + fsName + "\\" + fsName + ".gcm";
            }
            else if(ExitFiled(f, "附属物编码"))
            {
                // The depth is rounded to a whole number, using round-half-to-even so 2.5 becomes
                // 2, and then probed upward in steps of one for ten values: depth 2.4 tries
                // code-2.00.gcm through code-11.00.gcm. The first file that exists wins, and an
                // empty path is returned when none does.
                wellDepthFiled = Math.Round(wellDepthFiled,0);
                for (int i = 0; i < 10; i++)
                {
                    string name = (wellDepthFiled+i).ToString("0.00");
                    if (File.Exists(filedPathF + pointEncoding + "-" + name + ".gcm"))
                        return filedPathF + pointEncoding + "-" + name + ".gcm";
                }
                return "";
            }
            else return filedPathF + pointEncoding + ".gcm";
        }
        /// <summary>
        /// 判断图层是否包含某字段
        /// </summary>
        /// <param name="feature"></param>
        /// <param name="filedName"></param>
        /// <returns></returns>
        private bool ExitFiled(GSOFeature feature, string filedName)
        {
            // Checks the field list of the feature's dataset rather than the feature's values, so
            // the answer is the same for every feature of one layer; names are compared exactly.
            GSOFeatureDataset fds = feature.Dataset as GSOFeatureDataset;
            for (int i = 0; i < fds.FieldCount;i++)
            {
                if (fds.GetField(i).Name == filedName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// 管径(米)
        /// </summary>
        /// <param name="lineParam"></param>
        /// <param name="f"></param>
        /// <returns></returns>
        private double getRadius(LineParam lineParam, GSOFeature f)
        {
            // The diameter value is treated as millimetres, and dividing by 2000 both halves it
            // and converts it to metres, e.g. 300 gives 0.15. Text that fails to parse, and any
            // other field type, leave the radius at 0.
            double radius = 0;
            GSOFieldDefn fieldDefn = f.GetFieldDefn(lineParam.diameterFieldName);
            if (fieldDefn.Type == EnumFieldType.Text)
            {
                string fieldValueStr = f.GetFieldAsString(lineParam.diameterFieldName);
                double fieldValue = 0;
                bool sucessOrNot = double.TryParse(fieldValueStr, out fieldValue);
                if (sucessOrNot)
                    radius = fieldValue / 2000;
            }
            else if (fieldDefn.Type == EnumFieldType.Double || fieldDefn.Type == EnumFieldType.Integer)
                radius = f.GetFieldAsDouble(lineParam.diameterFieldName) / 2000;
            return radius;
        }
        private GSOPipeLineStyle3D getPipeLineStyle(LineParam lineParam, GSOFeature f, double radius)
        {
            // Transparency becomes the alpha channel over the configured line colour.
            GSOPipeLineStyle3D gso = new GSOPipeLineStyle3D()
            {
                LineColor = (Color.FromArgb(lineParam.transparency, lineParam.lineColor)),
                Slice = lineParam.sliceNum,
                CornerSliceAngle = lineParam.cornerSliceAngle,
                Radius = radius
            };
            return gso;
        }
        /// <summary>
        /// 更新管线起竖点(管中线深模式下为埋深)
        /// </summary>
        /// <param name="f"></param>
        /// <param name="lineParam"></param>
        /// <returns></returns>
        private GSOGeometry updateGemotry(GSOFeature f, LineParam lineParam, double radius, EnumBuildMode buildMode)
        {
            // The altitude mode is set on the source geometry before the type check, so it changes
            // even when null is returned for a non-polyline.
            f.Geometry.AltitudeMode = buildMode.Equals(EnumBuildMode.Alititude) ? EnumAltitudeMode.绝对高程 : EnumAltitudeMode.相对地形;
            GSOGeoPolyline3D pL3d = f.Geometry as GSOGeoPolyline3D;
            if (pL3d == null)
            {
                return null;
            }

            double startDepthFieldValue = f.GetFieldAsDouble(lineParam.startDepthFieldName);
            double endDepthFieldValue = f.GetFieldAsDouble(lineParam.endDepthFieldName);
            // Depths are negated when isRevert is set and then shifted by the full diameter: added
            // when relativeMode is 1, subtracted otherwise.
            startDepthFieldValue = lineParam.isRevert ? -startDepthFieldValue : startDepthFieldValue;
            endDepthFieldValue = lineParam.isRevert ? -endDepthFieldValue : endDepthFieldValue;
            startDepthFieldValue = lineParam.relativeMode == 1 ? startDepthFieldValue + radius * 2 : startDepthFieldValue - radius * 2;
            endDepthFieldValue = lineParam.relativeMode == 1 ? endDepthFieldValue + radius * 2 : endDepthFieldValue - radius * 2;

            GSOPoint3ds pt3ds = new GSOPoint3ds();
            // Only the first part of the polyline is rebuilt. Each vertex's Z is interpolated by
            // its planar distance from the first vertex over the first-to-last distance, e.g.
            // start 1.0, end 3.0 and ratio 0.5 give 2.0. When the first and last vertices
            // coincide, every vertex takes the start depth.
            for (int i = 0; i < pL3d[0].Count; i++)
            {
                var pt1 = pL3d[0][i];
                double lenth = Math.Sqrt(Math.Pow(pL3d[0][pL3d[0].Count - 1].Y - pL3d[0][0].Y, 2) + Math.Pow(pL3d[0][pL3d[0].Count - 1].X - pL3d[0][0].X, 2));
                if (lenth == 0)
                {
                    pt1.Z = startDepthFieldValue;
                }
                else
                {
                    var ratio = Math.Sqrt(Math.Pow(pt1.Y - pL3d[0][0].Y, 2) + Math.Pow(pt1.X - pL3d[0][0].X, 2)) / lenth;
                    pt1.Z = startDepthFieldValue + (endDepthFieldValue - startDepthFieldValue) * ratio;
                }
                // An infinite result falls back to the end depth.
                if (double.IsInfinity(pt1.Z))
                {
                    pt1.Z = endDepthFieldValue;
                }
                pt3ds.Add(pt1);
            }
            // The rebuilt point list replaces the first part, and the same polyline object is
            // returned.
            pL3d[0] = pt3ds;
            return pL3d;
        }
        private void setFeatureValueByShapeFeature(GSOFeature src, GSOFeature dst)
        {
            // Loops over the destination's field count and, for each index the source also has,
            // copies the source field's value under the same name. Destination fields beyond the
            // source count are left untouched.
            for (int j = 0; j < dst.GetFieldCount(); j++)
            {
                if (src.GetFieldCount() > j)
                {
                    GSOFieldDefn fieldDefn = src.GetFieldDefn(j);
                    object o = src.GetValue(fieldDefn.Name);
                    dst.SetValue(fieldDefn.Name, o);
                }
            }
        }
    }
}
