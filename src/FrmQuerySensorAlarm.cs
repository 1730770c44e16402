using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 传感器报警：sets the alarm threshold of every sensor layer of sensorConfig.xml, starts and stops the main
    /// window's sensor timer (each tick MainFrm.checkSensor highlights and logs the sensors above their threshold),
    /// and lists the sensors whose newest reading is above the threshold now (the same rule as checkSensor: a
    /// whole-number reading greater than the threshold; layers with threshold 0 are not watched).
    /// </summary>
    public partial class FrmQuerySensorAlarm : Office2007Form
    {
        private static FrmQuerySensorAlarm frm;
        private Timer timer;

        public FrmQuerySensorAlarm(Timer timer)
        {
            InitializeComponent();
            this.timer = timer;
            if (Utility.sensorMarkerLayers != null)
                foreach (MarkerLayer layer in Utility.sensorMarkerLayers)
                    dgv_layers.Rows.Add(layer.layerName, layer.tableName, layer.alarmValue);
            showState();
            LoadAlarms();
        }

        public static void ShowForm(MainFrm owner)
        {
            if (frm == null || frm.IsDisposed)
            {
                frm = new FrmQuerySensorAlarm(owner.timerOfSensor);
                frm.Show(owner);
            }
            else
            {
                if (frm.WindowState == FormWindowState.Minimized)
                    frm.WindowState = FormWindowState.Normal;
                frm.Activate();
            }
        }

        /// <summary>
        /// Copies the thresholds of the grid into the sensor layers; false (the cell marked) when one is not a
        /// whole number of 0 or more.
        /// </summary>
        private bool applyThresholds()
        {
            dgv_layers.EndEdit();
            bool ok = true;
            for (int i = 0; i < dgv_layers.Rows.Count; i++)
            {
                DataGridViewCell cell = dgv_layers.Rows[i].Cells[2];
                int value;
                bool valid = int.TryParse(Convert.ToString(cell.Value).Trim(), out value) && value >= 0;
                cell.ErrorText = valid ? "" : "请输入非负整数";
                if (valid)
                    Utility.sensorMarkerLayers[i].alarmValue = value;
                ok &= valid;
            }
            return ok;
        }

        private void showState()
        {
            lbl_state.Text = timer.Enabled ? "监测中（每" + timer.Interval / 1000 + "秒检测一次）" : "未监测";
        }

        private void LoadAlarms()
        {
            dgv_alarms.Rows.Clear();
            if (Utility.sensorMarkerLayers != null)
                foreach (MarkerLayer layer in Utility.sensorMarkerLayers)
                {
                    if (layer.alarmValue <= 0)
                        continue;
                    foreach (DataRow row in SensorReadings.Latest(layer.tableName).Rows)
                    {
                        int value;
                        if (int.TryParse(Convert.ToString(row["Reading"]).Trim(), out value) && value > layer.alarmValue)
                            dgv_alarms.Rows.Add(layer.layerName, row["EqtID"], row["Reading"], row["CollectTime"], layer.alarmValue);
                    }
                }
            lbl_count.Text = "当前报警 " + dgv_alarms.Rows.Count + " 个";
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            if (!applyThresholds())
                return;
            if (Utility.sensorMarkerLayers == null || !Utility.sensorMarkerLayers.Exists(l => l.alarmValue > 0))
            {
                lbl_state.Text = "请先设置报警阈值（大于0）";
                return;
            }
            timer.Start();
            showState();
            LoadAlarms();
        }

        private void btn_stop_Click(object sender, EventArgs e)
        {
            timer.Stop();
            showState();
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            if (applyThresholds())
                LoadAlarms();
        }
    }
}
