/*
 * Builds a buffer around a selected pipe or around one point, draws it, and lists the pipes and
 * attachments that fall inside. The point constructor turns the point into a one-vertex polyline
 * and then chains to the line constructor, so both cases share the line field. Analysing buffers
 * that line by the radius in num_radius. The result goes to the inherited DrawArea and
 * ListFeatures, restricted to layers whose names end in "管线" or "附属物", and the count is shown.
 * Clicking a row flies to its feature.
 */
using System;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 缓冲区分析：选中管线（或点中的标识器位置）按给定半径做缓冲区，画在临时图层上，列出缓冲区内的管线和附属物。
    /// </summary>
    public partial class FrmBufferAnalysis : FrmFeatureListBase
    {
        private GSOGeoPolyline3D line;

        /// <summary>
        /// 选中管线的缓冲区
        /// </summary>
        public FrmBufferAnalysis(GSOGlobeControl _ctl, GSOGeoPolyline3D _line, GSOLayer _layerTemp)
        {
            InitializeComponent();
            globeControl1 = _ctl;
            line = _line;
            layerTemp = _layerTemp;
        }

        /// <summary>
        /// 一点（标识器）的缓冲区：圆
        /// </summary>
        public FrmBufferAnalysis(GSOGlobeControl _ctl, GSOLayer _layerTemp, GSOGeoPoint3D point)
            : this(_ctl, PointAsLine(point), _layerTemp)
        {
            Text = "标识器缓冲区分析";
        }

        /// <summary>
        /// A null point gives a null line, which the analyse button reports instead of buffering.
        /// </summary>
        private static GSOGeoPolyline3D PointAsLine(GSOGeoPoint3D point)
        {
            if (point == null)
                return null;
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add(new GSOPoint3d(point.X, point.Y, point.Z));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(pts);
            return line;
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
            // The radius box allows values from 0.1 to 10000. A missing line and a failed buffer
            // both lead to the same message.
            GSOGeoPolygon3D buffer = line == null ? null : line.CreateBuffer((double)num_radius.Value, true, 5, true, false);
            if (buffer == null)
            {
                lbl_count.Text = "没有可分析的管线或位置";
                return;
            }
            DrawArea(buffer);
            int count = ListFeatures(dataGridViewX1, LayersEndingWith("管线", "附属物"), buffer, line);
            lbl_count.Text = "缓冲区内共有：" + count + "个";
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            FlyToRow(dataGridViewX1, e.RowIndex);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
