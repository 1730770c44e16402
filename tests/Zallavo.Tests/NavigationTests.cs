/*
 * Drives the navigation and application-management forms end to end through reflection. Each test
 * builds a form and shows it so its load handlers run, writes into its private controls by field
 * name, triggers a button, and then checks either the globe camera or the rows in the database.
 * The constructor points the static Utility connection settings at the test database and makes a
 * per-instance tag the current user name. Rows the forms insert under that user can then be found
 * and deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Globe;
using Xunit;
using ZedGraph;

namespace Zallavo.Tests
{
    /// <summary>
    /// 快速定位/飞行设置 (FrmFlyToPosition, FrmFlySetDlg) and the 专题图管理 screens (FrmAPP, FrmAPPFORASK, FrmAPPregion,
    /// FrmHotFuncStat) on the main database. Rows carry this test's own user name and are removed afterwards.
    /// </summary>
    public class NavigationTests
    {
        /// <summary>
        /// Ten hex characters of a fresh GUID. xUnit builds a new instance for every test, so each
        /// test has its own tag, and its cleanup deletes only its own rows.
        /// </summary>
        private readonly string tag = "nav-" + Guid.NewGuid().ToString("N").Substring(0, 10);

        public NavigationTests()
        {
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // The forms record Utility.userName as applicant or reviewer, which lets the
            // application tests filter on appuser and 审核人 with the tag.
            Utility.userName = tag;
        }

        /// <summary>
        /// Walks up the base-type chain until a private instance field with that name is found, so
        /// controls declared on a base form are reached too. If no type declares the name, type
        /// becomes null past object and the next GetField throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            System.Reflection.FieldInfo field = null;
            for (Type type = form.GetType(); field == null; type = type.BaseType)
                field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return (T)field.GetValue(form);
        }

        /// <summary>
        /// Also used for inserts and deletes, where the returned value is ignored.
        /// </summary>
        private static object Scalar(string sql, params OracleParameter[] ps)
        {
            return OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql, ps);
        }

        /// <summary>
        /// Invokes the private handler named button + "_Click" directly with a null sender. Unlike
        /// PerformClick, this runs even if the button is disabled or hidden. The form must declare
        /// a handler with exactly that name taking (object, EventArgs).
        /// </summary>
        private static void Click(Form form, string button)
        {
            form.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void PresetPlaceFliesBothGlobes()
        {
            // Entry 0 is blank, so choosing index 1 really changes the selection and fires the
            // combo's handler. The txt_z check confirms the place's height 1200 was copied into
            // the box before flying.
            Utility.locationList = new List<Location> { new Location("", "", "", ""), new Location("绿岛", "120.638", "31.162", "1200") };
            // The form takes both globes, and the loop below expects the same camera on each.
            GSOGlobeControl globe1 = new GSOGlobeControl(), globe2 = new GSOGlobeControl();
            using (FrmFlyToPosition form = new FrmFlyToPosition(globe1, globe2))
            {
                form.Show();
                Field<ComboBox>(form, "cmb_place").SelectedIndex = 1;
                Assert.Equal("1200", Field<TextBox>(form, "txt_z").Text);
                Field<Button>(form, "btn_fly").PerformClick();
                foreach (GSOGlobeControl globe in new[] { globe1, globe2 })
                {
                    Assert.Equal(120.638, globe.Globe.CameraState.Longitude, 6);
                    Assert.Equal(31.162, globe.Globe.CameraState.Latitude, 6);
                    Assert.Equal(1200, globe.Globe.CameraState.Distance, 6);
                }
            }
        }

        [Fact]
        public void ProjectedCoordinateIsTurnedIntoLonLat()
        {
            // The planar point comes from Utility.Latlon_2_XYZ under this projection. The test is
            // therefore a round trip through the form's inverse conversion, expected to return
            // 120.64, 31.16 to six decimals.
            Utility.projectStr = "+proj=tmerc +lat_0=0 +lon_0=120 +k=1 +x_0=499885 +y_0=6 +a=6378140 +b=6356755.288157528 +units=m +no_defs";
            GSOPoint2d xy = Utility.Latlon_2_XYZ(120.64, 31.16);
            GSOGlobeControl globe = new GSOGlobeControl();
            using (FrmFlyToPosition form = new FrmFlyToPosition(globe))
            {
                form.Show();
                // Index 1 of cmb_type is expected to make the form read txt_x/txt_y as projected
                // coordinates rather than degrees.
                Field<ComboBox>(form, "cmb_type").SelectedIndex = 1;
                // The "R" format writes every significant digit, so parsing the text gives back
                // the same double and the round trip stays within six decimals.
                Field<TextBox>(form, "txt_x").Text = xy.X.ToString("R");
                Field<TextBox>(form, "txt_y").Text = xy.Y.ToString("R");
                Field<TextBox>(form, "txt_z").Text = "500";
                Field<Button>(form, "btn_fly").PerformClick();
                Assert.Equal(120.64, globe.Globe.CameraState.Longitude, 6);
                Assert.Equal(31.16, globe.Globe.CameraState.Latitude, 6);
            }
        }

        [Fact]
        public void NonNumericCoordinateIsRefused()
        {
            GSOGlobeControl globe = new GSOGlobeControl();
            // A known camera position is set first, so an unchanged camera after the refused fly
            // can be detected at the end.
            globe.Globe.JumpToPosition(new GSOPoint3d(120.5, 31.5, 0), EnumAltitudeMode.RelativeToGround, 800);
            using (FrmFlyToPosition form = new FrmFlyToPosition(globe))
            {
                form.Show();
                TextBox x = Field<TextBox>(form, "txt_x");
                x.Text = "120.6a";
                Field<TextBox>(form, "txt_y").Text = "31.16";
                Field<TextBox>(form, "txt_z").Text = "500";
                Field<Button>(form, "btn_fly").PerformClick();
                // GetError returns an empty string when no error is set, so a non-empty text means
                // the bad "120.6a" was flagged on txt_x.
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(x));
                Assert.Equal(120.5, globe.Globe.CameraState.Longitude, 6);
                Assert.Equal(800, globe.Globe.CameraState.Distance, 6);
            }
        }

        [Fact]
        public void FlySettingsComeBackAsEdited()
        {
            using (FrmFlySetDlg dlg = new FrmFlySetDlg())
            {
                // The public fields are set before Show so the load copies them into the controls,
                // which the check of num_above against 1 confirms.
                dlg.dFlyAboveLine = 1;
                dlg.dFlyAloneLineSpeed = 50;
                dlg.dFlyAloneLineRotateSpeed = 50;
                dlg.Show();
                NumericUpDown above = Field<NumericUpDown>(dlg, "num_above");
                Assert.Equal(1m, above.Value);
                // No button is clicked. The test expects dFlyAboveLine to follow the control's
                // text at once, while the untouched speed keeps its preset 50.
                above.Text = "12.5";
                // Only the button's DialogResult is checked, so a click on it would close the
                // dialog with OK.
                Assert.Equal(DialogResult.OK, Field<Button>(dlg, "btn_ok").DialogResult);
                Assert.Equal(12.5, dlg.dFlyAboveLine);
                Assert.Equal(50, dlg.dFlyAloneLineSpeed);
            }
        }

        [Fact]
        public void ApplicationIsSubmittedPending()
        {
            try
            {
                // The test expects the stored appkind to be the title without its trailing 申请,
                // here 打印申请 → 打印, with the state starting as 待审核.
                using (FrmAPP form = new FrmAPP("打印申请"))
                {
                    form.Show();
                    Field<TextBox>(form, "txt_content").Text = "打印 太湖新城 给水管线图 A0 两份";
                    Click(form, "btn_ok");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // Only this test's rows are read, because appuser is the tag set as the current
                // user.
                DataTable rows = OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text,
                    "select appkind,content,state from raldeza_application where appuser=:appuser", new OracleParameter("appuser", tag)).Tables[0];
                Assert.Single(rows.Rows);
                Assert.Equal("打印", rows.Rows[0]["appkind"]);
                Assert.Equal("打印 太湖新城 给水管线图 A0 两份", rows.Rows[0]["content"]);
                Assert.Equal("待审核", rows.Rows[0]["state"]);
            }
            finally { Scalar("delete from raldeza_application where appuser=:appuser", new OracleParameter("appuser", tag)); }
        }

        [Fact]
        public void ApprovedApplicationMovesToReviewedList()
        {
            try
            {
                // Two copy requests and one 专题图 request. The 拷贝审核 list must show just the two copy
                // requests, which the count below checks.
                foreach (string kind in new[] { "拷贝", "拷贝", "专题图" })
                    Scalar("insert into raldeza_application(appkind,appuser,content,apptime,state) values(:appkind,:appuser,:content,sysdate,'待审核')",
                        new OracleParameter("appkind", kind), new OracleParameter("appuser", tag), new OracleParameter("content", kind + "申请"));
                using (FrmAPPFORASK form = new FrmAPPFORASK("拷贝审核"))
                {
                    form.Show();
                    DataGridView grid = Field<DataGridView>(form, "dataGridViewX1");
                    // Other users' pending rows may be in the grid, so only rows whose 申请人 is the
                    // tag are counted.
                    List<DataGridViewRow> mine = grid.Rows.Cast<DataGridViewRow>().Where(r => tag.Equals(r.Cells["申请人"].Value)).ToList();
                    Assert.Equal(2, mine.Count);
                    // Setting CurrentCell picks the row that btn_pass acts on.
                    grid.CurrentCell = mine[0].Cells[0];
                    Click(form, "btn_pass");
                    // After approval the passed row leaves the pending list, so one of the two
                    // remains.
                    Assert.Single(grid.Rows.Cast<DataGridViewRow>().Where(r => tag.Equals(r.Cells["申请人"].Value)));
                }
                // The reviewed list must hold exactly one row for the tag, with 已通过 as result. Its
                // reviewer equals the tag because the reviewer is the current user name.
                using (FrmAPPregion form = new FrmAPPregion("拷贝审核"))
                {
                    form.Show();
                    DataGridViewRow row = Field<DataGridView>(form, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Single(r => tag.Equals(r.Cells["申请人"].Value));
                    Assert.Equal("已通过", row.Cells["审核结果"].Value);
                    Assert.Equal(tag, row.Cells["审核人"].Value);
                }
            }
            finally { Scalar("delete from raldeza_application where appuser=:appuser", new OracleParameter("appuser", tag)); }
        }

        [Fact]
        public void HotFunctionsAreCountedFromTheOperationLog()
        {
            // The same day is put into the log rows and both pickers, so the statistics window
            // covers exactly these entries.
            DateTime day = new DateTime(2001, 1, 1, 10, 0, 0);
            try
            {
                foreach (string oper in new[] { tag + "查询", tag + "查询", tag + "查询", tag + "定位" })
                {
                    // The not-exists guard adds one funclist row per operation name, although 查询
                    // appears three times in the loop.
                    Scalar("insert into raldeza_funclist(\"OPERNAME\") select :opername from dual where not exists (select 1 from raldeza_funclist where \"OPERNAME\"=:opername)", new OracleParameter("opername", oper));
                    // Each log row copies OPERID by name from funclist, giving three entries for
                    // 查询 and one for 定位.
                    Scalar("insert into raldeza_loginfo(\"LOGDATE\",\"LOGUSERNAME\",\"LOGOPER\") select :logdate,:username,\"OPERID\" from raldeza_funclist where \"OPERNAME\"=:opername",
                        new OracleParameter("logdate", day), new OracleParameter("username", tag), new OracleParameter("opername", oper));
                }
                using (FrmHotFuncStat form = new FrmHotFuncStat())
                {
                    form.Show();
                    Field<DateTimePicker>(form, "datetime1").Value = day.Date;
                    Field<DateTimePicker>(form, "datetime2").Value = day.Date;
                    Click(form, "btn_stat");
                    GraphPane pane = Field<ZedGraphControl>(form, "zedGraph").GraphPane;
                    // Bars are horizontal: each Y-axis text label names an operation and the point
                    // at the same index holds its count in X.
                    List<string> names = pane.YAxis.Scale.TextLabels.ToList();
                    IPointList bars = pane.CurveList[0].Points;
                    int first = names.IndexOf(tag + "查询"), second = names.IndexOf(tag + "定位");
                    // The two operations must sit next to each other with the more frequent one
                    // first, so 3 and 1 are read at those indexes.
                    Assert.True(first >= 0 && second == first + 1);
                    Assert.Equal(3, bars[first].X);
                    Assert.Equal(1, bars[second].X);
                }
            }
            finally
            {
                // Log rows go first, since they point at funclist rows through OPERID. The like
                // pattern removes both tagged operation names.
                Scalar("delete from raldeza_loginfo where \"LOGUSERNAME\"=:username", new OracleParameter("username", tag));
                Scalar("delete from raldeza_funclist where \"OPERNAME\" like :opername", new OracleParameter("opername", tag + "%"));
            }
        }
    }
}
