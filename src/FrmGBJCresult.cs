/*
 * Shows a table of paired 实测 and 施工 pipe segments in a read-only grid and highlights a row's
 * segments on two globe controls when the row is double-clicked. The constructor stores the
 * globes, the table and two temporary layers, and Load binds the table to the grid. A double-click
 * draws a buffer polygon around the 实测 segment into both temporary layers and places a labelled
 * marker at the centre of each segment in its globe's memory layer. Closing the form clears the
 * memory layers and the temporary layers. The export button writes the grid to a chosen .xlsx path
 * through ExpEXCEL.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using System.Data;

namespace Zallavo
{
    public partial class FrmGBJCresult : Office2007Form
    {
        /// <summary>
        /// Result table supplied by the caller. It becomes the grid's data source on Load, so its
        /// column order fixes the widths set there.
        /// </summary>
        private DataTable dt = null;
        /// <summary>
        /// Globe whose layers are looked up by caption for both segments. It shows the 实测 marker.
        /// </summary>
        private GeoScene.Globe.GSOGlobeControl globeControl1 = null;
        private GeoScene.Globe.GSOGlobeControl globeControl2 = null;
        /// <summary>
        /// The fields and the layers declared in the designer part are assigned before
        /// InitializeComponent, so every handler wired there finds them set.
        /// </summary>
        public FrmGBJCresult(GeoScene.Globe.GSOGlobeControl _golbeControl1, GeoScene.Globe.GSOGlobeControl _golbeControl2, System.Data.DataTable _dt, GeoScene.Globe.GSOLayer _layerTemp, GeoScene.Globe.GSOLayer _layerTemp2)
        {
            globeControl1 = _golbeControl1;
            globeControl2 = _golbeControl2;
            dt = _dt;
            layerTemp = _layerTemp;
            layerTemp2 = _layerTemp2;
            InitializeComponent();

            labelX1.Text = DoublePanelAnalysis.strLabel;
        }

        private void FrmGBJCresult_Load(object sender, EventArgs e)
        {
            dataGridViewX1.DataSource = dt;
            // Widths are set by position 0 to 7, so the table must have at least eight columns or
            // Load throws.
            dataGridViewX1.Columns[0].Width = 80;
            dataGridViewX1.Columns[1].Width = 130;
            dataGridViewX1.Columns[2].Width = 80;
            dataGridViewX1.Columns[3].Width = 130;
            dataGridViewX1.Columns[4].Width = 70;
            dataGridViewX1.Columns[5].Width = 80;
            dataGridViewX1.Columns[6].Width = 70;
            dataGridViewX1.Columns[7].Width = 80;
        }

        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 means the column header was double-clicked, so there is no data
            // row to highlight.
            if(e.RowIndex == -1)
                return; 
                  
            // Clearing both temporary layers first leaves only the current row's buffer polygon
            // visible.
            layerTemp.RemoveAllFeature();
            layerTemp2.RemoveAllFeature();

            string strShicelayerName = dataGridViewX1.Rows[e.RowIndex].Cells["实测图层"].Value.ToString();
            string strData = dataGridViewX1.Rows[e.RowIndex].Cells["实测管段"].Value.ToString();
            // The layer is found by the caption stored in the row, and the first feature whose
            // name matches the segment value is used.
            GeoScene.Globe.GSOLayer curLayer1 = globeControl1.Globe.Layers.GetLayerByCaption(strShicelayerName);
            GeoScene.Data.GSOFeatures features1 = curLayer1.GetFeatureByName(strData,false);
            GeoScene.Data.GSOFeature gsoFeature = features1[0];

            string strShigonglayerName = dataGridViewX1.Rows[e.RowIndex].Cells["施工图层"].Value.ToString();
            string strData2 = dataGridViewX1.Rows[e.RowIndex].Cells["施工管段"].Value.ToString();
            // The 施工 layer is also resolved on globeControl1, not globeControl2.
            GeoScene.Globe.GSOLayer curLayer2 = globeControl1.Globe.Layers.GetLayerByCaption(strShigonglayerName);
            GeoScene.Data.GSOFeatures features2 = curLayer2.GetFeatureByName(strData2,false);
            GeoScene.Data.GSOFeature gsoFeature2 = features2[0];


            AddPolygon(gsoFeature);
            AddMakerToLayer(globeControl1, gsoFeature,strData);

            // With no 施工 feature, globeControl2 loses its old marker and jumps to the 实测 segment's
            // centre instead, so both globes still show the same place.
            if (gsoFeature2 == null)
            {
                globeControl2.Globe.MemoryLayer.RemoveAllFeature();
                GSOGeoPolyline3D p3d = gsoFeature.Geometry as GSOGeoPolyline3D;
                // The jump happens only when the first part of the line has at least two vertices.
                if (p3d[0].Count > 1)
                {
                    GSOGeoPoint3D geoPoint = new GSOGeoPoint3D();
                    GSOPoint3d point3D = p3d.GeoCenterPoint;
                    geoPoint.X = point3D.X;
                    geoPoint.Y = point3D.Y;
                    geoPoint.Z = point3D.Z;
                    globeControl2.Globe.JumpToPosition(point3D, EnumAltitudeMode.Absolute, 200);
                }
            }
            else
            {
                AddMakerToLayer(globeControl2, gsoFeature2, strData2);
             }
        }

        /// <summary>
        /// Buffers the segment's first line by DoublePanelAnalysis.bufferWidth and adds the
        /// resulting polygon feature to both temporary layers, then refreshes both globes so it
        /// appears at once.
        /// </summary>
        private void AddPolygon(GSOFeature scFeature)
        {
            GeoScene.Data.GSOFeature feature2D = new GeoScene.Data.GSOFeature();
            GSOGeoPolyline3D pc3d = scFeature.Geometry as GSOGeoPolyline3D;
            GSOGeoPolygon3D geopoly3d = new GSOGeoPolygon3D();

            geopoly3d = pc3d.CreateBuffer(DoublePanelAnalysis.bufferWidth, true, 0, false, false);
            geopoly3d.AltitudeMode = GeoScene.Data.EnumAltitudeMode.RelativeToGround;
            feature2D.Geometry = geopoly3d;
            layerTemp.AddFeature(feature2D);
            layerTemp2.AddFeature(feature2D);

            globeControl1.Refresh();
            globeControl2.Refresh();
        }

        /// <summary>
        /// Clears the globe's memory layer, then, for a line with at least two vertices in its
        /// first part, jumps to the line's centre and adds a point feature there, labelled with
        /// FeatureName. Only the latest marker stays on each globe because the layer is cleared on
        /// every call.
        /// </summary>
        private void AddMakerToLayer(GeoScene.Globe.GSOGlobeControl glb, GeoScene.Data.GSOFeature gsoFeature, string FeatureName)
        {
            glb.Globe.MemoryLayer.RemoveAllFeature();
            if (gsoFeature == null)
                return;
            GSOGeoPolyline3D p3d = gsoFeature.Geometry as GSOGeoPolyline3D;
            if (p3d[0].Count > 1)
            {
                GeoScene.Globe.GSOLayer memoryLayer = glb.Globe.MemoryLayer;
                GSOGeoPoint3D geoPoint = new GSOGeoPoint3D();
                GSOPoint3d point3D = p3d.GeoCenterPoint;
                geoPoint.X = point3D.X;
                geoPoint.Y = point3D.Y;
                geoPoint.Z = point3D.Z;
                glb.Globe.JumpToPosition(point3D, EnumAltitudeMode.Absolute, 200);
                string labelName = FeatureName;
                GeoScene.Data.GSOFeature feature = new GSOFeature();
                GeoScene.Data.GSOPoint2d point2D = new GSOPoint2d(0, 50);
                if (memoryLayer != null)
                {
                    if (this.getLabelName(memoryLayer) != -1)
                    {
                        // The new feature's name is the last feature's number plus one. Right
                        // after the clear the layer is empty, so getLabelName returns 0 and the
                        // name is "1".
                        feature = createLabel(memoryLayer, feature, geoPoint, labelName, (this.getLabelName(memoryLayer) + 1).ToString(), point2D);
                        feature.Visible = true;
                        memoryLayer.AddFeature(feature);
                    }
                }
                glb.Refresh();
            }
        }
        
        /// <summary>
        /// Reads the name of the layer's last feature as an integer. An empty layer gives 0, and so
        /// does a name that is not an integer, since int.TryParse writes 0 on failure; "7" gives 7.
        /// </summary>
        public int getLabelName(GeoScene.Globe.GSOLayer layer)
        {
            int labelNumber = -1;
            if (layer.GetAllFeatures().Length > 0)
            {
                string labelName = layer.GetAllFeatures()[layer.GetAllFeatures().Length - 1].Name;
                int.TryParse(labelName, out labelNumber);
            }
            else
            {
                labelNumber = 0;
            }
            return labelNumber;
        }
        private GeoScene.Data.GSOFeature createLabel(GeoScene.Globe.GSOLayer layer, GeoScene.Data.GSOFeature feature, GeoScene.Data.GSOGeoPoint3D point, string labelName, string featureName, GeoScene.Data.GSOPoint2d point2d)
        {
            // Searching from the end, the first point feature with exactly the same X, Y and Z is
            // removed, so a marker placed again on the same spot replaces the old one instead of
            // stacking.
            for (var i = layer.GetAllFeatures().Length - 1; i >= 0; i--)
            {
                GeoScene.Data.GSOFeature tempFeature = layer.GetAt(i);
                if (tempFeature != null && tempFeature.Geometry != null && tempFeature.Geometry.Type == GSOGeometryType.GeoPoint3D)
                {
                    GeoScene.Data.GSOGeoPoint3D tempPoint3D = tempFeature.Geometry as GeoScene.Data.GSOGeoPoint3D;
                    if (tempPoint3D.X == point.X && tempPoint3D.Y == point.Y && tempPoint3D.Z == point.Z)
                    {
                        layer.RemoveAt(i);
                        break;
                    }
                }
            }
            // The point is placed relative to the ground, while the camera jump before this uses
            // absolute altitude.
            point.AltitudeMode = EnumAltitudeMode.RelativeToGround;
            feature.Geometry = point;
            feature.Name = featureName;
            GeoScene.Data.GSOLabel label = new GSOLabel();
            label.Text = labelName;
            label.Style = new GSOLabelStyle();
            label.Style.Opaque = 0.8;
            label.Style.OutlineColor = System.Drawing.Color.Gray;
            // The caller passes (0, 50) as the end position of the traction line.
            label.Style.TractionLineEndPos = point2d;
            label.Style.OutlineWidth = 1.0;
            label.Style.TracktionLineWidth = 3.0;
            label.Style.TractionLineColor = System.Drawing.Color.Green;
            // The background runs from a more transparent colour with alpha 60 to a less
            // transparent one with alpha 150.
            System.Drawing.Color backBeginColor = System.Drawing.Color.FromArgb(60, 187, 206, 230);
            System.Drawing.Color backEndColor = System.Drawing.Color.FromArgb(150, 187, 200, 250);
            label.Style.BackBeginColor = backBeginColor;
            label.Style.BackEndColor = backEndColor;
            feature.Label = label;
            return feature;
        }

        /// <summary>
        /// Removes the markers and buffer polygons this form added, so the globes do not keep the
        /// highlight after the form is closed.
        /// </summary>
        private void FrmGBJCresult_FormClosing(object sender, FormClosingEventArgs e)
        {
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
            globeControl2.Globe.MemoryLayer.RemoveAllFeature();
            layerTemp.RemoveAllFeature();
            layerTemp2.RemoveAllFeature();
        }

        private void buttonEXPexcel_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = "";

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Excel files (*.xlsx)|*.xlsx";
                dialog.FilterIndex = 0;
                dialog.RestoreDirectory = true;
                dialog.Title = "保存为Excel文件";
                // The default file name carries the current date in yyyyMMdd form.
                dialog.FileName = "国标检测-" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = dialog.FileName;
                }
                else
                {
                    // Cancelling the dialog ends the handler without exporting.
                    return;
                }

                ExpEXCEL.ExpToExcel(dataGridViewX1, filePath, "检测结果");
                MessageBox.Show("导出成功！", "提示");
            }
            catch (Exception ex)
            {
                // Any exception from the dialog or the export is shown as its message, and the
                // form stays open.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
