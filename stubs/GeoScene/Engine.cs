// Stand-in for the GeoScene globe engine (no 3D, no renderer): data sources and datasets.
// A data source opened with OpenOracleDataSource("host/db", ...) is that MariaDB database: every table with a
// column named GEOMETRY (WKT with Z, e.g. "LINESTRING Z (120.1 31.2 -1.5, ...)") is a feature dataset named after
// the table. Column ID (or the integer primary key) is the feature ID; the optional columns NAME, DESCRIPTION
// and STYLE hold the feature's Name, Description and the engine style; every other column is a field.
// A polyline without a stored style in a dataset with a 管径 (diameter, mm) field is a pipe of that diameter.
// File datasets (.shp, .kml/.lgd, .dxf) and memory datasets live in their own data sources.
namespace GeoScene.Engine
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Text;
    using global::GeoScene.Data;
    using global::MySql.Data.MySqlClient;

    public class GSODataSource
    {
        internal readonly List<GSODataset> L = new List<GSODataset>();
        internal string Conn, User;     // MariaDB connection string and user; Conn is null for files and memory
        public string Name { get; set; }
        public bool IsCloseSaved { get; set; }
        public int DatasetCount { get { lock (L) return L.Count; } set { } }
        public GSODataset this[int i] { get { return GetDatasetAt(i); } set { } }
        public GSODataset GetDatasetAt(int i) { lock (L) return i >= 0 && i < L.Count ? L[i] : null; }
        public GSODataset GetDatasetByName(string name)
        {
            lock (L)
            {
                GSODataset d = L.FirstOrDefault(x => x.Name == name);
                if (d != null || name == null || !name.EndsWith("Network")) return d;
                // the pipe network of dataset X is asked for as "XNetwork"
                GSOFeatureDataset pipes = L.OfType<GSOFeatureDataset>().FirstOrDefault(x => x.Name == name.Substring(0, name.Length - 7));
                return pipes == null ? null : new GSONetworkDataset(pipes, name);
            }
        }
        public GSOFeatureDataset CreateFeatureDataset(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || name.IndexOfAny(new[] { '`', '/', '\\', '.' }) >= 0) return null;
            lock (L) if (L.Any(x => x.Name == name)) return null;
            GSOFeatureDataset d = new GSOFeatureDataset { Name = name, Caption = name, DataSource = this, Loaded = true, GeoReferenceType = (EnumGeoReferenceType)1 };
            if (Conn != null)
            {
                try
                {
                    Db.Exec(Conn, "CREATE TABLE " + Db.Q(name) + " (`ID` INT NOT NULL PRIMARY KEY, `NAME` VARCHAR(255), `DESCRIPTION` TEXT, `STYLE` VARCHAR(1000), `GEOMETRY` LONGTEXT)");
                }
                catch (MySqlException) { return null; }
                d.Table = new Db.Table { Name = name, Id = "ID", Geom = "GEOMETRY", NameCol = "NAME", DescCol = "DESCRIPTION", StyleCol = "STYLE" };
            }
            else d.OpenSchema = true;
            lock (L) L.Add(d);
            return d;
        }
        public void DeleteDatasetByName(string name)
        {
            GSODataset d;
            lock (L) d = L.FirstOrDefault(x => x.Name == name);
            if (d == null) return;
            if (Conn != null) Db.Exec(Conn, "DROP TABLE IF EXISTS " + Db.Q(name));
            lock (L) L.Remove(d);
        }
        public void RemoveDataset(GSODataset d) { lock (L) L.Remove(d); }
    }

    public class GSODataset
    {
        internal string Path;        // file the dataset is read from and saved to
        internal string Proj4;       // its coordinate system, when it has one
        public string Caption { get; set; }
        public string Name { get; set; }
        public GSODataSource DataSource { get; set; }
        public EnumGeoReferenceType GeoReferenceType { get; set; }
        public virtual void Save() { }
        public void Close() { }
        public void ImportProjectionRefFromProj4(string proj4)
        {
            if (string.IsNullOrWhiteSpace(proj4)) return;
            Proj4 = proj4;
            GeoReferenceType = (EnumGeoReferenceType)1;
        }
        // reads an ESRI .prj; planar coordinates of the dataset are turned into longitude/latitude with it
        public bool LoadProjectionFromESRIFile(string prjFile)
        {
            string p4 = GSODataEngineUtility.ConvertEsriPrjFileToProj4(prjFile);
            if (string.IsNullOrEmpty(p4)) return false;
            Proj4 = p4;
            GeoReferenceType = (EnumGeoReferenceType)1;
            GSOFeatureDataset fd = this as GSOFeatureDataset;
            if (fd != null) FileIO.ToLonLat(fd);
            return true;
        }
    }

    public class GSOFeatureDataset : GSODataset
    {
        internal readonly List<GSOFeature> Feats = new List<GSOFeature>();
        internal readonly List<GSOFieldAttr> Fields = new List<GSOFieldAttr>();
        readonly HashSet<int> ids = new HashSet<int>();
        int nextId = 1;
        internal bool Loaded, OpenSchema;   // OpenSchema: fields grow with the values set (memory and KML)
        internal Db.Table Table;

        internal void EnsureLoaded()
        {
            lock (Feats)
            {
                if (Loaded) return;
                Loaded = true;
                if (Table != null) try { Db.Load(this); } catch (MySqlException) { }
            }
        }
        internal List<GSOFeature> All { get { EnsureLoaded(); lock (Feats) return Feats.ToList(); } }
        public void Open() { EnsureLoaded(); }
        public int FieldCount { get { EnsureLoaded(); return Fields.Count; } set { } }
        public GSOFieldAttr GetField(int i) { EnsureLoaded(); return i >= 0 && i < Fields.Count ? Fields[i] : null; }
        public GSOFieldAttr GetField(string name) { EnsureLoaded(); return Fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)); }
        public bool AddField(GSOFieldAttr a)
        {
            EnsureLoaded();
            if (a == null || string.IsNullOrWhiteSpace(a.Name) || GetField(a.Name) != null) return false;
            GSOFieldAttr copy = new GSOFieldAttr { Name = a.Name, Type = a.Type, Width = a.Width };
            if (Table != null)
            {
                try { Db.Exec(DataSource.Conn, "ALTER TABLE " + Db.Q(Table.Name) + " ADD COLUMN " + Db.Q(a.Name) + " " + Db.SqlType(copy)); }
                catch (MySqlException) { return false; }
            }
            Fields.Add(copy);
            return true;
        }
        public GSOFeature CreateFeature() { EnsureLoaded(); return new GSOFeature { ds = this, defs = Fields }; }
        public void AddFeature(GSOFeature f) { Add(f); }
        public GSOFeatures GetAllFeatures() { return new GSOFeatures(All); }
        public GSOFeatures GetFeatureByName(string name, bool exact)
        {
            return new GSOFeatures(GSOFeatures.Flat(All).Where(f => exact ? f.Name == name : (f.Name ?? "").Contains(name ?? "")));
        }
        // adds f as it is when it belongs to no dataset, else a copy; answers the feature now in the dataset
        internal GSOFeature Add(GSOFeature f)
        {
            if (f == null) return null;
            EnsureLoaded();
            lock (Feats)
            {
                if (f.member) { if (f.ds == this) return f; f = f.Clone(); }
                if (f.ID <= 0 || ids.Contains(f.ID)) f.ID = NewId();
                ids.Add(f.ID); nextId = Math.Max(nextId, f.ID + 1);
                if (OpenSchema)
                    foreach (GSOFieldAttr d in f.defs.Where(d => GetField(d.Name) == null).ToList())
                        Fields.Add(new GSOFieldAttr { Name = d.Name, Type = d.Type, Width = d.Width });
                if (!ReferenceEquals(f.defs, Fields))
                {
                    Dictionary<string, object> v = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (GSOFieldAttr d in Fields) { object o; if (f.vals.TryGetValue(d.Name, out o)) v[d.Name] = GSOFeature.Coerce(o, d.Type); }
                    f.vals = v; f.defs = Fields;
                }
                f.ds = this; f.member = true;
                Feats.Add(f);
                return f;
            }
        }
        internal int NewId() { while (ids.Contains(nextId)) nextId++; return nextId++; }
        internal void Remove(GSOFeature f) { lock (Feats) { if (Feats.Remove(f)) ids.Remove(f.ID); f.member = false; } }
        internal void Clear() { EnsureLoaded(); lock (Feats) { foreach (GSOFeature f in Feats) f.member = false; Feats.Clear(); ids.Clear(); } }
        // a feature read from storage
        internal void Load(GSOFeature f) { f.ds = this; f.member = true; f.defs = Fields; Feats.Add(f); ids.Add(f.ID); nextId = Math.Max(nextId, f.ID + 1); }
        public override void Save()
        {
            if (!Loaded) return;
            if (Table != null) Db.Save(this);
            else if (Path != null) FileIO.Write(this, Path);
        }
    }

    // the pipe network of a polyline dataset: pipes meet where their end points coincide; a pipe runs from its
    // first to its last vertex; the valves are the point features of the data source's "<X>阀门" dataset for pipes "<X>管线"
    public class GSONetworkDataset : GSOFeatureDataset
    {
        readonly GSOFeatureDataset pipes;
        Junctions j;
        internal GSONetworkDataset(GSOFeatureDataset pipes, string name)
        {
            this.pipes = pipes; Name = Caption = name; DataSource = pipes.DataSource; Loaded = true;
            GeoReferenceType = pipes.GeoReferenceType;
        }
        void Build() { j = new Junctions(pipes); }
        IEnumerable<int> Next(int pipe) { return j.Ends[pipe].SelectMany(n => j.Pipes[n]).Where(p => p != pipe).Distinct(); }

        public void ConnexityAnalysis(int from, int to, out int[] ids, bool p3, bool p4)
        {
            Build();
            ids = new int[0];
            if (!j.Ends.ContainsKey(from) || !j.Ends.ContainsKey(to)) return;
            Dictionary<int, int> back = new Dictionary<int, int> { { from, from } };
            Queue<int> q = new Queue<int>(new[] { from });
            while (q.Count > 0 && !back.ContainsKey(to))
            {
                int e = q.Dequeue();
                foreach (int n in Next(e)) if (!back.ContainsKey(n)) { back[n] = e; q.Enqueue(n); }
            }
            if (!back.ContainsKey(to)) return;
            List<int> path = new List<int> { to };
            while (path[path.Count - 1] != from) path.Add(back[path[path.Count - 1]]);
            path.Reverse();
            ids = path.ToArray();
        }
        // the pipes downstream (or upstream) of a pipe, the pipe included
        public void TraceUpDownAnalysis(int pipe, out int[] ids, bool up, bool p3, bool p4)
        {
            Build();
            ids = new int[0];
            if (!j.Ends.ContainsKey(pipe)) return;
            List<int> res = new List<int> { pipe };
            HashSet<int> seen = new HashSet<int>(res);
            for (int i = 0; i < res.Count; i++)
            {
                int n = j.Ends[res[i]][up ? 0 : 1];
                foreach (int e in j.Pipes[n]) if (!seen.Contains(e) && j.Ends[e][up ? 1 : 0] == n) { seen.Add(e); res.Add(e); }
            }
            ids = res.ToArray();
        }
        // the valves to close to cut a broken pipe off, and the pipes shut off with it
        public void CloseValveAnalysis(int pipe, out int[] pipeIds, out int[] valveIds, bool p3, bool p4)
        {
            Build();
            pipeIds = new int[0]; valveIds = new int[0];
            if (!j.Ends.ContainsKey(pipe)) return;
            Dictionary<int, List<int>> valveAtNode = new Dictionary<int, List<int>>(), valveOnPipe = new Dictionary<int, List<int>>();
            int k = pipes.Name.IndexOf("管线");
            GSOFeatureDataset valves = k < 0 ? null : DataSource.GetDatasetByName(pipes.Name.Substring(0, k) + "阀门") as GSOFeatureDataset;
            if (valves != null)
                foreach (GSOFeature v in Junctions.Points(valves))
                {
                    int n = j.Near(v.Geometry.Pos, Junctions.ValveTol);
                    if (n >= 0) { Junctions.Put(valveAtNode, n, v.ID); continue; }
                    GSOFeature on = j.LinesNear(v.Geometry).FirstOrDefault();
                    if (on != null) Junctions.Put(valveOnPipe, on.ID, v.ID);
                }
            List<int> res = new List<int> { pipe }, shut = new List<int>();
            HashSet<int> seen = new HashSet<int>(res), seenNode = new HashSet<int>();
            for (int i = 0; i < res.Count; i++)
            {
                int e = res[i];
                if (e != pipe && valveOnPipe.ContainsKey(e)) { shut.AddRange(valveOnPipe[e]); continue; }
                foreach (int n in j.Ends[e])
                {
                    if (!seenNode.Add(n)) continue;
                    if (valveAtNode.ContainsKey(n)) { shut.AddRange(valveAtNode[n]); continue; }
                    foreach (int e2 in j.Pipes[n]) if (seen.Add(e2)) res.Add(e2);
                }
            }
            pipeIds = res.ToArray();
            valveIds = shut.Distinct().ToArray();
        }
    }

    // MariaDB storage of feature datasets
    internal static class Db
    {
        internal sealed class Table
        {
            internal string Name, Id, Geom, NameCol, DescCol, StyleCol;
            internal bool Spatial;
            internal Dictionary<int, string> Snap = new Dictionary<int, string>();
        }
        internal static string Q(string name) { return "`" + name.Replace("`", "``") + "`"; }
        internal static void Exec(string conn, string sql)
        {
            using (MySqlConnection c = new MySqlConnection(conn)) { c.Open(); using (MySqlCommand cmd = new MySqlCommand(sql, c)) cmd.ExecuteNonQuery(); }
        }
        internal static string SqlType(GSOFieldAttr a)
        {
            switch (a.Type)
            {
                case EnumFieldType.Int: return "INT";
                case EnumFieldType.Short: return "SMALLINT";
                case EnumFieldType.Int64: return "BIGINT";
                case EnumFieldType.Double: return "DOUBLE";
                case EnumFieldType.Single: return "FLOAT";
                case EnumFieldType.Date: return "DATETIME";
                default: return a.Width > 4000 ? "TEXT" : "VARCHAR(" + (a.Width > 0 ? a.Width : 255) + ")";
            }
        }
        static EnumFieldType FieldType(string type, long scale, long precision)
        {
            switch (type)
            {
                case "int": case "mediumint": return EnumFieldType.Int;
                case "smallint": case "tinyint": return EnumFieldType.Short;
                case "bigint": return EnumFieldType.Int64;
                case "float": return EnumFieldType.Single;
                case "double": case "real": return EnumFieldType.Double;
                case "decimal": case "numeric": return scale > 0 ? EnumFieldType.Double : precision > 18 ? EnumFieldType.Double : precision > 9 ? EnumFieldType.Int64 : EnumFieldType.Int;
                case "date": case "datetime": case "timestamp": return EnumFieldType.Date;
                default: return EnumFieldType.String;
            }
        }

        // host/db (host may carry :port); null when the database cannot be reached
        internal static GSODataSource Open(string hostDb, string user, string pwd)
        {
            string[] hd = (hostDb ?? "").Split('/');
            if (hd.Length < 2 || hd[1].Trim() == "") return null;
            string[] hp = hd[0].Trim().Split(':');
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder
            {
                Server = hp[0] == "" ? "127.0.0.1" : hp[0], Port = hp.Length > 1 ? uint.Parse(hp[1]) : 3306, Database = hd[1].Trim(),
                UserID = user, Password = pwd, CharacterSet = "utf8mb4", SslMode = MySqlSslMode.Disabled, AllowPublicKeyRetrieval = true, ConvertZeroDateTime = true,
            };
            GSODataSource src = new GSODataSource { Name = hostDb, Conn = b.ConnectionString, User = user };
            try
            {
                using (MySqlConnection c = new MySqlConnection(src.Conn))
                {
                    c.Open();
                    MySqlCommand cmd = new MySqlCommand("SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, COLUMN_KEY, IFNULL(NUMERIC_SCALE,0), IFNULL(NUMERIC_PRECISION,0), IFNULL(CHARACTER_MAXIMUM_LENGTH,0) " +
                        "FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = @db ORDER BY TABLE_NAME, ORDINAL_POSITION", c);
                    cmd.Parameters.AddWithValue("@db", b.Database);
                    var cols = new List<object[]>();
                    using (MySqlDataReader r = cmd.ExecuteReader()) while (r.Read()) { object[] v = new object[7]; r.GetValues(v); cols.Add(v); }
                    foreach (var t in cols.GroupBy(v => v[0].ToString()))
                    {
                        object[] geom = t.FirstOrDefault(v => v[1].ToString().Equals("GEOMETRY", StringComparison.OrdinalIgnoreCase));
                        if (geom == null) continue;
                        Func<string, string> col = n => t.Where(v => v[1].ToString().Equals(n, StringComparison.OrdinalIgnoreCase)).Select(v => v[1].ToString()).FirstOrDefault();
                        List<object[]> pk = t.Where(v => v[3].ToString() == "PRI").ToList();
                        string id = col("ID") ?? (pk.Count == 1 && FieldType(pk[0][2].ToString(), Convert.ToInt64(pk[0][4]), Convert.ToInt64(pk[0][5])) != EnumFieldType.String ? pk[0][1].ToString() : null);
                        Table tb = new Table
                        {
                            Name = t.Key, Id = id, Geom = geom[1].ToString(), NameCol = col("NAME"), DescCol = col("DESCRIPTION"), StyleCol = col("STYLE"),
                            Spatial = !geom[2].ToString().Contains("text") && !geom[2].ToString().Contains("char") && !geom[2].ToString().Contains("lob"),
                        };
                        GSOFeatureDataset d = new GSOFeatureDataset { Name = t.Key, Caption = t.Key, DataSource = src, Table = tb, GeoReferenceType = (EnumGeoReferenceType)1 };
                        foreach (object[] v in t)
                        {
                            string n = v[1].ToString();
                            if (n == tb.Id || n == tb.Geom || n == tb.NameCol || n == tb.DescCol || n == tb.StyleCol) continue;
                            d.Fields.Add(new GSOFieldAttr { Name = n, Type = FieldType(v[2].ToString(), Convert.ToInt64(v[4]), Convert.ToInt64(v[5])), Width = (int)Math.Min(int.MaxValue, Convert.ToInt64(v[6])) });
                        }
                        src.L.Add(d);
                    }
                }
            }
            catch (MySqlException) { return null; }
            return src;
        }

        static string Cols(Table t, IEnumerable<GSOFieldAttr> fields)
        {
            List<string> c = new List<string>();
            if (t.Id != null) c.Add(Q(t.Id));
            c.Add(t.Spatial ? "ST_AsText(" + Q(t.Geom) + ")" : Q(t.Geom));
            foreach (string n in new[] { t.NameCol, t.DescCol, t.StyleCol }) c.Add(n == null ? "NULL" : Q(n));
            c.AddRange(fields.Select(f => Q(f.Name)));
            return string.Join(", ", c);
        }
        internal static void Load(GSOFeatureDataset d)
        {
            Table t = d.Table;
            t.Snap.Clear();
            using (MySqlConnection c = new MySqlConnection(d.DataSource.Conn))
            {
                c.Open();
                using (MySqlCommand cmd = new MySqlCommand("SELECT " + Cols(t, d.Fields) + " FROM " + Q(t.Name), c))
                using (MySqlDataReader r = cmd.ExecuteReader())
                {
                    int row = 0, o = t.Id != null ? 1 : 0;
                    while (r.Read())
                    {
                        row++;
                        Func<int, string> s = i => r.IsDBNull(i) ? null : Convert.ToString(r.GetValue(i), CultureInfo.InvariantCulture);
                        GSOFeature f = new GSOFeature { ID = o == 1 && !r.IsDBNull(0) ? Convert.ToInt32(r.GetValue(0)) : row, Name = s(o + 1) ?? "", Description = s(o + 2) };
                        for (int i = 0; i < d.Fields.Count; i++) f.vals[d.Fields[i].Name] = GSOFeature.Coerce(r.IsDBNull(o + 4 + i) ? null : r.GetValue(o + 4 + i), d.Fields[i].Type);
                        f.Geometry = Wkt.Read(s(o), s(o + 3));
                        if (f.Geometry is GSOGeoPolyline3D) ((GSOGeoPolyline3D)f.Geometry).Name = f.Name;
                        if (f.Geometry is GSOGeoPolyline3D && f.Geometry.Style == null) f.Geometry.Style = PipeStyle(d, f);
                        d.Load(f);
                        t.Snap[f.ID] = Sig(t, f);
                    }
                }
            }
        }
        internal static GSOStyle PipeStyle(GSOFeatureDataset d, GSOFeature f)
        {
            GSOFieldAttr a = d.Fields.FirstOrDefault(x => x.Name.Contains("管径"));
            if (a == null) return null;
            double mm = f.GetFieldAsDouble(a.Name);
            return new GSOPipeLineStyle3D { Radius = mm / 2000.0, Derived = mm / 2000.0 };
        }
        static string[] Row(Table t, GSOFeature f)
        {
            string style = StyleText.Write(f.Geometry);
            return new[] { Wkt.Write(f.Geometry, !t.Spatial), f.Name, f.Description, style };
        }
        static string Sig(Table t, GSOFeature f)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in Row(t, f)) sb.Append(s).Append('\u0001');
            foreach (GSOFieldAttr a in f.defs) sb.Append(Convert.ToString(f.Raw(a.Name), CultureInfo.InvariantCulture)).Append('\u0001');
            return sb.ToString();
        }
        internal static void Save(GSOFeatureDataset d)
        {
            Table t = d.Table;
            List<GSOFeature> fs = d.All;
            using (MySqlConnection c = new MySqlConnection(d.DataSource.Conn))
            {
                c.Open();
                // the engine's own columns are added when a feature needs them; answers the column, or null
                Func<string, string, Func<GSOFeature, string>, string> need = (col, type, get) =>
                {
                    if (!fs.Any(f => !string.IsNullOrEmpty(get(f)))) return null;
                    using (MySqlCommand a = new MySqlCommand("ALTER TABLE " + Q(t.Name) + " ADD COLUMN " + Q(col) + " " + type, c)) a.ExecuteNonQuery();
                    return col;
                };
                if (t.NameCol == null) t.NameCol = need("NAME", "VARCHAR(255)", f => f.Name);
                if (t.StyleCol == null) t.StyleCol = need("STYLE", "VARCHAR(1000)", f => StyleText.Write(f.Geometry));
                using (MySqlTransaction tx = c.BeginTransaction())
                {
                    Dictionary<int, string> snap = new Dictionary<int, string>();
                    if (t.Id == null) using (MySqlCommand del = new MySqlCommand("DELETE FROM " + Q(t.Name), c, tx)) del.ExecuteNonQuery();
                    foreach (GSOFeature f in fs)
                    {
                        string sig = Sig(t, f), old = null;
                        snap[f.ID] = sig;
                        bool known = t.Id != null && t.Snap.TryGetValue(f.ID, out old);
                        if (known && old == sig) continue;
                        List<string> cols = new List<string>(), ps = new List<string>();
                        MySqlCommand cmd = new MySqlCommand("", c, tx);
                        Action<string, object, bool> add = (col, v, geom) =>
                        {
                            if (col == null) return;
                            string p = "@p" + cmd.Parameters.Count;
                            cols.Add(Q(col)); ps.Add(geom && t.Spatial ? "ST_GeomFromText(" + p + ")" : p);
                            cmd.Parameters.AddWithValue(p, v ?? DBNull.Value);
                        };
                        string[] row = Row(t, f);
                        add(t.Id, f.ID, false); add(t.Geom, row[0], true); add(t.NameCol, row[1], false); add(t.DescCol, row[2], false); add(t.StyleCol, row[3], false);
                        foreach (GSOFieldAttr a in d.Fields) add(a.Name, f.Raw(a.Name), false);
                        cmd.CommandText = known
                            ? "UPDATE " + Q(t.Name) + " SET " + string.Join(", ", cols.Skip(1).Select((x, i) => x + " = " + ps[i + 1])) + " WHERE " + cols[0] + " = " + ps[0]
                            : "INSERT INTO " + Q(t.Name) + " (" + string.Join(", ", cols) + ") VALUES (" + string.Join(", ", ps) + ")";
                        cmd.ExecuteNonQuery();
                    }
                    if (t.Id != null)
                        foreach (int gone in t.Snap.Keys.Where(k => !snap.ContainsKey(k)))
                            using (MySqlCommand del = new MySqlCommand("DELETE FROM " + Q(t.Name) + " WHERE " + Q(t.Id) + " = @id", c, tx)) { del.Parameters.AddWithValue("@id", gone); del.ExecuteNonQuery(); }
                    tx.Commit();
                    t.Snap = snap;
                }
            }
        }
    }

    // WKT with Z in and out
    internal static class Wkt
    {
        static string N(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
        static string Pts(GSOPoint3ds p, bool z, bool ring)
        {
            List<GSOPoint3d> l = p.L.ToList();
            if (ring && l.Count > 0 && (l[0].X != l[l.Count - 1].X || l[0].Y != l[l.Count - 1].Y)) l.Add(l[0]);
            return "(" + string.Join(", ", l.Select(q => N(q.X) + " " + N(q.Y) + (z ? " " + N(q.Z) : ""))) + ")";
        }
        internal static string Write(GSOGeometry g, bool z)
        {
            if (g == null || g.Empty) return null;
            string zz = z ? " Z " : " ";
            List<GSOPoint3ds> parts = g.P.Where(p => p.Count > 0).ToList();
            if (g is GSOGeoPolyline3D)
                return parts.Count == 1 ? "LINESTRING" + zz + Pts(parts[0], z, false) : "MULTILINESTRING" + zz + "(" + string.Join(", ", parts.Select(p => Pts(p, z, false))) + ")";
            if (g is GSOGeoPolygon3D || g is GSOGeoPit)
                return parts.Count == 1 ? "POLYGON" + zz + "(" + Pts(parts[0], z, true) + ")" : "MULTIPOLYGON" + zz + "(" + string.Join(", ", parts.Select(p => "(" + Pts(p, z, true) + ")")) + ")";
            GSOPoint3d q0 = g.Pos;
            return "POINT" + zz + "(" + N(q0.X) + " " + N(q0.Y) + (z ? " " + N(q0.Z) : "") + ")";
        }
        // the geometry kind follows the WKT and, for points, the stored style (model, marker or point)
        internal static GSOGeometry Read(string wkt, string style)
        {
            if (string.IsNullOrWhiteSpace(wkt)) return null;
            global::NetTopologySuite.Geometries.Geometry g;
            try { g = new global::NetTopologySuite.IO.WKTReader().Read(wkt); }
            catch (Exception) { return null; }
            GSOGeometry res;
            if (g is global::NetTopologySuite.Geometries.ILineal) res = Geo.FromNtsLine(g, Geo.Degrees, 0);
            else if (g is global::NetTopologySuite.Geometries.IPolygonal)
            {
                res = new GSOGeoPolygon3D();
                for (int i = 0; i < g.NumGeometries; i++)
                {
                    var p = (global::NetTopologySuite.Geometries.Polygon)g.GetGeometryN(i);
                    foreach (var ring in new[] { p.ExteriorRing }.Concat(p.InteriorRings))
                    {
                        GSOPoint3ds pts = new GSOPoint3ds();
                        var cs = ring.Coordinates;
                        for (int k = 0; k < cs.Length - 1; k++) pts.Add(Geo.Degrees.From(cs[k], 0));
                        res.P.Add(pts);
                    }
                }
            }
            else
            {
                res = StyleText.PointKind(style);
                if (!g.IsEmpty) res.Pos = Geo.Degrees.From(g.Coordinates[0], 0);
            }
            StyleText.Read(res, style);
            return res;
        }
    }

    // the engine style (and the point kind) as a short text: kind|values...
    internal static class StyleText
    {
        static string C(global::System.Drawing.Color c) { return c.ToArgb().ToString(CultureInfo.InvariantCulture); }
        static global::System.Drawing.Color C(string s) { int v; return int.TryParse(s, out v) ? global::System.Drawing.Color.FromArgb(v) : global::System.Drawing.Color.Empty; }
        static string N(double v) { return v.ToString("R", CultureInfo.InvariantCulture); }
        static double D(string s) { double v; return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out v) ? v : 0; }
        internal static string Write(GSOGeometry g)
        {
            if (g == null) return null;
            GSOGeoModel m = g as GSOGeoModel;
            if (m != null) return "Model|" + m.FilePath + "|" + N(m.RotateZ) + "|" + m.Name;
            GSOGeoMarker k = g as GSOGeoMarker;
            if (k != null) return "Marker|" + k.Text;
            GSOStyle s = g.Style;
            if (s is GSOPipeLineStyle3D) { var p = (GSOPipeLineStyle3D)s; if (p.Radius == p.Derived) return null; return "Pipe|" + N(p.Radius) + "|" + C(p.LineColor) + "|" + p.Slice + "|" + N(p.CornerSliceAngle); }
            if (s is GSOExtendSectionLineStyle3D) return "Section|" + C(((GSOExtendSectionLineStyle3D)s).LineColor);
            if (s is GSOSimpleLineStyle3D) { var l = (GSOSimpleLineStyle3D)s; return "Line|" + C(l.LineColor) + "|" + N(l.LineWidth); }
            if (s is GSOSimplePolygonStyle3D) return "Fill|" + C(((GSOSimplePolygonStyle3D)s).FillColor);
            return null;
        }
        internal static GSOGeometry PointKind(string style)
        {
            string k = (style ?? "").Split('|')[0];
            return k == "Model" ? new GSOGeoModel() : k == "Marker" ? (GSOGeometry)new GSOGeoMarker() : new GSOGeoPoint3D();
        }
        internal static void Read(GSOGeometry g, string style)
        {
            if (string.IsNullOrEmpty(style) || g == null) return;
            string[] v = style.Split('|');
            Func<int, string> a = i => i < v.Length ? v[i] : "";
            switch (v[0])
            {
                case "Model": var m = g as GSOGeoModel; if (m != null) { m.FilePath = a(1); m.RotateZ = D(a(2)); m.Name = a(3); } break;
                case "Marker": var k = g as GSOGeoMarker; if (k != null) k.Text = a(1); break;
                case "Pipe": g.Style = new GSOPipeLineStyle3D { Radius = D(a(1)), LineColor = C(a(2)), Slice = (int)D(a(3)), CornerSliceAngle = D(a(4)) }; break;
                case "Section": g.Style = new GSOExtendSectionLineStyle3D { LineColor = C(a(1)) }; break;
                case "Line": g.Style = new GSOSimpleLineStyle3D { LineColor = C(a(1)), LineWidth = D(a(2)) }; break;
                case "Fill": g.Style = new GSOSimplePolygonStyle3D { FillColor = C(a(1)) }; break;
            }
        }
    }
}
