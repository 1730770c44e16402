// Stand-in for the GeoScene globe engine (no 3D, no renderer): building the pipe network dataset of a pipe dataset
// (创建拓扑). The network of dataset X is the dataset "XNetwork" of the same data source (GetDatasetByName). Building it
// works out its junctions - the pipes' end points, joined within 0.1 m, and the valves standing on the network
// (within 0.5 m of a junction or of a pipe) - and keeps them as the network's point features with the fields
// 管线 (the IDs of the pipes meeting there), 连接数 (how many) and 阀门 (the IDs of the valves there). The network lives
// in the data source for the session; the analyses of GSONetworkDataset work on the pipes' shared end points.
namespace GeoScene.Engine
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::GeoScene.Data;
    using NG = global::NetTopologySuite.Geometries;

    public static class GSONetworkBuild
    {
        // (re)builds the network "name" of the polyline dataset pipes with the point dataset valves (may be null); null when
        // pipes is not a dataset of this data source or the name belongs to a dataset that is not a network
        public static GSONetworkDataset CreateNetworkDataset(this GSODataSource src, string name, GSOFeatureDataset pipes, GSOFeatureDataset valves)
        {
            if (src == null || pipes == null || pipes.DataSource != src || string.IsNullOrWhiteSpace(name)) return null;
            GSODataset old;
            lock (src.L) old = src.L.FirstOrDefault(d => d.Name == name);
            if (old != null && !(old is GSONetworkDataset)) return null;

            Junctions j = new Junctions(pipes);
            Dictionary<int, List<int>> valvesAt = new Dictionary<int, List<int>>();
            if (valves != null)
                foreach (GSOFeature v in Junctions.Points(valves))
                {
                    GSOPoint3d p = v.Geometry.Pos;
                    int n = j.Near(p, Junctions.ValveTol);
                    if (n < 0)
                    {
                        List<int> on = j.LinesNear(v.Geometry).Select(l => l.ID).ToList();
                        if (on.Count == 0) continue;
                        n = j.Add(p);
                        j.Pipes[n].AddRange(on);
                    }
                    Junctions.Put(valvesAt, n, v.ID);
                }

            GSONetworkDataset net = new GSONetworkDataset(pipes, name);
            net.AddField(new GSOFieldAttr { Name = "管线", Type = EnumFieldType.String, Width = 4000 });
            net.AddField(new GSOFieldAttr { Name = "连接数", Type = EnumFieldType.Int });
            net.AddField(new GSOFieldAttr { Name = "阀门", Type = EnumFieldType.String, Width = 4000 });
            for (int i = 0; i < j.At.Count; i++)
            {
                List<int> vs;
                GSOFeature f = net.CreateFeature();
                f.Geometry = new GSOGeoPoint3D { Position = j.At[i] };
                f.SetValue("管线", string.Join(",", j.Pipes[i]));
                f.SetValue("连接数", j.Pipes[i].Count);
                f.SetValue("阀门", valvesAt.TryGetValue(i, out vs) ? string.Join(",", vs) : "");
                net.AddFeature(f);
            }
            lock (src.L)
            {
                if (old != null) src.L.Remove(old);
                src.L.Add(net);
            }
            return net;
        }
    }

    // the junctions of a pipe dataset: each pipe's first and last vertex, points within NodeTol of each other
    // being one junction, found on a grid of ValveTol cells; Ends: pipe ID -> its start and end junction,
    // Pipes: the IDs of the pipes at each junction
    internal sealed class Junctions
    {
        internal const double NodeTol = 0.1, ValveTol = 0.5;   // metres
        internal readonly List<GSOFeature> Lines;              // the pipes with a polyline
        internal readonly List<GSOPoint3d> At = new List<GSOPoint3d>();
        internal readonly List<List<int>> Pipes = new List<List<int>>();
        internal readonly Dictionary<int, int[]> Ends = new Dictionary<int, int[]>();
        readonly Geo.Frame frame;
        readonly List<NG.Coordinate> xy = new List<NG.Coordinate>();
        readonly Dictionary<long, List<int>> cells = new Dictionary<long, List<int>>();
        NG.Geometry[] lineGeoms;

        internal Junctions(GSOFeatureDataset pipes)
        {
            Lines = GSOFeatures.Flat(pipes.All).Where(f => f.Geometry is GSOGeoPolyline3D && !f.Geometry.Empty).ToList();
            frame = Lines.Count == 0 ? Geo.Degrees : Geo.FrameOf(Lines[0].Geometry);
            foreach (GSOFeature f in Lines)
            {
                List<GSOPoint3d> pts = f.Geometry.Points.ToList();
                int a = Node(pts[0]), b = Node(pts[pts.Count - 1]);
                Ends[f.ID] = new[] { a, b };
                foreach (int n in new[] { a, b }.Distinct()) Pipes[n].Add(f.ID);
            }
        }
        static long Cell(long x, long y) { return x * 100000000L + y; }
        // the nearest junction within tol (at most ValveTol) metres of p, or -1
        internal int Near(GSOPoint3d p, double tol)
        {
            NG.Coordinate c = frame.To(p);
            long cx = (long)Math.Floor(c.X / ValveTol), cy = (long)Math.Floor(c.Y / ValveTol);
            int best = -1; double bd = tol;
            List<int> l;
            for (long i = -1; i <= 1; i++)
                for (long k = -1; k <= 1; k++)
                    if (cells.TryGetValue(Cell(cx + i, cy + k), out l))
                        foreach (int n in l)
                        {
                            double d = c.Distance(xy[n]);
                            if (d <= bd) { bd = d; best = n; }
                        }
            return best;
        }
        // a new junction at p, with no pipes yet
        internal int Add(GSOPoint3d p)
        {
            NG.Coordinate c = frame.To(p);
            Put(cells, Cell((long)Math.Floor(c.X / ValveTol), (long)Math.Floor(c.Y / ValveTol)), At.Count);
            At.Add(p); xy.Add(c); Pipes.Add(new List<int>());
            return At.Count - 1;
        }
        int Node(GSOPoint3d p) { int n = Near(p, NodeTol); return n >= 0 ? n : Add(p); }
        // the pipes within ValveTol of a geometry
        internal IEnumerable<GSOFeature> LinesNear(GSOGeometry g)
        {
            if (lineGeoms == null) lineGeoms = Lines.Select(l => Geo.ToNts(l.Geometry, frame)).ToArray();
            NG.Geometry vp = Geo.ToNts(g, frame);
            return Lines.Where((l, i) => lineGeoms[i].Distance(vp) <= ValveTol);
        }
        // the point features of a dataset (valves)
        internal static IEnumerable<GSOFeature> Points(GSOFeatureDataset d)
        {
            return GSOFeatures.Flat(d.All).Where(v => v.Geometry != null && !v.Geometry.Empty && !(v.Geometry is GSOGeoPolyline3D) && !(v.Geometry is GSOGeoPolygon3D));
        }
        internal static void Put<K>(Dictionary<K, List<int>> d, K k, int v) { List<int> l; if (!d.TryGetValue(k, out l)) d[k] = l = new List<int>(); l.Add(v); }
    }
}
