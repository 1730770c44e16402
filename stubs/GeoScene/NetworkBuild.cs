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

    public static class GSONetworkBuild
    {
        const double NodeTol = 0.1, ValveTol = 0.5;   // metres

        // (re)builds the network "name" of the polyline dataset pipes with the point dataset valves (may be null); null when
        // pipes is not a dataset of this data source or the name belongs to a dataset that is not a network
        public static GSONetworkDataset CreateNetworkDataset(this GSODataSource src, string name, GSOFeatureDataset pipes, GSOFeatureDataset valves)
        {
            if (src == null || pipes == null || pipes.DataSource != src || string.IsNullOrWhiteSpace(name)) return null;
            GSODataset old;
            lock (src.L) old = src.L.FirstOrDefault(d => d.Name == name);
            if (old != null && !(old is GSONetworkDataset)) return null;

            List<GSOFeature> lines = GSOFeatures.Flat(pipes.All).Where(f => f.Geometry is GSOGeoPolyline3D && !f.Geometry.Empty).ToList();
            Geo.Frame frame = lines.Count == 0 ? Geo.Degrees : Geo.FrameOf(lines[0].Geometry);
            List<GSOPoint3d> at = new List<GSOPoint3d>();
            List<List<int>> pipesAt = new List<List<int>>(), valvesAt = new List<List<int>>();
            Dictionary<Tuple<long, long>, List<int>> cells = new Dictionary<Tuple<long, long>, List<int>>();   // 0.5 m cells
            Func<double, long> cell = v => (long)Math.Floor(v / ValveTol);
            Func<GSOPoint3d, double, int> near = (p, tol) =>
            {
                var c = frame.To(p);
                int best = -1; double bd = tol;
                List<int> l;
                for (long i = -1; i <= 1; i++)
                    for (long k = -1; k <= 1; k++)
                        if (cells.TryGetValue(Tuple.Create(cell(c.X) + i, cell(c.Y) + k), out l))
                            foreach (int n in l)
                            {
                                double d = c.Distance(frame.To(at[n]));
                                if (d <= bd) { bd = d; best = n; }
                            }
                return best;
            };
            Func<GSOPoint3d, List<int>, int> add = (p, on) =>
            {
                var c = frame.To(p);
                var key = Tuple.Create(cell(c.X), cell(c.Y));
                if (!cells.ContainsKey(key)) cells[key] = new List<int>();
                cells[key].Add(at.Count);
                at.Add(p); pipesAt.Add(on); valvesAt.Add(new List<int>());
                return at.Count - 1;
            };
            Func<GSOPoint3d, int> node = p => { int n = near(p, NodeTol); return n >= 0 ? n : add(p, new List<int>()); };
            foreach (GSOFeature f in lines)
            {
                List<GSOPoint3d> pts = f.Geometry.Points.ToList();
                foreach (int n in new[] { node(pts[0]), node(pts[pts.Count - 1]) }.Distinct()) pipesAt[n].Add(f.ID);
            }
            if (valves != null)
                foreach (GSOFeature v in GSOFeatures.Flat(valves.All))
                {
                    if (v.Geometry == null || v.Geometry.Empty || v.Geometry is GSOGeoPolyline3D || v.Geometry is GSOGeoPolygon3D) continue;
                    GSOPoint3d p = v.Geometry.Pos;
                    int n = near(p, ValveTol);
                    if (n < 0)
                    {
                        var vp = Geo.ToNts(v.Geometry, frame);
                        List<int> on = lines.Where(l => Geo.ToNts(l.Geometry, frame).Distance(vp) <= ValveTol).Select(l => l.ID).ToList();
                        if (on.Count == 0) continue;
                        n = add(p, on);
                    }
                    valvesAt[n].Add(v.ID);
                }

            GSONetworkDataset net = new GSONetworkDataset(pipes, name);
            net.AddField(new GSOFieldAttr { Name = "管线", Type = EnumFieldType.String, Width = 4000 });
            net.AddField(new GSOFieldAttr { Name = "连接数", Type = EnumFieldType.Int });
            net.AddField(new GSOFieldAttr { Name = "阀门", Type = EnumFieldType.String, Width = 4000 });
            for (int i = 0; i < at.Count; i++)
            {
                GSOFeature j = net.CreateFeature();
                j.Geometry = new GSOGeoPoint3D { Position = at[i] };
                j.SetValue("管线", string.Join(",", pipesAt[i]));
                j.SetValue("连接数", pipesAt[i].Count);
                j.SetValue("阀门", string.Join(",", valvesAt[i]));
                net.AddFeature(j);
            }
            lock (src.L)
            {
                if (old != null) src.L.Remove(old);
                src.L.Add(net);
            }
            return net;
        }
    }
}
