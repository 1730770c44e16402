/*
 * Exercises program start against the settings files copied beside the tests and a live database:
 * reading settings, logging in through the login form, and writing then viewing an operation log
 * row. Each test depends on the constructor resetting Utility's static fields, because Utility
 * keeps settings and the signed-in user for the whole process. Tests that add rows give them a
 * random suffix and delete them in finally blocks, so reruns don't collide.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The start of the program: the shipped settings files (Utility.SetParams), the login against
    /// the shipped administrator account (admin/admin) and the operation log.
    /// </summary>
    public class StartupTests
    {
        /// <summary>
        /// xunit builds a new instance for every test, so this runs before each one and undoes
        /// whatever an earlier test left in the shared static state.
        /// </summary>
        public StartupTests()
        {
            // Utility looks for the settings in Application.StartupPath, which under the xunit
            // console is the runner's folder; the shipped files are copied beside the tests.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Utility.filename = Path.Combine(dir, "Config.xml");
            Utility.filenameSensor = Path.Combine(dir, "sensorConfig.xml");
            Utility.filenamePipelineType = Path.Combine(dir, "PipelineType.xml");
            Utility.filenameDbconfig = Path.Combine(dir, "databaseConfig.xml");
            Utility.filenameLocation = Path.Combine(dir, "Location.xml");
            // SetParams adds to these tables, which live for the whole process.
            Utility.Query_Fields.Clear();
            Utility.Query_Roads.Clear();
            Utility.Pipe_Code.Clear();
            // With the user cleared, the null checks after a refused login show that the refused
            // attempt itself set nothing.
            Utility.userName = null;
            Utility.userRole = null;
            Utility.isNeedLogin = false;
        }

        [Fact]
        public void SetParamsReadsWhatTheMainWindowNeeds()
        {
            Utility.SetParams();
            Assert.Equal("127.0.0.1", Utility.DBServer);
            Assert.Equal("zallavo", Utility.dbdatabase);
            Assert.Equal("zallavo_gh", Utility.ghdbname);
            Assert.Equal("zallavo_sh", Utility.sgdbname);
            // The road entry is a comma-separated list of three numbers: a value such as "1.5,2,3"
            // splits into three parts, and double.Parse throws if any part isn't numeric.
            Assert.Equal(3, Utility.Query_Roads["绿岛"].ToString().Split(',').Select(double.Parse).Count());
            Assert.Contains("红线", Utility.LayerNames.Cast<string>());
            Assert.Contains("给水", Utility.LayerNamesList.Cast<string>());
            Assert.StartsWith("http://127.0.0.1:", Utility.udserviceurl);
            Assert.Equal("upload", Utility.uploadpath);
            Assert.Contains(Utility.listPipelineType, t => t.code == "JS" && t.name == "给水");
            Assert.Equal(3, Utility.listDb.Count);
            Assert.Contains("Database=zallavo_sensor", Utility.sensorConnectString);
            Assert.True(Utility.locationList.Count > 1);
            // every configured layer is a dataset table (a table with a GEOMETRY column)
            foreach (string layer in Utility.LayerNames)
            {
                // Counts GEOMETRY columns in the table named like the layer; the layer is also the
                // assertion message, so a failure names it.
                object n = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select count(*) from information_schema.columns where table_name=:t and column_name='GEOMETRY'",
                    new System.Data.OracleClient.OracleParameter("t", layer));
                Assert.True(Convert.ToInt32(n) > 0, layer);
            }
        }

        /// <summary>
        /// Show creates the controls and makes the button selectable, which PerformClick needs, and
        /// the click handler runs synchronously before this returns. Find searches nested controls,
        /// and indexing [0] throws if a name is absent. The caller disposes the returned form.
        /// </summary>
        private static FrmLogin LogIn(string name, string password)
        {
            FrmLogin frm = new FrmLogin();
            frm.Show();
            frm.Controls.Find("txt_username", true)[0].Text = name;
            frm.Controls.Find("txt_password", true)[0].Text = password;
            ((Button)frm.Controls.Find("btn_ok", true)[0]).PerformClick();
            return frm;
        }

        [Fact]
        public void AdministratorLogsInWithItsRole()
        {
            using (FrmLogin frm = LogIn("admin", "admin"))
            {
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("admin", Utility.userName);
                Assert.Contains("用户管理", Utility.userRole);
                Assert.True(Utility.isNeedLogin);
                Assert.Equal("zallavo", Utility.userID);
            }
        }

        [Fact]
        public void UserWithoutRoleLogsInWithNullRole()
        {
            // The N format gives 32 hex digits with no hyphens; the first 8 make a name such as
            // norole1a2b3c4d that no other run uses.
            string name = "norole" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Utility.SetParams();
            // The password is stored as MD5Encrypt2 of "pw", so logging in with "pw" succeeds only
            // if the login hashes the same way; no role is given.
            OledbHelper.sqlExecuteNonQuery("insert into raldeza_userinfotest (USERNAME,PASSWORD,SYSNAME) values('" + name + "','" + Utility.MD5Encrypt2("pw") + "','GHFX')");
            // SetParams adds to these tables on each call, so they are emptied back to the
            // constructor's state before the login.
            Utility.Query_Fields.Clear();
            Utility.Query_Roads.Clear();
            Utility.Pipe_Code.Clear();
            try
            {
                using (FrmLogin frm = LogIn(name, "pw"))
                {
                    Assert.Equal(DialogResult.OK, frm.DialogResult);
                    Assert.Equal(name, Utility.userName);
                    Assert.Null(Utility.userRole);
                }
            }
            finally { OledbHelper.sqlExecuteNonQuery("delete from raldeza_userinfotest where USERNAME='" + name + "'"); }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (FrmLogin frm = LogIn("admin", "wrong"))
            {
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.NotEqual("", frm.Controls.Find("lbl_msg", true)[0].Text);
                Assert.Null(Utility.userName);
                Assert.Null(Utility.userRole);
            }
        }

        [Fact]
        public void EmptyFieldIsRefused()
        {
            using (FrmLogin frm = LogIn("admin", ""))
            {
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.NotEqual("", frm.Controls.Find("lbl_msg", true)[0].Text);
                Assert.Null(Utility.userName);
            }
        }

        [Fact]
        public void SavedLogRowShowsOnTheLogScreen()
        {
            Utility.SetParams();
            Utility.userName = "admin";
            string operation = "测试操作" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                LogManager.saveLog(Utility.userName, operation);
                using (FrmLogOper frm = new FrmLogOper())
                {
                    DataGridView grid = (DataGridView)frm.Controls.Find("dataGridView1", true)[0];
                    // DataTable.Select takes a filter expression; Single proves the row appeared
                    // exactly once when the screen opened.
                    Assert.Single(((DataTable)grid.DataSource).Select("OPERNAME='" + operation + "'"));

                    // 查询 with the dates it opens with (both today); a refusal's message box is closed
                    grid.DataSource = null;
                    Timer close = new Timer { Interval = 200 };
                    // A Forms timer ticks on the UI thread, and a message box's modal loop keeps
                    // dispatching messages, so the tick can close a box titled 提示 that would
                    // otherwise block Invoke. ToList copies the open forms because closing one
                    // changes Application.OpenForms during enumeration.
                    close.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Text == "提示").ToList()) f.Close(); };
                    close.Start();
                    // The click handler is private, so reflection finds it and it is called with a
                    // null sender.
                    typeof(FrmLogOper).GetMethod("searchBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
                    close.Stop();
                    Assert.NotNull(grid.DataSource);
                    Assert.Single(((DataTable)grid.DataSource).Select("OPERNAME='" + operation + "'"));
                }
            }
            finally
            {
                // Log rows go first because they are found through the operation's OPERID; once
                // the funclist row is gone, this subquery would match nothing and leave them
                // behind.
                OledbHelper.sqlExecuteNonQuery("delete from raldeza_loginfo where LOGOPER in (select OPERID from raldeza_funclist where OPERNAME='" + operation + "')");
                OledbHelper.sqlExecuteNonQuery("delete from raldeza_funclist where OPERNAME='" + operation + "'");
            }
        }
    }
}
