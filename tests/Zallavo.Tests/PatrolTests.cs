/*
 * Drives the patrol-staff, event-result and electronic-marker WinForms dialogs against a local
 * Oracle database and then reads back the rows they wrote. Each test instance makes its own random
 * tag, and every row it inserts or expects carries that tag in a username, patroler name or number
 * column, so Dispose can delete them by prefix or by equality. The constructor points the static
 * Utility settings at the local server before the test body builds any dialog. Helpers reach
 * private designer controls by reflection, show forms without blocking and pump the message loop
 * with Application.DoEvents, so load and click handlers have run before the assertions query the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using WHC.Pager.WinControl;
using Zallavo.EMS_Forms;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The patrol staff, event result and electronic marker dialogs (FrmPatrolerEdit, Form_EventResult, FrmFlagEdits,
    /// FrmAddSinMark) on the main database. Rows carry this test's own name/number prefix and are removed afterwards.
    /// </summary>
    public class PatrolTests : IDisposable
    {
        /// <summary>
        /// "pt" plus the first 8 hex digits of a new GUID, e.g. "pt1a2b3c4d"; xUnit builds a new
        /// class instance for each test, so every test gets its own prefix and its cleanup touches
        /// only its own rows.
        /// </summary>
        private readonly string tag = "pt" + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// These settings are static, so they must be in place before a test constructs a form or
        /// runs a query.
        /// </summary>
        public PatrolTests()
        {
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // A PROJ.4 transverse Mercator definition with central meridian 120° E and a false
            // easting near 500000, which matches the 500000–570000 range the marker test expects
            // for X坐标.
            Utility.projectStr = "+proj=tmerc +lat_0=0 +lon_0=120 +k=1 +x_0=499885 +y_0=6 +a=6378140 +b=6356755.288157528 +units=m +no_defs";
        }

        public void Dispose()
        {
            // Prefix match because patroler names are the tag plus a suffix (张三, 00–20 and so on);
            // ACCIDENT rows store the bare tag, so equality is enough there; marker numbers are
            // the tag plus "-1" or "-2".
            Scalar("delete from patroler where username like :p", new OracleParameter("p", tag + "%"));
            Scalar("delete from ACCIDENT where PATROLERNAME=:p", new OracleParameter("p", tag));
            Scalar("delete from 标识器 where 编号 like :p", new OracleParameter("p", tag + "%"));
        }

        /// <summary>
        /// Returns the first column of the first row; insert and delete statements also go through
        /// here and ignore the result.
        /// </summary>
        private static object Scalar(string sql, params OracleParameter[] ps)
        {
            return OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql, ps);
        }

        /// <summary>
        /// Binds exactly one parameter named p, so every SQL passed here must use :p and no other
        /// bind variable.
        /// </summary>
        private static DataTable Query(string sql, string value)
        {
            return OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql, new OracleParameter("p", value)).Tables[0];
        }

        private static T Field<T>(object form, string name)
        {
            // Looks up a private instance field on the form's runtime type; if the name is wrong,
            // GetField returns null and the call throws a NullReferenceException rather than
            // failing an assertion.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
            // Drains queued messages so that work the click handler posted has finished before the
            // caller asserts.
            Application.DoEvents();
        }

        private static T Shown<T>(T form) where T : Form
        {
            // Show rather than ShowDialog keeps the test thread in control; DoEvents lets Load and
            // similar events fill the form first.
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void SetCell(Form form, string attribute, string value)
        {
            // Every row whose first cell equals the attribute name gets the value in its second
            // cell; a name that matches no row changes nothing and only shows up later as a failed
            // assertion.
            foreach (DataGridViewRow row in Field<DataGridView>(form, "dgv_attr").Rows)
                if (Convert.ToString(row.Cells[0].Value) == attribute)
                    row.Cells[1].Value = value;
        }

        [Fact]
        public void NewPatrolerIsWrittenOfflineAndReloadsFirstPage()
        {
            // Stays 0 unless reloadGrid fires, so the final check of 1 proves the event was raised
            // with page 1.
            int page = 0;
            using (FrmPatrolerEdit form = Shown(new FrmPatrolerEdit()))
            {
                form.reloadGrid += p => page = p;
                Field<TextBox>(form, "txt_username").Text = tag + "张三";
                Field<ComboBox>(form, "combo_sex").SelectedItem = "女";
                Field<TextBox>(form, "txt_age").Text = "35";
                Field<TextBox>(form, "txt_phone").Text = "13800000000";
                Click(form, "btn_save");
            }
            // The test sets no password or account state, so these assertions pin the defaults for
            // a new patroler: OFFLINE and the MD5Encrypt2 hash of "111111".
            DataTable dt = Query("select sex, age, phonenum, accountstate, password from patroler where username=:p", tag + "张三");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("女", dt.Rows[0]["sex"]);
            Assert.Equal(35, Convert.ToInt32(dt.Rows[0]["age"]));
            Assert.Equal("13800000000", dt.Rows[0]["phonenum"]);
            Assert.Equal("OFFLINE", dt.Rows[0]["accountstate"]);
            Assert.Equal(Utility.MD5Encrypt2("111111"), dt.Rows[0]["password"]);
            Assert.Equal(1, page);
        }

        [Fact]
        public void EditedPatrolerRowIsUpdated()
        {
            Scalar("insert into patroler (username,sex,age,phonenum) values (:p,'男',30,'1')", new OracleParameter("p", tag + "李四"));
            // The dbid of the row just inserted; the constructor receives it together with the
            // same values, so the dialog opens as an edit of that row.
            string dbid = Query("select dbid from patroler where username=:p", tag + "李四").Rows[0][0].ToString();
            using (FrmPatrolerEdit form = Shown(new FrmPatrolerEdit(dbid, tag + "李四", "30", "男", "1")))
            {
                // The sex passed to the constructor must preselect the combo box.
                Assert.Equal("男", Field<ComboBox>(form, "combo_sex").SelectedItem);
                Field<TextBox>(form, "txt_age").Text = "31";
                Field<TextBox>(form, "txt_phone").Text = "0512-1234";
                Click(form, "btn_save");
            }
            DataTable dt = Query("select age, phonenum from patroler where username=:p", tag + "李四");
            Assert.Equal(31, Convert.ToInt32(dt.Rows[0]["age"]));
            Assert.Equal("0512-1234", dt.Rows[0]["phonenum"]);
        }

        [Fact]
        public void RowMenuEditsCancelsAndResetsThePatrolerOfTheRow()
        {
            foreach (string name in new[] { "甲", "乙" })
                Scalar("insert into patroler (username,sex,age,phonenum,accountstate,password) values (:p,'男',30,'1','OFFLINE','x')", new OracleParameter("p", tag + name));
            // the questions are answered 是, the messages and the edit dialog closed
            string edited = null;
            List<string> asked = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking while a modal
            // dialog or message box runs its own message loop; that is how menu actions that block
            // are answered every 100 ms.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                // ToList snapshots the open forms first, because closing one while enumerating
                // Application.OpenForms would change the collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (f is FrmPatrolerEdit) edited = Field<TextBox>(f, "txt_username").Text; else asked.Add(f.Text);
                    // Only a dialog titled 确认 is answered Yes, so confirmations such as 注销 and
                    // 重置密码 go ahead; every other modal form, including the edit dialog, is closed
                    // without saving.
                    if (f.Text == "确认") f.DialogResult = DialogResult.Yes; else f.Close();
                }
            };
            answer.Start();
            using (FrmPatrolerManager form = Shown(new FrmPatrolerManager(new GSOGlobeControl())))
            {
                DataGridView grid = Field<WinGridViewPager>(form, "winGridViewPager1").dataGridView1;
                Action<string, string> onRow = (name, item) =>
                {
                    // Menu items act on the selected row, so the selection is cleared first to
                    // leave exactly the target row selected.
                    grid.ClearSelection();
                    // First throws if the patroler's row is not on the loaded page.
                    grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["姓名"].Value.ToString() == tag + name).Selected = true;
                    grid.ContextMenuStrip.Show(grid, 10, 10);   // a right-click shows the pager's menu with the form's items
                    // Single also checks that exactly one menu item carries this text.
                    ToolStripItem shown = grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item);
                    Assert.True(shown.Visible);
                    shown.PerformClick();
                    grid.ContextMenuStrip.Close();
                };
                // 编辑 on 甲 opens the edit dialog (recorded by the timer), 注销 on 乙 makes it LEAVER
                // and 重置密码 on 甲 resets its password, while 乙 keeps "x".
                onRow("甲", "编辑");
                onRow("乙", "注销");
                onRow("甲", "重置密码");
                foreach (string item in new[] { "日志", "任务", "定位" })
                    onRow("甲", item);
                // 日志 opens PatrolLog without a modal loop, so the timer leaves it open and it can
                // be found here.
                Assert.NotNull(Application.OpenForms.OfType<PatrolLog>().FirstOrDefault());
            }
            answer.Stop();
            // 任务 and 定位 answer that 甲 is offline and has no position; nothing failed
            Assert.DoesNotContain("错误", asked);
            Assert.Contains("提示", asked);
            Assert.Equal(tag + "甲", edited);
            // 甲 is still OFFLINE because its edit dialog was closed unsaved.
            Assert.Equal("OFFLINE", Query("select accountstate from patroler where username=:p", tag + "甲").Rows[0][0]);
            Assert.Equal("LEAVER", Query("select accountstate from patroler where username=:p", tag + "乙").Rows[0][0]);
            Assert.Equal(Utility.MD5Encrypt2("111111"), Query("select password from patroler where username=:p", tag + "甲").Rows[0][0]);
            Assert.Equal("x", Query("select password from patroler where username=:p", tag + "乙").Rows[0][0]);
        }

        [Fact]
        public void NonNumericAgeSavesNothing()
        {
            using (FrmPatrolerEdit form = Shown(new FrmPatrolerEdit()))
            {
                Field<TextBox>(form, "txt_username").Text = tag + "王五";
                Field<TextBox>(form, "txt_age").Text = "三十";
                Click(form, "btn_save");
                // ErrorProvider.GetError returns an empty string when no error is set, so a
                // non-empty text means the age box was flagged.
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(Field<TextBox>(form, "txt_age")));
                // The dialog staying visible shows that the save was refused instead of closing
                // the form.
                Assert.True(form.Visible);
            }
            Assert.Equal(0, Query("select dbid from patroler where username=:p", tag + "王五").Rows.Count);
        }

        [Fact]
        public void PatrolerListFirstPageHoldsTheNewestPatrolers()
        {
            // one more than the list's 20 a page
            for (int i = 0; i <= 20; i++)
                Scalar("insert into patroler (username,sex,age,phonenum,accountstate,password) values (:p,'男',30,'1','OFFLINE','x')", new OracleParameter("p", tag + i.ToString("00")));
            // Names 00 to 20 were inserted in that order; the expected order puts the last one,
            // 20, first and pushes 00, the 21st, onto the second page.
            using (FrmPatrolerManager form = Shown(new FrmPatrolerManager(new GSOGlobeControl())))
            {
                List<string> names = Field<WinGridViewPager>(form, "winGridViewPager1").dataGridView1.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["姓名"].Value.ToString()).ToList();
                Assert.Equal(tag + "20", names.First());
                Assert.DoesNotContain(tag + "00", names);
            }
        }

        private int AddEvent()
        {
            Scalar("insert into ACCIDENT (ACCIDENTTIME,LOCALE,PATROLERNAME) values (sysdate,'太湖新城',:p)", new OracleParameter("p", tag));
            // max(DBID) picks the row just inserted; with a tag per test it is also the only row
            // for this patroler.
            return Convert.ToInt32(Query("select max(DBID) from ACCIDENT where PATROLERNAME=:p", tag).Rows[0][0]);
        }

        [Fact]
        public void EventResultIsWrittenAndRefreshesTheList()
        {
            int id = AddEvent();
            bool refreshed = false;
            using (Form_EventResult form = Shown(new Form_EventResult(id, "")))
            {
                form.refresh += () => refreshed = true;
                Field<TextBox>(form, "txt_result").Text = "已更换井盖";
                Click(form, "btn_save");
            }
            // Querying by patroler name finds the single event row this test inserted.
            Assert.Equal("已更换井盖", Query("select RESULT from ACCIDENT where PATROLERNAME=:p", tag).Rows[0][0]);
            Assert.True(refreshed);
        }

        [Fact]
        public void EmptyEventResultIsNotSaved()
        {
            int id = AddEvent();
            using (Form_EventResult form = Shown(new Form_EventResult(id, "")))
            {
                Click(form, "btn_save");
                Assert.True(form.Visible);
            }
            // DBNull means RESULT is still NULL: an empty result was not written, not even as an
            // empty string.
            Assert.Equal(DBNull.Value, Query("select RESULT from ACCIDENT where PATROLERNAME=:p", tag).Rows[0][0]);
        }

        private string AddMarker()
        {
            // Depth 1.2 and road 旧路 are the values the edit tests later pass to the dialog, so the
            // form opens matching the row.
            Scalar("insert into 标识器 (编号,标识器ID号,所属道路,标识器埋深) values (:p,'ID-1','旧路',1.2)", new OracleParameter("p", tag + "-1"));
            // LSSYS_ID is the key the edit dialog receives as its first argument.
            return Query("select LSSYS_ID from 标识器 where 编号=:p", tag + "-1").Rows[0][0].ToString();
        }

        [Fact]
        public void MarkerEditUpdatesItsRow()
        {
            string id = AddMarker();
            bool refreshed = false;
            // The positional arguments repeat the inserted row (ID-1, the number, 1.2, 旧路) and
            // leave the rest empty.
            using (FrmFlagEdits form = Shown(new FrmFlagEdits(id, "ID-1", tag + "-1", "", "1.2", "旧路", "", "", "", "", "", "", "", "", "")))
            {
                form.refresh += () => refreshed = true;
                SetCell(form, "所属道路", "星湖街");
                SetCell(form, "标识器埋深", "1.75");
                SetCell(form, "标识器型号", "EM-3");
                Click(form, "btn_save");
            }
            DataTable dt = Query("select 所属道路, 标识器埋深, 标识器型号, 标识器ID号, 地面高程 from 标识器 where 编号=:p", tag + "-1");
            Assert.Equal("星湖街", dt.Rows[0]["所属道路"]);
            Assert.Equal(1.75, Convert.ToDouble(dt.Rows[0]["标识器埋深"]));
            Assert.Equal("EM-3", dt.Rows[0]["标识器型号"]);
            // Values the test did not touch must survive the save: the ID number stays ID-1 and
            // the empty ground height stays NULL rather than becoming empty text or zero.
            Assert.Equal("ID-1", dt.Rows[0]["标识器ID号"]);
            Assert.Equal(DBNull.Value, dt.Rows[0]["地面高程"]);
            Assert.True(refreshed);
        }

        [Fact]
        public void NonNumericMarkerDepthIsNotSaved()
        {
            string id = AddMarker();
            using (FrmFlagEdits form = Shown(new FrmFlagEdits(id, "ID-1", tag + "-1", "", "1.2", "旧路", "", "", "", "", "", "", "", "", "")))
            {
                SetCell(form, "所属道路", "星湖街");
                SetCell(form, "标识器埋深", "深");
                Click(form, "btn_save");
                Assert.True(form.Visible);
            }
            // The valid road change was not written either, so a single bad depth refuses the
            // whole save.
            Assert.Equal("旧路", Query("select 所属道路 from 标识器 where 编号=:p", tag + "-1").Rows[0][0]);
        }

        private static GSOGlobeControl GlobeWithMarkers()
        {
            GSOGlobeControl globe = new GSOGlobeControl();
            // The same local database opened through the globe's data manager; the tests later
            // find the 标识器 layer by its caption.
            GSODataSource ds = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
            globe.Globe.Layers.Add(ds.GetDatasetByName("标识器"));
            return globe;
        }

        [Fact]
        public void SingleMarkerIsAddedToTheLayerAndTable()
        {
            GSOGlobeControl globe = GlobeWithMarkers();
            using (FrmAddSinMark form = Shown(new FrmAddSinMark(globe)))
            {
                Field<TextBox>(form, "txt_lon").Text = "120.638";
                Field<TextBox>(form, "txt_lat").Text = "31.162";
                SetCell(form, "编号", tag + "-2");
                SetCell(form, "标识器埋深", "1.5");
                SetCell(form, "所属道路", "星港街");
                Click(form, "btn_add");
                Assert.Equal("已添加标识器 " + tag + "-2", Field<Control>(form, "lbl_state").Text);
            }
            DataTable dt = Query("select 使用状态, 标识器埋深, 所属道路, X坐标, GEOMETRY from 标识器 where 编号=:p", tag + "-2");
            Assert.Equal(1, dt.Rows.Count);
            // The test sets no 使用状态, so 使用中 is what the add dialog fills in for a new marker.
            Assert.Equal("使用中", dt.Rows[0]["使用状态"]);
            Assert.Equal(1.5, Convert.ToDouble(dt.Rows[0]["标识器埋深"]));
            Assert.Equal("星港街", dt.Rows[0]["所属道路"]);
            Assert.InRange(Convert.ToDouble(dt.Rows[0]["X坐标"]), 500000, 570000);
            // A 3D point at the typed longitude and latitude with Z equal to the negated depth,
            // 1.5 giving -1.5; StartsWith allows further digits after that.
            Assert.StartsWith("POINT Z (120.638 31.162 -1.5", dt.Rows[0]["GEOMETRY"].ToString());
            // Besides the table row, the marker must also appear on the globe layer as a single
            // model feature.
            GSOFeatures added = globe.Globe.Layers.GetLayerByCaption("标识器").GetFeatureByFieldValue("编号", tag + "-2", true);
            Assert.Equal(1, added.Length);
            Assert.IsType<GSOGeoModel>(added[0].Geometry);
        }

        [Fact]
        public void MarkerWithoutNumberIsNotAdded()
        {
            GSOGlobeControl globe = GlobeWithMarkers();
            // Feature count before the attempt, compared after the dialog closes to prove nothing
            // was added.
            int before = globe.Globe.Layers.GetLayerByCaption("标识器").GetAllFeatures().Length;
            using (FrmAddSinMark form = Shown(new FrmAddSinMark(globe)))
            {
                Field<TextBox>(form, "txt_lon").Text = "120.638";
                Field<TextBox>(form, "txt_lat").Text = "31.162";
                SetCell(form, "所属道路", tag);
                Click(form, "btn_add");
                // The error sits on the first grid row, the 编号 attribute.
                Assert.Equal("编号不能为空", Field<DataGridView>(form, "dgv_attr").Rows[0].Cells[1].ErrorText);
            }
            Assert.Equal(before, globe.Globe.Layers.GetLayerByCaption("标识器").GetAllFeatures().Length);
            // The road was set to the tag, so a row written without a number would still be found
            // here.
            Assert.Equal(0, Query("select LSSYS_ID from 标识器 where 所属道路=:p", tag).Rows.Count);
        }
    }
}
