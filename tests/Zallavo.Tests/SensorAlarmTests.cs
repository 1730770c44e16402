/*
 * Tests for the sensor alarm form, which is handed a Timer and starts or stops it from its
 * buttons. A SensorTests instance sets the shared sensor settings, a single marker layer on
 * Data_1a, and removes the tagged readings on Dispose.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// 传感器报警 (FrmQuerySensorAlarm) with the main window's sensor timer, on table Data_1a of zallavo_sensor.
    /// </summary>
    public class SensorAlarmTests : IDisposable
    {
        // the sensor settings and the readings (EqtID prefix tag, removed afterwards) of SensorTests
        private readonly SensorTests sensors = new SensorTests();
        /// <summary>
        /// Readings use SensorTests' tag, so its Dispose removes them.
        /// </summary>
        private string tag { get { return sensors.tag; } }

        public void Dispose()
        {
            sensors.Dispose();
        }

        private static DataGridView Grid(Form form, string name)
        {
            return SensorTests.Field<DataGridView>(form, name);
        }

        [Fact]
        public void StartWatchesAndListsTheSensorsAboveTheirThreshold()
        {
            // Sensor a reaches 120 and b only 50, so with a threshold of 100 only a should be
            // listed, once, with 120.
            SensorTests.AddReading(tag + "a", DateTime.Today.AddHours(-2), 90);
            SensorTests.AddReading(tag + "a", DateTime.Today.AddHours(-1), 120);
            SensorTests.AddReading(tag + "b", DateTime.Today.AddHours(-1), 50);
            Timer timer = new Timer { Interval = 30000 };
            using (FrmQuerySensorAlarm form = new FrmQuerySensorAlarm(timer))
            {
                form.Show();
                // Column 2 of the first row holds the threshold of the first marker layer, entered
                // as text.
                Grid(form, "dgv_layers").Rows[0].Cells[2].Value = "100";
                SensorTests.Field<Button>(form, "btn_start").PerformClick();
                Assert.True(timer.Enabled);
                // Starting writes the parsed threshold into the shared marker layer's alarmValue.
                Assert.Equal(100, Utility.sensorMarkerLayers[0].alarmValue);
                int mine = 0;
                // Sensors outside this test may also be above the threshold, so only tagged rows
                // are counted.
                foreach (DataGridViewRow row in Grid(form, "dgv_alarms").Rows)
                    if (Convert.ToString(row.Cells["colEqtId"].Value).StartsWith(tag))
                    {
                        mine++;
                        Assert.Equal(tag + "a", row.Cells["colEqtId"].Value);
                        Assert.Equal(120, Convert.ToDouble(row.Cells["colValue"].Value));
                    }
                Assert.Equal(1, mine);
                SensorTests.Field<Button>(form, "btn_stop").PerformClick();
                Assert.False(timer.Enabled);
            }
        }

        [Fact]
        public void NonNumericThresholdDoesNotStart()
        {
            Timer timer = new Timer { Interval = 30000 };
            using (FrmQuerySensorAlarm form = new FrmQuerySensorAlarm(timer))
            {
                form.Show();
                // A threshold that does not parse as a number sets the cell's ErrorText and leaves
                // the timer off.
                Grid(form, "dgv_layers").Rows[0].Cells[2].Value = "高";
                SensorTests.Field<Button>(form, "btn_start").PerformClick();
                Assert.False(timer.Enabled);
                Assert.NotEqual("", Grid(form, "dgv_layers").Rows[0].Cells[2].ErrorText);
            }
        }
    }
}
