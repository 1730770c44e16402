// Stand-in for the GeoScene globe engine (no 3D, no renderer): geometries. Coordinates are longitude/latitude
// in degrees and Z in metres; lengths, areas, buffers and distances are worked out in metres with
// NetTopologySuite in a local plane around the geometry.
namespace GeoScene.Data
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::GeoScene.Globe;
    using NG = global::NetTopologySuite.Geometries;

    public class GSOGeometry
    {
        internal List<GSOPoint3ds> P = new List<GSOPoint3ds>();
        internal EnumGeometryType T;
        public EnumAltitudeMode AltitudeMode { get; set; }
        public GSOStyle Style { get; set; }
        public EnumGeometryType Type { get { return T; } set { T = value; } }
        public int PartCount { get { return P.Count; } set { } }
        public GSOGeometry Clone()
        {
            GSOGeometry g = (GSOGeometry)MemberwiseClone();
            g.P = P.Select(p => p.Clone()).ToList();
            g.CloneMore();
            return g;
        }
        internal virtual void CloneMore() { }
        internal IEnumerable<GSOPoint3d> Points { get { return P.SelectMany(p => p.L); } }
        internal bool Empty { get { return !Points.Any(); } }
        internal GSORect2d Box
        {
            get
            {
                if (Empty) return new GSORect2d();
                return new GSORect2d(Points.Min(p => p.X), Points.Min(p => p.Y), Points.Max(p => p.X), Points.Max(p => p.Y));
            }
        }
        public GSOPoint3d GeoCenterPoint
        {
            get { if (Empty) return new GSOPoint3d(); GSOPoint2d c = Box.Center; return new GSOPoint3d(c.X, c.Y, Points.Average(p => p.Z)); }
            set { GSOPoint3d c = GeoCenterPoint; Move(value.X - c.X, value.Y - c.Y, value.Z - c.Z); }
        }
        public GSOPoint3d GeoBottomCenterPoint
        {
            get { if (Empty) return new GSOPoint3d(); GSOPoint2d c = Box.Center; return new GSOPoint3d(c.X, c.Y, Points.Min(p => p.Z)); }
            set { GSOPoint3d c = GeoBottomCenterPoint; Move(value.X - c.X, value.Y - c.Y, value.Z - c.Z); }
        }
        internal void Move(double dx, double dy, double dz)
        {
            foreach (GSOPoint3ds part in P)
                for (int i = 0; i < part.L.Count; i++) { GSOPoint3d p = part.L[i]; part.L[i] = new GSOPoint3d(p.X + dx, p.Y + dy, p.Z + dz); }
        }
        public void MoveXY(double dx, double dy) { Move(dx, dy, 0); }
        public void MoveZ(double dz) { Move(0, 0, dz); }
        public void Scale(double sx, double sy, double sz)
        {
            if (Points.Count() < 2) { ScaleXYZ = new[] { sx, sy, sz }; return; }
            GSOPoint3d c = GeoCenterPoint;
            foreach (GSOPoint3ds part in P)
                for (int i = 0; i < part.L.Count; i++)
                {
                    GSOPoint3d p = part.L[i];
                    part.L[i] = new GSOPoint3d(c.X + (p.X - c.X) * sx, c.Y + (p.Y - c.Y) * sy, c.Z + (p.Z - c.Z) * sz);
                }
        }
        internal double[] ScaleXYZ;
        public void SetModified(bool modified) { }
        // the one point of point-like geometries
        internal GSOPoint3d Pos
        {
            get { return P.Count > 0 && P[0].Count > 0 ? P[0][0] : new GSOPoint3d(); }
            set { P.Clear(); GSOPoint3ds s = new GSOPoint3ds(); s.Add(value); P.Add(s); }
        }
    }

    public class GSOGeoPoint3D : GSOGeometry
    {
        public GSOGeoPoint3D() { T = EnumGeometryType.GeoPoint3D; Pos = new GSOPoint3d(); }
        public GSOPoint3d Position { get { return Pos; } set { Pos = value; } }
        public double X { get { return Pos.X; } set { Pos = new GSOPoint3d(value, Pos.Y, Pos.Z); } }
        public double Y { get { return Pos.Y; } set { Pos = new GSOPoint3d(Pos.X, value, Pos.Z); } }
        public double Z { get { return Pos.Z; } set { Pos = new GSOPoint3d(Pos.X, Pos.Y, value); } }
    }
    public class GSOGeoMarker : GSOGeometry
    {
        public GSOGeoMarker() { T = EnumGeometryType.GeoMarker; Pos = new GSOPoint3d(); base.Style = new GSOMarkerStyle3D(); }
        public GSOPoint3d Position { get { return Pos; } set { Pos = value; } }
        public new GSOMarkerStyle3D Style { get { return base.Style as GSOMarkerStyle3D; } set { base.Style = value; } }
        public string Text { get; set; }
        public double X { get { return Pos.X; } set { Pos = new GSOPoint3d(value, Pos.Y, Pos.Z); } }
        public double Y { get { return Pos.Y; } set { Pos = new GSOPoint3d(Pos.X, value, Pos.Z); } }
        public double Z { get { return Pos.Z; } set { Pos = new GSOPoint3d(Pos.X, Pos.Y, value); } }
    }
    public class GSOGeoModel : GSOGeometry
    {
        public GSOGeoModel() { T = EnumGeometryType.GeoModel; Pos = new GSOPoint3d(); }
        public EnumEntityAlign Align { get; set; }
        public GSOCameraState CameraState { get; set; }
        public string FilePath { get; set; }
        public string Name { get; set; }
        public GSOPoint3d Position { get { return Pos; } set { Pos = value; } }
        public double PositionX { get { return Pos.X; } set { Pos = new GSOPoint3d(value, Pos.Y, Pos.Z); } }
        public double PositionY { get { return Pos.Y; } set { Pos = new GSOPoint3d(Pos.X, value, Pos.Z); } }
        public double RotateZ { get; set; }
    }
    public class GSOGeoParticle : GSOGeometry
    {
        internal readonly List<GSOParticleEmitter> Emitters = new List<GSOParticleEmitter>();
        public GSOGeoParticle() { T = (EnumGeometryType)16; }
        public void AddEmitter(GSOParticleEmitter e) { Emitters.Add(e); }
        public void Play() { }
        public void SetPosition(double x, double y, double z) { Pos = new GSOPoint3d(x, y, z); }
    }
    public class GSOGeoDynamicRoute : GSOGeometry
    {
        public GSOGeoDynamicRoute() { T = EnumGeometryType.GeoRoute; }
        public GSOGeometry ActorGeometry { get; set; }
        public GSORoute Route { get; set; }
        public void Play() { }
    }
    public class GSOGeoPit : GSOGeometry
    {
        public GSOGeoPit() { T = (EnumGeometryType)17; }
        public double PitBottomAlt { get; set; }
        public double PitDepth { get; set; }
        public bool PitDepthUsing { get; set; }
        public GSOGeoPolygon3D PitPolygon { get { return pit; } set { pit = value; P = value == null ? new List<GSOPoint3ds>() : value.P; } }
        GSOGeoPolygon3D pit;
    }

    public class GSOGeoPolyline3D : GSOGeometry
    {
        public GSOGeoPolyline3D() { T = EnumGeometryType.GeoPolyline3D; }
        public string Name { get; set; }
        public void AddPart(GSOPoint3ds pts) { P.Add(pts == null ? new GSOPoint3ds() : pts.Clone()); }
        public GSOPoint3ds this[int i] { get { return P[i].Clone(); } set { P[i] = value.Clone(); } }
        public void ReleaseInnerPointer() { }
        public double GetSpaceLength(bool withZ) { return GetSpaceLength(withZ, Geo.R); }
        public double GetSpaceLength(bool withZ, double radius)
        {
            double len = 0;
            foreach (GSOPoint3ds part in P)
                for (int i = 1; i < part.Count; i++) len += Geo.Dist(part[i - 1], part[i], radius, withZ);
            return len;
        }
        // the piece of part 'part' from its start up to 'length' metres along it
        public GSOGeoPolyline3D GetSegment(int part, double length)
        {
            if (part < 0 || part >= P.Count || P[part].Count == 0) return null;
            GSOPoint3ds src = P[part], res = new GSOPoint3ds();
            res.Add(src[0]);
            double done = 0;
            for (int i = 1; i < src.Count; i++)
            {
                double d = Geo.Dist(src[i - 1], src[i], Geo.R, true);
                if (done + d >= length)
                {
                    double f = d > 0 ? (length - done) / d : 0;
                    res.Add(Geo.Lerp(src[i - 1], src[i], Math.Max(0, f)));
                    break;
                }
                done += d;
                res.Add(src[i]);
            }
            GSOGeoPolyline3D g = new GSOGeoPolyline3D { AltitudeMode = AltitudeMode, Style = Style, Name = Name };
            g.P.Add(res);
            return g;
        }
        // width: buffer distance in metres; segs: segments per quarter circle; round: round ends
        public GSOGeoPolygon3D CreateBuffer(double width, bool p1, double segs, bool round, bool p4)
        {
            if (Empty || width <= 0) return null;
            Geo.Frame f = Geo.FrameOf(this);
            NG.Geometry g = Geo.ToNts(this, f);
            var bp = new global::NetTopologySuite.Operation.Buffer.BufferParameters(segs >= 1 ? (int)segs : 8,
                round ? global::NetTopologySuite.Operation.Buffer.EndCapStyle.Round : global::NetTopologySuite.Operation.Buffer.EndCapStyle.Flat);
            NG.Geometry b = g.Buffer(width, bp);
            GSOGeoPolygon3D res = Geo.FromNtsPolygon(b, f, Points.First().Z);
            return res.P.Count == 0 ? null : res;
        }
    }

    public class GSOGeoPolygon3D : GSOGeometry
    {
        public GSOGeoPolygon3D() { T = EnumGeometryType.GeoPolygon3D; }
        public void AddPart(GSOPoint3ds pts) { P.Add(pts == null ? new GSOPoint3ds() : pts.Clone()); }
        public GSOPoint3ds this[int i] { get { return P[i].Clone(); } set { P[i] = value.Clone(); } }
        public GSOLabel Label { get; set; }
        // square metres
        public double Area { get { return Empty ? 0 : Geo.ToNts(this, Geo.FrameOf(this)).Area; } set { } }
    }

    // geometry helpers shared by the stand-in
    internal static class Geo
    {
        internal const double R = 6378137.0;
        internal static readonly NG.GeometryFactory F = new NG.GeometryFactory();
        internal static bool IsGeo(double x, double y) { return Math.Abs(x) <= 360 && Math.Abs(y) <= 90; }

        // a local plane in metres around (x0, y0); identity for planar coordinates
        internal sealed class Frame
        {
            readonly double x0, y0, kx = 1, ky = 1;
            internal Frame() { }
            internal Frame(double lon, double lat)
            {
                x0 = lon; y0 = lat;
                if (IsGeo(lon, lat)) { ky = R * Math.PI / 180; kx = ky * Math.Cos(lat * Math.PI / 180); }
            }
            internal NG.Coordinate To(GSOPoint3d p) { return new NG.CoordinateZ((p.X - x0) * kx, (p.Y - y0) * ky, p.Z); }
            internal GSOPoint3d From(NG.Coordinate c, double z) { return new GSOPoint3d(c.X / kx + x0, c.Y / ky + y0, double.IsNaN(c.Z) ? z : c.Z); }
        }
        internal static readonly Frame Degrees = new Frame();
        internal static Frame FrameOf(GSOGeometry g) { GSOPoint3d p = g.Points.FirstOrDefault(); return new Frame(p.X, p.Y); }

        internal static double Dist(GSOPoint3d a, GSOPoint3d b, double radius, bool withZ)
        {
            double h;
            if (IsGeo(a.X, a.Y) && IsGeo(b.X, b.Y))
            {
                double la1 = a.Y * Math.PI / 180, la2 = b.Y * Math.PI / 180, dl = (b.X - a.X) * Math.PI / 180;
                double s = Math.Sin((la2 - la1) / 2), t = Math.Sin(dl / 2);
                h = 2 * radius * Math.Asin(Math.Min(1, Math.Sqrt(s * s + Math.Cos(la1) * Math.Cos(la2) * t * t)));
            }
            else h = Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
            return withZ ? Math.Sqrt(h * h + (a.Z - b.Z) * (a.Z - b.Z)) : h;
        }
        internal static GSOPoint3d Lerp(GSOPoint3d a, GSOPoint3d b, double f)
        {
            return new GSOPoint3d(a.X + (b.X - a.X) * f, a.Y + (b.Y - a.Y) * f, a.Z + (b.Z - a.Z) * f);
        }

        static NG.Coordinate[] Coords(GSOPoint3ds pts, Frame f, bool ring)
        {
            List<NG.Coordinate> c = pts.L.Select(f.To).ToList();
            if (ring && c.Count > 0 && !c[0].Equals2D(c[c.Count - 1])) c.Add(c[0].Copy());
            return c.ToArray();
        }
        internal static NG.Geometry ToNts(GSOGeometry g, Frame f)
        {
            if (g == null || g.Empty) return F.CreateGeometryCollection();
            if (g is GSOGeoPolyline3D)
            {
                NG.LineString[] ls = g.P.Where(p => p.Count > 0)
                    .Select(p => F.CreateLineString(p.Count == 1 ? new[] { f.To(p[0]), f.To(p[0]) } : Coords(p, f, false))).ToArray();
                return ls.Length == 1 ? (NG.Geometry)ls[0] : F.CreateMultiLineString(ls);
            }
            if (g is GSOGeoPolygon3D || g is GSOGeoPit)
            {
                NG.Polygon[] ps = g.P.Where(p => p.Count >= 3).Select(p => F.CreatePolygon(Coords(p, f, true))).ToArray();
                return ps.Length == 1 ? (NG.Geometry)ps[0] : F.CreateMultiPolygon(ps);
            }
            return F.CreatePoint(f.To(g.Pos));
        }
        internal static GSOGeoPolygon3D FromNtsPolygon(NG.Geometry g, Frame f, double z)
        {
            GSOGeoPolygon3D res = new GSOGeoPolygon3D();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                NG.Polygon p = g.GetGeometryN(i) as NG.Polygon;
                if (p == null || p.IsEmpty) continue;
                GSOPoint3ds pts = new GSOPoint3ds();
                foreach (NG.Coordinate c in p.ExteriorRing.Coordinates) pts.Add(f.From(c, z));
                res.P.Add(pts);
            }
            return res;
        }
        internal static GSOGeoPolyline3D FromNtsLine(NG.Geometry g, Frame f, double z)
        {
            GSOGeoPolyline3D res = new GSOGeoPolyline3D();
            for (int i = 0; i < g.NumGeometries; i++)
            {
                NG.LineString l = g.GetGeometryN(i) as NG.LineString;
                if (l == null || l.IsEmpty) continue;
                GSOPoint3ds pts = new GSOPoint3ds();
                foreach (NG.Coordinate c in l.Coordinates) pts.Add(f.From(c, z));
                res.P.Add(pts);
            }
            return res;
        }

        // closest points of two segments (Ericson): parameters s on p1-q1 and t on p2-q2, in 2 or 3 dimensions
        static void SegSeg(double[] p1, double[] q1, double[] p2, double[] q2, int dim, out double s, out double t)
        {
            Func<double[], double[], double> dot = (u, v) => { double r = 0; for (int i = 0; i < dim; i++) r += u[i] * v[i]; return r; };
            double[] d1 = new double[3], d2 = new double[3], r0 = new double[3];
            for (int i = 0; i < 3; i++) { d1[i] = q1[i] - p1[i]; d2[i] = q2[i] - p2[i]; r0[i] = p1[i] - p2[i]; }
            double a = dot(d1, d1), e = dot(d2, d2), ff = dot(d2, r0);
            if (a < 1e-12 && e < 1e-12) { s = t = 0; return; }
            if (a < 1e-12) { s = 0; t = Clamp(ff / e); return; }
            double c = dot(d1, r0);
            if (e < 1e-12) { t = 0; s = Clamp(-c / a); return; }
            double b = dot(d1, d2), den = a * e - b * b;
            s = den > 1e-12 ? Clamp((b * ff - c * e) / den) : 0;
            t = (b * s + ff) / e;
            if (t < 0) { t = 0; s = Clamp(-c / a); } else if (t > 1) { t = 1; s = Clamp((b - c) / a); }
        }
        static double Clamp(double v) { return v < 0 ? 0 : v > 1 ? 1 : v; }

        // closest approach of two polylines: in plan (dim 2) or in space (dim 3); returns the distance in metres
        // (-1 if either is empty), the two points and their distances along each line
        internal static double Closest(GSOGeoPolyline3D a, GSOGeoPolyline3D b, int dim, out GSOPoint3d pa, out GSOPoint3d pb, out double la, out double lb)
        {
            pa = pb = new GSOPoint3d(); la = lb = 0;
            if (a == null || b == null || a.Empty || b.Empty) return -1;
            Frame f = FrameOf(a);
            double best = double.MaxValue, runA = 0;
            foreach (GSOPoint3ds sa in a.P)
                for (int i = 0; i + 1 < Math.Max(2, sa.Count); i++)
                {
                    GSOPoint3d a0 = sa[Math.Min(i, sa.Count - 1)], a1 = sa[Math.Min(i + 1, sa.Count - 1)];
                    double[] A0 = Arr(f.To(a0)), A1 = Arr(f.To(a1));
                    double segA = Dist(a0, a1, R, true), runB = 0;
                    foreach (GSOPoint3ds sb in b.P)
                        for (int j = 0; j + 1 < Math.Max(2, sb.Count); j++)
                        {
                            GSOPoint3d b0 = sb[Math.Min(j, sb.Count - 1)], b1 = sb[Math.Min(j + 1, sb.Count - 1)];
                            double[] B0 = Arr(f.To(b0)), B1 = Arr(f.To(b1));
                            double segB = Dist(b0, b1, R, true), s, t;
                            SegSeg(A0, A1, B0, B1, dim, out s, out t);
                            double d = 0;
                            for (int k = 0; k < dim; k++) { double v = (A0[k] + (A1[k] - A0[k]) * s) - (B0[k] + (B1[k] - B0[k]) * t); d += v * v; }
                            d = Math.Sqrt(d);
                            if (d < best - 1e-9)
                            {
                                best = d; pa = Lerp(a0, a1, s); pb = Lerp(b0, b1, t); la = runA + segA * s; lb = runB + segB * t;
                            }
                            runB += segB;
                        }
                    runA += segA;
                }
            return best;
        }
        static double[] Arr(NG.Coordinate c) { return new[] { c.X, c.Y, double.IsNaN(c.Z) ? 0 : c.Z }; }
    }
}
