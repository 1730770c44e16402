/*
 * Flooded area and volume are worked out from ground heights sampled once when the window opens,
 * and every click on 分析 reuses those samples. A click also starts a translucent water surface
 * rising on a timer. RaiseWater and timer1_Tick share waterZ, targetZ, stepZ and the water
 * feature. There is only ever one water feature: it is removed before each new rise and again when
 * the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 无源淹没分析：多边形范围内地面（GSOGlobe.GetZ 网格采样）低于给定水位的部分被淹没，给出淹没面积和水量，
    /// 水面从最低地面升到该水位显示在场景中，关闭时移除。
    /// </summary>
    public partial class FrmFloodAnalysis : Office2007Form
    {
        private GSOGlobe globe;
        private GSOGeoPolygon3D polygon;
        private List<double> heights;
        private double cellArea;
        private GSOFeature water;
        /// <summary>
        /// waterZ is the surface's current height, targetZ its final height and stepZ the rise per
        /// tick. All three are set by RaiseWater and advanced by timer1_Tick.
        /// </summary>
        private double waterZ, targetZ, stepZ;

        private const int gridSize = 100;
        private const int steps = 20;

        public FrmFloodAnalysis(GSOGlobe _globe, GSOGeoPolygon3D _polygon)
        {
            InitializeComponent();
            globe = _globe;
            polygon = _polygon;
            // When no samples come back, the labels and the default level stay untouched and
            // btn_analyse_Click returns at once.
            heights = GroundGrid.Sample(globe, polygon, gridSize, out cellArea);
            if (heights.Count > 0)
            {
                lbl_ground.Text = "地面高程：" + heights.Min().ToString("0.00") + " ~ " + heights.Max().ToString("0.00") + " 米";
                // The default level is one metre above the lowest sample, so the ground at 52.3
                // gives 53.30. It is clamped to the box's Minimum and Maximum because assigning
                // Value outside that range throws.
                num_level.Value = Math.Max(num_level.Minimum, Math.Min(num_level.Maximum, (decimal)heights.Min() + 1));
            }
        }

        private void btn_analyse_Click(object sender, EventArgs e)
        {
            if (heights.Count == 0)
                return;
            double level = (double)num_level.Value, area = 0, volume = 0;
            // Each sample stands for one cell, and only samples strictly below the level count.
            // For example, level 10, samples 7, 9, 10 and 12, and cellArea 4 give area 8 and
            // volume (3+1)*4 = 16.
            foreach (double z in heights)
                if (z < level)
                {
                    area += cellArea;
                    volume += (level - z) * cellArea;
                }
            lbl_area.Text = "淹没面积：" + area.ToString("0.00") + " 平方米";
            lbl_volume.Text = "淹没水量：" + volume.ToString("0.00") + " 立方米";
            // The rise always starts from the lowest sampled ground, not from the lowest flooded
            // cell.
            RaiseWater(heights.Min(), level);
        }

        /// <summary>
        /// 水面从 from 分 steps 步升到 to
        /// </summary>
        private void RaiseWater(double from, double to)
        {
            // Stopping the timer and deleting the old surface first keeps a tick from moving a
            // feature that has already been replaced.
            timer1.Stop();
            RemoveWater();
            // When the level is at or below the lowest ground, nothing is drawn and water stays
            // null.
            if (to <= from)
                return;
            GSOGeoPolygon3D surface = polygon.Clone() as GSOGeoPolygon3D;
            surface.AltitudeMode = EnumAltitudeMode.Absolute;
            // MoveZ is relative, so the clone is shifted by the gap between from and its centre
            // height.
            surface.MoveZ(from - surface.GeoCenterPoint.Z);
            GSOSimplePolygonStyle3D style = new GSOSimplePolygonStyle3D();
            style.FillColor = Color.FromArgb(150, 30, 120, 220);
            surface.Style = style;
            water = new GSOFeature();
            water.Name = "淹没水面";
            water.Geometry = surface;
            // The feature returned by the layer is kept, because later MoveZ and Delete calls act
            // on it.
            water = globe.MemoryLayer.AddFeature(water);
            waterZ = from;
            targetZ = to;
            // For example, from 50 and to 60 give stepZ 0.5, which is 20 ticks of 100 ms each.
            stepZ = (to - from) / steps;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Math.Min stops the last step exactly at targetZ, even when the summed steps
            // overshoot.
            double z = Math.Min(targetZ, waterZ + stepZ);
            if (water != null)
                water.Geometry.MoveZ(z - waterZ);
            waterZ = z;
            globe.Refresh();
            if (waterZ >= targetZ)
                timer1.Stop();
        }

        private void RemoveWater()
        {
            if (water != null)
                water.Delete();
            water = null;
            globe.Refresh();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmFloodAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
            RemoveWater();
        }
    }
}
