/*
 * Samples ground heights over a polygon for the excavation and flooding analyses. Sample gathers
 * all parts of the polygon and their bounding box, then splits the box into an n×n grid. It asks
 * the globe for the height at each cell centre that Inside accepts, and reports one cell's area in
 * square metres.
 */
using System;
using System.Collections.Generic;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 挖方量分析和淹没分析共用：在多边形范围内按网格采样地面高程（GSOGlobe.GetZ）。
    /// </summary>
    internal static class GroundGrid
    {
        /// <summary>
        /// Metres per degree along a great circle of radius 6378137 m, about 111319.5; multiplying
        /// by cos(latitude) scales it to one degree of longitude.
        /// </summary>
        private const double metresPerDegree = 6378137.0 * Math.PI / 180;

        /// <summary>
        /// 多边形内各网格中心的地面高程；网格不多于 n×n 个，cellArea 为一个网格的面积（平方米）
        /// </summary>
        internal static List<double> Sample(GSOGlobe globe, GSOGeoPolygon3D polygon, int n, out double cellArea)
        {
            List<double> heights = new List<double>();
            cellArea = 0;
            List<GSOPoint3ds> parts = new List<GSOPoint3ds>();
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            for (int i = 0; polygon != null && i < polygon.PartCount; i++)
            {
                GSOPoint3ds part = polygon[i];
                parts.Add(part);
                for (int j = 0; j < part.Count; j++)
                {
                    minX = Math.Min(minX, part[j].X); maxX = Math.Max(maxX, part[j].X);
                    minY = Math.Min(minY, part[j].Y); maxY = Math.Max(maxY, part[j].Y);
                }
            }
            // A null polygon, one with no points, or a flat box with zero width or height returns
            // an empty list with cellArea 0. n must be positive.
            if (maxX <= minX || maxY <= minY)
                return heights;
            double dx = (maxX - minX) / n, dy = (maxY - minY) / n;
            // Example: a 0.01°×0.01° box centred at 30° latitude with n=10 gives dx=dy=0.001°, so
            // the cell is 111.32 m × cos30° = 96.41 m wide by 111.32 m high, about 10732 m².
            cellArea = dx * metresPerDegree * Math.Cos((minY + maxY) / 2 * Math.PI / 180) * dy * metresPerDegree;
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                {
                    // Cells are sampled at their centres, so with n=10 the first x is minX+0.05 of
                    // the box width.
                    double x = minX + (i + 0.5) * dx, y = minY + (j + 0.5) * dy;
                    if (Inside(parts, x, y))
                        heights.Add(globe.GetZ(x, y));
                }
            return heights;
        }

        // 奇偶规则，各部分的边一起计
        private static bool Inside(List<GSOPoint3ds> parts, double x, double y)
        {
            bool inside = false;
            foreach (GSOPoint3ds p in parts)
                for (int i = 0, j = p.Count - 1; i < p.Count; j = i++)
                    if ((p[i].Y > y) != (p[j].Y > y) && x < (p[j].X - p[i].X) * (y - p[i].Y) / (p[j].Y - p[i].Y) + p[i].X)
                        inside = !inside;
            return inside;
        }
    }
}
