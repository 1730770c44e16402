/*
 * Shows where a traced line crosses pipes, as a cross-section chart plus a table. GetForm reuses
 * one window and only stores the crossing points, their features, the line and the globe control.
 * LoadChartEvent then clears the chart and samples ground elevation at the line's vertices. It
 * places each crossing at its straight distance from the first vertex and adds a row per pipe. The
 * static helpers build the table and draw pipes. They hold no state, so other windows can share
 * them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 横断面分析: the pipes a traced line crosses, each drawn at (distance from the line's first point, elevation of
    /// the crossing) with a mark sized by its 管径 and a label (编号, 管径, 埋深), over the ground along the line, and
    /// listed in the table below. One window at a time: GetForm hands it the new crossings, LoadChartEvent redraws.
    /// </summary>
    public partial class FrmHDMAnalysis3 : Office2007Form
    {
        /// <summary>
        /// The one window GetForm hands out; it is replaced only after the previous one is
        /// disposed.
        /// </summary>
        private static FrmHDMAnalysis3 frm;
        /// <summary>true once the window has been shown</summary>
        public bool isShowFirst = false;
        protected ArrayList points;     // GSOPoint3d: points[k] is where the line crosses features[k]
        protected ArrayList features;   // GSOFeature
        protected GSOGeoPolyline3D line;
        protected GSOGlobeControl globeControl;

        public FrmHDMAnalysis3()
        {
            InitializeComponent();
        }

        public static FrmHDMAnalysis3 GetForm(ArrayList _points, ArrayList _features, GSOGeoPolyline3D _line, GSOGlobeControl _ctl)
        {
            if (frm == null || frm.IsDisposed)
                frm = new FrmHDMAnalysis3();
            // Only references are stored here, and each call overwrites the last data; nothing is
            // redrawn until LoadChartEvent runs.
            frm.SetData(_points, _features, _line, _ctl);
            return frm;
        }

        protected void SetData(ArrayList _points, ArrayList _features, GSOGeoPolyline3D _line, GSOGlobeControl _ctl)
        {
            points = _points;
            features = _features;
            line = _line;
            globeControl = _ctl;
        }

        private void FrmHDMAnalysis3_Load(object sender, EventArgs e)
        {
            isShowFirst = true;
        }

        /// <summary>
        /// 绘制横断面图及管线列表
        /// </summary>
        public void LoadChartEvent()
        {
            GraphPane pane = zedGraph.GraphPane;
            // Both lists must be emptied because every redraw adds one curve and one TextObj label
            // per pipe.
            pane.CurveList.Clear();
            pane.GraphObjList.Clear();
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = "距离(米)";
            pane.YAxis.Title.Text = "高程(米)";
            // Assigning Scale.Max below turns MaxAuto off in ZedGraph, so it is re-enabled here or
            // a second redraw would keep the old, enlarged maximum.
            pane.YAxis.Scale.MaxAuto = true;
            DataTable dt = NewPipeTable();
            PointPairList ground = new PointPairList();
            // With no line or an empty first part there is no start point, so no pipes are added
            // and the chart shows only an empty ground curve.
            if (line != null && line.PartCount > 0 && line[0].Count > 0)
            {
                GSOPoint3d start = line[0][0];
                for (int i = 0; i < line.PartCount; i++)
                    for (int j = 0; j < line[i].Count; j++)
                    {
                        GSOPoint3d p = line[i][j];
                        // Ground is sampled only at vertices, so between them it is drawn as
                        // straight segments.
                        ground.Add(Distance(start, p), globeControl.Globe.GetZ(p.X, p.Y));
                    }
                // Distances are straight from the first vertex, not along the path, so a bending
                // line can give x values out of order; sorting by x keeps the ground curve from
                // doubling back.
                ground.Sort();
                // Points and features are paired by index; entries beyond the shorter list are
                // ignored.
                for (int k = 0; points != null && k < points.Count && k < features.Count; k++)
                {
                    GSOPoint3d pt = (GSOPoint3d)points[k];
                    AddPipe(pane, dt, (GSOFeature)features[k], Distance(start, pt), pt, globeControl.Globe.GetZ(pt.X, pt.Y));
                }
            }
            // ZedGraph draws the first curves on top, so the pipe marks added earlier stay above
            // the ground line.
            pane.AddCurve("地面", ground, Color.SaddleBrown, SymbolType.None).Line.Width = 2;
            // Runs before AxisChange so anything a subclass adds counts in the automatic axis
            // ranges.
            DrawMore(pane, dt, ground);
            zedGraph.AxisChange();
            // Only meaningful after AxisChange has computed the scale; it adds one step of
            // headroom so labels above the top pipes are not cut off.
            pane.YAxis.Scale.Max += pane.YAxis.Scale.MajorStep;   // room above the ground line
            zedGraph.Invalidate();
            dataGridViewX1.DataSource = dt;
        }

        /// <summary>
        /// 派生窗体在横断面上追加的内容（道路断面）
        /// </summary>
        protected virtual void DrawMore(GraphPane pane, DataTable dt, PointPairList ground)
        {
        }

        /// <summary>
        /// 管线列表：序号、图层、编号、管径、距离、管线高程、地面高程、埋深
        /// </summary>
        internal static DataTable NewPipeTable()
        {
            DataTable dt = new DataTable();
            // Column order must match the positional values in AddPipe's Rows.Add; typed columns
            // let the grid sort numbers numerically.
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("图层");
            dt.Columns.Add("编号");
            dt.Columns.Add("管径(毫米)", typeof(double));
            dt.Columns.Add("距离(米)", typeof(double));
            dt.Columns.Add("管线高程(米)", typeof(double));
            dt.Columns.Add("地面高程(米)", typeof(double));
            dt.Columns.Add("埋深(米)", typeof(double));
            return dt;
        }

        /// <summary>
        /// 在断面图上画一根管线（按管径大小的圆点加标注），并在列表中加一行
        /// </summary>
        internal static void AddPipe(GraphPane pane, DataTable dt, GSOFeature feature, double dis, GSOPoint3d pt, double groundZ)
        {
            double diameter = PipeDiameter(feature);
            string code = PipeCode(feature);
            // Positive when the pipe lies below ground, e.g. ground 12.5 and pipe 10.8 give 1.7.
            double depth = Math.Round(groundZ - pt.Z, 3);
            // Rows.Count + 1 gives a 1-based sequence number in insertion order.
            dt.Rows.Add(dt.Rows.Count + 1, feature.Dataset == null ? "" : feature.Dataset.Caption, code, diameter,
                Math.Round(dis, 2), Math.Round(pt.Z, 3), Math.Round(groundZ, 3), depth);
            GSOPipeLineStyle3D style = feature.Geometry == null ? null : feature.Geometry.Style as GSOPipeLineStyle3D;
            // Alpha is forced to 255 so the mark is opaque whatever the style colour's
            // transparency.
            Color color = style == null ? Color.Blue : Color.FromArgb(255, style.LineColor);
            // Each pipe is its own one-point curve so it can have its own colour and size; its
            // legend label is hidden.
            LineItem item = pane.AddCurve(code, new double[] { dis }, new double[] { pt.Z }, color, SymbolType.Circle);
            item.Line.IsVisible = false;
            item.Label.IsVisible = false;
            item.Symbol.Fill = new Fill(color);
            // The mark is sized as diameter / 25 and clamped to 6–30, so 300 gives 12, 100 gives 6
            // and 1000 gives 30.
            item.Symbol.Size = (float)Math.Max(6, Math.Min(30, diameter / 25));
            // Bottom-aligned at the pipe's point, so the three-line label sits just above the
            // mark.
            TextObj text = new TextObj(code + "\nDN" + diameter + "\n埋深" + depth + "米", dis, pt.Z, CoordType.AxisXYScale, AlignH.Center, AlignV.Bottom);
            text.FontSpec.Size = 8;
            text.FontSpec.Border.IsVisible = false;
            text.FontSpec.Fill.IsVisible = false;
            pane.GraphObjList.Add(text);
        }

        /// <summary>
        /// 两点间的水平距离（米）
        /// </summary>
        internal static double Distance(GSOPoint3d a, GSOPoint3d b)
        {
            GSOGeoPolyline3D l = new GSOGeoPolyline3D();
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add(a);
            pts.Add(b);
            l.AddPart(pts);
            // A throwaway two-point polyline is built only so the library can measure the segment.
            return l.GetSpaceLength(false, 6378137.0);
        }

        /// <summary>
        /// 管径（毫米）：管径字段，没有时取管线样式的半径
        /// </summary>
        internal static double PipeDiameter(GSOFeature feature)
        {
            // The first field whose name contains 管径 wins, and its value is returned unrounded.
            for (int i = 0; i < feature.GetFieldCount(); i++)
            {
                GSOFieldDefn defn = feature.GetFieldDefn(i);
                if (defn.Name.Contains("管径"))
                    return feature.GetFieldAsDouble(defn.Name);
            }
            GSOPipeLineStyle3D style = feature.Geometry == null ? null : feature.Geometry.Style as GSOPipeLineStyle3D;
            // The radius is doubled and scaled by 1000, so a radius of 0.15 gives 300; the result
            // is 0 with neither field nor pipe style.
            return style == null ? 0 : Math.Round(style.Radius * 2000, 1);
        }

        /// <summary>
        /// 编号：编号字段，没有时取名称或ID
        /// </summary>
        internal static string PipeCode(GSOFeature feature)
        {
            string code = feature.GetFieldDefn("编号") == null ? "" : feature.GetFieldAsString("编号");
            if (code == "")
                code = feature.Name;
            // An empty 编号 value falls back to Name, and an empty Name falls back to the ID.
            return string.IsNullOrEmpty(code) ? feature.ID.ToString() : code;
        }
    }
}
