/*
 * Draws the ground profile along a traced line and the pipes that cross it, with distance along
 * the line on the x axis and elevation on the y axis. The constructor only stores the globe and
 * line, and all work runs on Load. Ground heights are sampled by walking every segment of every
 * part. Pipes are then collected from a narrow buffer around the line, and each one's nearest
 * point is handed to FrmHDMAnalysis3.AddPipe, which adds it to the chart and to the table bound to
 * the grid.
 */
using System;
using System.Data;
using System.Drawing;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 基线剖面分析: the ground along a traced line (sampled every 1/100 of its length) with the pipes of the visible
    /// layers that it crosses, drawn at (distance along the line, elevation) and listed in the table below.
    /// </summary>
    public partial class FrmBaseLineProfillAnalysis : Office2007Form
    {
        private GSOGlobe globe;
        private GSOGeoPolyline3D line;

        public FrmBaseLineProfillAnalysis(GSOGlobe _globe, GSOGeoPolyline3D _line)
        {
            InitializeComponent();
            globe = _globe;
            line = _line;
        }

        private void FrmBaseLineProfillAnalysis_Load(object sender, EventArgs e)
        {
            GraphPane pane = zedGraph.GraphPane;
            pane.Title.Text = Text;
            pane.XAxis.Title.Text = "距离(米)";
            pane.YAxis.Title.Text = "高程(米)";
            DataTable dt = FrmHDMAnalysis3.NewPipeTable();
            PointPairList ground = new PointPairList();
            // The target spacing is one hundredth of the line's spatial length, so a 500 m line
            // gives a 5 m step.
            double step = line.GetSpaceLength(false, 6378137.0) / 100;
            // The distance is never reset between parts, so each part's first point is plotted
            // where the previous part ended.
            double along = 0;
            for (int i = 0; i < line.PartCount; i++)
            {
                GSOPoint3ds part = line[i];
                for (int j = 0; j < part.Count; j++)
                {
                    // The first vertex of a part adds a sample without adding any distance.
                    if (j == 0)
                    {
                        ground.Add(along, globe.GetZ(part[0].X, part[0].Y));
                        continue;
                    }
                    double len = FrmHDMAnalysis3.Distance(part[j - 1], part[j]);
                    // A 12 m segment with a 5 m step gives ceil(2.4) = 3 samples, at 4, 8 and 12
                    // m. There is at least one sample even for a zero-length segment, and every
                    // segment gets exactly one sample when the step is 0.
                    int n = step > 0 ? Math.Max(1, (int)Math.Ceiling(len / step)) : 1;
                    // The count starts at 1 because the segment's start was already plotted as the
                    // previous end or as the part's first vertex.
                    for (int k = 1; k <= n; k++)
                    {
                        double x = part[j - 1].X + (part[j].X - part[j - 1].X) * k / n;
                        double y = part[j - 1].Y + (part[j].Y - part[j - 1].Y) * k / n;
                        ground.Add(along + len * k / n, globe.GetZ(x, y));
                    }
                    along += len;
                }
            }
            pane.AddCurve("地面", ground, Color.SaddleBrown, SymbolType.None).Line.Width = 2;

            // 剖面线穿过的管线：可见图层中样式为管线的线要素
            GSOGeoPolygon3D buffer = line.CreateBuffer(0.1, true, 5, true, false);
            // Every visible layer that has a dataset is searched with the 0.1 buffer around the
            // line.
            for (int i = 0; i < globe.Layers.Count; i++)
            {
                GSOLayer layer = globe.Layers[i];
                if (layer == null || !layer.Visible || layer.Dataset == null)
                    continue;
                GSOFeatures feats = layer.FindFeaturesInPolygon(buffer, false);
                for (int j = 0; j < feats.Length; j++)
                {
                    GSOGeoPolyline3D pipe = feats[j].Geometry as GSOGeoPolyline3D;
                    // The exact type is compared, so features with a derived pipe style are
                    // skipped.
                    if (pipe == null || pipe.Style == null || pipe.Style.GetType() != typeof(GSOPipeLineStyle3D))
                        continue;
                    GSOPoint3d onLine, onPipe;
                    double alongLine, alongPipe;
                    double dis = globe.Analysis3D.ComputeTwoGeoPolylineDistance(line, pipe, out onLine, out onPipe, out alongLine, out alongPipe, false, false, 0);
                    // Only distances above -1 are plotted, at the crossing's position along the
                    // line and at the ground height under the nearest pipe point.
                    if (dis > -1)
                        FrmHDMAnalysis3.AddPipe(pane, dt, feats[j], alongLine, onPipe, globe.GetZ(onPipe.X, onPipe.Y));
                }
            }
            zedGraph.AxisChange();
            // This runs after AxisChange, so the scale maximum and major step it computed are
            // already set.
            pane.YAxis.Scale.Max += pane.YAxis.Scale.MajorStep;   // room above the ground line
            dataGridViewX1.DataSource = dt;
        }
    }
}
