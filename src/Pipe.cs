/*
 * Splits a 3D pipe polyline into one feature per vertex pair and adds each one to a layer. Splite
 * takes the first part's vertices from GetLineNodes, and for each consecutive pair GenPipe clones
 * the source feature and swaps in a two-point line from CreatePipeline that keeps the source's
 * pipe style.
 */
using GeoScene.Data;
using System;

namespace Zallavo
{
    class Pipe
    {
        /// <summary>
        /// 管道拆分
        /// </summary>
        /// <param name="feature">管道要素</param>
        /// <param name="layer">管道图层</param>
        /// <returns>true or false</returns>
        public bool Splite(GeoScene.Data.GSOFeature feature, GeoScene.Globe.GSOLayer layer)
        {
            // Only lines with more than two vertices are split, because a two-vertex line is
            // already a single segment. Non-polyline geometry and empty lines give null and return
            // false.
            GeoScene.Data.GSOPoint3ds linePoints = GetLineNodes(feature);
            if (linePoints != null && linePoints.Count > 2)
            {

                // With four vertices this gives three segments: 0–1, 1–2 and 2–3.
                int segNum = linePoints.Count - 1;
                for (int i = 0; i < segNum; i++)
                {
                    GeoScene.Data.GSOFeature gsoFeature = GenPipe(linePoints[i], linePoints[i + 1], feature, layer);
                    gsoFeature.Name = feature.Name;

                    // The first segment keeps the source name. Each later segment gets a new GUID,
                    // which is also written to the 编号 field, so the segments do not share one
                    // identifier.
                    if (i > 0)
                    {
                        gsoFeature.Name = Guid.NewGuid().ToString();
                        gsoFeature.SetValue("编号", gsoFeature.Name);
                    }
                    layer.AddFeature(gsoFeature);
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取管道节点
        /// </summary>
        /// <param name="feature">管道要素</param>
        /// <returns>管道所有节点</returns>
        private GeoScene.Data.GSOPoint3ds GetLineNodes(GeoScene.Data.GSOFeature feature)
        {
            if (feature.Geometry.Type == GSOGeometryType.GeoPolyline3D)
            {
                GeoScene.Data.GSOGeoPolyline3D geoPolyline = feature.Geometry as GeoScene.Data.GSOGeoPolyline3D;
                if (geoPolyline.PartCount > 0)
                {
                    // Only the first part is used. Any further parts of a multi-part line are
                    // ignored.
                    return geoPolyline[0];
                }
            }
            return null;
        }
        /// <summary>
        /// 生成管道
        /// </summary>
        /// <param name="s">起始点</param>
        /// <param name="e">终止点</param>
        /// <param name="f">管道要素</param>
        /// <param name="reflayer">管道所在图层</param>
        /// <returns>管道要素</returns>
        private GeoScene.Data.GSOFeature GenPipe(GeoScene.Data.GSOPoint3d s, GeoScene.Data.GSOPoint3d e, GeoScene.Data.GSOFeature f, GeoScene.Globe.GSOLayer reflayer)
        {
            
            GeoScene.Data.GSOGeoPolyline3D poly = CreatePipeline(s, e, f);
            // The clone carries over the source's attributes, and only the geometry is replaced.
            GeoScene.Data.GSOFeature feature = f.Clone();
            feature.Geometry = poly;
            return feature;
        }
        /// <summary>
        /// 创建管道
        /// </summary>
        /// <param name="start">起始点</param>
        /// <param name="end">终止点</param>
        /// <param name="feat">管道要素</param>
        /// <returns>管道</returns>
        public GSOGeoPolyline3D CreatePipeline(GSOPoint3d start, GSOPoint3d end, GSOFeature feat)
        {
            GSOGeoPolyline3D poly = new GSOGeoPolyline3D();
            GSOPoint3ds points = new GSOPoint3ds();
            points.Add(start);
            points.Add(end);
            poly.AddPart(points);
            // The style is taken from the source geometry through an as-cast, so a source whose
            // style is not a GSOPipeLineStyle3D leaves the new line with a null style.
            GSOPipeLineStyle3D style = feat.Geometry.Style as GSOPipeLineStyle3D;
            poly.Style = style;
            poly.AltitudeMode = EnumAltitudeMode.Absolute;
            return poly;
        }
    }
}
