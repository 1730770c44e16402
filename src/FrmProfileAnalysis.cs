/*
 * Builds a profile along a list of pipe features by walking every vertex of every part of each 3D
 * polyline in order. For each vertex it records the cumulative distance, the pipe height and the
 * globe's terrain height. These go into a table with a depth column and into two ZedGraph curves,
 * all computed once when the form loads. Features whose geometry is not a GSOGeoPolyline3D are
 * skipped without breaking the distance chain.
 */
using System;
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
    /// 纵断面分析: the profile of a chain of connected pipes (joined by the caller into one line), vertex by vertex:
    /// distance along the chain against the pipe's elevation and the ground's, as a chart and a table with the 埋深.
    /// </summary>
    public partial class FrmProfileAnalysis : Office2007Form
    {
        private GSOGlobeControl globeControl;
        private List<GSOFeature> pipes;

        public FrmProfileAnalysis(GSOGlobeControl _ctl, List<GSOFeature> _pipes)
        {
            InitializeComponent();
            globeControl = _ctl;
            pipes = _pipes;
        }

        private void FrmProfileAnalysis_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("距离(米)", typeof(double));
            dt.Columns.Add("经度", typeof(double));
            dt.Columns.Add("纬度", typeof(double));
            dt.Columns.Add("地面高程(米)", typeof(double));
            dt.Columns.Add("管线高程(米)", typeof(double));
            dt.Columns.Add("埋深(米)", typeof(double));
            PointPairList pipeLine = new PointPairList();
            PointPairList ground = new PointPairList();
            double along = 0;
            bool first = true;
            // The distance only grows across part and feature boundaries, so the whole list reads
            // as one line. For example, segments of 3 m and 4 m give distances 0, 3 and 7. A jump
            // between the last vertex of one feature and the first of the next is counted too.
            GSOPoint3d last = new GSOPoint3d();
            foreach (GSOFeature feature in pipes)
            {
                GSOGeoPolyline3D line = feature.Geometry as GSOGeoPolyline3D;
                if (line == null)
                    continue;
                for (int i = 0; i < line.PartCount; i++)
                {
                    GSOPoint3ds part = line[i];
                    for (int j = 0; j < part.Count; j++)
                    {
                        GSOPoint3d p = part[j];
                        if (!first)
                            along += FrmHDMAnalysis3.Distance(last, p);
                        first = false;
                        last = p;
                        // Terrain height is sampled at the vertex's X/Y from the globe, not taken
                        // from the feature.
                        double z = globeControl.Globe.GetZ(p.X, p.Y);
                        // The row number starts at 1. Depth is ground minus pipe, so ground 12.5
                        // and pipe 10.2 give 2.3, and a pipe above ground gives a negative depth.
                        // The table values are rounded, but the chart points are not.
                        dt.Rows.Add(dt.Rows.Count + 1, Math.Round(along, 2), p.X, p.Y, Math.Round(z, 3), Math.Round(p.Z, 3), Math.Round(z - p.Z, 3));
                        pipeLine.Add(along, p.Z);
                        ground.Add(along, z);
                    }
                }
            }
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = "距离(米)";
            pane.YAxis.Title.Text = "高程(米)";
            pane.AddCurve("地面", ground, Color.SaddleBrown, SymbolType.None).Line.Width = 2;
            pane.AddCurve("管线", pipeLine, Color.Blue, SymbolType.Circle).Line.Width = 2;
            zedGraph.AxisChange();
            // Must follow AxisChange because it extends the scale that call computed, raising the
            // top by one major step.
            pane.YAxis.Scale.Max += pane.YAxis.Scale.MajorStep;   // room above the ground line
            dataGridViewX1.DataSource = dt;
        }
    }
}
