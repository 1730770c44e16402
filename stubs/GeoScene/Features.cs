// Stand-in for the GeoScene globe engine (no 3D, no renderer): features, feature collections and fields.
// A feature's fields are its dataset's fields; a feature outside any dataset keeps its own.
namespace GeoScene.Data
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::GeoScene.Engine;

    public class GSOFieldAttr
    {
        public string Name { get; set; }
        public EnumFieldType Type { get; set; } = EnumFieldType.String;
        public int Width { get; set; }
    }
    public class GSOFieldDefn
    {
        public string Name { get; set; }
        public EnumFieldType Type { get; set; }
    }

    public class GSOFeature
    {
        internal GSOFeatureDataset ds;      // the dataset the feature came from (Dataset)
        internal bool member;               // it is one of ds's features
        internal List<GSOFieldAttr> defs = new List<GSOFieldAttr>();
        internal Dictionary<string, object> vals = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public int ID { get; set; }
        public string Name { get; set; } = "";
        public string Description { get; set; }
        public GSOGeometry Geometry { get; set; }
        public bool HighLight { get; set; }
        public bool Visible { get; set; } = true;
        public GSOLabel Label { get; set; }
        public EnumFeatureType Type { get; set; }
        public GSODataset Dataset { get { return ds; } set { ds = value as GSOFeatureDataset; } }

        public GSOFeature Clone()
        {
            GSOFeature f = (GSOFeature)MemberwiseClone();
            f.member = false;
            f.defs = defs.ToList();
            f.vals = new Dictionary<string, object>(vals, StringComparer.OrdinalIgnoreCase);
            f.Geometry = Geometry == null ? null : Geometry.Clone();
            f.CloneMore();
            return f;
        }
        internal virtual void CloneMore() { }
        public void Delete() { if (member && ds != null) ds.Remove(this); }
        /// <summary>
        /// The body is empty in this stub, which wraps no native object; the engine's method
        /// releases the inner pointer behind the feature.
        /// </summary>
        public void ReleaseInnerPointer() { }
        public void SetVisibleDirectly(bool visible) { Visible = visible; }

        GSOFieldAttr Def(string name) { return defs.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)); }
        string NameAt(int i) { return i >= 0 && i < defs.Count ? defs[i].Name : null; }
        public int GetFieldCount() { return defs.Count; }
        public GSOFieldDefn GetFieldDefn(int i) { return i >= 0 && i < defs.Count ? new GSOFieldDefn { Name = defs[i].Name, Type = defs[i].Type } : null; }
        public GSOFieldDefn GetFieldDefn(string name) { GSOFieldAttr d = Def(name); return d == null ? null : new GSOFieldDefn { Name = d.Name, Type = d.Type }; }
        // the stored value: null where the row holds NULL
        internal object Raw(string name) { object v; return name != null && vals.TryGetValue(name, out v) ? v : null; }
        // a defined text field holds "" where the row holds NULL; a NULL number or date stays null
        public object GetValue(string name)
        {
            object v = Raw(name);
            GSOFieldAttr d = v != null || name == null ? null : Def(name);
            return d != null && d.Type == EnumFieldType.String ? "" : v;
        }
        public object GetValue(int i) { return GetValue(NameAt(i)); }
        public object GetFieldValue(string name) { return GetValue(name); }
        public bool IsFieldValueNull(string name) { return Raw(name) == null; }
        public bool IsFieldValueNull(int i) { return Raw(NameAt(i)) == null; }
        public string GetFieldAsString(string name) { object v = Raw(name); return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture); }
        public string GetFieldAsString(int i) { return GetFieldAsString(NameAt(i)); }
        public double GetFieldAsDouble(string name)
        {
            object v = GetValue(name);
            if (v == null || v is DateTime) return 0;
            double d;
            if (v is string) return double.TryParse((string)v, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d : 0;
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }
        public double GetFieldAsDouble(int i) { return GetFieldAsDouble(NameAt(i)); }
        public float GetFieldAsFloat(string name) { return (float)GetFieldAsDouble(name); }
        public object GetFieldAsDataTime(int i) { object v = GetValue(i); DateTime t; return v is DateTime || v == null ? v : DateTime.TryParse(v.ToString(), out t) ? (object)t : null; }
        public void SetFieldValue(string name, string value) { SetValue(name, value); }
        public void SetValue(string name, object value)
        {
            if (string.IsNullOrEmpty(name)) return;
            GSOFieldAttr d = Def(name);
            if (d == null)
            {
                bool shared = ds != null && defs == ds.Fields;   // a member of ds or made by its CreateFeature
                if (shared && !ds.OpenSchema) return;            // a table's fields stay as they are
                d = new GSOFieldAttr { Name = name, Type = TypeOf(value) };
                if (shared) ds.AddField(d); else defs.Add(d);
            }
            vals[d.Name] = Coerce(value, d.Type);
        }

        internal static EnumFieldType TypeOf(object v)
        {
            if (v is int || v is short || v is byte) return v is int ? EnumFieldType.Int : EnumFieldType.Short;
            if (v is long) return EnumFieldType.Int64;
            if (v is float) return EnumFieldType.Single;
            if (v is double || v is decimal) return EnumFieldType.Double;
            if (v is DateTime) return EnumFieldType.Date;
            return EnumFieldType.String;
        }
        // a value in the form its field type keeps (null for DBNull, empty numbers or unreadable text)
        internal static object Coerce(object v, EnumFieldType t)
        {
            if (v == null || v is DBNull) return null;
            try
            {
                string s = v as string;
                if (s != null && t != EnumFieldType.String && s.Trim() == "") return null;
                switch (t)
                {
                    case EnumFieldType.String: return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(v, CultureInfo.InvariantCulture);
                    case EnumFieldType.Int: return Convert.ToInt32(s != null ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(v));
                    case EnumFieldType.Short: return Convert.ToInt16(s != null ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(v));
                    case EnumFieldType.Int64: return Convert.ToInt64(s != null ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(v));
                    case EnumFieldType.Double: return s != null ? double.Parse(s, CultureInfo.InvariantCulture) : Convert.ToDouble(v);
                    case EnumFieldType.Single: return s != null ? float.Parse(s, CultureInfo.InvariantCulture) : Convert.ToSingle(v);
                    case EnumFieldType.Date: return v is DateTime ? v : DateTime.Parse(v.ToString(), CultureInfo.InvariantCulture);
                }
            }
            catch (FormatException) { return null; }
            catch (OverflowException) { return null; }
            catch (InvalidCastException) { return null; }
            return v;
        }
    }

    public class GSOFeatureFolder : GSOFeature
    {
        public GSOFeatureFolder() { Type = EnumFeatureType.Folder; }
        public GSOFeatures Features { get; set; } = new GSOFeatures();
        internal override void CloneMore()
        {
            GSOFeatures fs = new GSOFeatures();
            foreach (GSOFeature f in Features.L) fs.Add(f.Clone());
            Features = fs;
        }
    }

    public class GSOFeatures
    {
        internal readonly List<GSOFeature> L;
        public GSOFeatures() { L = new List<GSOFeature>(); }
        internal GSOFeatures(IEnumerable<GSOFeature> fs) { L = fs.ToList(); }
        public void Add(GSOFeature f) { L.Add(f); }
        public GSOFeature FindByID(int id) { return L.FirstOrDefault(f => f != null && f.ID == id); }
        public int Length { get { return L.Count; } set { } }
        /// <summary>
        /// The body is empty in this stub, whose collection is a plain managed list; the engine's
        /// method releases the inner pointer behind the collection.
        /// </summary>
        public void ReleaseInnerPointer() { }
        public void Remove(int i) { if (i >= 0 && i < L.Count) L.RemoveAt(i); }
        public void RemoveAll() { L.Clear(); }
        public GSOFeature this[int i] { get { return i >= 0 && i < L.Count ? L[i] : null; } set { L[i] = value; } }
        // the features with the contents of folders in their place
        internal static IEnumerable<GSOFeature> Flat(IEnumerable<GSOFeature> fs)
        {
            foreach (GSOFeature f in fs)
            {
                GSOFeatureFolder d = f as GSOFeatureFolder;
                if (d == null) yield return f;
                else foreach (GSOFeature c in Flat(d.Features.L)) yield return c;
            }
        }
    }
}
