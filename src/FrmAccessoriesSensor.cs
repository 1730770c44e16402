/*
 * Lists sensor features with their newest readings in a grid, either over the whole area or inside
 * a polygon drawn on the globe. ShowForm keeps at most one window open. In polygon mode the
 * constructor subscribes to the globe's polygon-end event and switches the globe to tracking.
 * stopTracking undoes both once, called from either the event or closing, and LoadData fills the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 传感器查询：the sensors among the accessory layers and the sensor layers of sensorConfig.xml, in the whole
    /// area (mode 0) or inside a polygon drawn on the globe (mode 1, double-click ends it), with their newest
    /// reading. A feature is a sensor when it carries its equipment ID (EqtID) in its Description; the reading
    /// comes from the sensor table its layer is configured with.
    /// </summary>
    public partial class FrmAccessoriesSensor : Office2007Form
    {
        /// <summary>
        /// This is the one open window; ShowForm closes it before making the next, and that close
        /// runs FormClosing, which ends any drawing the old window started.
        /// </summary>
        private static FrmAccessoriesSensor frm;
        private GSOGlobeControl globeControl1;
        private List<string> layerNames = new List<string>();
        private bool tracking;
        private int mode;

        public FrmAccessoriesSensor(GSOGlobeControl globeControl1, List<string> instrumenLayerNames, int mode)
        {
            InitializeComponent();
            this.globeControl1 = globeControl1;
            this.mode = mode;
            // Configured sensor layers are added only when not already named, so a layer listed in
            // both places is read once.
            layerNames.AddRange(instrumenLayerNames);
            if (Utility.sensorMarkerLayers != null)
                foreach (MarkerLayer layer in Utility.sensorMarkerLayers)
                    if (!layerNames.Contains(layer.layerName))
                        layerNames.Add(layer.layerName);
            if (mode == 0)
                LoadData(null);
            else
            {
                // tracking records that the handler is attached, so stopTracking knows whether
                // there is anything to undo.
                tracking = true;
                lbl_state.Text = "请在地图上绘制查询区域，双击结束";
                globeControl1.TrackPolygonEndEvent += globeControl1_TrackPolygonEndEvent;
                globeControl1.Globe.Action = EnumAction3D.TrackPolygon;
            }
        }

        public static void ShowForm(GSOGlobeControl globeControl, List<string> instrumenLayerNames, int mode)
        {
            if (frm != null && !frm.IsDisposed)
                frm.Close();
            frm = new FrmAccessoriesSensor(globeControl, instrumenLayerNames, mode);
            frm.Show(globeControl.Parent);
        }

        private void globeControl1_TrackPolygonEndEvent(object sender, TrackPolygonEndEventArgs e)
        {
            stopTracking();
            LoadData(e.Polygon);
        }

        private void stopTracking()
        {
            // The guard makes a second call harmless and keeps a whole-area window from resetting
            // the globe's action when it closes.
            if (!tracking)
                return;
            tracking = false;
            globeControl1.TrackPolygonEndEvent -= globeControl1_TrackPolygonEndEvent;
            globeControl1.Globe.Action = EnumAction3D.None;
        }

        /// <summary>
        /// Lists the sensors of the layers on the globe; polygon null means the whole layers.
        /// </summary>
        private void LoadData(GSOGeoPolygon3D polygon)
        {
            dgv_sensor.Rows.Clear();
            foreach (string name in layerNames)
            {
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(name);
                // Layers not currently on the globe are skipped.
                if (layer == null)
                    continue;
                Dictionary<string, DataRow> latest = new Dictionary<string, DataRow>();
                MarkerLayer config = Utility.sensorMarkerLayers == null ? null : Utility.sensorMarkerLayers.Find(l => l.layerName == name);
                if (config != null)
                    foreach (DataRow row in SensorReadings.Latest(config.tableName).Rows)
                        latest[Convert.ToString(row["EqtID"]).Trim()] = row;
                GSOFeatures features = polygon == null ? layer.GetAllFeatures(true) : layer.FindFeaturesInPolygon(polygon, false);
                for (int i = 0; i < features.Length; i++)
                {
                    string eqtId = (features[i].Description ?? "").Trim();
                    // A feature with no ID in its Description gets no row; a sensor with no
                    // matching reading is listed with empty reading and time cells.
                    if (eqtId == "")
                        continue;
                    DataRow reading;
                    latest.TryGetValue(eqtId, out reading);
                    dgv_sensor.Rows.Add(name, features[i].Name, eqtId, reading == null ? null : reading["Reading"], reading == null ? null : reading["CollectTime"]);
                }
            }
            lbl_state.Text = "共 " + dgv_sensor.Rows.Count + " 个传感器";
        }

        private void FrmAccessoriesSensor_FormClosing(object sender, FormClosingEventArgs e)
        {
            stopTracking();
            // Only polygon mode draws on the globe, so only it clears the last tracked polygon,
            // even when closed before the drawing ended.
            if (mode == 1)
                globeControl1.Globe.ClearLastTrackPolygon();
        }
    }
}
