/*
 * Base form for analyses that list the features inside an area. A subclass sets globeControl1 and
 * layerTemp, picks layers with LayersEndingWith, draws its area with DrawArea, then calls
 * ListFeatures to fill a grid, and FlyToRow answers row clicks. The found list ties these
 * together: every feature shown is highlighted and remembered there, so the next search or closing
 * the form can switch the highlight off.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 缓冲区分析和附属物分析共用：分析范围画在临时图层上，找到的要素列表显示并高亮，点击行飞到该要素；
    /// 关闭时取消高亮并清空临时图层。
    /// </summary>
    public class FrmFeatureListBase : Office2007Form
    {
        protected GSOGlobeControl globeControl1;
        protected GSOLayer layerTemp;
        /// <summary>
        /// Features that are highlighted now; the list is cleared only after their highlight is
        /// removed.
        /// </summary>
        private List<GSOFeature> found = new List<GSOFeature>();

        /// <summary>
        /// 标题以这些词之一结尾的图层（如 管线、附属物），临时图层除外
        /// </summary>
        protected List<GSOLayer> LayersEndingWith(params string[] endings)
        {
            List<GSOLayer> layers = new List<GSOLayer>();
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers[i];
                if (layer == null || layer == layerTemp || layer.Caption == null)
                    continue;
                // The break adds each matching layer once even if several endings fit; for
                // example, a layer captioned 给水管线 matches the ending 管线.
                foreach (string ending in endings)
                    if (layer.Caption.EndsWith(ending))
                    {
                        layers.Add(layer);
                        break;
                    }
            }
            return layers;
        }

        /// <summary>
        /// 分析范围画到临时图层（替换上一次的）
        /// </summary>
        protected void DrawArea(GSOGeoPolygon3D area)
        {
            if (layerTemp == null)
                return;
            // Removing first keeps only the latest area on the layer.
            layerTemp.RemoveAllFeature();
            GSOFeature feature = new GSOFeature();
            feature.Geometry = area;
            layerTemp.AddFeature(feature);
        }

        /// <summary>
        /// 各图层中与范围相交的要素填入表格（图层、编号、类型），并高亮；except 的几何不计
        /// </summary>
        protected int ListFeatures(DataGridViewX grid, List<GSOLayer> layers, GSOGeoPolygon3D area, GSOGeometry except)
        {
            // The previous result's highlight is turned off before found is cleared; otherwise
            // those features would stay highlighted with nothing left to reset them.
            SetHighLight(false);
            found.Clear();
            grid.Rows.Clear();
            foreach (GSOLayer layer in layers)
            {
                GSOFeatures features = layer.FindFeaturesInPolygon(area, false);
                for (int i = 0; i < features.Length; i++)
                {
                    GSOFeature f = features[i];
                    // Compared by reference: only a feature holding that same geometry object is
                    // left out.
                    if (f.Geometry == except)
                        continue;
                    int row = grid.Rows.Add(layer.Caption, f.GetFieldAsString("编号"), KindOf(f));
                    // FlyToRow reads the feature kept in the row's Tag.
                    grid.Rows[row].Tag = f;
                    found.Add(f);
                }
            }
            SetHighLight(true);
            return found.Count;
        }

        /// <summary>
        /// 附属物名称；管线为管径
        /// </summary>
        protected static string KindOf(GSOFeature f)
        {
            string kind = f.GetFieldAsString("附属物名称");
            // For example, a pipe with 管径_毫米 300 and no 附属物名称 gives 管径300mm; with both fields
            // empty the result is empty.
            if (kind == "" && f.GetFieldAsString("管径_毫米") != "")
                kind = "管径" + f.GetFieldAsString("管径_毫米") + "mm";
            return kind;
        }

        protected void FlyToRow(DataGridViewX grid, int row)
        {
            // Out-of-range rows, such as -1 from a header click, are ignored, and so are rows
            // without a feature Tag.
            GSOFeature f = row >= 0 && row < grid.Rows.Count ? grid.Rows[row].Tag as GSOFeature : null;
            if (f != null)
                globeControl1.Globe.FlyToFeature(f);
        }

        private void SetHighLight(bool on)
        {
            foreach (GSOFeature f in found)
                f.HighLight = on;
            globeControl1.Globe.Refresh();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            SetHighLight(false);
            if (layerTemp != null)
                layerTemp.RemoveAllFeature();
        }
    }
}
