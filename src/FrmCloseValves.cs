/*
 * Shows the valves to close in one grid and the affected pipes in a second, and marks each valve
 * on the globe with a label and highlight. getForm keeps one shared window: it reuses the live
 * instance and hands it new data through SetData, which first unhighlights the previous valves.
 * setLstValvesName builds both grids and the globe marks. The Load handler calls it only while the
 * valve grid is still empty, so a reused window that is already loaded shows new data only after
 * setLstValvesName is called again. Closing removes every label and highlight recorded in
 * valveList.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 关阀分析 / 爆管分析: the valves to close (labelled and highlighted on the globe) and, when the caller has
    /// them, the pipes shut off with them; a row click flies to that valve or pipe. The labels and highlights go when
    /// the window closes. getForm keeps one window for the booster-valve analysis and hands it the new result.
    /// </summary>
    public partial class FrmCloseValves : Office2007Form
    {
        /// <summary>
        /// The shared instance for getForm; the closing handler compares itself against it to
        /// decide whether to clear the analysis.
        /// </summary>
        private static FrmCloseValves frm;
        private GSOGlobeControl globeControl;
        private GSOFeatures valves;
        private ArrayList valveList;        // the valves labelled on the globe (the caller's list when it hands one)
        /// <summary>
        /// May be null, in which case the pipe grid stays empty and labelX2 is blank.
        /// </summary>
        private GSOFeatures affectedPipes;

        public FrmCloseValves(GSOGlobeControl _ctl, GSOFeatures _valves)
        {
            InitializeComponent();
            // Starts with an empty valve list and no pipes; getForm then replaces them with the
            // caller's data.
            SetData(_ctl, _valves, new ArrayList(), null);
        }

        public static FrmCloseValves getForm(GSOGlobeControl _ctl, GSOFeatures _valves, ArrayList _valveList, GSOFeatures _affectedPipes)
        {
            // A window that has been closed is disposed, so a new one is built rather than reusing
            // it.
            if (frm == null || frm.IsDisposed)
                frm = new FrmCloseValves(_ctl, _valves);
            frm.SetData(_ctl, _valves, _valveList, _affectedPipes);
            return frm;
        }

        private void SetData(GSOGlobeControl _ctl, GSOFeatures _valves, ArrayList _valveList, GSOFeatures _affectedPipes)
        {
            // Unhighlights the previous valves before swapping collections, so a reused window
            // does not leave old highlights behind. On the first call valves is still null and the
            // loop is skipped.
            for (int i = 0; valves != null && i < valves.Length; i++)
                valves[i].HighLight = false;
            globeControl = _ctl;
            // A null argument becomes an empty collection, so the Length loops elsewhere need no
            // null checks.
            valves = _valves ?? new GSOFeatures();
            // When the caller passes a list, valves are added to that same list object, so the
            // caller sees the valves that were labelled.
            valveList = _valveList ?? new ArrayList();
            affectedPipes = _affectedPipes;
        }

        private void FrmCloseValves_Load(object sender, EventArgs e)
        {
            // Leaves the grid alone if setLstValvesName already filled it before the window was
            // shown.
            if (dataGridViewX1.DataSource == null)
                setLstValvesName();
        }

        /// <summary>
        /// 列出需关闭的阀门（及受影响的管线），并在三维中标注、高亮阀门
        /// </summary>
        public void setLstValvesName()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("编号");
            dt.Columns.Add("图层");
            dt.Columns.Add("ID", typeof(int));
            // Row i holds valves[i] (序号 i+1), and dataGridViewX1_CellClick relies on that order to
            // map a clicked row back to its valve.
            for (int i = 0; i < valves.Length; i++)
            {
                GSOFeature valve = valves[i];
                string code = FrmHDMAnalysis3.PipeCode(valve);
                dt.Rows.Add(i + 1, code, valve.Dataset == null ? "" : valve.Dataset.Caption, valve.ID);
                if (valve.Label == null)
                    valve.Label = new GSOLabel();
                valve.Label.Text = "关闭阀门：" + code;
                valve.HighLight = true;
                // The Contains check keeps repeated calls from adding the same valve twice.
                if (!valveList.Contains(valve))
                    valveList.Add(valve);
            }
            dataGridViewX1.DataSource = dt;
            labelX1.Text = "需关闭阀门：" + valves.Length + "个";

            DataTable pipes = new DataTable();
            pipes.Columns.Add("序号", typeof(int));
            pipes.Columns.Add("编号");
            pipes.Columns.Add("图层");
            pipes.Columns.Add("管径(毫米)", typeof(double));
            pipes.Columns.Add("长度(米)", typeof(double));
            for (int i = 0; affectedPipes != null && i < affectedPipes.Length; i++)
            {
                GSOFeature pipe = affectedPipes[i];
                GSOGeoPolyline3D line = pipe.Geometry as GSOGeoPolyline3D;
                pipes.Rows.Add(i + 1, FrmHDMAnalysis3.PipeCode(pipe), pipe.Dataset == null ? "" : pipe.Dataset.Caption,
                    FrmHDMAnalysis3.PipeDiameter(pipe), line == null ? 0 : Math.Round(line.GetSpaceLength(true, 6378137.0), 2));
            }
            dataGridViewX2.DataSource = pipes;
            labelX2.Text = affectedPipes == null ? "" : "受影响管线：" + affectedPipes.Length + "条";
            globeControl.Globe.Refresh();
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row has index -1 and is ignored, as is any index beyond the valve count.
            if (e.RowIndex >= 0 && e.RowIndex < valves.Length)
                globeControl.Globe.FlyToFeature(valves[e.RowIndex]);
        }

        private void dataGridViewX2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (affectedPipes != null && e.RowIndex >= 0 && e.RowIndex < affectedPipes.Length)
                globeControl.Globe.FlyToFeature(affectedPipes[e.RowIndex]);
        }

        private void FrmCloseValves_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (object o in valveList)
            {
                GSOFeature valve = o as GSOFeature;
                if (valve != null && valve.Label != null)
                {
                    valve.Label.Text = "";
                    valve.HighLight = false;
                }
            }
            // Only a window other than the shared instance calls ClearValvesAnalysis.
            if (frm != this)
                NetworkAnalysisTool.ClearValvesAnalysis();
            globeControl.Globe.Refresh();
        }
    }
}
