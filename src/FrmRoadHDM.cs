using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using GeoScene.Data;
using GeoScene.Globe;
using ZedGraph;

namespace Zallavo
{
    /// <summary>
    /// 道路断面分析: the cross-section of FrmHDMAnalysis3 with the road the line runs across: the road surface along
    /// the ground, named after the 所属道路 of the crossing pipes, and a 所属道路 column in the table.
    /// </summary>
    public class FrmRoadHDM : FrmHDMAnalysis3
    {
        private static FrmRoadHDM frm;

        public FrmRoadHDM()
        {
            Name = "FrmRoadHDM";
            Text = "道路断面分析";
        }

        public static new FrmRoadHDM GetForm(ArrayList _points, ArrayList _features, GSOGeoPolyline3D _line, GSOGlobeControl _ctl)
        {
            if (frm == null || frm.IsDisposed)
                frm = new FrmRoadHDM();
            frm.SetData(_points, _features, _line, _ctl);
            return frm;
        }

        protected override void DrawMore(GraphPane pane, DataTable dt, PointPairList ground)
        {
            dt.Columns.Add("所属道路");
            List<string> roads = new List<string>();
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                GSOFeature feature = (GSOFeature)features[k];
                string road = feature.GetFieldDefn("所属道路") == null ? "" : feature.GetFieldAsString("所属道路");
                dt.Rows[k]["所属道路"] = road;
                if (road != "" && !roads.Contains(road))
                    roads.Add(road);
            }
            LineItem surface = pane.AddCurve(roads.Count == 0 ? "路面" : "路面：" + string.Join("、", roads), ground, Color.DimGray, SymbolType.None);
            surface.Line.Width = 6;
        }
    }
}
