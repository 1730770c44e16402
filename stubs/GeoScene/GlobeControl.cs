// Stand-in for the GeoScene globe engine (no 3D, no renderer): GSOGlobe and GSOGlobeControl. The control is a
// plain WinForms control drawing the visible layers as a flat top-down sketch of the camera's area. Dragging pans,
// the wheel zooms; a click selects the feature under the mouse and raises FeatureMouseClickEvent; in the tracking
// actions clicks collect points and a double-click ends the track (TrackPolyline/Polygon/RectEndEvent, or the
// drawn geometry goes to DestLayerFeatureAdd for the Add* actions). HUD buttons are small clickable boxes.
namespace GeoScene.Globe
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Drawing;
    using global::System.Drawing.Drawing2D;
    using global::System.Linq;
    using global::System.Windows.Forms;
    using global::GeoScene.Data;
    using global::GeoScene.Engine;

    public class GSOGlobe
    {
        internal readonly GSOGlobeControl Ctl;
        internal GSOCameraState Cam = new GSOCameraState();
        internal readonly List<KeyValuePair<GSOFeature, GSOLayer>> Sel = new List<KeyValuePair<GSOFeature, GSOLayer>>();
        internal readonly List<GSOHudControl> Huds = new List<GSOHudControl>();
        internal readonly Dictionary<string, GSOGeoPit> Pits = new Dictionary<string, GSOGeoPit>();
        internal readonly List<GSOPoint3d> Tracking = new List<GSOPoint3d>();
        internal GSOGeometry LastTrack;
        internal string Server; internal int ServerPort;
        readonly Stack<KeyValuePair<GSOLayer, GSOFeature>> undo = new Stack<KeyValuePair<GSOLayer, GSOFeature>>(), redo = new Stack<KeyValuePair<GSOLayer, GSOFeature>>();
        EnumAction3D action;

        internal GSOGlobe(GSOGlobeControl ctl)
        {
            Ctl = ctl;
            Layers = new GSOLayers { globe = this };
            GSOFeatureDataset mem = new GSOFeatureDataset { Name = "MemoryLayer", Caption = "MemoryLayer", Loaded = true, OpenSchema = true, DataSource = new GSODataSource { Name = "memory" } };
            MemoryLayer = new GSOLayer { ds = mem, globe = this };
            TrackPolygonTool = new GSOTrackTool { Globe = this }; TrackPolylineTool = new GSOTrackTool { Globe = this }; TrackRectTool = new GSOTrackTool { Globe = this };
        }
        public EnumAction3D Action { get { return action; } set { action = value; Tracking.Clear(); Refresh(); } }
        public GSOLayers Layers { get; set; }
        public GSOLayer MemoryLayer { get; set; }
        public GSOLayer DestLayerFeatureAdd { get; set; }
        public GSODataManager DataManager { get; set; } = new GSODataManager();
        public GSOAnalysis3D Analysis3D { get; set; } = new GSOAnalysis3D();
        public GSOTerrains Terrains { get; set; } = new GSOTerrains();
        public GSOTrackTool TrackPolygonTool { get; set; }
        public GSOTrackTool TrackPolylineTool { get; set; }
        public GSOTrackTool TrackRectTool { get; set; }
        public GSORuler AreaRuler { get; set; } = new GSORuler();
        public GSORuler DistanceRuler { get; set; } = new GSORuler();
        public GSOAtmosphere Atmosphere { get; set; } = new GSOAtmosphere();
        public GSOLatLonGrid LatLonGrid { get; set; } = new GSOLatLonGrid();
        public GSOStatusBar StatusBar { get; set; } = new GSOStatusBar();
        public GSOUnderGroundFloor UnderGroundFloor { get; set; } = new GSOUnderGroundFloor();
        public GSOControlPanel ControlPanel { get; set; } = new GSOControlPanel();
        public GSOOverviewControl OverviewControl { get; set; } = new GSOOverviewControl();
        public GSOScalerControl ScalerControl { get; set; } = new GSOScalerControl();
        public bool Antialiasing { get; set; }
        public EnumCameraMode CameraMode { get; set; }
        public int CurFlyID { get; set; }
        public bool EditSnapObject { get; set; }
        public bool FeatureMouseOverEnable { get; set; } = true;
        public double FlyAlongLineRotateSpeed { get; set; }
        public double FlyAlongLineSpeed { get; set; }
        public int FlyToPointSpeed { get; set; }
        public int GroundOpaque { get; set; } = 100;
        public bool IsReleaseMemOutOfView { get; set; }
        public int MaxUserBackgroundAlt { get; set; }
        public int MinModelVisibleSize { get; set; }
        public bool ModelUseLighting { get; set; }
        public bool MouseRoamingEnable { get; set; } = true;
        public Color UserBackgroundColor { get; set; }
        public bool UserBackgroundColorValid { get; set; }

        public void Refresh()
        {
            if (Ctl == null || Ctl.IsDisposed) return;
            if (!Ctl.InvokeRequired) Ctl.Invalidate();
            else if (Ctl.IsHandleCreated) Ctl.BeginInvoke(new MethodInvoker(Ctl.Invalidate));
        }
        public void AddHudControl(GSOHudControl c) { if (c != null && !Huds.Contains(c)) Huds.Add(c); Refresh(); }
        public void AddPit(string name, GSOGeoPit pit) { Pits[name ?? ""] = pit; Refresh(); }
        public void RemoveAllPits() { Pits.Clear(); Refresh(); }
        /// <summary>
        /// In this stub ConnectServer only records the address and port and ignores the user and
        /// password, so no connection is made, while GeoScene's globe connects to the server.
        /// </summary>
        public void ConnectServer(string address, int port, string user, string pwd) { Server = address; ServerPort = port; }
        // a pipe between the nearest ends of the first two selected pipes, into the first one's layer with its style and fields
        public void InsertJointPipeline(bool on)
        {
            var pipes = Sel.Where(s => s.Value != null && s.Key.Geometry is GSOGeoPolyline3D && !s.Key.Geometry.Empty).Take(2).ToList();
            if (pipes.Count < 2) return;
            Func<GSOGeometry, GSOPoint3d[]> ends = g => new[] { g.P.First(p => p.Count > 0).L.First(), g.P.Last(p => p.Count > 0).L.Last() };
            GSOPoint3d[] a = ends(pipes[0].Key.Geometry), b = ends(pipes[1].Key.Geometry);
            var pair = a.SelectMany(p => b.Select(q => new[] { p, q })).OrderBy(pq => Geo.Dist(pq[0], pq[1], Geo.R, true)).First();
            GSOFeature joint = pipes[0].Key.Clone();
            joint.ID = 0;
            joint.Geometry.P = new List<GSOPoint3ds> { new GSOPoint3ds() };
            foreach (GSOPoint3d p in pair) joint.Geometry.P[0].Add(p);
            pipes[0].Value.AddFeature(joint);
        }
        public void ClearAnalysis() { LastTrack = null; Tracking.Clear(); Refresh(); }
        public void ClearMeasure() { ClearAnalysis(); }
        public void ClearLastTrackPolygon() { if (LastTrack is GSOGeoPolygon3D) LastTrack = null; Refresh(); }
        public void ClearLastTrackPolyline() { if (LastTrack is GSOGeoPolyline3D) LastTrack = null; Refresh(); }

        // edit history: deleted features come back with UnDoEdit and go again with ReDoEdit
        public void AddToEditHistroy(GSOLayer layer, GSOFeature f, EnumEditType type)
        {
            if (layer == null || f == null) return;
            undo.Push(new KeyValuePair<GSOLayer, GSOFeature>(layer, f.Clone())); redo.Clear();
        }
        public void UnDoEdit()
        {
            if (undo.Count == 0) return;
            var e = undo.Pop();
            redo.Push(new KeyValuePair<GSOLayer, GSOFeature>(e.Key, e.Key.AddFeature(e.Value.Clone())));
        }
        public void ReDoEdit()
        {
            if (redo.Count == 0) return;
            var e = redo.Pop();
            undo.Push(new KeyValuePair<GSOLayer, GSOFeature>(e.Key, e.Value.Clone()));
            e.Value.Delete(); Refresh();
        }

        // camera
        public GSOCameraState CameraState { get { return Cam.Copy(); } set { JumpToCameraState(value); } }
        public void JumpToCameraState(GSOCameraState c)
        {
            if (c == null) return;
            bool same = c.Longitude == Cam.Longitude && c.Latitude == Cam.Latitude && c.Distance == Cam.Distance;
            Cam = c.Copy();
            if (!same) Refresh();
        }
        void Look(double lon, double lat, double distance)
        {
            GSOCameraState c = Cam.Copy();
            c.Longitude = lon; c.Latitude = lat; c.Distance = Math.Max(distance, 20);
            JumpToCameraState(c);
        }
        public void JumpToPosition(GSOPoint3d p, EnumAltitudeMode mode, int distance) { Look(p.X, p.Y, distance); }
        /// <summary>
        /// The Fly* methods here move the camera at once, as the Jump* methods do, and ignore the
        /// altitude mode, whereas GeoScene flies the camera there over time.
        /// </summary>
        public void FlyToPosition(GSOPoint3d p, EnumAltitudeMode mode) { Look(p.X, p.Y, Cam.Distance > 1e6 ? 3000 : Cam.Distance); }
        public void FlyToPosition(GSOPoint3d p, EnumAltitudeMode mode, int heading, int tilt, int distance) { Look(p.X, p.Y, distance); }
        public void JumpToFeature(GSOFeature f, double distance) { ToFeature(f, distance); }
        public void FlyToFeature(GSOFeature f) { ToFeature(f, 0); }
        public void FlyToFeature(GSOFeature f, int heading, int tilt, int distance) { ToFeature(f, distance); }
        void ToFeature(GSOFeature f, double distance)
        {
            if (f == null || f.Geometry == null || f.Geometry.Empty) return;
            GSORect2d b = f.Geometry.Box;
            double ext = Math.Max(Geo.Dist(new GSOPoint3d(b.MinX, b.MinY, 0), new GSOPoint3d(b.MaxX, b.MaxY, 0), Geo.R, false) * 1.5, 100);
            Look(b.Center.X, b.Center.Y, Math.Max(distance, ext));
        }
        /// <summary>
        /// These fly-around and fly-along methods have empty bodies in this stub, so the camera
        /// never moves, unlike GeoScene, which animates the camera along the requested path.
        /// </summary>
        public void FlyAroundCenter(int speed, EnumFlyRepeatValueType t) { }
        public void FlyAroundEye(int speed, EnumFlyRepeatValueType t) { }
        public void FlyEyeAlongWithLine(GSOGeoPolyline3D line, double p1, int p2, bool p3, int p4, bool p5) { }

        // screen <-> scene
        double Mpp { get { return Math.Max(Cam.Distance, 1) / Math.Max(Ctl.ClientSize.Width, 1); } }
        double Ky { get { return Geo.R * Math.PI / 180; } }
        double Kx { get { return Ky * Math.Max(0.01, Math.Cos(Cam.Latitude * Math.PI / 180)); } }
        internal PointF ToScreen(double lon, double lat)
        {
            double x = Ctl.ClientSize.Width / 2.0 + (lon - Cam.Longitude) * Kx / Mpp, y = Ctl.ClientSize.Height / 2.0 - (lat - Cam.Latitude) * Ky / Mpp;
            return new PointF((float)Math.Max(-1e6, Math.Min(1e6, x)), (float)Math.Max(-1e6, Math.Min(1e6, y)));
        }
        public GSOPoint3d ScreenToScene(int x, int y)
        {
            return new GSOPoint3d(Cam.Longitude + (x - Ctl.ClientSize.Width / 2.0) * Mpp / Kx, Cam.Latitude - (y - Ctl.ClientSize.Height / 2.0) * Mpp / Ky, 0);
        }
        // 8: moves the selected features by the dragged longitude/latitude, 9: raises them by the upward drag (metres
        // of the view), 10: turns them about their centre by the angle the drag sweeps round it
        internal void Transform(int mode, Point from, Point to)
        {
            GSOPoint3d a = ScreenToScene(from.X, from.Y), b = ScreenToScene(to.X, to.Y);
            foreach (GSOFeature f in Sel.Select(s => s.Key).Where(f => f.Geometry != null && !f.Geometry.Empty))
            {
                GSOGeometry g = f.Geometry;
                if (mode == 8) g.Move(b.X - a.X, b.Y - a.Y, 0);
                else if (mode == 9) g.Move(0, 0, (from.Y - to.Y) * Mpp);
                else
                {
                    GSOPoint3d c = g.GeoCenterPoint;
                    PointF cs = ToScreen(c.X, c.Y);
                    double turn = Math.Atan2(cs.Y - to.Y, to.X - cs.X) - Math.Atan2(cs.Y - from.Y, from.X - cs.X);
                    double cos = Math.Cos(turn), sin = Math.Sin(turn);
                    Geo.Frame plane = new Geo.Frame(c.X, c.Y);   // metres about the centre
                    foreach (GSOPoint3ds part in g.P)
                        for (int i = 0; i < part.L.Count; i++)
                        {
                            var q = plane.To(part.L[i]);
                            part.L[i] = plane.From(new global::NetTopologySuite.Geometries.Coordinate(q.X * cos - q.Y * sin, q.X * sin + q.Y * cos), part.L[i].Z);
                        }
                    if (g is GSOGeoModel) ((GSOGeoModel)g).RotateZ += turn * 180 / Math.PI;
                }
            }
            Refresh();
        }
        internal void Pan(int dx, int dy) { Look(Cam.Longitude - dx * Mpp / Kx, Cam.Latitude + dy * Mpp / Ky, Cam.Distance); }
        internal void Zoom(int x, int y, double factor)
        {
            GSOPoint3d p = ScreenToScene(x, y);
            double d = Math.Min(4e7, Math.Max(5, Cam.Distance * factor)), k = d / Cam.Distance;
            Look(p.X + (Cam.Longitude - p.X) * k, p.Y + (Cam.Latitude - p.Y) * k, d);
        }
        internal RectangleF View
        {
            get
            {
                GSOPoint3d a = ScreenToScene(0, 0), b = ScreenToScene(Ctl.ClientSize.Width, Ctl.ClientSize.Height);
                return RectangleF.FromLTRB((float)a.X, (float)b.Y, (float)b.X, (float)a.Y);
            }
        }
        // no terrain is read, so the ground is at height 0
        public double GetZ(double lon, double lat) { return 0; }

        // picking: points and lines before polygons, top layer first
        internal IEnumerable<GSOLayer> Pickable { get { return new[] { MemoryLayer }.Concat(Layers.Snapshot).Where(l => l.Visible && l.Selectable); } }
        internal GSOFeature Hit(int x, int y, out GSOLayer layer, out GSOPoint3d at)
        {
            layer = null; at = new GSOPoint3d();
            GSOFeature best = null; double bestD = double.MaxValue; bool bestArea = true;
            GSOPoint3d s = ScreenToScene(x, y);
            double tx = 7 * Mpp / Kx, ty = 7 * Mpp / Ky;
            foreach (GSOLayer l in Pickable)
                foreach (GSOFeature f in l.Leaves)
                {
                    if (!f.Visible || f.Geometry == null || f.Geometry.Empty) continue;
                    GSORect2d b = f.Geometry.Box;
                    if (s.X < b.MinX - tx || s.X > b.MaxX + tx || s.Y < b.MinY - ty || s.Y > b.MaxY + ty) continue;
                    bool area; GSOPoint3d p;
                    double d = PixelDistance(f.Geometry, x, y, out area, out p);
                    if (d > 6) continue;
                    if (best == null || (bestArea && !area) || (area == bestArea && d < bestD - 0.5))
                    { best = f; bestD = d; bestArea = area; layer = l; at = p; }
                }
            return best;
        }
        double PixelDistance(GSOGeometry g, int x, int y, out bool area, out GSOPoint3d at)
        {
            area = g is GSOGeoPolygon3D || g is GSOGeoPit;
            at = g.Pos;
            double best = double.MaxValue;
            foreach (GSOPoint3ds part in g.P)
            {
                int n = part.Count;
                for (int i = 0; i < n; i++)
                {
                    GSOPoint3d a = part[i], b = part[(i + 1) % n];
                    if (!area && i == n - 1) b = a;
                    PointF pa = ToScreen(a.X, a.Y), pb = ToScreen(b.X, b.Y);
                    double dx = pb.X - pa.X, dy = pb.Y - pa.Y, len = dx * dx + dy * dy;
                    double t = len > 0 ? Math.Max(0, Math.Min(1, ((x - pa.X) * dx + (y - pa.Y) * dy) / len)) : 0;
                    double d = Math.Sqrt(Math.Pow(pa.X + t * dx - x, 2) + Math.Pow(pa.Y + t * dy - y, 2));
                    if (d < best) { best = d; at = Geo.Lerp(a, b, t); }
                }
            }
            if (area && best > 0)
            {
                GSOPoint3d s = ScreenToScene(x, y);
                var pt = Geo.F.CreatePoint(new global::NetTopologySuite.Geometries.Coordinate(s.X, s.Y));
                if (Geo.ToNts(g, Geo.Degrees).Contains(pt)) { best = 0; at = new GSOPoint3d(s.X, s.Y, g.Points.First().Z); }
            }
            return best;
        }
        public GSOFeature HitTest(int x, int y, out GSOLayer layer, out GSOPoint3d at, bool p4, bool p5, int p6) { return Hit(x, y, out layer, out at); }

        // selection
        public int SelObjectCount { get { return Sel.Count; } set { } }
        public void GetSelectObject(int i, out GSOFeature f, out GSOLayer layer)
        {
            f = null; layer = null;
            if (i >= 0 && i < Sel.Count) { f = Sel[i].Key; layer = Sel[i].Value; }
        }
        public GSOFeature SelectedObject
        {
            get { return Sel.Count > 0 ? Sel[0].Key : null; }
            set
            {
                Sel.Clear();
                if (value != null) Sel.Add(new KeyValuePair<GSOFeature, GSOLayer>(value, Pickable.Concat(Layers.Snapshot).FirstOrDefault(l => l.Leaves.Contains(value))));
                Refresh();
            }
        }
        public GSOLayer SelectedObjectLayer { get { return Sel.Count > 0 ? Sel[0].Value : null; } set { } }
        internal void Select(GSOFeature f, GSOLayer l, bool add)
        {
            if (!add) Sel.Clear();
            if (f != null && !Sel.Any(s => s.Key == f)) Sel.Add(new KeyValuePair<GSOFeature, GSOLayer>(f, l));
            Refresh();
        }
    }

    public class GSOGlobeControl : UserControl
    {
        public event AfterNetLayerAddEventHandler AfterNetLayerAddEvent;
        public event BeforeSceneRenderEventHandler BeforeSceneRenderEvent;
        public event CameraBeginMoveEventHandler CameraBeginMoveEvent;
        public event FeatureMouseClickEventHandler FeatureMouseClickEvent;
        public event FeatureMouseHoverEventHandler FeatureMouseHoverEvent;
        public event HudControlMouseDownEventHandler HudControlMouseDownEvent;
        public event HudControlMouseIntoEventHandler HudControlMouseIntoEvent;
        public event HudControlMouseOutEventHandler HudControlMouseOutEvent;
        public event TrackPolygonEndEventHandler TrackPolygonEndEvent;
        public event TrackPolylineEndEventHandler TrackPolylineEndEvent;
        public event TrackRectEndEventHandler TrackRectEndEvent;
        public GSOGlobe Globe { get; set; }

        Point down, mouse; bool dragging, pressed, dragged;
        GSOHudControl overHud; GSOFeature overFeature;
        Brush labelBrush = Brushes.White;   // label text stands out against the colour the view is cleared to

        public GSOGlobeControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.FromArgb(18, 30, 48);
            Globe = new GSOGlobe(this);
        }
        public void ImmediatelyRefresh() { Refresh(); }
        /// <summary>
        /// SwapBuffer does nothing in this stub; the control draws only through WinForms painting,
        /// whereas GeoScene presents its rendered 3D frame.
        /// </summary>
        public void SwapBuffer() { }
        int Mode { get { return (int)Globe.Action; } }   // 0 idle, 1 pick, 2 polyline, 3 polygon, 4 rect, 5 add line, 6 add polygon, 7 add point

        // ---- drawing ----
        static Color LayerColor(GSOLayer l) { int h = (l.Caption ?? "").Aggregate(17, (a, c) => a * 31 + c) & 0xffffff; return Color.FromArgb(255, 80 + (h & 0x7f), 80 + ((h >> 8) & 0x7f), 80 + ((h >> 16) & 0x7f)); }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (BeforeSceneRenderEvent != null) BeforeSceneRenderEvent(this, new BeforeSceneRenderEventArgs());
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Color ground = Globe.UserBackgroundColorValid ? Globe.UserBackgroundColor : BackColor;
            g.Clear(ground);
            labelBrush = ground.GetBrightness() > 0.5 ? Brushes.Black : Brushes.White;
            if (Globe.LatLonGrid.Visible) DrawGrid(g);
            RectangleF view = Globe.View;
            HashSet<GSOFeature> sel = new HashSet<GSOFeature>(Globe.Sel.Select(s => s.Key));
            foreach (GSOLayer l in Globe.Layers.Snapshot.Reverse().Concat(new[] { Globe.MemoryLayer }))
            {
                if (!l.Visible) continue;
                Color lc = LayerColor(l);
                foreach (GSOFeature f in l.Leaves)
                {
                    if (!f.Visible || f.Geometry == null || f.Geometry.Empty) continue;
                    GSORect2d b = f.Geometry.Box;
                    if (b.MaxX < view.Left || b.MinX > view.Right || b.MaxY < view.Top || b.MinY > view.Bottom) continue;
                    try { Draw(g, f.Geometry, lc, f.HighLight ? Color.Red : sel.Contains(f) ? Color.Cyan : Color.Empty, f.Label != null ? f.Label.Text : null); }
                    catch (Exception) { }   // a shape the sketch cannot draw is left out
                }
            }
            foreach (GSOGeoPit pit in Globe.Pits.Values) if (pit != null) Draw(g, pit, Color.SaddleBrown, Color.Empty, null);
            if (Globe.LastTrack != null) Draw(g, Globe.LastTrack, Color.Orange, Color.Empty, Measure(Globe.LastTrack));
            if (Globe.Tracking.Count > 0)
            {
                List<PointF> pts = Globe.Tracking.Select(p => Globe.ToScreen(p.X, p.Y)).ToList();
                pts.Add(mouse);
                using (Pen pen = new Pen(Color.Orange, 2) { DashStyle = DashStyle.Dash })
                {
                    if (Mode == 4) { RectangleF r = Rect(pts[0], mouse); g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height); }
                    else { if (Mode == 3 || Mode == 6) pts.Add(pts[0]); if (pts.Count > 1) g.DrawLines(pen, pts.ToArray()); }
                }
            }
            foreach (GSOHudButton h in Globe.Huds.OfType<GSOHudButton>().Where(x => x.Visible))
            {
                Rectangle r = HudRect(h);
                if (h.Img != null) g.DrawImage(h.Img, r);
                else
                {
                    g.FillRectangle(Brushes.DimGray, r); g.DrawRectangle(Pens.White, r);
                    g.DrawString(h.Name ?? "", Font, Brushes.White, r.X + 3, r.Y + 6);
                }
            }
            if (Globe.StatusBar.Visible)
            {
                GSOPoint3d m = Globe.ScreenToScene(mouse.X, mouse.Y);
                string s = string.Format("经度 {0:0.000000}  纬度 {1:0.000000}  视距 {2:0} m", m.X, m.Y, Globe.Cam.Distance);
                g.FillRectangle(new SolidBrush(Color.FromArgb(140, Color.Black)), 0, ClientSize.Height - 20, ClientSize.Width, 20);
                g.DrawString(s, Font, Brushes.White, 4, ClientSize.Height - 17);
            }
            base.OnPaint(e);
        }
        static string Measure(GSOGeometry g)
        {
            if (g is GSOGeoPolyline3D) return ((GSOGeoPolyline3D)g).GetSpaceLength(true).ToString("0.00") + " m";
            if (g is GSOGeoPolygon3D) return ((GSOGeoPolygon3D)g).Area.ToString("0.00") + " m²";
            return null;
        }
        static RectangleF Rect(PointF a, PointF b) { return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y)); }
        void DrawGrid(Graphics g)
        {
            RectangleF v = Globe.View;
            double step = Math.Pow(10, Math.Floor(Math.Log10(Math.Max(v.Width, 1e-6))));
            using (Pen p = new Pen(Color.FromArgb(60, Color.White)))
            {
                for (double x = Math.Floor(v.Left / step) * step; x <= v.Right; x += step) { PointF a = Globe.ToScreen(x, v.Top), b = Globe.ToScreen(x, v.Bottom); g.DrawLine(p, a, b); }
                for (double y = Math.Floor(v.Top / step) * step; y <= v.Bottom; y += step) { PointF a = Globe.ToScreen(v.Left, y), b = Globe.ToScreen(v.Right, y); g.DrawLine(p, a, b); }
            }
        }
        void Draw(Graphics g, GSOGeometry geo, Color layerColor, Color mark, string label)
        {
            GSOStyle st = geo.Style;
            Color c = layerColor; float w = 2;
            if (st is GSOPipeLineStyle3D) { if (double.IsNaN(((GSOPipeLineStyle3D)st).Derived)) c = ((GSOPipeLineStyle3D)st).LineColor; w = 3; }
            else if (st is GSOSimpleLineStyle3D) { c = ((GSOSimpleLineStyle3D)st).LineColor; w = (float)Math.Max(1, Math.Min(8, ((GSOSimpleLineStyle3D)st).LineWidth)); }
            else if (st is GSOExtendSectionLineStyle3D) { c = ((GSOExtendSectionLineStyle3D)st).LineColor; w = 3; }
            if (c.A < 60) c = Color.FromArgb(255, c);
            PointF at;
            if (geo is GSOGeoPolyline3D || geo is GSOGeoPolygon3D || geo is GSOGeoPit)
            {
                bool area = !(geo is GSOGeoPolyline3D);
                using (Pen pen = new Pen(mark.IsEmpty ? c : mark, mark.IsEmpty ? w : w + 2))
                    foreach (GSOPoint3ds part in geo.P)
                    {
                        PointF[] pts = part.L.Select(p => Globe.ToScreen(p.X, p.Y)).ToArray();
                        if (pts.Length == 0) continue;
                        if (area && pts.Length > 2)
                        {
                            Color fill = st is GSOSimplePolygonStyle3D ? ((GSOSimplePolygonStyle3D)st).FillColor : Color.FromArgb(60, c);
                            using (SolidBrush br = new SolidBrush(Color.FromArgb(Math.Min((int)fill.A, 120), fill))) g.FillPolygon(br, pts);
                            g.DrawPolygon(pen, pts);
                        }
                        else if (pts.Length > 1) g.DrawLines(pen, pts);
                        else g.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                    }
                GSOPoint3d ct = geo.GeoCenterPoint;
                at = Globe.ToScreen(ct.X, ct.Y);
                if (geo is GSOGeoPolygon3D && ((GSOGeoPolygon3D)geo).Label != null) label = label ?? ((GSOGeoPolygon3D)geo).Label.Text;
            }
            else
            {
                at = Globe.ToScreen(geo.Pos.X, geo.Pos.Y);
                using (SolidBrush br = new SolidBrush(mark.IsEmpty ? c : mark))
                    if (geo is GSOGeoModel) g.FillRectangle(br, at.X - 4, at.Y - 4, 8, 8);
                    else g.FillEllipse(br, at.X - 4, at.Y - 4, 8, 8);
                if (geo is GSOGeoMarker) label = label ?? ((GSOGeoMarker)geo).Text;
            }
            if (!string.IsNullOrEmpty(label)) g.DrawString(label, Font, labelBrush, at.X + 6, at.Y - 6);
        }
        Rectangle HudRect(GSOHudButton h)
        {
            Size s = h.Img != null ? new Size(Math.Min(h.Img.Width, 400), Math.Min(h.Img.Height, 400)) : new Size(28, 28);
            int W = ClientSize.Width, H = ClientSize.Height;
            switch (h.Align)
            {
                case EnumAlign.MiddleRight: return new Rectangle(new Point(W - s.Width - h.OffX, (H - s.Height) / 2 + h.OffY), s);
                case EnumAlign.BottomRight: return new Rectangle(new Point(W - s.Width - h.OffX, H - s.Height - h.OffY), s);
                case EnumAlign.Center: return new Rectangle(new Point((W - s.Width) / 2 + h.OffX, (H - s.Height) / 2 + h.OffY), s);
                default: return new Rectangle(new Point(h.OffX, h.OffY), s);
            }
        }
        GSOHudControl HudAt(Point p) { return Globe.Huds.OfType<GSOHudButton>().LastOrDefault(h => h.Visible && HudRect(h).Contains(p)); }

        // ---- mouse ----
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            down = e.Location; pressed = e.Button == MouseButtons.Left; dragging = dragged = false;
            GSOHudControl hud = e.Button == MouseButtons.Left ? HudAt(e.Location) : null;
            if (hud != null) { pressed = false; if (HudControlMouseDownEvent != null) HudControlMouseDownEvent(this, new HudControlMouseDownEventArgs { HudControl = hud }); }
            base.OnMouseDown(e);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            mouse = e.Location;
            bool edit = Mode >= 8 && Mode <= 10 && Globe.Sel.Count > 0;
            if (pressed && (Globe.MouseRoamingEnable || edit) && (Math.Abs(e.X - down.X) > 3 || Math.Abs(e.Y - down.Y) > 3 || dragging))
            {
                if (!dragging && !edit && CameraBeginMoveEvent != null) CameraBeginMoveEvent(this, new CameraBeginMoveEventArgs());
                dragging = dragged = true;
                if (edit) Globe.Transform(Mode, down, e.Location); else Globe.Pan(e.X - down.X, e.Y - down.Y);
                down = e.Location;
            }
            GSOHudControl hud = HudAt(e.Location);
            if (hud != overHud)
            {
                if (overHud != null && HudControlMouseOutEvent != null) HudControlMouseOutEvent(this, new HudControlMouseOutEventArgs());
                overHud = hud;
                if (hud != null && HudControlMouseIntoEvent != null) HudControlMouseIntoEvent(this, new HudControlMouseIntoEventArgs { HudControl = hud });
            }
            if (!dragging && Globe.FeatureMouseOverEnable && e.Button == MouseButtons.None)
            {
                GSOLayer l; GSOPoint3d p;
                GSOFeature f = hud == null ? Globe.Hit(e.X, e.Y, out l, out p) : null;
                if (f != overFeature) { overFeature = f; if (f != null && FeatureMouseHoverEvent != null) FeatureMouseHoverEvent(this, new FeatureMouseHoverEventArgs { Feature = f, MousePos = e.Location }); }
            }
            if (Globe.Tracking.Count > 0 || Globe.StatusBar.Visible) Invalidate();
            base.OnMouseMove(e);
        }
        protected override void OnMouseUp(MouseEventArgs e) { pressed = dragging = false; base.OnMouseUp(e); }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (Globe.MouseRoamingEnable)
            {
                if (CameraBeginMoveEvent != null) CameraBeginMoveEvent(this, new CameraBeginMoveEventArgs());
                Globe.Zoom(e.X, e.Y, e.Delta > 0 ? 0.8 : 1.25);
            }
            base.OnMouseWheel(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !dragged && HudAt(e.Location) == null)
            {
                GSOPoint3d p = Globe.ScreenToScene(e.X, e.Y);
                if (Mode >= 2 && Mode <= 6) { if (Mode != 4 || Globe.Tracking.Count == 0) Globe.Tracking.Add(p); Invalidate(); }
                else if (Mode == 7)
                {
                    if (Globe.DestLayerFeatureAdd != null) Globe.DestLayerFeatureAdd.AddFeature(new GSOFeature { Geometry = new GSOGeoMarker { Position = p } });
                }
                else
                {
                    GSOLayer l; GSOPoint3d at;
                    GSOFeature f = Globe.Hit(e.X, e.Y, out l, out at);
                    Globe.Select(f, l, (ModifierKeys & Keys.Control) != 0);
                    if (f != null && FeatureMouseClickEvent != null) FeatureMouseClickEvent(this, new FeatureMouseClickEventArgs { Feature = f, MousePos = e.Location });
                }
            }
            base.OnMouseClick(e);
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && Mode >= 2 && Mode <= 6 && Globe.Tracking.Count > 0) EndTrack(e.Location);
            base.OnMouseDoubleClick(e);
        }
        // the double-click ends the track; its point is the last one unless it repeats the one before
        void EndTrack(Point at)
        {
            List<GSOPoint3d> pts = Globe.Tracking.ToList();
            Globe.Tracking.Clear();
            GSOPoint3d last = Globe.ScreenToScene(at.X, at.Y);
            PointF prev = Globe.ToScreen(pts[pts.Count - 1].X, pts[pts.Count - 1].Y);
            if (Mode == 4 || Math.Abs(prev.X - at.X) > 2 || Math.Abs(prev.Y - at.Y) > 2) pts.Add(last);
            GSOPoint3ds part = new GSOPoint3ds();
            if (Mode == 4)
            {
                GSOPoint3d a = pts[0], b = pts[pts.Count - 1];
                foreach (GSOPoint3d q in new[] { a, new GSOPoint3d(b.X, a.Y, 0), b, new GSOPoint3d(a.X, b.Y, 0) }) part.Add(q);
            }
            else foreach (GSOPoint3d q in pts) part.Add(q);
            bool area = Mode == 3 || Mode == 4 || Mode == 6;
            if (part.Count < (area ? 3 : 2)) { Invalidate(); return; }
            GSOGeometry geo;
            if (area) { GSOGeoPolygon3D pg = new GSOGeoPolygon3D(); pg.AddPart(part); geo = pg; }
            else { GSOGeoPolyline3D pl = new GSOGeoPolyline3D(); pl.AddPart(part); geo = pl; }
            geo.AltitudeMode = EnumAltitudeMode.ClampToGround;
            if (Mode == 5 || Mode == 6)
            {
                geo.Style = area ? (GSOStyle)new GSOSimplePolygonStyle3D() : new GSOSimpleLineStyle3D();
                if (Globe.DestLayerFeatureAdd != null) Globe.DestLayerFeatureAdd.AddFeature(new GSOFeature { Geometry = geo });
            }
            else
            {
                Globe.LastTrack = geo.Clone();
                if (Mode == 2 && TrackPolylineEndEvent != null) TrackPolylineEndEvent(this, new TrackPolylineEndEventArgs { Polyline = (GSOGeoPolyline3D)geo });
                if (Mode == 3 && TrackPolygonEndEvent != null) TrackPolygonEndEvent(this, new TrackPolygonEndEventArgs { Polygon = (GSOGeoPolygon3D)geo });
                if (Mode == 4 && TrackRectEndEvent != null)
                {
                    PointF s = Globe.ToScreen(pts[0].X, pts[0].Y);
                    TrackRectEndEvent(this, new TrackRectEndEventArgs { Polygon = (GSOGeoPolygon3D)geo, StartPos = Point.Round(s), EndPos = at });
                }
            }
            Invalidate();
        }
    }
}
