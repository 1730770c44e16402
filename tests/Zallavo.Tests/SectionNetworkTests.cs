/*
 * Integration tests for the cross-section, road-section, baseline profile, pipe profile, topology,
 * flow and valve forms, run against an Oracle database and a globe hosted in a visible form. Each
 * test instance inserts pipes and valves whose 编号 begins with its own tag, then calls LoadLayers
 * so the globe reads the layers after those rows exist, and Feature finds the rows again by that
 * tag. The helpers Find, Rows and Invoke reach a form's controls and private handlers by name, so
 * renaming one of them inside a form breaks these tests. Dispose closes every window but the host,
 * closes the host, and then deletes the tagged rows.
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
    /// The 断面分析 and 拓扑分析 forms on pipes and valves the tests put into 给水管线 and 给水管线附属物 (编号 starting
    /// with the test's tag, around 120.3E 31.3N), shown over a globe holding those two layers.
    /// </summary>
    public class SectionNetworkTests : IDisposable
    {
        /// <summary>
        /// The random suffix keeps this instance's rows apart from other rows in the same tables;
        /// every inserted 编号 is tag + "-" + name, and Dispose deletes by the prefix tag + "%".
        /// </summary>
        private readonly string tag = "sn" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly Form host = new Form();
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        private GSODataSource source;

        public SectionNetworkTests()
        {
            // These are static Utility settings shared by the whole process, so they are set
            // before any form under test reads them.
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // The globe sits in a real, shown form because the forms under test are opened with
            // Show(host) over it.
            host.Controls.Add(globe);
            host.Show();
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because closing a form changes
            // Application.OpenForms while it would be enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList())
                f.Close();
            host.Close();
            // The delete matches by prefix, so a test that failed partway still leaves no rows
            // behind.
            OledbHelper.ExecuteDataTable("delete from 给水管线 where 编号 like :t", new OracleParameter("t", tag + "%"));
            OledbHelper.ExecuteDataTable("delete from 给水管线附属物 where 编号 like :t", new OracleParameter("t", tag + "%"));
        }

        private void AddPipe(string n, double diameter, string road, string wkt)
        {
            // wkt is the comma-separated "x y z" vertex list; the negative z puts the pipe below
            // ground, and the tests read that z back as depth.
            OledbHelper.ExecuteDataTable("insert into 给水管线 (编号,管径_毫米,所属道路,GEOMETRY) values (:c,:d,:r,:g)",
                new OracleParameter("c", tag + "-" + n), new OracleParameter("d", diameter), new OracleParameter("r", road), new OracleParameter("g", "LINESTRING Z (" + wkt + ")"));
        }

        private void AddValve(string n, string xy)
        {
            // xy is "lon lat", and every valve is placed at z -1 with 附属物名称 '阀门'.
            OledbHelper.ExecuteDataTable("insert into 给水管线附属物 (编号,附属物名称,GEOMETRY) values (:c,'阀门',:g)",
                new OracleParameter("c", tag + "-" + n), new OracleParameter("g", "POINT Z (" + xy + " -1)"));
        }

        /// <summary>
        /// the two layers on the globe, read after the test's rows are in
        /// </summary>
        private void LoadLayers()
        {
            // The data source is opened here rather than in the constructor, so it sees the rows
            // the test has just inserted.
            source = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
            foreach (string name in new[] { "给水管线", "给水管线附属物" })
            {
                GSODataset dataset = source.GetDatasetByName(name);
                dataset.Caption = dataset.Name;
                globe.Globe.Layers.Add(dataset);
            }
        }

        private GSOFeature Feature(string layer, string n)
        {
            // Indexing with [0] assumes the tagged 编号 matches at least one feature in the layer.
            return globe.Globe.Layers[layer].GetFeatureByFieldValue("编号", tag + "-" + n, true)[0];
        }

        private static T Find<T>(Form frm, string name) where T : Control
        {
            // searchAllChildren is true so controls inside nested panels are found; [0] throws
            // IndexOutOfRangeException when no control has that name, and the cast throws when it
            // is of another type.
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static List<DataRow> Rows(Form frm, string grid)
        {
            // The grid's DataSource must be a DataTable; rows come back in table order, not in the
            // order a sorted grid view shows them.
            return ((DataTable)Find<DataGridViewX>(frm, grid).DataSource).Rows.Cast<DataRow>().ToList();
        }

        private static void Invoke(Form frm, string handler, params object[] args)
        {
            // NonPublic | Instance is needed to reach private event handlers; if no method has
            // that name, GetMethod returns null and the call throws NullReferenceException.
            frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, args);
        }

        // two east-west pipes, 22.3 m and 44.5 m north of 31.3N, and a section line crossing both at 120.301E
        private GSOGeoPolyline3D TwoPipesAndASection()
        {
            // A lies 0.0002° and B 0.0004° of latitude north of 31.3N, about 22.26 m and 44.53 m
            // at roughly 111.3 km per degree; z -1.5 and -2 become depths 1.5 and 2.
            AddPipe("A", 300, "环湖路", "120.300 31.3002 -1.5, 120.302 31.3002 -1.5");
            AddPipe("B", 500, "环湖路", "120.300 31.3004 -2, 120.302 31.3004 -2");
            LoadLayers();
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            GSOPoint3ds pts = new GSOPoint3ds();
            // The line runs north from 31.3N to 31.3006N, 0.0006° or about 66.8 m, so distances
            // along it are measured from its southern end.
            pts.Add(new GSOPoint3d(120.301, 31.3, 0));
            pts.Add(new GSOPoint3d(120.301, 31.3006, 0));
            line.AddPart(pts);
            return line;
        }

        [Fact]
        public void CrossSectionListsTheCrossedPipesByDistanceAndRedrawsForANewLine()
        {
            GSOGeoPolyline3D line = TwoPipesAndASection();
            // the crossings as the main window finds them (MainFrm.TrackEvents.cs globeControl1_TrackPolylineEndEvent)
            ArrayList points = new ArrayList(), feats = new ArrayList();
            foreach (string n in new[] { "A", "B" })
            {
                GSOFeature pipe = Feature("给水管线", n);
                GSOPoint3d onLine, onPipe;
                double d1, d2;
                // onPipe, the nearest point on the pipe, is kept as the crossing; any result above
                // -1 counts as a hit.
                Assert.True(globe.Globe.Analysis3D.ComputeTwoGeoPolylineDistance(line, (GSOGeoPolyline3D)pipe.Geometry, out onLine, out onPipe, out d1, out d2, false, false, 0) > -1);
                points.Add(onPipe);
                feats.Add(pipe);
            }
            FrmHDMAnalysis3 frm = FrmHDMAnalysis3.GetForm(points, feats, line, globe);
            // isShowFirst stays false until LoadChartEvent has run once on the shown form.
            Assert.False(frm.isShowFirst);
            frm.Show(host);
            frm.LoadChartEvent();
            Assert.True(frm.isShowFirst);
            List<DataRow> rows = Rows(frm, "dataGridViewX1");
            // A comes first because its crossing lies nearer the line's start, 22.26 m against
            // 44.53 m.
            Assert.Equal(new[] { tag + "-A", tag + "-B" }, rows.Select(r => r["编号"].ToString()));
            Assert.Equal(new[] { 300.0, 500.0 }, rows.Select(r => (double)r["管径(毫米)"]));
            Assert.Equal(22.26, (double)rows[0]["距离(米)"], 1);
            Assert.Equal(44.53, (double)rows[1]["距离(米)"], 1);
            Assert.Equal(new[] { 1.5, 2.0 }, rows.Select(r => (double)r["埋深(米)"]));

            // the next line crosses pipe B only; the same window redraws
            points.RemoveAt(0);
            feats.RemoveAt(0);
            // GetForm hands back the open instance rather than a new one, and LoadChartEvent must
            // be called again before its grid shows the new crossings.
            Assert.Same(frm, FrmHDMAnalysis3.GetForm(points, feats, line, globe));
            frm.LoadChartEvent();
            Assert.Equal(new[] { tag + "-B" }, Rows(frm, "dataGridViewX1").Select(r => r["编号"].ToString()));
        }

        [Fact]
        public void RoadSectionAddsTheRoadOfTheCrossedPipes()
        {
            GSOGeoPolyline3D line = TwoPipesAndASection();
            GSOFeature pipe = Feature("给水管线", "A");
            GSOPoint3d onLine, onPipe;
            double d1, d2;
            globe.Globe.Analysis3D.ComputeTwoGeoPolylineDistance(line, (GSOGeoPolyline3D)pipe.Geometry, out onLine, out onPipe, out d1, out d2, false, false, 0);
            // Only pipe A's crossing is passed, so exactly one row is expected.
            FrmRoadHDM frm = FrmRoadHDM.GetForm(new ArrayList { onPipe }, new ArrayList { pipe }, line, globe);
            frm.Show(host);
            frm.LoadChartEvent();
            Assert.Equal("道路断面分析", frm.Text);
            Assert.Equal("环湖路", Rows(frm, "dataGridViewX1").Single()["所属道路"]);
            // The road surface curve's label is "路面：" followed by the crossed pipe's 所属道路.
            Assert.Contains(Find<ZedGraphControl>(frm, "zedGraph").GraphPane.CurveList, c => c.Label.Text == "路面：环湖路");
        }

        [Fact]
        public void BaseLineProfileFindsThePipesUnderTheLineItself()
        {
            GSOGeoPolyline3D line = TwoPipesAndASection();
            // This form gets only the line, not the crossings, and finds the pipes under it
            // itself.
            FrmBaseLineProfillAnalysis frm = new FrmBaseLineProfillAnalysis(globe.Globe, line);
            frm.Show(host);
            // Other rows in the table can also lie under the line, so only tagged rows are kept,
            // ordered by distance.
            List<DataRow> rows = Rows(frm, "dataGridViewX1").Where(r => r["编号"].ToString().StartsWith(tag)).OrderBy(r => (double)r["距离(米)"]).ToList();
            Assert.Equal(new[] { tag + "-A", tag + "-B" }, rows.Select(r => r["编号"].ToString()));
            Assert.Equal(22.26, (double)rows[0]["距离(米)"], 1);
            // 管线高程 is the raw z of pipe B, -2, rather than a depth.
            Assert.Equal(-2.0, (double)rows[1]["管线高程(米)"]);
            // the ground is sampled along the whole line (66.8 m)
            PointPairList ground = (PointPairList)Find<ZedGraphControl>(frm, "zedGraph").GraphPane.CurveList["地面"].Points;
            Assert.Equal(66.8, ground[ground.Count - 1].X, 1);
        }

        [Fact]
        public void ProfileRunsAlongThePipeVertexByVertex()
        {
            // First segment 0.001° of longitude at 31.3N is about 111.3 km × cos 31.3° ≈ 95.1 m;
            // the second, 0.001° of latitude, adds about 111.3 m, giving 206.4 m.
            AddPipe("P", 300, "", "120.300 31.3 -1.5, 120.301 31.3 -1.8, 120.301 31.301 -2.1");
            LoadLayers();
            FrmProfileAnalysis frm = new FrmProfileAnalysis(globe, new List<GSOFeature> { Feature("给水管线", "P") });
            frm.Show(host);
            List<DataRow> rows = Rows(frm, "dataGridViewX1");
            Assert.Equal(3, rows.Count);
            // One row per vertex, with distances accumulated along the pipe: 0, 95.1, 95.1 +
            // 111.3.
            Assert.Equal(new[] { 0, 95.1, 206.4 }, rows.Select(r => Math.Round((double)r["距离(米)"], 1)));
            Assert.Equal(new[] { 1.5, 1.8, 2.1 }, rows.Select(r => (double)r["埋深(米)"]));
        }

        [Fact]
        public void ProfileOfAFeatureWithoutALineIsEmpty()
        {
            // The feature is built in memory with a point geometry, so no layer or inserted row is
            // needed.
            GSOFeature point = new GSOFeature { Geometry = new GSOGeoPoint3D() };
            FrmProfileAnalysis frm = new FrmProfileAnalysis(globe, new List<GSOFeature> { point });
            frm.Show(host);
            Assert.Empty(Rows(frm, "dataGridViewX1"));
        }

        [Fact]
        public void CreatingTheTopologyBuildsTheNetworkWithItsJunctionsAndValves()
        {
            // a pipe from the west meets one going on east and a branch north; a valve at the junction, one on the east pipe
            AddPipe("1", 300, "", "120.300 31.3 -1.5, 120.301 31.3 -1.5");
            // Pipes 1, 2 and 3 share the end point 120.301 31.3, which is where the three-way
            // junction is expected.
            AddPipe("2", 300, "", "120.301 31.3 -1.5, 120.302 31.3 -1.5");
            AddPipe("3", 200, "", "120.301 31.3 -1.5, 120.301 31.301 -1.5");
            AddValve("V1", "120.301 31.3");
            AddValve("V2", "120.3015 31.3");
            LoadLayers();
            FrmGenAndFaMenTopu frm = new FrmGenAndFaMenTopu(globe, new List<string> { "给水管线" }, new List<string> { "给水管线附属物" });
            frm.Show(host);
            // comboBoxEx2 starts at "无", so the valve layer must be picked before buttonX1 builds
            // the network with valves.
            Assert.Equal("无", Find<ComboBoxEx>(frm, "comboBoxEx2").Text);
            Find<ComboBoxEx>(frm, "comboBoxEx2").SelectedItem = "给水管线附属物";
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            Assert.StartsWith("拓扑 给水管线Network 创建完成", Find<LabelX>(frm, "labelX3").Text);

            // The network is looked up in the data source that LoadLayers opened, under the pipe
            // layer's name plus "Network".
            GSONetworkDataset network = source.GetDatasetByName("给水管线Network") as GSONetworkDataset;
            Assert.NotNull(network);
            Func<string, string> id = n => Feature(n.StartsWith("V") ? "给水管线附属物" : "给水管线", n).ID.ToString();
            GSOFeatures nodes = network.GetAllFeatures();
            // The network covers every pipe in the table, so only nodes whose comma-separated 管线
            // field names one of this test's pipe IDs are kept.
            List<GSOFeature> mine = Enumerable.Range(0, nodes.Length).Select(i => nodes[i])
                .Where(f => f.GetFieldAsString("管线").Split(',').Intersect(new[] { id("1"), id("2"), id("3") }).Any()).ToList();
            // The node where three pipes meet carries V1, which lies at that very point.
            GSOFeature junction = mine.Single(f => f.GetFieldAsString("连接数") == "3");
            Assert.Equal(id("V1"), junction.GetFieldAsString("阀门"));
            // V2, midway along pipe 2, becomes its own node referring to pipe 2 only.
            GSOFeature onPipe = mine.Single(f => f.GetFieldAsString("阀门") == id("V2"));
            Assert.Equal(id("2"), onPipe.GetFieldAsString("管线"));
            Assert.Equal(5, mine.Count);   // the pipes' 4 end points (one the junction) and the valve on pipe 2
        }

        [Fact]
        public void FlowShowsArrowsOnTheLayerUntilTheWindowCloses()
        {
            AddPipe("1", 300, "", "120.300 31.3 -1.5, 120.301 31.3 -1.5");
            LoadLayers();
            // 污水管线 is not on the globe, so the combo box is expected to list 给水管线 alone.
            FrmFlow frm = new FrmFlow(globe, new List<string> { "给水管线", "污水管线" });
            frm.Show(host);
            Assert.Equal(new[] { "给水管线" }, Find<ComboBoxEx>(frm, "comboBoxEx1").Items.Cast<string>());
            Find<ButtonX>(frm, "buttonX1").PerformClick();
            GSOLineStyle3D style = (GSOLineStyle3D)Feature("给水管线", "1").Geometry.Style;
            Assert.True(style.ArrowVisible);
            // Other pipes in the table may also get arrows, so the count is only required to be at
            // least one.
            Assert.Matches("^共[1-9][0-9]*条管线显示流向$", Find<LabelX>(frm, "labelX2").Text);
            frm.Close();
            // The same style object read before closing is checked again, showing that closing the
            // window turns the arrows off.
            Assert.False(style.ArrowVisible);
        }

        [Fact]
        public void CloseValvesListsLabelsAndFliesToTheValves()
        {
            AddValve("V1", "120.301 31.3");
            AddValve("V2", "120.3015 31.3");
            LoadLayers();
            GSOFeatures valves = new GSOFeatures();
            valves.Add(Feature("给水管线附属物", "V1"));
            valves.Add(Feature("给水管线附属物", "V2"));
            FrmCloseValves frm = new FrmCloseValves(globe, valves);
            frm.Show(host);
            Assert.Equal(new[] { tag + "-V1", tag + "-V2" }, Rows(frm, "dataGridViewX1").Select(r => r["编号"].ToString()));
            // Opening the form labels each valve with "关闭阀门：" and its 编号, and highlights it.
            Assert.Equal("关闭阀门：" + tag + "-V2", valves[1].Label.Text);
            Assert.True(valves[1].HighLight);
            // Column 0 of row 1 is V2's row, so the camera is expected to fly to V2's longitude,
            // 120.3015.
            Invoke(frm, "dataGridViewX1_CellClick", null, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal(120.3015, globe.Globe.CameraState.Longitude, 6);
            frm.Close();
            // Closing clears the labels and highlights again.
            Assert.Equal("", valves[1].Label.Text);
            Assert.False(valves[1].HighLight);
        }

        [Fact]
        public void BoosterValvesKeepOneWindowWithTheAffectedPipes()
        {
            AddPipe("1", 300, "", "120.300 31.3 -1.5, 120.301 31.3 -1.5");
            AddValve("V1", "120.301 31.3");
            LoadLayers();
            GSOFeatures valves = new GSOFeatures(), pipes = new GSOFeatures();
            valves.Add(Feature("给水管线附属物", "V1"));
            pipes.Add(Feature("给水管线", "1"));
            ArrayList labelled = new ArrayList();
            // getForm fills labelled with the valves it labels and reuses one window across calls.
            FrmCloseValves frm = FrmCloseValves.getForm(globe, valves, labelled, pipes);
            // setLstValvesName is called before Show, as the grids are expected to be filled when
            // the form appears.
            frm.setLstValvesName();
            frm.Show(host);
            Assert.Same(frm, FrmCloseValves.getForm(globe, valves, labelled, pipes));
            Assert.Equal(new object[] { valves[0] }, labelled.Cast<object>());
            DataRow pipe = Rows(frm, "dataGridViewX2").Single();
            Assert.Equal(tag + "-1", pipe["编号"]);
            // Pipe 1 spans 0.001° of longitude at 31.3N, about 95.12 m.
            Assert.Equal(95.12, (double)pipe["长度(米)"], 2);
            Assert.Equal("受影响管线：1条", Find<LabelX>(frm, "labelX2").Text);
        }
    }
}
