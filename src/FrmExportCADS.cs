/*
 * Lets the user tick globe layers and write their polyline features to one DXF file. The
 * constructor takes the globe control and a list of candidate layer captions, and Load shows only
 * those captions that match a layer now on the globe. Export walks the ticked layers and keeps
 * each usable polyline. Each one goes through Projected to get a planar copy, and the whole
 * collection goes to ClassExpCad.ExpDxfFromLayers with the trimmed path. Status and errors are
 * shown in lblMessage, not in dialogs.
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
    /// 导出CAD：勾选球上已加载的图层，把其中的线要素经 ClassExpCad 写成 .dxf（每个图层一个 CAD 图层），
    /// 坐标换成工程投影（Utility.projectStr）的平面坐标。
    /// </summary>
    public partial class FrmExportCADS : Office2007Form
    {
        private GSOGlobeControl globeControl1;
        /// <summary>
        /// Candidate captions from the caller, read only when the form loads.
        /// </summary>
        private List<string> layerNames;

        public FrmExportCADS(GSOGlobeControl globeControl, List<string> listLayerNames)
        {
            InitializeComponent();
            globeControl1 = globeControl;
            layerNames = listLayerNames;
        }

        /// <summary>
        /// A caption is listed once even if it repeats in layerNames, and captions with no layer on
        /// the globe are dropped.
        /// </summary>
        private void FrmExportCADS_Load(object sender, EventArgs e)
        {
            // 只列出球上有同名图层的名称
            foreach (string name in layerNames)
                if (globeControl1.Globe.Layers.GetLayerByCaption(name) != null && !listLayers.Items.Contains(name))
                    listLayers.Items.Add(name);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "*.dxf|*.dxf";
            dlg.FileName = "管线.dxf";
            if (dlg.ShowDialog(this) == DialogResult.OK) txtPath.Text = dlg.FileName;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (listLayers.CheckedItems.Count == 0)
            {
                lblMessage.Text = "请勾选要导出的图层";
                return;
            }
            if (txtPath.Text.Trim() == "")
            {
                lblMessage.Text = "请选择导出文件";
                return;
            }
            // Lines from every ticked layer go into this one collection; a ticked layer that is no
            // longer on the globe is skipped.
            GSOFeatures lines = new GSOFeatures();
            foreach (object item in listLayers.CheckedItems)
            {
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(item.ToString());
                if (layer == null) continue;
                GSOFeatures features = layer.GetAllFeatures();
                for (int i = 0; i < features.Length; i++)
                {
                    GSOGeoPolyline3D line = features[i].Geometry as GSOGeoPolyline3D;
                    // Only the first part is checked: a polyline whose first part has fewer than
                    // two points is skipped, and later parts are not checked.
                    if (line == null || line.PartCount == 0 || line[0].Count < 2) continue;
                    lines.Add(Projected(features[i], line));
                }
            }
            if (lines.Length == 0)
            {
                lblMessage.Text = "所选图层中没有线要素";
                return;
            }
            try
            {
                ClassExpCad.ExpDxfFromLayers(lines, txtPath.Text.Trim());
                // For example, 3 usable lines in one layer and 5 in another report 8.
                lblMessage.Text = "已导出 " + lines.Length + " 条线到 " + txtPath.Text.Trim();
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                lblMessage.Text = "导出失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 要素的副本，其线的经纬度换成工程投影的平面坐标（未设投影时原样）
        /// </summary>
        private static GSOFeature Projected(GSOFeature feature, GSOGeoPolyline3D line)
        {
            // The geometry is replaced on the clone, never on the layer's feature, so the globe
            // keeps its lon/lat lines. With no project projection set, the clone keeps the
            // original coordinates.
            GSOFeature copy = feature.Clone();
            if (string.IsNullOrEmpty(Utility.projectStr)) return copy;
            GSOGeoPolyline3D planar = new GSOGeoPolyline3D();
            for (int p = 0; p < line.PartCount; p++)
            {
                GSOPoint3ds part = line[p], points = new GSOPoint3ds();
                for (int i = 0; i < part.Count; i++)
                {
                    GSOPoint2d xy = Utility.Latlon_2_XYZ(part[i].X, part[i].Y);
                    // The point's X and Y go to Latlon_2_XYZ in that order and Z is carried over
                    // unchanged; each part is rebuilt separately, so the line keeps its breaks.
                    points.Add(new GSOPoint3d(xy.X, xy.Y, part[i].Z));
                }
                planar.AddPart(points);
            }
            copy.Geometry = planar;
            return copy;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
