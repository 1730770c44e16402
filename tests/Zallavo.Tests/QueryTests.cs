/*
 * Drives the query and statistics forms against three pipes and three accessories that each test
 * inserts into the main database, every 编号 prefixed with a random tag so that rows from other runs
 * are filtered out of the assertions. The constructor sets the static connection settings, inserts
 * the rows, adds both tables to the globe as layers and shows a host holding the globe and the
 * result panel. Every form under test gets the same grid, panel and status labels, and ResultCodes
 * reads back whatever the form bound to the grid. Dispose closes every other open form, then the
 * host, then deletes the tagged rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using Xunit;
using ZedGraph;

namespace Zallavo.Tests
{
    /// <summary>
    /// The 查询 forms and the 统计 forms on pipes and accessories the tests put into 给水管线 and
    /// 给水管线附属物 (编号 starting with the test's tag), shown in a main-window-like host: the globe
    /// with those layers, the result panel holding the result grid, and the two status labels.
    /// </summary>
    public class QueryTests : IDisposable
    {
        /// <summary>
        /// "qt" plus the first eight hex digits of a new GUID, for example qt1a2b3c4d; both
        /// Dispose's like pattern and ResultCodes' StartsWith filter rely on every inserted 编号
        /// beginning with it.
        /// </summary>
        private readonly string tag = "qt" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Form host = new Form();
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        private readonly PanelEx panel = new PanelEx();
        private readonly DataGridViewX grid = new DataGridViewX();
        private readonly ToolStripStatusLabel numbers = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel length = new ToolStripStatusLabel();

        public QueryTests()
        {
            // These Utility settings are static, so they stay in force for the whole process and
            // must be set before the inserts below run.
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // Pipes 1 and 2 share material PE+tag and pipe 3 is 铸铁+tag, so material searches
            // expect {1, 2} against {3}. Diameters 100, 300 and 500 put pipes 2 and 3 between 200
            // and 600, and only pipe 3 above 400. Only pipe 1's road carries the tag, so a keyword
            // search on it matches one row.
            AddPipe("1", "PE" + tag, 100, "环湖路" + tag);
            AddPipe("2", "PE" + tag, 300, "绿岛路");
            AddPipe("3", "铸铁" + tag, 500, "绿岛路");
            // Two 阀门井 and one 检查井, so the valve searches and valve statistics expect accessories 1
            // and 2 only.
            AddAccessory("1", "阀门井");
            AddAccessory("2", "阀门井");
            AddAccessory("3", "检查井");
            // Each table is added under a caption equal to its own name, so
            // GetLayerByCaption("给水管线") and the layer names passed to the forms refer to the same
            // layer.
            GSODataSource source = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
            foreach (string name in new[] { "给水管线", "给水管线附属物" })
            {
                GSODataset dataset = source.GetDatasetByName(name);
                dataset.Caption = dataset.Name;
                globe.Globe.Layers.Add(dataset);
            }
            // The grid sits inside the panel, so the assertions on panel.Visible reflect whether
            // the result grid is showing.
            panel.Controls.Add(grid);
            host.Controls.Add(globe);
            host.Controls.Add(panel);
            host.Show();
        }

        public void Dispose()
        {
            // ToList takes a copy first, because closing a form removes it from
            // Application.OpenForms, and that would change the collection while it is being
            // enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList())
                f.Close();
            host.Close();
            // The pattern is the tag followed by %, so only this instance's rows are removed.
            OledbHelper.ExecuteDataTable("delete from 给水管线 where 编号 like :t", new OracleParameter("t", tag + "%"));
            OledbHelper.ExecuteDataTable("delete from 给水管线附属物 where 编号 like :t", new OracleParameter("t", tag + "%"));
        }

        private void AddPipe(string n, string material, double diameter, string road)
        {
            // Pipes sit side by side 0.001 apart: n = 2 gives x = 120.102. Each one runs from 31.1
            // to 31.101 at z -1, so all three have the same length.
            double x = 120.1 + int.Parse(n) * 0.001;
            OledbHelper.ExecuteDataTable("insert into 给水管线 (编号,材质,管径_毫米,所属道路,GEOMETRY) values (:c,:m,:d,:r,:g)",
                new OracleParameter("c", tag + "-" + n), new OracleParameter("m", material), new OracleParameter("d", diameter),
                new OracleParameter("r", road), new OracleParameter("g", "LINESTRING Z (" + x + " 31.1 -1, " + x + " 31.101 -1)"));
        }

        private void AddAccessory(string n, string kind)
        {
            // The x coordinate is built by joining text, not by arithmetic: n "1" gives 120.11 and
            // n "3" gives 120.13.
            OledbHelper.ExecuteDataTable("insert into 给水管线附属物 (编号,附属物名称,GEOMETRY) values (:c,:k,:g)",
                new OracleParameter("c", tag + "-" + n), new OracleParameter("k", kind), new OracleParameter("g", "POINT Z (120.1" + n + " 31.1 0)"));
        }

        /// <summary>
        /// Searches all nested controls by name and takes the first match; if no control has that
        /// name, indexing [0] throws and the test fails.
        /// </summary>
        private static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static Form Opened(string text)
        {
            // Single throws when no open form, or more than one, has this title, so each test can
            // have only one form with a given caption open at a time.
            return Application.OpenForms.Cast<Form>().Single(f => f.Text == text);
        }

        private List<string> ResultCodes()
        {
            // The cast throws if the grid holds no DataTable. The tag filter drops rows from other
            // runs, and the sort fixes the order so the results can be compared with an array.
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["编号"].ToString()).Where(c => c.StartsWith(tag)).OrderBy(c => c).ToList();
        }

        private Form OpenQuery(string text, Action show, string layer)
        {
            // The show callback opens the form. The form is then found by its title, and the layer
            // is chosen, because the later checks on comboBoxEx2's items and the search results
            // depend on that selection.
            show();
            Form frm = Opened(text);
            Find<ComboBoxEx>(frm, "comboBoxEx1").SelectedItem = layer;
            return frm;
        }

        [Fact]
        public void KeywordQueryFindsTheKeywordInAnyTextFieldOrInOne()
        {
            List<string> layers = new List<string> { "给水管线" };
            Form frm = OpenQuery("关键字查询", () => FrmKeywordQuery.ShowForm(globe, layers, grid, panel, numbers, length), "给水管线");
            ComboBoxEx fields = Find<ComboBoxEx>(frm, "comboBoxEx2");
            Assert.Equal("全部字段", fields.Text);
            Assert.Contains("所属道路", fields.Items.Cast<string>());
            Find<TextBoxX>(frm, "textBoxX1").Text = "环湖路" + tag;
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-1" }, ResultCodes());
            // The query records the searched layer in the static MainFrm.m_CurrentQueryLayer,
            // which the fitting and statistics tests also check.
            Assert.Equal("给水管线", MainFrm.m_CurrentQueryLayer);
            Assert.True(panel.Visible);
            Assert.Equal(" 共有：1条", length.Text);

            // one field: 材质 containing the tag
            fields.SelectedItem = "材质";
            Find<TextBoxX>(frm, "textBoxX1").Text = tag;
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-1", tag + "-2", tag + "-3" }, ResultCodes());

            // closing empties the main window's result
            frm.Close();
            Assert.Null(grid.DataSource);
            Assert.False(panel.Visible);
        }

        [Fact]
        public void KeywordQueryWithoutKeywordListsTheWholeLayer()
        {
            Form frm = OpenQuery("关键字查询", () => FrmKeywordQuery.ShowForm(globe, new List<string> { "给水管线" }, grid, panel, numbers, length), "给水管线");
            Find<TextBoxX>(frm, "textBoxX1").Text = "  ";
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-1", tag + "-2", tag + "-3" }, ResultCodes());
        }

        [Fact]
        public void CodingQueryFindsOneCodeOrThoseContainingIt()
        {
            Form frm = OpenQuery("编号查询", () => FrmCodingQuery.ShowForm(globe, new List<string> { "给水管线" }, grid, panel, numbers, length), "给水管线");
            Find<TextBoxX>(frm, "textBoxX1").Text = tag + "-2";
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-2" }, ResultCodes());
            Find<TextBoxX>(frm, "textBoxX1").Text = tag;
            Find<CheckBoxX>(frm, "checkBoxX1").Checked = true;
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(3, ResultCodes().Count);
        }

        [Fact]
        public void MaterialQueryOffersTheLayersMaterialsAndFindsOne()
        {
            Form frm = OpenQuery("材质查询", () => FrmMaterialSel.ShowForm(globe, new List<string> { "给水管线" }, grid, panel, numbers, length), "给水管线");
            ComboBoxEx materials = Find<ComboBoxEx>(frm, "comboBoxEx2");
            Assert.Contains("PE" + tag, materials.Items.Cast<string>());
            materials.SelectedItem = "PE" + tag;
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-1", tag + "-2" }, ResultCodes());
        }

        [Fact]
        public void FittingQueryFindsAccessoriesOfOneKind()
        {
            Form frm = OpenQuery("附属物查询", () => FrmFittingQuery.ShowForm(globe, new List<string> { "给水管线附属物" }, grid, panel, numbers, length), "给水管线附属物");
            Find<ComboBoxEx>(frm, "comboBoxEx2").SelectedItem = "阀门井";
            Find<TextBoxX>(frm, "textBoxX1").Text = tag;
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-1", tag + "-2" }, ResultCodes());
            Assert.Equal("给水管线附属物", MainFrm.m_CurrentQueryLayer);
        }

        [Fact]
        public void CompoundQueryFindsDiametersBetweenTwoValues()
        {
            FrmQuerySQL.ShowForm(globe, grid, "admin", new List<string> { "给水管线" });
            Form frm = Opened("复合查询");
            Find<ComboBoxEx>(frm, "comboBoxEx1").SelectedItem = "给水管线";
            Find<ComboBoxEx>(frm, "comboBoxEx2").SelectedItem = "管径_毫米";
            Find<ComboBoxEx>(frm, "comboBoxEx3").SelectedItem = "区间";
            Find<TextBoxX>(frm, "textBoxX1").Text = "200";
            Find<TextBoxX>(frm, "textBoxX2").Text = "600";
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-2", tag + "-3" }, ResultCodes());
            Assert.True(panel.Visible);

            Find<ComboBoxEx>(frm, "comboBoxEx3").SelectedItem = "大于";
            Find<TextBoxX>(frm, "textBoxX1").Text = "400";
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.Equal(new[] { tag + "-3" }, ResultCodes());
        }

        [Fact]
        public void ValveStatisticsChartsTheCountsAndListsAColumnsFeatures()
        {
            Utility.LayerNamesList = new ArrayList { "给水", "污水" };
            // The lookup returns every 阀门井 in the table, including rows from other runs, so the
            // loop keeps only the two tagged ones.
            GSOFeatures valves = globe.Globe.Layers.GetLayerByCaption("给水管线附属物").GetFeatureByFieldValue("附属物名称", "阀门井", true);
            GSOFeatures mine = new GSOFeatures();
            for (int i = 0; i < valves.Length; i++)
                if (valves[i].GetFieldAsString("编号").StartsWith(tag))
                    mine.Add(valves[i]);
            // the caller adds null for a layer missing from the globe, and no count
            Dictionary<string, int> counts = new Dictionary<string, int> { { "给水阀门", mine.Length } };
            FrmAllWorkWellStatis frm = new FrmAllWorkWellStatis(counts, new List<GSOFeatures> { null, mine }, grid, numbers, globe, panel, "阀门");
            frm.Show(host);
            Assert.Equal("阀门数量统计", frm.Text);
            Assert.Equal(2, Find<ZedGraphControl>(frm, "zedGraph").GraphPane.CurveList[0].Points[0].Y);

            // ShowFeatures is private, so it is called through reflection with argument 0. It
            // fills the grid, sets the current query layer, highlights the features and writes
            // "给水阀门 共有：2个" to the numbers label.
            typeof(FrmAllWorkWellStatis).GetMethod("ShowFeatures", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { 0 });
            Assert.Equal(new[] { tag + "-1", tag + "-2" }, ResultCodes());
            Assert.Equal("给水管线附属物", MainFrm.m_CurrentQueryLayer);
            Assert.True(mine[0].HighLight);
            Assert.Equal("给水阀门 共有：2个", numbers.Text);

            // Closing clears the highlight and empties the grid.
            frm.Close();
            Assert.False(mine[0].HighLight);
            Assert.Null(grid.DataSource);
        }

        [Fact]
        public void ClassifyStatisticsShowsTheMaterialGroupsAsTableAndChart()
        {
            GSOLayer layer = globe.Globe.Layers.GetLayerByCaption("给水管线");
            FeatureStatisticsService service = new FeatureStatisticsService();
            List<FeaturesClassfyResult> results = new List<FeaturesClassfyResult>
            {
                service.groupPipeByMaterial(null, layer, "PE" + tag),
                service.groupPipeByMaterial(null, layer, "铸铁" + tag)
            };
            FrmClassfyStatis frm = new FrmClassfyStatis("材质分类统计", "材质", results);
            frm.Show(host);
            DataTable table = (DataTable)Find<DataGridViewX>(frm, "dataGridViewX1").DataSource;
            Assert.Equal(new[] { "图层", "材质", "数量", "长度(米)" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows[0]["数量"]);
            Assert.Equal(1, table.Rows[1]["数量"]);
            // each pipe runs 0.001° north: about 111 m
            Assert.InRange((double)table.Rows[0]["长度(米)"], 200, 240);
            GraphPane pane = Find<ZedGraphControl>(frm, "zedGraph").GraphPane;
            // Each X-axis label is the layer caption and the group value joined by a space; index
            // 1 is the second group.
            Assert.Equal("给水管线 铸铁" + tag, pane.XAxis.Scale.TextLabels[1]);
            Assert.Equal(new[] { 2.0, 1.0 }, new[] { pane.CurveList["数量"].Points[0].Y, pane.CurveList["数量"].Points[1].Y });
            // Lengths are drawn against the second Y axis, so counts and metres keep separate
            // scales.
            Assert.True(pane.CurveList["长度(米)"].IsY2Axis);
            frm.Close();
        }

        [Fact]
        public void ClassifyStatisticsOfAccessoriesHasNoGroupOrLengthColumn()
        {
            FrmClassfyStatis frm = new FrmClassfyStatis("附属物分类统计", null, new List<FeaturesClassfyResult>
            {
                new FeaturesClassfyResult("阀门井", null, 2, 0), new FeaturesClassfyResult("检查井", null, 1, 0)
            });
            frm.Show(host);
            DataTable table = (DataTable)Find<DataGridViewX>(frm, "dataGridViewX1").DataSource;
            Assert.Equal(new[] { "名称", "数量" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Single(Find<ZedGraphControl>(frm, "zedGraph").GraphPane.CurveList);
            frm.Close();
        }
    }
}
