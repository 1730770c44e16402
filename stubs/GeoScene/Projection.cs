// Stand-in for the GeoScene globe engine (no 3D, no renderer): coordinate systems through ProjNET (proj4 strings
// and ESRI .prj files), and the clipping utilities.
namespace GeoScene.Data
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Linq;
    using global::ProjNet.CoordinateSystems;
    using global::ProjNet.CoordinateSystems.Transformations;
    using NG = global::NetTopologySuite.Geometries;

    public class GSOProjectManager
    {
        static readonly List<KeyValuePair<string, MathTransform>> projects = new List<KeyValuePair<string, MathTransform>>();
        // the index of a proj4 projection; null or empty answers the projection added last (-1 when none)
        public static int AddProject(string proj4)
        {
            lock (projects)
            {
                if (string.IsNullOrWhiteSpace(proj4)) return projects.Count - 1;
                int i = projects.FindIndex(p => p.Key == proj4.Trim());
                if (i >= 0) return i;
                MathTransform t = Proj.Transform(proj4);
                if (t == null) return -1;
                projects.Add(new KeyValuePair<string, MathTransform>(proj4.Trim(), t));
                return projects.Count - 1;
            }
        }
        static MathTransform Get(int i) { lock (projects) return i >= 0 && i < projects.Count ? projects[i].Value : null; }
        // longitude/latitude to projected x/y
        public static GSOPoint2d Forward(GSOPoint2d p, int project)
        {
            MathTransform t = Get(project);
            if (t == null) return p;
            double[] r = t.Transform(new[] { p.X, p.Y });
            return new GSOPoint2d(r[0], r[1]);
        }
        public static GSOPoint2d Inverse(GSOPoint2d p, int project)
        {
            MathTransform t = Get(project);
            if (t == null) return p;
            MathTransform inv = t.Inverse();
            double[] r = inv.Transform(new[] { p.X, p.Y });
            return new GSOPoint2d(r[0], r[1]);
        }
    }

    public class GSODataEngineUtility
    {
        public static string ConvertEsriPrjFileToProj4(string prjFile)
        {
            try { return Proj.ToProj4(File.ReadAllText(prjFile)); }
            catch (Exception) { return ""; }
        }
        public static bool ConvertProj4ToEsriPrjFile(string proj4, string prjFile)
        {
            string wkt = Proj.ToWkt(proj4);
            if (wkt == null) return false;
            try { File.WriteAllText(prjFile, wkt); return true; }
            catch (IOException) { return false; }
        }
        // a polyline cutting a polygon: code 3 and the polygon pieces when it splits it, else code 0
        public static void GSLineClipPolygon(GSOFeature lineFeature, GSOFeature polygonFeature, out GSOFeatures pieces, out int code)
        {
            pieces = new GSOFeatures(); code = 0;
            GSOGeometry line, poly;
            if (!Pick(lineFeature, polygonFeature, out line, out poly)) return;
            Geo.Frame f = Geo.FrameOf(poly);
            NG.Geometry pg = Geo.ToNts(poly, f), lg = Geo.ToNts(line, f);
            var pz = new global::NetTopologySuite.Operation.Polygonize.Polygonizer();
            pz.Add(pg.Boundary.Union(lg));
            var inside = pz.GetPolygons().Where(p => pg.Contains(p.InteriorPoint)).ToList();
            if (inside.Count < 2) return;
            double z = poly.Points.First().Z;
            foreach (NG.Geometry p in inside) pieces.Add(Piece(polygonFeature, Geo.FromNtsPolygon(p, f, z)));
            code = 3;
        }
        // a polyline clipped by a polygon: code 1 and the pieces of the line inside it, else code 0
        public static void GSPolygonClipLine(GSOFeature lineFeature, GSOFeature polygonFeature, out GSOFeatures pieces, out int code)
        {
            pieces = new GSOFeatures(); code = 0;
            GSOGeometry line, poly;
            if (!Pick(lineFeature, polygonFeature, out line, out poly)) return;
            Geo.Frame f = Geo.FrameOf(poly);
            NG.Geometry inter = Geo.ToNts(poly, f).Intersection(Geo.ToNts(line, f));
            for (int i = 0; i < inter.NumGeometries; i++)
            {
                NG.LineString l = inter.GetGeometryN(i) as NG.LineString;
                if (l == null || l.Length <= 0) continue;
                GSOGeoPolyline3D pl = Geo.FromNtsLine(l, f, 0);
                pl.Style = line.Style; pl.Name = ((GSOGeoPolyline3D)line).Name;
                pieces.Add(Piece(line == lineFeature.Geometry ? lineFeature : polygonFeature, pl));
            }
            if (pieces.Length > 0) code = 1;
        }
        static bool Pick(GSOFeature a, GSOFeature b, out GSOGeometry line, out GSOGeometry poly)
        {
            line = poly = null;
            if (a == null || b == null || a.Geometry == null || b.Geometry == null) return false;
            line = a.Geometry is GSOGeoPolyline3D ? a.Geometry : b.Geometry is GSOGeoPolyline3D ? b.Geometry : null;
            poly = a.Geometry is GSOGeoPolygon3D ? a.Geometry : b.Geometry is GSOGeoPolygon3D ? b.Geometry : null;
            return line != null && poly != null && !line.Empty && !poly.Empty;
        }
        static GSOFeature Piece(GSOFeature src, GSOGeometry g)
        {
            GSOFeature f = src.Clone();
            f.ID = 0; f.Geometry = g;
            return f;
        }
    }

    // proj4 <-> WKT; the proj4 keys read are proj (tmerc, utm, merc, lcc, longlat), lat_0, lon_0, k/k_0, x_0, y_0,
    // zone, south, lat_1, lat_2, ellps or a/b/rf
    internal static class Proj
    {
        static string N(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
        static readonly Dictionary<string, double[]> Ellps = new Dictionary<string, double[]>
        {
            { "WGS84", new[] { 6378137, 298.257223563 } }, { "GRS80", new[] { 6378137, 298.257222101 } }, { "krass", new[] { 6378245, 298.3 } },
            { "intl", new[] { 6378388, 297.0 } }, { "clrk66", new[] { 6378206.4, 294.9786982 } }, { "bessel", new[] { 6377397.155, 299.1528128 } },
            { "IAU76", new[] { 6378140, 298.257 } },
        };
        internal static string ToWkt(string proj4)
        {
            if (string.IsNullOrWhiteSpace(proj4)) return null;
            Dictionary<string, string> k = proj4.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(t => t.TrimStart('+').Split(new[] { '=' }, 2)).GroupBy(t => t[0]).ToDictionary(g => g.Key, g => g.First().Length > 1 ? g.First()[1] : "");
            Func<string, double, double> d = (key, def) => { string s; double v; return k.TryGetValue(key, out s) && double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : def; };
            string proj;
            if (!k.TryGetValue("proj", out proj)) return null;
            double[] e; string en;
            if (!(k.TryGetValue("ellps", out en) && Ellps.TryGetValue(en, out e))) e = Ellps["WGS84"];
            double a = d("a", e[0]), rf = k.ContainsKey("rf") ? d("rf", e[1]) : k.ContainsKey("b") ? (a == d("b", a) ? 0 : a / (a - d("b", a))) : k.ContainsKey("a") ? 0 : e[1];
            string gcs = "GEOGCS[\"GCS\",DATUM[\"D\",SPHEROID[\"S\"," + N(a) + "," + N(rf) + "]],PRIMEM[\"Greenwich\",0],UNIT[\"Degree\",0.0174532925199433]]";
            if (proj == "longlat" || proj == "latlong") return gcs;
            string name; double lon0 = d("lon_0", 0), k0 = d("k_0", d("k", 1)), x0 = d("x_0", 0), y0 = d("y_0", 0);
            List<string> ps = new List<string>();
            switch (proj)
            {
                case "utm":
                    name = "Transverse_Mercator"; lon0 = d("zone", 50) * 6 - 183; k0 = 0.9996; x0 = 500000; y0 = k.ContainsKey("south") ? 10000000 : 0; break;
                case "tmerc": name = "Transverse_Mercator"; break;
                case "merc": name = "Mercator_1SP"; break;
                case "lcc":
                    name = "Lambert_Conformal_Conic_2SP";
                    ps.Add("PARAMETER[\"standard_parallel_1\"," + N(d("lat_1", 0)) + "]"); ps.Add("PARAMETER[\"standard_parallel_2\"," + N(d("lat_2", d("lat_1", 0))) + "]");
                    break;
                default: return null;
            }
            ps.Add("PARAMETER[\"latitude_of_origin\"," + N(d("lat_0", 0)) + "]"); ps.Add("PARAMETER[\"central_meridian\"," + N(lon0) + "]");
            if (proj != "lcc") ps.Add("PARAMETER[\"scale_factor\"," + N(k0) + "]");
            ps.Add("PARAMETER[\"false_easting\"," + N(x0) + "]"); ps.Add("PARAMETER[\"false_northing\"," + N(y0) + "]");
            return "PROJCS[\"" + proj + "\"," + gcs + ",PROJECTION[\"" + name + "\"]," + string.Join(",", ps) + ",UNIT[\"Meter\",1]]";
        }
        static CoordinateSystem Parse(string wkt)
        {
            wkt = wkt.Replace("\"Gauss_Kruger\"", "\"Transverse_Mercator\"");
            return new CoordinateSystemFactory().CreateFromWkt(wkt);
        }
        internal static MathTransform Transform(string proj4)
        {
            try
            {
                string wkt = ToWkt(proj4);
                ProjectedCoordinateSystem pcs = wkt == null ? null : Parse(wkt) as ProjectedCoordinateSystem;
                if (pcs == null) return null;
                return new CoordinateTransformationFactory().CreateFromCoordinateSystems(pcs.GeographicCoordinateSystem, pcs).MathTransform;
            }
            catch (Exception) { return null; }
        }
        internal static string ToProj4(string wkt)
        {
            CoordinateSystem cs = Parse(wkt);
            GeographicCoordinateSystem g = cs as GeographicCoordinateSystem ?? (cs as ProjectedCoordinateSystem)?.GeographicCoordinateSystem;
            if (g == null) return "";
            Ellipsoid el = g.HorizontalDatum.Ellipsoid;
            string ell = " +a=" + N(el.SemiMajorAxis) + " +rf=" + N(el.InverseFlattening) + " +units=m +no_defs";
            ProjectedCoordinateSystem p = cs as ProjectedCoordinateSystem;
            if (p == null) return "+proj=longlat" + ell;
            string cls = p.Projection.ClassName.ToLowerInvariant();
            Func<string, double> v = n => { for (int i = 0; i < p.Projection.NumParameters; i++) if (string.Equals(p.Projection.GetParameter(i).Name, n, StringComparison.OrdinalIgnoreCase)) return p.Projection.GetParameter(i).Value; return 0; };
            string proj = cls.Contains("transverse") || cls.Contains("gauss") ? "tmerc" : cls.Contains("mercator") ? "merc" : cls.Contains("lambert") ? "lcc" : null;
            if (proj == null) return "";
            string s = "+proj=" + proj + " +lat_0=" + N(v("latitude_of_origin")) + " +lon_0=" + N(v("central_meridian"));
            if (proj == "lcc") s += " +lat_1=" + N(v("standard_parallel_1")) + " +lat_2=" + N(v("standard_parallel_2"));
            else { double k = v("scale_factor"); s += " +k=" + N(k == 0 ? 1 : k); }
            return s + " +x_0=" + N(v("false_easting")) + " +y_0=" + N(v("false_northing")) + ell;
        }
    }
}
