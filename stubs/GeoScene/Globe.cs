// Stand-in for the GeoScene globe engine (no 3D, no renderer): the globe, its layers, data manager, analyses,
// selection, camera and HUD objects. The camera is the centre and width (Distance, metres) of a flat top-down view.
namespace GeoScene.Globe
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Text.RegularExpressions;
    using global::System.Windows.Forms;
    using global::GeoScene.Data;
    using global::GeoScene.Engine;
    using NG = global::NetTopologySuite.Geometries;

    public class CGlobe { }
    public enum EnumFlyRepeatValueType { Second, Angle }
    public enum EnumTrackMode { TrackPolygon, tmSingle }

    public class AfterLayerAddEventArgs : EventArgs { public GSOLayer Layer { get; set; } }
    public class AfterNetLayerAddEventArgs : EventArgs { public GSOLayer Layer { get; set; } }
    public delegate void AfterNetLayerAddEventHandler(object sender, AfterNetLayerAddEventArgs e);
    public class BeforeSceneRenderEventArgs : EventArgs { }
    public delegate void BeforeSceneRenderEventHandler(object sender, BeforeSceneRenderEventArgs e);
    public class CameraBeginMoveEventArgs : EventArgs { }
    public delegate void CameraBeginMoveEventHandler(object sender, CameraBeginMoveEventArgs e);
    public class FeatureMouseClickEventArgs : EventArgs { public GSOFeature Feature { get; set; } public Point MousePos { get; set; } }
    public delegate void FeatureMouseClickEventHandler(object sender, FeatureMouseClickEventArgs e);
    public class FeatureMouseHoverEventArgs : EventArgs { public GSOFeature Feature { get; set; } public Point MousePos { get; set; } }
    public delegate void FeatureMouseHoverEventHandler(object sender, FeatureMouseHoverEventArgs e);
    public class HudControlMouseDownEventArgs : EventArgs { public GSOHudControl HudControl { get; set; } }
    public delegate void HudControlMouseDownEventHandler(object sender, HudControlMouseDownEventArgs e);
    public class HudControlMouseIntoEventArgs : EventArgs { public GSOHudControl HudControl { get; set; } }
    public delegate void HudControlMouseIntoEventHandler(object sender, HudControlMouseIntoEventArgs e);
    public class HudControlMouseOutEventArgs : EventArgs { }
    public delegate void HudControlMouseOutEventHandler(object sender, HudControlMouseOutEventArgs e);
    public class TrackPolygonEndEventArgs : EventArgs { public GSOGeoPolygon3D Polygon { get; set; } }
    public delegate void TrackPolygonEndEventHandler(object sender, TrackPolygonEndEventArgs e);
    public class TrackPolylineEndEventArgs : EventArgs { public GSOGeoPolyline3D Polyline { get; set; } }
    public delegate void TrackPolylineEndEventHandler(object sender, TrackPolylineEndEventArgs e);
    public class TrackRectEndEventArgs : EventArgs { public Point EndPos { get; set; } public GSOGeoPolygon3D Polygon { get; set; } public Point StartPos { get; set; } }
    public delegate void TrackRectEndEventHandler(object sender, TrackRectEndEventArgs e);

    public class GSOCameraState
    {
        public int Altitude { get; set; }
        public EnumAltitudeMode AltitudeMode { get; set; }
        public double Distance { get; set; } = 2e7;
        public double Heading { get; set; }
        public double Latitude { get; set; } = 31;
        public double Longitude { get; set; } = 120;
        public double Tilt { get; set; }
        internal GSOCameraState Copy() { return (GSOCameraState)MemberwiseClone(); }
    }
    public class GSOHudControl { public string Name { get; set; } }
    public class GSOHudButton : GSOHudControl
    {
        internal string ImagePath; internal Image Img; internal int OffX, OffY;
        public EnumAlign Align { get; set; }
        public bool FadeOut { get; set; }
        public bool HeightFixed { get; set; }
        public float MaxOpaque { get; set; } = 1;
        public float MinOpaque { get; set; } = 1;
        public bool Visible { get; set; } = true;
        public bool WidthFixed { get; set; }
        public void SetImage(string path)
        {
            ImagePath = path; Img = null;
            try { if (File.Exists(path)) using (Image i = Image.FromFile(path)) Img = new Bitmap(i); } catch (Exception) { }
        }
        public void SetOffset(int x, int y) { OffX = x; OffY = y; }
    }
    public class GSOControlPanel : GSOHudControl { public bool Visible { get; set; } = true; }
    public class GSOOverviewControl : GSOHudControl { public bool Visible { get; set; } }
    public class GSOScalerControl : GSOHudControl { public bool Visible { get; set; } = true; }
    public class GSOAtmosphere { public bool Visible { get; set; } = true; }
    public class GSOLatLonGrid { public bool Visible { get; set; } }
    public class GSOUnderGroundFloor { public bool Visible { get; set; } }
    public class GSORuler { public bool SpaceMeasure { get; set; } }
    public class GSOStatusBar
    {
        internal string Project; internal readonly HashSet<EnumStatusBarText> Texts = new HashSet<EnumStatusBarText>();
        public bool Visible { get; set; } = true;
        public void SetProject(string proj4) { Project = proj4; }
        public void SetTextVisible(EnumStatusBarText t, bool visible) { if (visible) Texts.Add(t); else Texts.Remove(t); }
    }
    public class GSOTrackTool
    {
        internal GSOTrackTool() { }
        internal GSOGlobe Globe;
        public GSOPolygonStyle3D PolygonStyle { get; set; } = new GSOSimplePolygonStyle3D();
        public GSOPolygonStyle3D TrackingPolygonStyle { get; set; } = new GSOSimplePolygonStyle3D();
        public EnumTrackMode TrackMode { get; set; }
        public bool VerticalLineVisible { get; set; }
        public void Clear() { if (Globe != null) { Globe.LastTrack = null; Globe.Refresh(); } }
    }
    public class GSOTerrain
    {
        internal string Path;
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class GSOTerrains
    {
        readonly List<GSOTerrain> L = new List<GSOTerrain>();
        public GSOTerrain Add(string path)
        {
            if (!File.Exists(path)) return null;
            GSOTerrain t = new GSOTerrain { Path = path, Caption = global::System.IO.Path.GetFileNameWithoutExtension(path) };
            L.Insert(0, t);
            return t;
        }
        public int Count { get { return L.Count; } set { } }
        public GSOTerrain GetTerrainByCaption(string caption) { return L.FirstOrDefault(t => t.Caption == caption); }
        public void Remove(int i) { if (i >= 0 && i < L.Count) L.RemoveAt(i); }
        public GSOTerrain this[int i] { get { return i >= 0 && i < L.Count ? L[i] : null; } set { L[i] = value; } }
    }

    public class GSOLayer
    {
        internal GSOFeatureDataset ds;
        internal GSOGlobe globe;
        string caption;
        public string Caption { get { return caption ?? (ds == null ? null : ds.Caption); } set { caption = value; } }
        public string Name { get { return ds == null ? caption : ds.Path ?? ds.Name; } set { if (ds != null) ds.Name = value; } }   // a file layer: its full path
        public GSODataset Dataset { get { return ds; } set { ds = value as GSOFeatureDataset; } }
        public bool Visible { get; set; } = true;
        public bool Editable { get; set; }
        public bool Selectable { get; set; } = true;
        public int Opaque { get; set; } = 100;
        public int MaxVisibleAltitude { get; set; }
        public int ObjectMaxVisibleDistance { get; set; }
        public int ObjectMinVisiblePixelSize { get; set; }
        public GSOStyle Style { get; set; }
        internal List<GSOFeature> Top { get { return ds == null ? new List<GSOFeature>() : ds.All; } }
        internal IEnumerable<GSOFeature> Leaves { get { return GSOFeatures.Flat(Top); } }

        public GSOFeature AddFeature(GSOFeature f) { GSOFeature r = ds == null ? null : ds.Add(f); if (globe != null) globe.Refresh(); return r; }
        public GSOFeatures GetAllFeatures() { return new GSOFeatures(Top); }
        // true: with the features inside folders instead of the folders
        public GSOFeatures GetAllFeatures(bool leaves) { return leaves ? new GSOFeatures(Leaves) : GetAllFeatures(); }
        public GSOFeature GetAt(int i) { List<GSOFeature> t = Top; return i >= 0 && i < t.Count ? t[i] : null; }
        public GSOFeature GetFeatureByID(int id) { return Leaves.FirstOrDefault(f => f.ID == id); }
        public GSOFeatures GetFeatureByName(string name, bool exact) { return new GSOFeatures(Leaves.Where(f => exact ? f.Name == name : (f.Name ?? "").Contains(name ?? ""))); }
        public GSOFeatures GetFeatureByFieldValue(string field, string value, bool exact)
        {
            return new GSOFeatures(Leaves.Where(f => { string v = f.GetFieldAsString(field); return exact ? v == value : v.Contains(value ?? ""); }));
        }
        public IEnumerable GetFeatureEnumerator() { return Leaves.ToList(); }
        public GSOFeatures GetFeaturesByIDs(int[] ids)
        {
            if (ids == null) return new GSOFeatures();
            Dictionary<int, GSOFeature> byId = new Dictionary<int, GSOFeature>();
            foreach (GSOFeature f in Leaves) if (!byId.ContainsKey(f.ID)) byId[f.ID] = f;
            return new GSOFeatures(ids.Where(byId.ContainsKey).Select(i => byId[i]));
        }
        // within: only features lying completely inside the polygon, else every feature it touches
        public GSOFeatures FindFeaturesInPolygon(GSOGeoPolygon3D polygon, bool within)
        {
            if (polygon == null || polygon.Empty) return new GSOFeatures();
            var pg = global::NetTopologySuite.Geometries.Prepared.PreparedGeometryFactory.Prepare(Geo.ToNts(polygon, Geo.Degrees));
            return new GSOFeatures(Leaves.Where(f => f.Geometry != null && !f.Geometry.Empty).Where(f =>
            {
                NG.Geometry g = Geo.ToNts(f.Geometry, Geo.Degrees);
                return within ? pg.Covers(g) : pg.Intersects(g);
            }));
        }
        public bool IsDestLayerFeatureAdd() { return globe != null && globe.DestLayerFeatureAdd == this; }
        public bool IsSameInnerObject(GSOLayer other) { return other != null && (other == this || (ds != null && other.ds == ds)); }
        public GSORect2d Bounds { get { return Box(); } set { } }
        public GSORect2d LatLonBounds { get { return Box(); } set { } }
        GSORect2d Box()
        {
            List<GSOPoint3d> pts = Leaves.Where(f => f.Geometry != null).SelectMany(f => f.Geometry.Points).ToList();
            if (pts.Count == 0) return new GSORect2d();
            return new GSORect2d(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Max(p => p.X), pts.Max(p => p.Y));
        }
        public void RemoveAllFeature() { if (ds != null) ds.Clear(); if (globe != null) globe.Refresh(); }
        public void RemoveAt(int i) { GSOFeature f = GetAt(i); if (f != null) f.Delete(); }
        public void RemoveFeatureByID(int id) { GSOFeature f = Top.FirstOrDefault(x => x.ID == id); if (f != null) f.Delete(); if (globe != null) globe.Refresh(); }
        public void Save() { if (ds != null) ds.Save(); }
        // writes the layer to a file in the format its name asks for (.kml/.lgd, .shp, .dxf)
        public void SaveAs(string path) { if (ds != null) FileIO.Write(ds, path); }
    }
    public class GSOFeatureLayer : GSOLayer { }

    public class GSOLayers
    {
        internal readonly List<GSOLayer> L = new List<GSOLayer>();
        internal GSOGlobe globe;
        internal GSOLayer[] Snapshot { get { lock (L) return L.ToArray(); } }
        // a new layer goes on top, at index 0
        public void Add(GSOLayer layer) { if (layer == null) return; layer.globe = globe; lock (L) L.Insert(0, layer); globe.Refresh(); }
        public GSOLayer Add(GSODataset ds)
        {
            GSOFeatureDataset fd = ds as GSOFeatureDataset;
            if (fd == null) return null;
            GSOLayer l = new GSOFeatureLayer { ds = fd };
            Add(l);
            return l;
        }
        // a layer file: .lgd/.kml (created empty when missing), .shp, .dxf; null if it cannot be read
        public GSOLayer Add(string path)
        {
            GSOFeatureDataset ds = globe.DataManager.OpenFile(path);
            if (ds == null) return null;
            GSOLayer l = FileIO.IsKml(path) ? new GSOLayer { ds = ds } : new GSOFeatureLayer { ds = ds };
            Add(l);
            return l;
        }
        public int Count { get { lock (L) return L.Count; } set { } }
        public GSOLayer GetLayerByCaption(string caption) { return Snapshot.FirstOrDefault(l => l.Caption == caption); }
        public void MoveDown(int i) { lock (L) if (i >= 0 && i + 1 < L.Count) { GSOLayer l = L[i]; L[i] = L[i + 1]; L[i + 1] = l; } globe.Refresh(); }
        public void MoveTo(int from, int to)
        {
            lock (L)
            {
                if (from < 0 || from >= L.Count) return;
                GSOLayer l = L[from]; L.RemoveAt(from);
                L.Insert(Math.Max(0, Math.Min(to, L.Count)), l);
            }
            globe.Refresh();
        }
        public void Remove(GSOLayer layer) { lock (L) L.Remove(layer); globe.Refresh(); }
        public void Remove(int i) { lock (L) if (i >= 0 && i < L.Count) L.RemoveAt(i); globe.Refresh(); }
        public GSOLayer this[int i] { get { lock (L) return i >= 0 && i < L.Count ? L[i] : null; } set { lock (L) L[i] = value; } }
        public GSOLayer this[string caption] { get { return Snapshot.FirstOrDefault(l => l.Caption == caption) ?? Snapshot.FirstOrDefault(l => l.Name == caption); } set { } }
    }

    public class GSODataManager
    {
        readonly List<GSODataSource> L = new List<GSODataSource>();
        GSODataSource files;
        public int DataSourceCount { get { lock (L) return L.Count; } set { } }
        public GSODataSource this[int i] { get { lock (L) return i >= 0 && i < L.Count ? L[i] : null; } set { } }
        public void DeleteDataSourceByName(string name) { lock (L) L.RemoveAll(s => s.Name == name); }
        // the MariaDB database "host/db" (the Oracle service name is the database); null when it cannot be opened.
        // A source already open for the same database and user is answered again.
        public GSODataSource OpenOracleDataSource(string hostDb, string p1, string p2, string user, string pwd)
        {
            lock (L)
            {
                GSODataSource open = L.FirstOrDefault(x => x.Conn != null && x.Name == hostDb && x.User == user);
                if (open != null) return open;
            }
            GSODataSource s = Db.Open(hostDb, user, pwd);
            if (s != null) lock (L) L.Add(s);
            return s;
        }
        public GSODataset AddFileDataset(string path) { return OpenFile(path); }
        internal GSOFeatureDataset OpenFile(string path)
        {
            lock (L)
                if (files == null) { files = new GSODataSource { Name = "files" }; L.Add(files); }
            GSOFeatureDataset d = FileIO.Open(path, files);
            if (d != null) lock (files.L) files.L.Add(d);
            return d;
        }
    }

    public class GSOAnalysis3D
    {
        // the plan (horizontal) distance of two centre lines at their closest approach; out: the two points there
        public double ComputeHorizonDistance(GSOGeoPolyline3D a, GSOGeoPolyline3D b, out GSOPoint3d pa, out GSOPoint3d pb, out GSOPoint3d sideA, out GSOPoint3d sideB, bool p6)
        {
            double la, lb;
            double d = Geo.Closest(a, b, 2, out pa, out pb, out la, out lb);
            sideA = pa; sideB = pb;
            return d;
        }
        // the height difference of two centre lines where they come closest in plan; out: the two points and the
        // vertical line between them
        public double ComputeVerticalDistance(GSOGeoPolyline3D a, GSOGeoPolyline3D b, out GSOPoint3d pa, out GSOPoint3d pb, out GSOPoint3d top, out GSOPoint3d bottom, bool p6)
        {
            double la, lb;
            double d = Geo.Closest(a, b, 2, out pa, out pb, out la, out lb);
            top = pa; bottom = new GSOPoint3d(pa.X, pa.Y, pb.Z);
            return d < 0 ? -1 : Math.Abs(pa.Z - pb.Z);
        }
        // the distance of two lines in space (at a crossing in plan: the height difference there); out: the nearest
        // points and their distances along each line
        public double ComputeTwoGeoPolylineDistance(GSOGeoPolyline3D a, GSOGeoPolyline3D b, out GSOPoint3d pa, out GSOPoint3d pb, out double alongA, out double alongB, bool p6, bool p7, double p8)
        {
            double d = Geo.Closest(a, b, 2, out pa, out pb, out alongA, out alongB);
            if (d < 0) return -1;
            if (d < 0.001) return Math.Abs(pa.Z - pb.Z);
            return Geo.Closest(a, b, 3, out pa, out pb, out alongA, out alongB);
        }
    }

    public class GSOBalloon
    {
        internal readonly IntPtr Owner; ToolTip tip; bool shown;
        public GSOBalloon(IntPtr owner) { Owner = owner; }
        public string CacheFilePath { get; set; }
        public bool EscapeSequencesEnabled { get; set; }
        public bool HyperlinkEnabled { get; set; }
        public int MaxWidth { get; set; }
        public int Opaque { get; set; }
        internal EnumToolTipDirection Direction; internal readonly Dictionary<int, int> Sizes = new Dictionary<int, int>();
        public void SetDirection(EnumToolTipDirection d) { Direction = d; }
        public void SetShadow(int a, int b, int c, bool d, int e, int f) { }
        public void SetSize(EnumSizeIndex i, int v) { Sizes[(int)i] = v; }
        public bool IsVisible() { return shown; }
        // the text shows as a plain tooltip at (x, y) in the owner window (the globe control)
        public void ShowBalloon(int x, int y, string text) { shown = Tip.Show(Owner, ref tip, x, y, text, 4000); }
        public void HideBalloon() { Tip.Hide(Owner, tip); shown = false; }
    }
    public class GSOBalloonEx
    {
        internal readonly IntPtr Owner; ToolTip tip; bool shown;
        public GSOBalloonEx(IntPtr owner) { Owner = owner; }
        public int Opaque { get; set; }
        internal EnumBkColorTypeEx BkType; internal readonly Dictionary<int, int> Sizes = new Dictionary<int, int>();
        public void SetBorder(Color c, int w, int r) { }
        public void SetColorBkType(EnumBkColorTypeEx t) { BkType = t; }
        public void SetSize(EnumSizeIndexEx i, int v) { Sizes[(int)i] = v; }
        public bool IsVisible() { return shown; }
        public void ShowBalloon(int x, int y, string text) { shown = Tip.Show(Owner, ref tip, x, y, PlainText(text), 0); }
        public void HideBalloon() { Tip.Hide(Owner, tip); shown = false; }
        // the balloon's HTML as text: a line per table row, cells apart, tags dropped, entities decoded
        internal static string PlainText(string html)
        {
            string s = Regex.Replace(html ?? "", @"</tr\s*>|<br\s*/?>|</p\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]\s*>", "   ", RegexOptions.IgnoreCase);
            s = WebUtility.HtmlDecode(Regex.Replace(s, "<[^>]*>", ""));
            return string.Join("\n", s.Split('\n').Select(l => l.Trim()).Where(l => l != ""));
        }
    }
    static class Tip
    {
        // duration in milliseconds, 0: until hidden
        internal static bool Show(IntPtr owner, ref ToolTip tip, int x, int y, string text, int duration)
        {
            Control c = Control.FromHandle(owner);
            if (c == null) return false;
            if (tip == null) tip = new ToolTip();
            if (duration > 0) tip.Show(text ?? "", c, x + 8, y + 8, duration); else tip.Show(text ?? "", c, x + 8, y + 8);
            return true;
        }
        internal static void Hide(IntPtr owner, ToolTip tip)
        {
            Control c = Control.FromHandle(owner);
            if (c != null && tip != null) tip.Hide(c);
        }
    }
}
