/*
 * Drives the user, role and permission admin forms against a live Oracle database the way a user
 * would. Each test seeds rows with Exec, opens a form through Show, finds its controls by name
 * with Get, fills them, presses a button with Click, and then checks both the table rows and the
 * grid or tree the form shows. The constructor sets the static Utility connection fields before
 * every test. Every name a test inserts starts with the per-instance tag, and Dispose deletes by
 * that prefix, so rows left by a failing test are still removed.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The user/role/permission administration screens (G2 on the *test tables, G3 on the older scheme),
    /// driven as the user drives them: the form is shown, its boxes filled and its buttons clicked. Every
    /// row a test puts in carries the test's own name prefix and is removed afterwards.
    /// </summary>
    public class AdminFormsTests : IDisposable
    {
        /// <summary>
        /// "zt" plus the first eight hex digits of a new GUID, for example "zt3f9a0c12". xUnit
        /// builds a new instance for each test, so each test gets its own prefix, and it holds no
        /// LIKE wildcards.
        /// </summary>
        private readonly string tag = "zt" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public AdminFormsTests()
        {
            // These are static fields, so they are shared by all tests and are set again before
            // each one, ahead of any form the test creates.
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
        }

        public void Dispose()
        {
            // Matches every name that starts with this test's tag.
            string like = tag + "%";
            // The link rows are found through subqueries on names in raldeza_perm, raldeza_resc
            // and raldeza_region. They must go first, while those rows still exist to be matched;
            // otherwise they could no longer be reached by name.
            Exec("delete from raldeza_permresc where \"permid\" in (select \"id\" from raldeza_perm where \"name\" like :p) or \"rescid\" in (select \"id\" from raldeza_resc where \"name\" like :p)", like);
            Exec("delete from raldeza_regionrole where \"regionid\" in (select \"id\" from raldeza_region where \"name\" like :p)", like);
            // The table name comes only from this fixed list and is joined into the text. Only the
            // pattern is bound as a parameter.
            foreach (string t in new[] { "raldeza_oper", "raldeza_perm", "raldeza_resc", "raldeza_role", "raldeza_region", "raldeza_regiontype" })
                Exec("delete from " + t + " where \"name\" like :p", like);
            Exec("delete from raldeza_userstatus where \"username\" like :p", like);
            // The G2 tables use unquoted column names and the G3 tables use quoted lowercase ones.
            // Oracle treats quoted names as case-sensitive, so the two groups are written
            // differently.
            Exec("delete from raldeza_userinfotest where username like :p", like);
            Exec("delete from raldeza_userroletest where nt like :p", like);
            Exec("delete from raldeza_userresctest where resc like :p", like);
        }

        /// <summary>
        /// Parameters are named by position (p, p1, p2 and so on) to match :p and :p1 in the SQL
        /// text. A statement may use :p more than once with one value, as the link delete does. The
        /// scalar result serves both selects and plain inserts or deletes.
        /// </summary>
        private static object Exec(string sql, params object[] values)
        {
            return OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql,
                values.Select((v, i) => new OracleParameter(i == 0 ? "p" : "p" + i, v)).ToArray());
        }

        /// <summary>
        /// Convert.ToInt32 accepts whatever numeric type the scalar comes back as. A null result
        /// becomes 0 instead of throwing, so a missing row surfaces as a failed equality.
        /// </summary>
        private static int Id(string sql, params object[] values)
        {
            return Convert.ToInt32(Exec(sql, values));
        }

        /// <summary>
        /// Show raises the form's Load. DoEvents then drains queued window messages, so the form
        /// has filled its lists before the test reads them. The form is returned so a call can be
        /// written as Show(new ...).
        /// </summary>
        private static T Show<T>(T frm) where T : Form
        {
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// The search goes through nested containers and takes the first match. A missing name
        /// throws on [0], and a control of another type throws on the cast.
        /// </summary>
        private static C Get<C>(Form frm, string name) where C : Control
        {
            return (C)frm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// PerformClick runs the handler at once but does nothing if the button is hidden or
        /// disabled. DoEvents lets any refresh the handler queued finish before the asserts.
        /// </summary>
        private static void Click(Form frm, string button)
        {
            Get<Button>(frm, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Always reads the grid named dataGridViewX1. Convert.ToString turns null and DBNull into
        /// "", and a missing column name throws.
        /// </summary>
        private static string[] Column(Form frm, string column)
        {
            return Get<DataGridView>(frm, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        /// <summary>
        /// First throws when no row holds the value. Setting CurrentCell moves the grid's current
        /// row; the named column must be visible or the setter throws.
        /// </summary>
        private static void SelectRow(Form frm, string column, string value)
        {
            DataGridView grid = Get<DataGridView>(frm, "dataGridViewX1");
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == value).Cells[column];
            Application.DoEvents();
        }

        // ---- G2: raldeza_userinfotest / userroletest / userresctest, sysname 'GHFX' ----

        [Fact]
        public void UserAddDialogStoresTheHashedPasswordAndReloadsTheList()
        {
            // Starts at 0, so the last assert passes only if reloadGrid fired and passed page 1.
            int reloadedPage = 0;
            FrmSysUserInfoEdit frm = new FrmSysUserInfoEdit();
            frm.reloadGrid += new ReloadSysUserInfoGrid(p => reloadedPage = p);
            Show(frm);
            Get<TextBox>(frm, "txt_username").Text = tag + "u";
            Get<TextBox>(frm, "txt_password").Text = "pw1";
            Get<TextBox>(frm, "txt_password2").Text = "pw1";
            Click(frm, "btn_ok");

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The expected value is Utility.MD5Encrypt2 applied to the same text. This checks the
            // form stores that hash without fixing the hash string in the test.
            Assert.Equal(Utility.MD5Encrypt2("pw1"), Exec("select password from raldeza_userinfotest where username=:p and sysname='GHFX'", tag + "u"));
            Assert.Equal(1, reloadedPage);
        }

        [Fact]
        public void RoleManagerAddsAndRenamesRoles()
        {
            FrmRoleInfoManager frm = Show(new FrmRoleInfoManager());
            // IS_OPEN is static. It is checked true after Show and false after Close, so the form
            // must both set it and clear it.
            Assert.True(FrmRoleInfoManager.IS_OPEN);
            Get<TextBox>(frm, "txt_name").Text = tag + "r";
            Click(frm, "btn_add");
            Assert.Contains(tag + "r", Column(frm, "nt"));

            // The rename applies to the selected row, so the row is selected before the new name
            // is typed.
            SelectRow(frm, "nt", tag + "r");
            Get<TextBox>(frm, "txt_name").Text = tag + "r2";
            Click(frm, "btn_edit");
            Assert.Contains(tag + "r2", Column(frm, "nt"));
            // DoesNotContain compares whole elements, so tag + "r2" does not count as the old name
            // tag + "r".
            Assert.DoesNotContain(tag + "r", Column(frm, "nt"));
            // A count of exactly 1 shows the rename changed the existing row and did not add a
            // second one.
            Assert.Equal(1, Id("select count(*) from raldeza_userroletest where nt=:p and sysname='GHFX'", tag + "r2"));
            frm.Close();
            Assert.False(FrmRoleInfoManager.IS_OPEN);
        }

        [Fact]
        public void ResourceManagerAddsAResourceName()
        {
            SysRescInfoManager frm = Show(new SysRescInfoManager());
            Get<TextBox>(frm, "txt_name").Text = tag + "功能";
            Click(frm, "btn_add");

            Assert.Contains(tag + "功能", Column(frm, "resc"));
            Assert.Equal(1, Id("select count(*) from raldeza_userresctest where resc=:p and sysname='GHFX'", tag + "功能"));
            frm.Close();
        }

        [Fact]
        public void UserRoleFormGivesTheSelectedUserARole()
        {
            // The user and role are inserted directly, so the form has them to list. The role key
            // is then read back by its name.
            Exec("insert into raldeza_userinfotest(username,sysname) values(:p,'GHFX')", tag + "u");
            Exec("insert into raldeza_userroletest(nt,sysname) values(:p,'GHFX')", tag + "r");
            int role = Id("select role from raldeza_userroletest where nt=:p", tag + "r");

            FrmUserRole frm = Show(new FrmUserRole());
            SelectRow(frm, "username", tag + "u");
            Get<ComboBox>(frm, "combo_role").SelectedValue = role;
            Click(frm, "btn_ok");

            // Checks the stored rid and the grid the form shows after saving, which must display
            // the role's name.
            Assert.Equal(role, Id("select rid from raldeza_userinfotest where username=:p", tag + "u"));
            DataGridViewRow row = Get<DataGridView>(frm, "dataGridViewX1").Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["username"].Value) == tag + "u");
            Assert.Equal(tag + "r", row.Cells["nt"].Value);
            frm.Close();
        }

        [Fact]
        public void ChangePasswordChangesTheLoggedInUsersPassword()
        {
            // The values bind in order: the name to :p and the hash to :p1.
            Exec("insert into raldeza_userinfotest(username,password,sysname) values(:p,:p1,'GHFX')", tag + "u", Utility.MD5Encrypt2("old"));
            // Utility.userName is static and Dispose does not restore it, so it stays set to this
            // test's user for any later test.
            Utility.userName = tag + "u";

            FrmChangePassword frm = Show(new FrmChangePassword());
            Get<TextBox>(frm, "txt_old").Text = "old";
            Get<TextBox>(frm, "txt_new").Text = "new1";
            Get<TextBox>(frm, "txt_new2").Text = "new1";
            Click(frm, "btn_ok");

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(Utility.MD5Encrypt2("new1"), Exec("select password from raldeza_userinfotest where username=:p", tag + "u"));
        }

        [Fact]
        public void PasswordResetSetsTheDefaultPasswordOfTheChosenUser()
        {
            Exec("insert into raldeza_userinfotest(username,password,sysname) values(:p,:p1,'GHFX')", tag + "u", Utility.MD5Encrypt2("x"));
            // The combo is then driven by this id, not by the name.
            int id = Id("select id from raldeza_userinfotest where username=:p", tag + "u");

            Frm_password_reset frm = Show(new Frm_password_reset());
            Get<ComboBox>(frm, "combo_user").SelectedValue = id;
            Click(frm, "btn_reset");

            // Expects the fixed reset value, hashed the same way. lab_msg must mention the chosen
            // user.
            Assert.Equal(Utility.MD5Encrypt2("111111"), Exec("select password from raldeza_userinfotest where id=:p", id));
            Assert.Contains(tag + "u", Get<Label>(frm, "lab_msg").Text);
            frm.Close();
        }

        // ---- G3: the older scheme ----

        [Fact]
        public void OperationDialogAddsAndEditsWhatTheOperationListShows()
        {
            // As the tests use it, the constructor takes -1 to add a new record and an existing id
            // to edit one.
            FrmOper add = Show(new FrmOper(-1));
            Get<TextBox>(add, "textBoxX1").Text = tag + "查询";
            Click(add, "buttonX1");
            Assert.Equal(DialogResult.OK, add.DialogResult);
            // The row is found by its unique tagged name; the id is then used to open the same
            // record for editing.
            int id = Id("select \"id\" from raldeza_oper where \"name\"=:p", tag + "查询");

            FrmOper edit = Show(new FrmOper(id));
            Assert.Equal(tag + "查询", Get<TextBox>(edit, "textBoxX1").Text);
            Get<TextBox>(edit, "textBoxX1").Text = tag + "统计";
            Click(edit, "buttonX1");

            FrmOperMgr list = Show(new FrmOperMgr());
            // The list is opened only after both saves, so it shows what is stored. Its columns
            // are addressed by their header names.
            Assert.Contains(tag + "统计", Column(list, "操作名称"));
            Assert.DoesNotContain(tag + "查询", Column(list, "操作名称"));
            list.Close();
        }

        [Fact]
        public void PermissionDialogSavesTheOperationThatThePermissionListShows()
        {
            Exec("insert into raldeza_oper(\"name\") values(:p)", tag + "op");
            int oper = Id("select \"id\" from raldeza_oper where \"name\"=:p", tag + "op");

            FrmPerm frm = Show(new FrmPerm(-1));
            Get<TextBox>(frm, "textBoxX1").Text = tag + "perm";
            Get<ComboBox>(frm, "comboBoxEx1").SelectedValue = oper;
            Click(frm, "buttonX1");

            Assert.Equal(oper, Id("select \"oid\" from raldeza_perm where \"name\"=:p", tag + "perm"));
            FrmPermMgr list = Show(new FrmPermMgr());
            DataGridViewRow row = Get<DataGridView>(list, "dataGridViewX1").Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["权限名称"].Value) == tag + "perm");
            Assert.Equal(tag + "op", row.Cells["操作名称"].Value);
            list.Close();
        }

        [Fact]
        public void ResourceDialogAddsWhatTheResourceListShows()
        {
            FrmRESC frm = Show(new FrmRESC(-1));
            Get<TextBox>(frm, "textBoxX1").Text = tag + "管径查询";
            Get<TextBox>(frm, "textBoxX2").Text = "查询";
            Click(frm, "buttonX1");

            // The parent name typed in textBoxX2 must be saved as aid 1 for this to pass. The
            // access test seeds its resources with the same aid.
            Assert.Equal(1, Id("select \"aid\" from raldeza_resc where \"name\"=:p", tag + "管径查询"));
            FrmRESCMgr list = Show(new FrmRESCMgr());
            // IndexOf gives -1 when the name is absent, so i is checked before the parallel column
            // is read at the same index.
            int i = Array.IndexOf(Column(list, "资源名称"), tag + "管径查询");
            Assert.True(i >= 0);
            Assert.Equal("查询", Column(list, "上级名称")[i]);
            list.Close();
        }

        [Fact]
        public void RoleDialogSavesThePermissionThatTheRoleListShows()
        {
            Exec("insert into raldeza_perm(\"name\") values(:p)", tag + "perm");
            int perm = Id("select \"id\" from raldeza_perm where \"name\"=:p", tag + "perm");

            FrmRole frm = Show(new FrmRole(-1));
            Get<TextBox>(frm, "textBoxX1").Text = tag + "role";
            Get<ComboBox>(frm, "comboBoxEx1").SelectedValue = perm;
            Click(frm, "buttonX1");

            FrmRoleMgr list = Show(new FrmRoleMgr());
            int i = Array.IndexOf(Column(list, "角色名称"), tag + "role");
            Assert.True(i >= 0);
            Assert.Equal(tag + "perm", Column(list, "权限名称")[i]);
            list.Close();
        }

        [Fact]
        public void UserRoleRecordDialogAddsWhatTheUserRoleListShows()
        {
            Exec("insert into raldeza_userinfotest(username,sysname) values(:p,'GHFX')", tag + "u");
            Exec("insert into raldeza_role(\"name\") values(:p)", tag + "role");
            int role = Id("select \"id\" from raldeza_role where \"name\"=:p", tag + "role");

            FrmUserRepo frm = Show(new FrmUserRepo(-1));
            Get<ComboBox>(frm, "comboBoxEx1").SelectedValue = tag + "u";
            Get<ComboBox>(frm, "comboBoxEx2").SelectedValue = role;
            Click(frm, "buttonX1");

            Assert.Equal(role, Id("select \"rid\" from raldeza_userstatus where \"username\"=:p", tag + "u"));
            FrmUserRepoMgr list = Show(new FrmUserRepoMgr());
            int i = Array.IndexOf(Column(list, "用户名"), tag + "u");
            Assert.True(i >= 0);
            Assert.Equal(tag + "role", Column(list, "角色名称")[i]);
            list.Close();
        }

        [Fact]
        public void AccessDialogGrantsTheCheckedResourcesThatTheAccessListShows()
        {
            Exec("insert into raldeza_perm(\"name\") values(:p)", tag + "perm");
            int perm = Id("select \"id\" from raldeza_perm where \"name\"=:p", tag + "perm");
            Exec("insert into raldeza_resc(\"name\",\"aid\") values(:p,1)", tag + "a");
            Exec("insert into raldeza_resc(\"name\",\"aid\") values(:p,1)", tag + "b");

            FrmAccess frm = Show(new FrmAccess(perm));
            CheckedListBox box = Get<CheckedListBox>(frm, "checkedListBox1");
            // Only b is checked and a is left unchecked, so a count of 1 shows that unchecked
            // items are not granted. IndexOf gives -1 if the box lacks the item, and
            // SetItemChecked then throws.
            box.SetItemChecked(box.Items.IndexOf(tag + "b"), true);
            Click(frm, "buttonX1");

            Assert.Equal(1, Id("select count(*) from raldeza_permresc where \"permid\"=:p", perm));
            FrmAccessMgr list = Show(new FrmAccessMgr());
            int i = Array.IndexOf(Column(list, "权限名称"), tag + "perm");
            Assert.Equal(tag + "b", Column(list, "资源名称")[i]);
            list.Close();
        }

        [Fact]
        public void RegionDialogAddsADepartmentOfTheTypeAndRenamesIt()
        {
            // Parent -1 makes this a top-level type, which is why the type manager test looks for
            // it right under the root node.
            Exec("insert into raldeza_regiontype(\"name\",\"parent\") values(:p,-1)", tag + "type");
            int type = Id("select \"id\" from raldeza_regiontype where \"name\"=:p", tag + "type");

            // The arguments are the type, a parent of -1, a region id of -1 for a new region, and
            // an empty name. The edit below passes the real id and the current name, which must
            // appear in the box.
            FrmRegion add = Show(new FrmRegion(type, -1, -1, ""));
            Get<TextBox>(add, "textBoxX1").Text = tag + "dept";
            Click(add, "buttonX1");
            Assert.Equal(DialogResult.OK, add.DialogResult);
            // The parent=-1 filter matches the parent passed to the dialog. The id is then used to
            // check that rid took the type.
            int id = Id("select \"id\" from raldeza_region where \"name\"=:p and \"parent\"=-1", tag + "dept");
            Assert.Equal(type, Id("select \"rid\" from raldeza_region where \"id\"=:p", id));

            FrmRegion edit = Show(new FrmRegion(type, -1, id, tag + "dept"));
            Assert.Equal(tag + "dept", Get<TextBox>(edit, "textBoxX1").Text);
            Get<TextBox>(edit, "textBoxX1").Text = tag + "dept2";
            Click(edit, "buttonX1");
            Assert.Equal(tag + "dept2", Exec("select \"name\" from raldeza_region where \"id\"=:p", id));
        }

        [Fact]
        public void RegionTypeManagerAddsATypeUnderTheSelectedOne()
        {
            Exec("insert into raldeza_regiontype(\"name\",\"parent\") values(:p,-1)", tag + "type");
            int type = Id("select \"id\" from raldeza_regiontype where \"name\"=:p", tag + "type");

            FrmRegionTypeMgr frm = Show(new FrmRegionTypeMgr());
            TreeView tree = Get<TreeView>(frm, "treeView1");
            // Nodes[0] is taken as the single root, and the seeded type must be one of its direct
            // children.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == tag + "type");
            Get<TextBox>(frm, "textBoxX1").Text = tag + "child";
            Click(frm, "buttonX1");

            Assert.Equal(type, Id("select \"parent\" from raldeza_regiontype where \"name\"=:p", tag + "child"));
            // The node is looked up again rather than reused, so the check holds whether the form
            // rebuilt the tree or added to the existing nodes. The new type must be that node's
            // first child.
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == tag + "type");
            Assert.Equal(tag + "child", node.Nodes[0].Text);
            frm.Close();
        }

        [Fact]
        public void RegionRoleManagerLinksADepartmentToARole()
        {
            Exec("insert into raldeza_region(\"name\",\"parent\") values(:p,-1)", tag + "dept");
            Exec("insert into raldeza_role(\"name\") values(:p)", tag + "role");
            int region = Id("select \"id\" from raldeza_region where \"name\"=:p", tag + "dept");
            int role = Id("select \"id\" from raldeza_role where \"name\"=:p", tag + "role");

            FrmRegionRoleMgr frm = Show(new FrmRegionRoleMgr());
            // Both combos are set by key, region id and role id, not by shown text.
            Get<ComboBox>(frm, "comboBoxEx1").SelectedValue = region;
            Get<ComboBox>(frm, "comboBoxEx2").SelectedValue = role;
            Click(frm, "buttonX1");

            // Reads this manager's own grid right after the click, so the form must refresh it
            // itself.
            int i = Array.IndexOf(Column(frm, "部门名称"), tag + "dept");
            Assert.True(i >= 0);
            Assert.Equal(tag + "role", Column(frm, "角色名称")[i]);
            frm.Close();
        }
    }
}
