using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 管线自动缩进: pipes drawn to the centre of a well are cut back to the well's wall. Every pipe end of the
    /// ticked pipe layers that lies inside a well of the ticked well layers (a circle of the given radius around
    /// the well's point, in plan) moves along its pipe to where the pipe leaves that circle; the height follows
    /// the pipe. Changed layers are saved.
    /// </summary>
    public partial class FrmPipelineIndented : Office2007Form
    {
        private GSOGlobeControl globeControl;

        public FrmPipelineIndented(GSOGlobeControl globeControl, List<string> pipeLayers, List<string> wellLayers)
        {
            InitializeComponent();
            this.globeControl = globeControl;
            fillLayers(clb_pipes, pipeLayers);
            fillLayers(clb_wells, wellLayers);
        }

        private void fillLayers(CheckedListBox box, List<string> captions)
        {
            foreach (string caption in captions ?? new List<string>())
                if (globeControl.Globe.Layers.GetLayerByCaption(caption) != null && !box.Items.Contains(caption))
                    box.Items.Add(caption, true);
        }

        /// <summary>
        /// Cuts back the start of the line's first part and the end of its last part; answers how many ends moved.
        /// </summary>
        private static int trimEnds(GSOGeoPolyline3D line, List<GSOPoint3d> wells, double radius)
        {
            int moved = 0;
            for (int k = 0; k < 2; k++)
            {
                int part = k == 0 ? 0 : line.PartCount - 1;
                GSOPoint3ds pts = line[part];
                if (pts.Count < 2)
                    continue;
                int end = k == 0 ? 0 : pts.Count - 1, next = k == 0 ? 1 : pts.Count - 2;
                GSOPoint3d? cut = wallPoint(pts[end], pts[next], wells, radius);
                if (cut == null)
                    continue;
                pts[end] = cut.Value;
                line[part] = pts;
                moved++;
            }
            return moved;
        }

        /// <summary>
        /// Where the segment from a pipe end to the next vertex leaves the nearest well around that end; null when no
        /// well is around the end or the next vertex lies inside the well as well.
        /// </summary>
        private static GSOPoint3d? wallPoint(GSOPoint3d end, GSOPoint3d next, List<GSOPoint3d> wells, double radius)
        {
            double best = radius - 0.001, kx, ky;
            GSOPoint3d? well = null;
            foreach (GSOPoint3d w in wells)
            {
                metres(w, out kx, out ky);
                double d = Math.Sqrt(Math.Pow((end.X - w.X) * kx, 2) + Math.Pow((end.Y - w.Y) * ky, 2));
                if (d < best)
                {
                    best = d;
                    well = w;
                }
            }
            if (well == null)
                return null;
            GSOPoint3d c = well.Value;
            metres(c, out kx, out ky);
            double ex = (end.X - c.X) * kx, ey = (end.Y - c.Y) * ky, dx = (next.X - end.X) * kx, dy = (next.Y - end.Y) * ky;
            double a = dx * dx + dy * dy, b = 2 * (ex * dx + ey * dy), cc = ex * ex + ey * ey - radius * radius;
            if (a == 0)
                return null;
            double t = (-b + Math.Sqrt(b * b - 4 * a * cc)) / (2 * a);
            if (t >= 1)
                return null;
            return new GSOPoint3d(end.X + t * (next.X - end.X), end.Y + t * (next.Y - end.Y), end.Z + t * (next.Z - end.Z));
        }

        /// <summary>
        /// Metres per unit of X and Y near a point: degrees of longitude/latitude, else planar metres.
        /// </summary>
        private static void metres(GSOPoint3d p, out double kx, out double ky)
        {
            bool degrees = Math.Abs(p.X) <= 180 && Math.Abs(p.Y) <= 90;
            ky = degrees ? 6378137.0 * Math.PI / 180 : 1;
            kx = degrees ? ky * Math.Cos(p.Y * Math.PI / 180) : 1;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            double radius;
            bool ok = double.TryParse(txt_radius.Text.Trim(), out radius) && radius > 0;
            errorProvider1.SetError(txt_radius, ok ? "" : "请输入大于0的数字（米）");
            errorProvider1.SetError(clb_pipes, clb_pipes.CheckedItems.Count == 0 ? "请勾选管线图层" : "");
            errorProvider1.SetError(clb_wells, clb_wells.CheckedItems.Count == 0 ? "请勾选井图层" : "");
            if (!ok || clb_pipes.CheckedItems.Count == 0 || clb_wells.CheckedItems.Count == 0)
                return;

            List<GSOPoint3d> wells = new List<GSOPoint3d>();
            foreach (object caption in clb_wells.CheckedItems)
            {
                GSOFeatures features = globeControl.Globe.Layers.GetLayerByCaption(caption.ToString()).GetAllFeatures();
                for (int i = 0; i < features.Length; i++)
                {
                    GSOGeometry g = features[i].Geometry;
                    if (g != null && !(g is GSOGeoPolyline3D) && !(g is GSOGeoPolygon3D))
                        wells.Add(g.GeoCenterPoint);
                }
            }
            int pipes = 0, ends = 0;
            foreach (object caption in clb_pipes.CheckedItems)
            {
                GSOLayer layer = globeControl.Globe.Layers.GetLayerByCaption(caption.ToString());
                GSOFeatures features = layer.GetAllFeatures();
                int before = pipes;
                for (int i = 0; i < features.Length; i++)
                {
                    GSOGeoPolyline3D line = features[i].Geometry as GSOGeoPolyline3D;
                    int moved = line == null || line.PartCount == 0 ? 0 : trimEnds(line, wells, radius);
                    ends += moved;
                    pipes += moved > 0 ? 1 : 0;
                }
                if (pipes > before)
                    layer.Save();
            }
            globeControl.Globe.Refresh();
            lbl_result.Text = "已缩进管线 " + pipes + " 条，管端 " + ends + " 个";
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
