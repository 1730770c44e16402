/*
 * Tests the data helpers against a live database. The constructor writes the server and account
 * into Utility's static fields, and every helper call depends on them. Each test inserts rows
 * stamped with a per-instance tag, reads them back through one helper, and deletes them by that
 * tag in a finally block, so a failed assertion still cleans up. xUnit builds a new instance for
 * each test, so each test gets its own tag.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The program's data helpers (OledbHelper, OracleUtils) with their Oracle SQL against the main
    /// database on MariaDB. Every test marks its rows with its own NODESIGN/MACID and removes them.
    /// </summary>
    public class DatabaseHelperTests
    {
        /// <summary>
        /// The "N" format drops the GUID's hyphens, and 12 hex digits follow "test-", as in
        /// "test-3f2a9c01b4de". Rows are selected and deleted only by this exact value.
        /// </summary>
        private readonly string tag = "test-" + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// These are static members of Utility, so the values stay set for every later test in the
        /// same process.
        /// </summary>
        public DatabaseHelperTests()
        {
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
        }

        /// <summary>
        /// Inserts one root node (NODEPID 0) per name, each stamped with the tag. Asserting one
        /// affected row per insert stops the test before its query if a write fails.
        /// </summary>
        private void AddNodes(params string[] names)
        {
            foreach (string name in names)
                Assert.Equal(1, OledbHelper.sqlExecuteNonQuery("insert into raldeza_hfs (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(0,'" + name + "','',0,'" + tag + "')"));
        }

        /// <summary>
        /// Its count is ignored, so deleting zero rows, for example after a test already removed
        /// its row, passes.
        /// </summary>
        private void RemoveNodes()
        {
            OledbHelper.sqlExecuteNonQuery("delete raldeza_hfs where NODESIGN='" + tag + "'");
        }

        [Fact]
        public void QueryTableReturnsOneRownumPage()
        {
            try
            {
                AddNodes("a", "b", "c", "d");
                // The inner select numbers the tagged rows with rownum and the outer select keeps
                // numbers 2 and 3. The expected b and c assume a to d were numbered 1 to 4 in
                // insertion order.
                DataTable page = OledbHelper.QueryTable("select NODENAME from (select t.*,rownum row_num from raldeza_hfs t where NODESIGN='" + tag + "' order by NODEID)b where row_num between 2 and 3");
                Assert.Equal(2, page.Rows.Count);
                Assert.Equal("b", page.Rows[0]["NODENAME"]);
                Assert.Equal("c", page.Rows[1]["NODENAME"]);
            }
            finally { RemoveNodes(); }
        }

        [Fact]
        public void ExecuteDataTableBindsOracleParameters()
        {
            try
            {
                AddNodes("a", "b", "c");
                // :sign is bound from the parameter named sign. rownum<=2 keeps a and b, and
                // rowno>=2 in the outer select leaves only b.
                DataTable page = OledbHelper.ExecuteDataTable("select * from (select rownum as rowno,NODENAME from raldeza_hfs where NODESIGN=:sign and rownum<=2) table_alias where table_alias.rowno>=2",
                    new OracleParameter("sign", tag));
                Assert.Equal(1, page.Rows.Count);
                Assert.Equal("b", page.Rows[0]["NODENAME"]);
            }
            finally { RemoveNodes(); }
        }

        [Fact]
        public void DocumentTreeInsertIsReadBackByMaxNodeId()
        {
            try
            {
                // getsqlcom returns no count. The new row is then found as the table's largest
                // NODEID, so it must be the last row written.
                OledbHelper.getsqlcom("insert into raldeza_hfs (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(0,'图纸','D:\\hfs\\图纸\\',1,'" + tag + "')");
                DataSet ds = OledbHelper.getDataSet("select max(NODEID) from raldeza_hfs", "raldeza_hfs");
                int nodeId = Convert.ToInt32(ds.Tables["raldeza_hfs"].Rows[0][0]);
                DataTable node = OledbHelper.QueryTable("select NODENAME,NODEPATH,NODESIGN from raldeza_hfs where NODEID=" + nodeId);
                Assert.Equal("图纸", node.Rows[0]["NODENAME"]);
                Assert.Equal("D:\\hfs\\图纸\\", node.Rows[0]["NODEPATH"]);
                Assert.Equal(tag, node.Rows[0]["NODESIGN"]);
                // The row is deleted by its id here, and RemoveNodes then finds nothing to delete.
                Assert.Equal(1, OledbHelper.sqlExecuteNonQuery("delete raldeza_hfs where NODEID=" + nodeId));
            }
            finally { RemoveNodes(); }
        }

        [Fact]
        public void BadStatementGivesNullAndMinusOne()
        {
            // On failure ExecuteDataTable answers null and sqlExecuteNonQuery answers -1 instead
            // of throwing, while getsqlcom throws.
            Assert.Null(OledbHelper.ExecuteDataTable("select * from no_such_table where rownum<=1"));
            Assert.Equal(-1, OledbHelper.sqlExecuteNonQuery("insert into no_such_table (a) values (1)"));
            // a statement without a result tells its caller of the failure
            Assert.ThrowsAny<Exception>(() => OledbHelper.getsqlcom("insert into no_such_table (a) values (1)"));
        }

        [Fact]
        public void OracleUtilsWritesCountsAndReadsEquipment()
        {
            try
            {
                // Each OracleUtils call takes the connection string and the command type
                // explicitly. The insert must report exactly one affected row.
                Assert.Equal(1, OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into equipment t (t.descirption,t.macid,t.owner,t.status) values ('巡检仪','" + tag + "','1','USING')"));
                // The scalar's runtime type depends on the driver, so the count is compared as
                // text.
                object count = OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select count(*) from equipment where 1=1and macid=:mac", new OracleParameter("mac", tag));
                Assert.Equal("1", count.ToString());
                // The using block disposes the reader. Columns are read by position and by the
                // upper-case name STATUS.
                using (OracleDataReader dr = OracleUtils.ExecuteReader(OracleUtils.ConnectionString, CommandType.Text, "select t.descirption,t.status from equipment t where t.macid='" + tag + "'"))
                {
                    Assert.True(dr.Read());
                    Assert.Equal("巡检仪", dr.GetString(0));
                    Assert.Equal("USING", dr["STATUS"]);
                }
            }
            finally
            {
                // Runs even after a failed assertion, and its count is not checked.
                OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, "delete equipment where macid='" + tag + "'");
            }
        }
    }
}
