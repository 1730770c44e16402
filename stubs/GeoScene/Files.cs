// Stand-in for the GeoScene globe engine (no 3D, no renderer): file datasets. .kml and the engine's .lgd layer
// files are read and written as KML; .shp with its .dbf through NetTopologySuite.IO.Esri.Shapefile; .dxf (and
// .dwg names) as plain ASCII DXF with LINE, LWPOLYLINE, POLYLINE and POINT entities. A .prj or .lprj beside the
// file gives its coordinate system; planar coordinates are turned into longitude/latitude with it.
namespace GeoScene.Engine
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Xml.Linq;
    using global::GeoScene.Data;
    using global::NetTopologySuite.IO.Esri;
    using NG = global::NetTopologySuite.Geometries;

    internal static class FileIO
    {
        static string Ext(string path) { return Path.GetExtension(path ?? "").ToLowerInvariant(); }
        internal static bool IsKml(string path) { string e = Ext(path); return e == ".kml" || e == ".lgd"; }

        // the dataset of a file (an empty one for a KML/LGD file that does not exist yet); null if it cannot be read
        internal static GSOFeatureDataset Open(string path, GSODataSource src)
        {
            string ext = Ext(path), name = Path.GetFileNameWithoutExtension(path);
            GSOFeatureDataset d = new GSOFeatureDataset { Name = name, Caption = name, DataSource = src, Path = path, Loaded = true, OpenSchema = IsKml(path) };
            try
            {
                if (IsKml(path)) { d.GeoReferenceType = (EnumGeoReferenceType)1; if (File.Exists(path)) ReadKml(d, path); }
                else if (!File.Exists(path)) return null;
                else if (ext == ".shp") ReadShp(d, path);
                else if (ext == ".dxf" || ext == ".dwg") ReadDxf(d, path);
                else return null;
            }
            catch (Exception) { return null; }
            foreach (GSOFeature f in GSOFeatures.Flat(d.Feats))
                if (f.Geometry is GSOGeoPolyline3D && f.Geometry.Style == null) f.Geometry.Style = Db.PipeStyle(d, f);
            if (!IsKml(path))
            {
                string baseName = Path.Combine(Path.GetDirectoryName(path) ?? "", name);
                string p4 = File.Exists(baseName + ".prj") ? GSODataEngineUtility.ConvertEsriPrjFileToProj4(baseName + ".prj") : null;
                if (string.IsNullOrEmpty(p4) && File.Exists(baseName + ".lprj"))
                {
                    string x = File.ReadAllText(baseName + ".lprj");
                    int a = x.IndexOf("<Param>"), b = x.IndexOf("</Param>");
                    if (a >= 0 && b > a) p4 = x.Substring(a + 7, b - a - 7).Trim();
                }
                if (!string.IsNullOrEmpty(p4)) { d.Proj4 = p4; d.GeoReferenceType = (EnumGeoReferenceType)1; ToLonLat(d); }
                else if (d.Feats.Count > 0 && d.Feats.All(f => f.Geometry == null || f.Geometry.Points.All(p => Geo.IsGeo(p.X, p.Y))) && ext == ".shp")
                    d.GeoReferenceType = (EnumGeoReferenceType)1;
            }
            return d;
        }

        // planar coordinates to longitude/latitude with the dataset's projection
        internal static void ToLonLat(GSOFeatureDataset d)
        {
            int pj = GSOProjectManager.AddProject(d.Proj4);
            if (pj < 0 || string.IsNullOrEmpty(d.Proj4)) return;
            foreach (GSOFeature f in GSOFeatures.Flat(d.All))
                if (f.Geometry != null && f.Geometry.Points.Any(p => !Geo.IsGeo(p.X, p.Y))) Map(f.Geometry, p => GSOProjectManager.Inverse(p, pj));
        }
        static void Map(GSOGeometry g, Func<GSOPoint2d, GSOPoint2d> fn)
        {
            foreach (GSOPoint3ds part in g.P)
                for (int i = 0; i < part.L.Count; i++) { GSOPoint3d p = part.L[i]; GSOPoint2d q = fn(new GSOPoint2d(p.X, p.Y)); part.L[i] = new GSOPoint3d(q.X, q.Y, p.Z); }
        }
        // the features to write, in the dataset's projection when it has one
        static List<GSOFeature> Export(GSOFeatureDataset d, bool project)
        {
            List<GSOFeature> fs = GSOFeatures.Flat(d.All).Where(f => f.Geometry != null && !f.Geometry.Empty).Select(f => f.Clone()).ToList();
            int pj = project && !string.IsNullOrEmpty(d.Proj4) ? GSOProjectManager.AddProject(d.Proj4) : -1;
            if (pj >= 0) foreach (GSOFeature f in fs) Map(f.Geometry, p => Geo.IsGeo(p.X, p.Y) ? GSOProjectManager.Forward(p, pj) : p);
            return fs;
        }

        internal static void Write(GSOFeatureDataset d, string path)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            string ext = Ext(path);
            if (ext == ".shp") WriteShp(d, path);
            else if (ext == ".dxf" || ext == ".dwg") WriteDxf(d, path);
            else WriteKml(d, path);
        }

        // ---- KML ----
        static IEnumerable<XElement> Kids(XElement e, string n) { return e.Elements().Where(x => x.Name.LocalName == n); }
        static XElement Kid(XElement e, string n) { return e == null ? null : Kids(e, n).FirstOrDefault(); }
        static string Text(XElement e, string n) { XElement k = Kid(e, n); return k == null ? null : k.Value.Trim(); }
        static GSOPoint3ds Coords(XElement e)
        {
            GSOPoint3ds pts = new GSOPoint3ds();
            foreach (string t in (Text(e, "coordinates") ?? "").Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double[] v = t.Split(',').Select(s => { double x; double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out x); return x; }).ToArray();
                if (v.Length >= 2) pts.Add(new GSOPoint3d(v[0], v[1], v.Length > 2 ? v[2] : 0));
            }
            return pts;
        }
        static void ReadKml(GSOFeatureDataset d, string path)
        {
            XElement root = XDocument.Load(path).Root;
            XElement doc = Kid(root, "Document") ?? root;
            foreach (GSOFeature f in KmlItems(doc, d)) d.Add(f);
        }
        static IEnumerable<GSOFeature> KmlItems(XElement parent, GSOFeatureDataset d)
        {
            foreach (XElement e in parent.Elements())
            {
                if (e.Name.LocalName == "Folder" || e.Name.LocalName == "Document")
                {
                    GSOFeatureFolder folder = new GSOFeatureFolder { Name = Text(e, "name") ?? "" };
                    foreach (GSOFeature c in KmlItems(e, d)) folder.Features.Add(c);
                    yield return folder;
                }
                else if (e.Name.LocalName == "Placemark")
                {
                    GSOFeature f = new GSOFeature { Name = Text(e, "name") ?? "", Description = Text(e, "description") };
                    string style = null;
                    foreach (XElement x in Kids(Kid(e, "ExtendedData") ?? new XElement("x"), "Data"))
                    {
                        string n = (string)x.Attribute("name");
                        if (n == "gs_style") style = Text(x, "value");
                        else if (n == "gs_id") { int id; if (int.TryParse(Text(x, "value"), out id)) f.ID = id; }
                        else if (n != null) f.SetValue(n, Text(x, "value"));
                    }
                    f.Geometry = KmlGeometry(e, style);
                    yield return f;
                }
            }
        }
        static GSOGeometry KmlGeometry(XElement pm, string style)
        {
            List<XElement> gs = pm.Descendants().Where(x => x.Name.LocalName == "Point" || x.Name.LocalName == "LineString" || x.Name.LocalName == "Polygon").ToList();
            if (gs.Count == 0) return null;
            GSOGeometry g;
            string kind = gs[0].Name.LocalName;
            if (kind == "Point") { style = style ?? "Marker|" + Text(pm, "name"); g = StyleText.PointKind(style); g.Pos = Coords(gs[0]).L.FirstOrDefault(); }
            else
            {
                g = kind == "LineString" ? (GSOGeometry)new GSOGeoPolyline3D() : new GSOGeoPolygon3D();
                foreach (XElement x in gs.Where(x => x.Name.LocalName == kind))
                {
                    if (kind == "LineString") g.P.Add(Coords(x));
                    else foreach (XElement ring in x.Descendants().Where(r => r.Name.LocalName == "LinearRing"))
                        {
                            GSOPoint3ds pts = Coords(ring);
                            if (pts.Count > 1 && pts[0].X == pts[pts.Count - 1].X && pts[0].Y == pts[pts.Count - 1].Y) pts.L.RemoveAt(pts.Count - 1);
                            g.P.Add(pts);
                        }
                }
            }
            g.AltitudeMode = EnumAltitudeMode.Absolute;
            StyleText.Read(g, style);
            return g;
        }
        static void WriteKml(GSOFeatureDataset d, string path)
        {
            XNamespace k = "http://www.opengis.net/kml/2.2";
            Func<GSOPoint3ds, bool, XElement> co = (pts, ring) =>
            {
                List<GSOPoint3d> l = pts.L.ToList();
                if (ring && l.Count > 0) l.Add(l[0]);
                return new XElement(k + "coordinates", string.Join(" ", l.Select(p => string.Format(CultureInfo.InvariantCulture, "{0:R},{1:R},{2:R}", p.X, p.Y, p.Z))));
            };
            Func<GSOGeometry, XElement> geom = g =>
            {
                XElement am = new XElement(k + "altitudeMode", "absolute");
                if (g is GSOGeoPolyline3D)
                {
                    XElement[] ls = g.P.Select(p => new XElement(k + "LineString", am, co(p, false))).ToArray();
                    return ls.Length == 1 ? ls[0] : new XElement(k + "MultiGeometry", ls);
                }
                if (g is GSOGeoPolygon3D || g is GSOGeoPit)
                {
                    XElement[] ps = g.P.Select(p => new XElement(k + "Polygon", am, new XElement(k + "outerBoundaryIs", new XElement(k + "LinearRing", co(p, true))))).ToArray();
                    return ps.Length == 1 ? ps[0] : new XElement(k + "MultiGeometry", ps);
                }
                GSOPoint3ds one = new GSOPoint3ds(); one.Add(g.Pos);
                return new XElement(k + "Point", am, co(one, false));
            };
            Func<IEnumerable<GSOFeature>, IEnumerable<XElement>> items = null;
            items = fs => fs.Select(f =>
            {
                GSOFeatureFolder folder = f as GSOFeatureFolder;
                if (folder != null) return new XElement(k + "Folder", new XElement(k + "name", f.Name), items(folder.Features.L));
                XElement ext = new XElement(k + "ExtendedData", new XElement(k + "Data", new XAttribute("name", "gs_id"), new XElement(k + "value", f.ID)));
                string st = StyleText.Write(f.Geometry);
                if (st != null) ext.Add(new XElement(k + "Data", new XAttribute("name", "gs_style"), new XElement(k + "value", st)));
                foreach (GSOFieldAttr a in f.defs)
                    ext.Add(new XElement(k + "Data", new XAttribute("name", a.Name), new XElement(k + "value", Convert.ToString(f.Raw(a.Name), CultureInfo.InvariantCulture))));
                XElement pm = new XElement(k + "Placemark", new XElement(k + "name", f.Name ?? ""));
                if (f.Description != null) pm.Add(new XElement(k + "description", f.Description));
                pm.Add(ext);
                if (f.Geometry != null && !f.Geometry.Empty) pm.Add(geom(f.Geometry));
                return pm;
            });
            new XDocument(new XElement(k + "kml", new XElement(k + "Document", new XElement(k + "name", d.Caption), items(d.All)))).Save(path);
        }

        // ---- shapefile ----
        static void ReadShp(GSOFeatureDataset d, string path)
        {
            string cpg = Path.ChangeExtension(path, ".cpg");
            var opt = new global::NetTopologySuite.IO.Esri.Shapefiles.Readers.ShapefileReaderOptions();
            if (!File.Exists(cpg)) { try { opt.Encoding = Encoding.GetEncoding(936); } catch (Exception) { } }
            using (var r = Shapefile.OpenRead(path, opt))
            {
                foreach (var fld in r.Fields)
                {
                    EnumFieldType t = fld.FieldType == global::NetTopologySuite.IO.Esri.Dbf.DbfType.Date ? EnumFieldType.Date
                        : fld.FieldType == global::NetTopologySuite.IO.Esri.Dbf.DbfType.Float ? EnumFieldType.Double
                        : fld.FieldType == global::NetTopologySuite.IO.Esri.Dbf.DbfType.Numeric ? (fld.NumericScale > 0 || fld.Length > 9 ? EnumFieldType.Double : EnumFieldType.Int)
                        : EnumFieldType.String;
                    d.Fields.Add(new GSOFieldAttr { Name = fld.Name, Type = t, Width = fld.Length });
                }
                bool deleted;
                while (r.Read(out deleted))
                {
                    if (deleted) continue;
                    GSOFeature f = new GSOFeature();
                    foreach (var fld in r.Fields) f.vals[fld.Name] = fld.Value;
                    f.defs = d.Fields.ToList();
                    foreach (GSOFieldAttr a in d.Fields) f.vals[a.Name] = GSOFeature.Coerce(f.Raw(a.Name), a.Type);
                    f.Geometry = FromNts(r.Geometry);
                    d.Add(f);
                }
            }
        }
        static GSOGeometry FromNts(NG.Geometry g)
        {
            if (g == null || g.IsEmpty) return null;
            if (g is NG.ILineal) return Geo.FromNtsLine(g, Geo.Degrees, 0);
            if (g is NG.IPolygonal)
            {
                GSOGeoPolygon3D p = Geo.FromNtsPolygon(g, Geo.Degrees, 0);
                foreach (GSOPoint3ds part in p.P) if (part.Count > 1) part.L.RemoveAt(part.Count - 1);
                return p;
            }
            return new GSOGeoPoint3D { Position = Geo.Degrees.From(g.Coordinates[0], 0) };
        }
        static void WriteShp(GSOFeatureDataset d, string path)
        {
            List<GSOFeature> fs = Export(d, true);
            if (fs.Count == 0) return;
            bool line = fs[0].Geometry is GSOGeoPolyline3D, poly = fs[0].Geometry is GSOGeoPolygon3D;
            fs = fs.Where(f => (f.Geometry is GSOGeoPolyline3D) == line && (f.Geometry is GSOGeoPolygon3D) == poly).ToList();
            var opt = new global::NetTopologySuite.IO.Esri.Shapefiles.Writers.ShapefileWriterOptions(line ? ShapeType.PolyLineZM : poly ? ShapeType.PolygonZM : ShapeType.PointZM);
            try { opt.Encoding = Encoding.GetEncoding(936); } catch (Exception) { opt.Encoding = Encoding.UTF8; }
            if (!string.IsNullOrEmpty(d.Proj4)) opt.Projection = Proj.ToWkt(d.Proj4);
            foreach (GSOFieldAttr a in d.Fields)
            {
                if (a.Type == EnumFieldType.Date) opt.AddDateField(a.Name);
                else if (a.Type == EnumFieldType.Double || a.Type == EnumFieldType.Single) opt.AddNumericDoubleField(a.Name);
                else if (a.Type == EnumFieldType.Int || a.Type == EnumFieldType.Short) opt.AddNumericInt32Field(a.Name);
                else if (a.Type == EnumFieldType.Int64) opt.AddNumericInt64Field(a.Name);
                else opt.AddCharacterField(a.Name, a.Width > 0 && a.Width < 254 ? a.Width : 254);
            }
            using (var w = Shapefile.OpenWrite(path, opt))
                foreach (GSOFeature f in fs)
                {
                    w.Geometry = Geo.ToNts(f.Geometry, Geo.Degrees);
                    foreach (GSOFieldAttr a in d.Fields) w.Fields[a.Name].Value = f.Raw(a.Name);
                    w.Write();
                }
        }

        // ---- DXF ----
        static void ReadDxf(GSOFeatureDataset d, string path)
        {
            string[] ln = File.ReadAllLines(path, Encoding.Default);
            List<KeyValuePair<int, string>> pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < ln.Length; i += 2) { int c; if (int.TryParse(ln[i].Trim(), out c)) pairs.Add(new KeyValuePair<int, string>(c, ln[i + 1].Trim())); }
            d.Fields.Add(new GSOFieldAttr { Name = "Layer", Type = EnumFieldType.String, Width = 255 });
            Func<string, double> num = s => { double v; double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out v); return v; };
            GSOGeometry cur = null; string layer = ""; bool inPolyline = false; double elev = 0;
            Action flush = () =>
            {
                if (cur != null && !cur.Empty)
                {
                    GSOFeature f = new GSOFeature { Geometry = cur, defs = d.Fields.ToList() };
                    f.vals["Layer"] = layer;
                    d.Add(f);
                }
                cur = null;
            };
            for (int i = 0; i < pairs.Count; i++)
            {
                int c = pairs[i].Key; string v = pairs[i].Value;
                if (c == 0)
                {
                    if (v == "VERTEX" && inPolyline) { cur.P[0].Add(new GSOPoint3d()); continue; }
                    if (v == "SEQEND") { inPolyline = false; flush(); continue; }
                    if (inPolyline) continue;
                    flush(); layer = ""; elev = 0;
                    if (v == "LINE" || v == "LWPOLYLINE" || v == "POLYLINE") { cur = new GSOGeoPolyline3D(); cur.P.Add(new GSOPoint3ds()); inPolyline = v == "POLYLINE"; }
                    else if (v == "POINT") cur = new GSOGeoPoint3D();
                    continue;
                }
                if (cur == null) continue;
                if (c == 8 && (!inPolyline || cur.P[0].Count == 0)) layer = v;
                List<GSOPoint3d> pts = cur.P[0].L;
                if (cur is GSOGeoPoint3D)
                {
                    GSOPoint3d p = cur.Pos;
                    if (c == 10) cur.Pos = new GSOPoint3d(num(v), p.Y, p.Z); else if (c == 20) cur.Pos = new GSOPoint3d(p.X, num(v), p.Z); else if (c == 30) cur.Pos = new GSOPoint3d(p.X, p.Y, num(v));
                }
                else if (c == 38) elev = num(v);
                else if (c == 10 || c == 11)
                {
                    if (!inPolyline && (c == 11 || pts.Count == 0 || pairs[i - 1].Key != 10)) pts.Add(new GSOPoint3d(num(v), 0, elev));
                    else if (pts.Count > 0) pts[pts.Count - 1] = new GSOPoint3d(num(v), pts[pts.Count - 1].Y, pts[pts.Count - 1].Z);
                }
                else if ((c == 20 || c == 21 || c == 30 || c == 31) && pts.Count > 0)
                {
                    GSOPoint3d p = pts[pts.Count - 1];
                    pts[pts.Count - 1] = c == 20 || c == 21 ? new GSOPoint3d(p.X, num(v), p.Z) : new GSOPoint3d(p.X, p.Y, num(v));
                }
            }
            flush();
        }
        static void WriteDxf(GSOFeatureDataset d, string path)
        {
            StringBuilder sb = new StringBuilder("0\nSECTION\n2\nENTITIES\n");
            Func<double, string> n = v => v.ToString("0.########", CultureInfo.InvariantCulture);
            foreach (GSOFeature f in Export(d, true))
            {
                string layer = f.GetFieldAsString("Layer");
                if (layer == "") layer = d.Caption ?? "0";
                if (f.Geometry is GSOGeoPolyline3D || f.Geometry is GSOGeoPolygon3D)
                    foreach (GSOPoint3ds part in f.Geometry.P)
                    {
                        sb.Append("0\nPOLYLINE\n8\n" + layer + "\n66\n1\n10\n0\n20\n0\n30\n0\n70\n" + (f.Geometry is GSOGeoPolygon3D ? 9 : 8) + "\n");
                        foreach (GSOPoint3d p in part.L) sb.Append("0\nVERTEX\n8\n" + layer + "\n10\n" + n(p.X) + "\n20\n" + n(p.Y) + "\n30\n" + n(p.Z) + "\n70\n32\n");
                        sb.Append("0\nSEQEND\n8\n" + layer + "\n");
                    }
                else { GSOPoint3d p = f.Geometry.Pos; sb.Append("0\nPOINT\n8\n" + layer + "\n10\n" + n(p.X) + "\n20\n" + n(p.Y) + "\n30\n" + n(p.Z) + "\n"); }
            }
            sb.Append("0\nENDSEC\n0\nEOF\n");
            File.WriteAllText(path, sb.ToString(), Encoding.GetEncoding(936));   // GBK, no byte-order mark
        }
    }
}
