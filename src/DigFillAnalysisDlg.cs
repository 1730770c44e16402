/*
 * Computes cut and fill volumes for levelling the ground inside m_polygon3D to the design height
 * typed in num_height. On load it shows the polygon area, or 0 when no polygon is set. Each
 * calculation gets ground heights from GroundGrid.Sample, using m_globe, the polygon and gridSize,
 * along with one cell area. It then sums each height's difference from the design height times
 * that cell area.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 挖方量分析：多边形范围内的地面（GSOGlobe.GetZ 网格采样）整平到设计高程时的挖方量和填方量。
    /// </summary>
    public partial class DigFillAnalysisDlg : Office2007Form
    {
        public GSOGlobe m_globe;
        public GSOGeoPolygon3D m_polygon3D;

        private const int gridSize = 100;

        public DigFillAnalysisDlg()
        {
            InitializeComponent();
        }

        private void DigFillAnalysisDlg_Load(object sender, EventArgs e)
        {
            lbl_area.Text = "面积：" + (m_polygon3D == null ? 0 : m_polygon3D.Area).ToString("0.00") + " 平方米";
        }

        private void btn_calc_Click(object sender, EventArgs e)
        {
            double cellArea, cut = 0, fill = 0, design = (double)num_height.Value;
            List<double> heights = GroundGrid.Sample(m_globe, m_polygon3D, gridSize, out cellArea);
            foreach (double z in heights)
            {
                // A height equal to the design height takes the fill branch but adds zero. For
                // example, with a cell area of 2, a height of 12.5 and a design height of 10, cut
                // grows by 5.
                if (z > design)
                    cut += (z - design) * cellArea;
                else
                    fill += (design - z) * cellArea;
            }
            lbl_cut.Text = "挖方量：" + cut.ToString("0.00") + " 立方米";
            lbl_fill.Text = "填方量：" + fill.ToString("0.00") + " 立方米";
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
