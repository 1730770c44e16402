/*
 * Drives the main window end to end. The constructor logs in through the login form, writes three
 * pipes and three accessories whose codes start with a per-instance tag, opens MainFrm and waits
 * for its layers. Dispose closes the forms and deletes those rows. Tests reach private fields,
 * handlers and protected mouse methods by reflection, so renaming a control or handler in the
 * window breaks them only at run time. Commands are fired with Click, finished tools with EndTrack
 * and hand-built event arguments, and screen input with Look, LeftClick, Trace and Drag. Dialogs
 * are answered by timers started before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;
using Xunit;
using ZedGraph;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;
using DataPoint = System.Windows.Forms.DataVisualization.Charting.DataPoint;

namespace Zallavo.Tests
{
    /// <summary>
    /// The main window's commands of 清除分析, 分析 (净距, 横断面), 查询 and 统计, made as Program makes it after
    /// the administrator's login, on three pipes of 给水管线 and three accessories of 给水管线附属物 that the
    /// test puts into the spatial tables (编号 starting with its tag) at a spot of their own.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Eight hex digits. Feature codes are tag + "-" + n, and Dispose deletes every code
        /// matching tag + "%", which also covers codes such as tag-R0 that tests add.
        /// </summary>
        private readonly string tag = "mw" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly MainFrm main;
        private readonly GSOGlobeControl globe;
        // the area around the test's features, as a traced polygon
        private static readonly double[][] area = { new[] { 121.7995, 31.4995 }, new[] { 121.8045, 31.4995 }, new[] { 121.8045, 31.5015 }, new[] { 121.7995, 31.5015 } };

        /// <summary>
        /// Utility's file names and lists are static, so they are reset here before each window is
        /// built.
        /// </summary>
        public MainWindowTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            Utility.filename = Path.Combine(dir, "Config.xml");
            Utility.filenameSensor = Path.Combine(dir, "sensorConfig.xml");
            Utility.filenamePipelineType = Path.Combine(dir, "PipelineType.xml");
            Utility.filenameDbconfig = Path.Combine(dir, "databaseConfig.xml");
            Utility.filenameLocation = Path.Combine(dir, "Location.xml");
            Utility.Query_Fields.Clear();
            Utility.Query_Roads.Clear();
            Utility.Pipe_Code.Clear();
            // The form's own handler checks the user on btn_ok. Only DialogResult OK lets setup go
            // on to build MainFrm as the logged-in admin.
            using (FrmLogin login = new FrmLogin())
            {
                login.Show();
                login.Controls.Find("txt_username", true)[0].Text = "admin";
                login.Controls.Find("txt_password", true)[0].Text = "admin";
                ((Button)login.Controls.Find("btn_ok", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // Pipe n runs north along x = 121.8 + n*0.001, from latitude 31.5 to 31.501 at z -1.
            // Diameters 100/300/600, depths 0.5/1.5/1.5 and two materials give each statistics
            // group a known count.
            AddPipe(1, 100, "PE" + tag, 0.5);
            AddPipe(2, 300, "PE" + tag, 1.5);
            AddPipe(3, 600, "铸铁" + tag, 1.5);
            // Accessory n sits at pipe n's south end (121.80n, 31.5): two 阀门井 and one 检查井.
            AddAccessory(1, "阀门井");
            AddAccessory(2, "阀门井");
            AddAccessory(3, "检查井");

            main = new MainFrm();
            main.Show();
            globe = Field<GSOGlobeControl>("globeControl1");
            // the layers come from a loader thread; 红线 is hidden after the main source's layers
            DateTime until = DateTime.Now.AddSeconds(30);
            GSOLayer redline;
            // The loop ends when 红线 exists and is hidden, or at the deadline. It never fails on
            // its own, so the next assertion is what catches a load that ran out of time.
            while (((redline = globe.Globe.Layers.GetLayerByCaption("红线")) == null || redline.Visible) && DateTime.Now < until)
                Application.DoEvents();
            Assert.NotNull(globe.Globe.Layers.GetLayerByCaption("给水管线附属物"));
        }

        /// <summary>
        /// Other forms are closed first and main is disposed last. The row deletes use a LIKE on
        /// the tag prefix, so rows added or duplicated by a test are removed too.
        /// </summary>
        public void Dispose()
        {
            // ToList copies the list first, because closing a form changes OpenForms during the
            // loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                f.Close();
            // MainFrm asks before it closes: dispose it without the question
            main.Dispose();
            // ExecuteDataTable answers null on a failed statement rather than throwing, so this
            // cleanup does not raise in Dispose.
            OledbHelper.ExecuteDataTable("delete from 给水管线 where 编号 like :t", new OracleParameter("t", tag + "%"));
            OledbHelper.ExecuteDataTable("delete from 给水管线附属物 where 编号 like :t", new OracleParameter("t", tag + "%"));
        }

        /// <summary>
        /// GEOMETRY is bound as WKT text. For example, n = 2 gives "LINESTRING Z (121.802 31.5 -1,
        /// 121.802 31.501 -1)".
        /// </summary>
        private void AddPipe(int n, double diameter, string material, double depth)
        {
            double x = 121.8 + n * 0.001;
            OledbHelper.ExecuteDataTable("insert into 给水管线 (编号,管径_毫米,材质,起始埋深,GEOMETRY) values (:c,:d,:m,:h,:g)",
                new OracleParameter("c", tag + "-" + n), new OracleParameter("d", diameter), new OracleParameter("m", material),
                new OracleParameter("h", depth), new OracleParameter("g", "LINESTRING Z (" + x + " 31.5 -1, " + x + " 31.501 -1)"));
        }

        /// <summary>
        /// The POINT Z lies at z 0 on the same x as pipe n's south end, which lets relation and
        /// buffer queries find it there.
        /// </summary>
        private void AddAccessory(int n, string kind)
        {
            OledbHelper.ExecuteDataTable("insert into 给水管线附属物 (编号,附属物名称,GEOMETRY) values (:c,:k,:g)",
                new OracleParameter("c", tag + "-" + n), new OracleParameter("k", kind), new OracleParameter("g", "POINT Z (" + (121.8 + n * 0.001) + " 31.5 0)"));
        }

        /// <summary>
        /// GetField answers null for an unknown name, which then throws at GetValue. A wrong T
        /// throws at the cast.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(MainFrm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(main);
        }

        /// <summary>
        /// Clicks a ribbon item (its Click, as its button raises it) or a right-click menu item.
        /// </summary>
        private void Click(string item)
        {
            // Menu items have a public PerformClick. Ribbon items are BaseItems, whose non-public
            // RaiseClick is invoked instead.
            object o = Field<object>(item);
            if (o is ToolStripItem)
                ((ToolStripItem)o).PerformClick();
            else
                typeof(BaseItem).GetMethod("RaiseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, null);
        }

        /// <summary>
        /// The private handler is called with the globe as sender and the prepared arguments, so a
        /// polygon or line ends the tool without any mouse input.
        /// </summary>
        private void EndTrack(string handler, object args)
        {
            typeof(MainFrm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new[] { globe, args });
        }

        /// <summary>Puts the camera over (lon, lat), the view this many metres wide; answers the point's place on the globe.</summary>
        private Point Look(double lon, double lat, int distance)
        {
            // The point ends up at the control's centre. Tests offset pixels from it, for example
            // ±60 px in a view 300 m wide.
            globe.Globe.JumpToPosition(new GSOPoint3d(lon, lat, 0), EnumAltitudeMode.Absolute, distance);
            return new Point(globe.ClientSize.Width / 2, globe.ClientSize.Height / 2);
        }

        /// <summary>A mouse event of the window system on the globe (OnMouseDown, OnMouseMove, ...).</summary>
        private void Mouse(string on, Point at, int clicks = 1)
        {
            // Control's protected On* method raises the matching event that the window's handlers
            // listen to. clicks = 2 marks a double click.
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(globe, new object[] { new MouseEventArgs(MouseButtons.Left, clicks, at.X, at.Y, 0) });
        }

        /// <summary>
        /// Down, up and then click is the order in which a real left click raises these events.
        /// </summary>
        private void LeftClick(Point at)
        {
            Mouse("OnMouseDown", at);
            Mouse("OnMouseUp", at);
            Mouse("OnMouseClick", at);
        }

        /// <summary>Clicks the points of a line and double-clicks its last one, as a line is traced.</summary>
        private void Trace(params Point[] points)
        {
            foreach (Point p in points)
                LeftClick(p);
            // The last point gets its single click in the loop and is then double-clicked.
            Mouse("OnMouseDoubleClick", points[points.Length - 1], 2);
        }

        private void Drag(Point from, Point to)
        {
            // Four moves at quarter steps, using integer division. From (100,100) to (150,100)
            // they pass x = 112, 125, 137 and 150.
            Mouse("OnMouseDown", from);
            for (int i = 1; i <= 4; i++)
                Mouse("OnMouseMove", new Point(from.X + (to.X - from.X) * i / 4, from.Y + (to.Y - from.Y) * i / 4));
            Mouse("OnMouseUp", to);
        }

        /// <summary>Answers the next window with this title: fill sets its fields, then its accept button or DialogResult closes it.</summary>
        private static void Answer(string title, Action<Form> fill)
        {
            // A Forms timer ticks on the UI thread, so it still fires while a dialog runs its own
            // message loop. It polls every 100 ms and stops itself before calling fill. It must
            // start before the click that opens the dialog, because that click blocks until the
            // dialog closes.
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == title && x.Visible);
                if (f == null) return;
                answer.Stop();
                fill(f);
            };
            answer.Start();
        }

        /// <summary>The layer tree's 保存 of a layer.</summary>
        private void SaveLayer(string caption)
        {
            // The layer's node is put on the context menu's Tag before its 保存 item is clicked.
            Field<ContextMenuStrip>("layerNodeContexMenu").Tag = LayerNode(caption);
            Click("SaveLayerMenuItem");
        }

        private TreeNode LayerNode(string caption)
        {
            // all is declared as null first so the lambda can call itself; it yields each node and
            // then its descendants, depth first. First throws when no node has a string Tag ending
            // in "|" + caption.
            Func<TreeNodeCollection, IEnumerable<TreeNode>> all = null;
            all = nodes => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            return all(Field<TreeView>("layerTree").Nodes).First(n => n.Tag is string && ((string)n.Tag).EndsWith("|" + caption));
        }

        private string StoredGeometry(string code)
        {
            // Takes the row with the lowest ID when a code is stored more than once. Rows[0]
            // throws when the code is not stored at all.
            return OledbHelper.ExecuteDataTable("select GEOMETRY from 给水管线 where 编号 = :c order by ID", new OracleParameter("c", code)).Rows[0][0].ToString();
        }

        private static GSOGeoPolygon3D Area()
        {
            // The polygon spans longitude 121.7995–121.8045 and latitude 31.4995–31.5015 at z 0.
            // That covers all three pipes (x 121.801–121.803, latitude 31.5–31.501) and the
            // accessories.
            GSOPoint3ds part = new GSOPoint3ds();
            foreach (double[] p in area)
                part.Add(new GSOPoint3d(p[0], p[1], 0));
            GSOGeoPolygon3D polygon = new GSOGeoPolygon3D();
            polygon.AddPart(part);
            return polygon;
        }

        private GSOFeature Mine(string layer, int n)
        {
            // Single throws unless exactly one feature in the layer carries the code.
            GSOFeatures all = globe.Globe.Layers.GetLayerByCaption(layer).GetAllFeatures();
            return Enumerable.Range(0, all.Length).Select(i => all[i]).Single(f => f.GetFieldAsString("编号") == tag + "-" + n);
        }

        private static Form Opened(string text)
        {
            // Throws unless exactly one open form has this title.
            return Application.OpenForms.Cast<Form>().Single(f => f.Text == text);
        }

        private static T Find<T>(Form frm, string name) where T : Control
        {
            // Searches nested controls as well. [0] throws when no control has the name.
            return (T)frm.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs a statistics command over the whole area (the 全区域统计 item) or over the test's
        /// area (the 绘制区域统计 item, then the traced polygon).
        /// </summary>
        private void Statistics(string item, bool draw)
        {
            // The item for a drawn area has the same field name with "1" appended. In that mode
            // the polygon tool must be active, and its end handler must set Action back to none.
            Click(draw ? item + "1" : item);
            if (draw)
            {
                Assert.Equal(EnumAction3D.trackPolygon, globe.Globe.Action);
                EndTrack("globeControl1_TrackPolygonEndEvent", new TrackPolygonEndEventArgs { Polygon = Area() });
                Assert.Equal(EnumAction3D.none, globe.Globe.Action);
            }
        }

        [Fact]
        public void TheRolesGrantsDecideWhichRibbonTabsAndItemsShow()
        {
            // a user whose role grants the 基础工具 tab with 地上模式 only
            string user = "u" + tag;
            // ROLE is not set by the insert, so it is read back by NT and given to the user row as
            // RID. The password is stored as MD5Encrypt2 of the text typed at login.
            OledbHelper.ExecuteDataTable("insert into raldeza_userroletest (NT,GID,SYSNAME) values (:n,'基础工具,地上模式','GHFX')", new OracleParameter("n", user));
            string role = OledbHelper.ExecuteDataTable("select ROLE from raldeza_userroletest where NT=:n", new OracleParameter("n", user)).Rows[0][0].ToString();
            OledbHelper.ExecuteDataTable("insert into raldeza_userinfotest (USERNAME,PASSWORD,RID,SYSNAME) values (:u,:p,:r,'GHFX')",
                new OracleParameter("u", user), new OracleParameter("p", Utility.MD5Encrypt2("pw")), new OracleParameter("r", role));
            try
            {
                // Logging in as this user sets the grants that the next MainFrm reads. The tab
                // ribbonTabItem1 then shows, ribbonTabItem2 is absent from the ribbon, and of the
                // two buttons only buttonItem87 stays visible.
                using (FrmLogin login = new FrmLogin())
                {
                    login.Show();
                    login.Controls.Find("txt_username", true)[0].Text = user;
                    login.Controls.Find("txt_password", true)[0].Text = "pw";
                    ((Button)login.Controls.Find("btn_ok", true)[0]).PerformClick();
                    Assert.Equal(DialogResult.OK, login.DialogResult);
                }
                using (MainFrm limited = new MainFrm())
                {
                    limited.Show();
                    Func<string, object> field = name => typeof(MainFrm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(limited);
                    List<object> tabs = ((RibbonControl)field("ribbonControl1")).Items.Cast<object>().ToList();
                    Assert.Contains(field("ribbonTabItem1"), tabs);
                    Assert.DoesNotContain(field("ribbonTabItem2"), tabs);
                    Assert.True(((ButtonItem)field("buttonItem87")).Visible);
                    Assert.False(((ButtonItem)field("buttonItem88")).Visible);
                }
            }
            finally
            {
                OledbHelper.ExecuteDataTable("delete from raldeza_userinfotest where USERNAME=:u", new OracleParameter("u", user));
                OledbHelper.ExecuteDataTable("delete from raldeza_userroletest where NT=:n", new OracleParameter("n", user));
            }
        }

        [Fact]
        public void ClearAnalysisEmptiesTheResultLayerAndEndsTheTool()
        {
            // Sets up three things 清除分析 must undo: a feature in layerTemp, a highlighted pipe, and
            // a running tool whose trackflag reads valvequery.
            GSOLayer layerTemp = Field<GSOLayer>("layerTemp");
            layerTemp.AddFeature(new GSOFeature { Geometry = Area() });
            GSOFeature pipe = Mine("给水管线", 1);
            pipe.HighLight = true;
            Click("buttonItemTJ2_DRAW");
            Assert.Equal("valvequery", Field<string>("trackflag"));

            Click("清除分析ToolStripMenuItem");
            Assert.Equal(0, layerTemp.GetAllFeatures().Length);
            Assert.False(pipe.HighLight);
            Assert.Equal("", Field<string>("trackflag"));
            Assert.Equal(EnumAction3D.none, globe.Globe.Action);
        }

        [Theory]
        [InlineData("buttonItemFX1_1", "碰撞审查", "collision", "panel2")]
        [InlineData("buttonItemFX1_2", "覆土审查", "ftAnalysis", "panel4")]
        [InlineData("buttonItemFX1_3", "间距分析", "", "panel1")]
        [InlineData("buttonItemFX1_4", "垂直净距审查", "vertical", "panel1")]
        [InlineData("buttonItemFX1_5", "水平净距审查", "horizontal", "panel5")]
        public void ClearanceAnalysesOpenTheirPanelInTheSideBar(string item, string title, string flag, string panel)
        {
            // Each analysis retitles sideBarPanelItem4 and hosts its panel in
            // controlContainerItem5. 间距分析 shares panel1 with 垂直净距审查 but leaves trackflag empty.
            Click(item);
            Assert.Equal(title, Field<SideBarPanelItem>("sideBarPanelItem4").Text);
            Assert.Same(Field<Panel>(panel), Field<ControlContainerItem>("controlContainerItem5").Control);
            Assert.True(Field<Panel>(panel).Visible);
            Assert.Equal(flag, Field<string>("trackflag"));
            // the spacing panel lies over panel1's own controls only for 间距分析
            Assert.Equal(item == "buttonItemFX1_3", Field<Panel>("panelSpacingAnalysis").Visible);
        }

        [Theory]
        [InlineData("横断面分析ToolStripMenuItem", "buttonItemFX2_1", "横断面分析")]
        [InlineData("道路断面分析ToolStripMenuItem", "buttonItemFX2_3", "道路断面分析")]
        public void CrossSectionTracksALineAndShowsThePipesItCrosses(string item, string button, string form)
        {
            // The item checks its ribbon button and starts polyline tracking. The traced line from
            // 121.8005 to 121.8025 at latitude 31.5005 crosses pipes 1 (121.801) and 2 (121.802)
            // but not pipe 3 (121.803).
            Click(item);
            Assert.True(Field<ButtonItem>(button).Checked);
            Assert.Equal(EnumAction3D.atTrackPolyline, globe.Globe.Action);

            GSOPoint3ds part = new GSOPoint3ds();
            part.Add(new GSOPoint3d(121.8005, 31.5005, 0));
            part.Add(new GSOPoint3d(121.8025, 31.5005, 0));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(part);
            EndTrack("globeControl1_TrackPolylineEndEvent", new TrackPolylineEndEventArgs { Polyline = line });
            DataTable pipes = (DataTable)Find<DataGridView>(Opened(form), "dataGridViewX1").DataSource;
            Assert.Equal(new[] { tag + "-1", tag + "-2" }, pipes.Rows.Cast<DataRow>().Select(r => r["编号"].ToString()).Where(c => c.StartsWith(tag)));

            Assert.False(Field<ButtonItem>(button).Checked);

            // a second click before tracing turns the tool off again
            Click(item);
            Click(item);
            Assert.False(Field<ButtonItem>(button).Checked);
            Assert.Equal(EnumAction3D.none, globe.Globe.Action);
        }

        [Theory]
        [InlineData("基本查询ToolStripMenuItem", "关键字查询")]
        [InlineData("复合查询ToolStripMenuItem", "复合查询")]
        public void QueriesOfferThePipelineLayers(string item, string form)
        {
            // Both forms must list exactly the names in m_PipelineLayerNames, in the same order.
            Click(item);
            ComboBox layers = Find<ComboBox>(Opened(form), "comboBoxEx1");
            Assert.Equal(Field<List<string>>("m_PipelineLayerNames"), layers.Items.Cast<object>().Select(o => o.ToString()));
        }

        [Fact]
        public void RelationQueryHighlightsTheAccessoriesAtThePipesEnds()
        {
            // Pipe 1 runs north from accessory 1 at (121.801, 31.5). Accessory 2 lies 0.001 degree
            // east, about 95 m at this latitude, so within the 1 m tolerance only accessory 1 is
            // highlighted.
            GSOFeature pipe = Mine("给水管线", 1);
            typeof(GSOGlobe).GetMethod("Select", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(globe.Globe, new object[] { pipe, globe.Globe.Layers.GetLayerByCaption("给水管线"), false });
            // answer the tolerance question with its 1 米
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                Form ask = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "关联查询");
                if (ask != null) { answer.Stop(); ((Button)ask.AcceptButton).PerformClick(); }
            };
            answer.Start();
            // The click blocks while the tolerance dialog is open, and the timer above presses the
            // dialog's AcceptButton.
            Click("关联查询ToolStripMenuItem");
            Assert.True(Mine("给水管线附属物", 1).HighLight);
            Assert.False(Mine("给水管线附属物", 2).HighLight);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PipeLengthStatisticsChartsTheLengthPerLayer(bool draw)
        {
            Statistics("管线长度统计ToolStripMenuItem", draw);
            Chart chart = Find<Chart>(Opened("管线距离统计"), "chartAllAreaPipeline");
            // Series 管线 has one point per layer, picked by its axis label. Single throws if the 给水
            // point is missing.
            DataPoint water = chart.Series["管线"].Points.Cast<DataPoint>().Single(p => p.AxisLabel == "给水");
            // three pipes of 0.001 degree of latitude (111 m each), cut to whole metres
            Assert.Equal(333, water.YValues[0], 0);
        }

        [Theory]
        [InlineData("阀门数量统计ToolStripMenuItem", false, "阀门数量统计", "给水阀门=2")]
        [InlineData("阀门数量统计ToolStripMenuItem", true, "阀门数量统计", "给水阀门=2")]
        [InlineData("井盖数量统计ToolStripMenuItem", false, "井盖数量统计", "给水检查井=1,给水阀门井=2")]
        [InlineData("井盖数量统计ToolStripMenuItem", true, "井盖数量统计", "给水检查井=1,给水阀门井=2")]
        public void WellAndValveStatisticsCountTheKinds(string item, bool draw, string form, string expected)
        {
            // Labels come from the X axis text and counts from the first curve at the same index.
            // Only 给水 entries are kept, sorted so layer order does not matter. The two 阀门井
            // accessories give 给水阀门=2.
            Statistics(item, draw);
            GraphPane pane = Find<ZedGraphControl>(Opened(form), "zedGraph").GraphPane;
            IEnumerable<string> counts = pane.XAxis.Scale.TextLabels.Select((k, i) => k + "=" + pane.CurveList[0].Points[i].Y)
                .Where(c => c.StartsWith("给水")).OrderBy(c => c);
            Assert.Equal(expected, string.Join(",", counts));
        }

        [Theory]
        [InlineData("管径分段统计ToolStripMenuItem", false, "给水管线|0-100|1,给水管线|101-300|1,给水管线|501-1000|1")]
        [InlineData("管径分段统计ToolStripMenuItem", true, "给水管线|0-100|1,给水管线|101-300|1,给水管线|501-1000|1")]
        [InlineData("埋深分段统计ToolStripMenuItem", false, "给水管线|0-0.99|1,给水管线|1-1.99|2")]
        [InlineData("埋深分段统计ToolStripMenuItem", true, "给水管线|0-0.99|1,给水管线|1-1.99|2")]
        [InlineData("管径分类统计ToolStripMenuItem", false, "给水管线|100|1,给水管线|300|1,给水管线|600|1")]
        [InlineData("管径分类统计ToolStripMenuItem", true, "给水管线|100|1,给水管线|300|1,给水管线|600|1")]
        [InlineData("材质分类统计ToolStripMenuItem", false, "给水管线|PE#|2,给水管线|铸铁#|1")]
        [InlineData("材质分类统计ToolStripMenuItem", true, "给水管线|PE#|2,给水管线|铸铁#|1")]
        [InlineData("附属物分类统计ToolStripMenuItem", false, "给水检查井|1,给水阀门井|2")]
        [InlineData("附属物分类统计ToolStripMenuItem", true, "给水检查井|1,给水阀门井|2")]
        public void ClassifyStatisticsListTheGroupsWithFeatures(string item, bool draw, string expected)
        {
            // The result form's title is the menu item's text. Each row is joined with | without
            // its 长度(米) column. "#" in the expected text becomes the tag, so PE# matches the
            // material "PE" + tag. Depth 0.5 falls in 0-0.99 and both 1.5 depths in 1-1.99.
            // Diameters 100, 300 and 600 fall in 0-100, 101-300 and 501-1000.
            Statistics(item, draw);
            string title = ((ToolStripMenuItem)Field<object>(item)).Text;
            DataTable dt = (DataTable)Find<DataGridView>(Opened(title), "dataGridViewX1").DataSource;
            IEnumerable<string> rows = dt.Rows.Cast<DataRow>()
                .Select(r => string.Join("|", dt.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "长度(米)").Select(c => r[c].ToString())))
                .Where(r => r.StartsWith("给水")).OrderBy(r => r);
            Assert.Equal(expected.Replace("#", tag), string.Join(",", rows));
        }
    
        [Fact]
        public void MeasuredDistanceIsLabelledInAColourThatShowsOnTheWhiteGlobe()
        {
            // In a view 300 m wide, ±60 px about the centre traces an east-west line across the
            // test's pipes.
            Point c = Look(121.8015, 31.5005, 300);
            Click("buttonItemLS1");
            Trace(new Point(c.X - 60, c.Y), new Point(c.X + 60, c.Y));
            using (Bitmap view = new Bitmap(globe.Width, globe.Height))
            {
                // Looks for the label in the 100×30 px box right of the centre. A pixel counts as
                // dark when R+G+B is under 200, and more than 10 dark pixels passes.
                globe.DrawToBitmap(view, new Rectangle(0, 0, view.Width, view.Height));
                // the length is written beside the middle of the line
                int dark = 0;
                for (int x = c.X; x < c.X + 100; x++)
                    for (int y = c.Y - 15; y < c.Y + 15; y++)
                    {
                        Color p = view.GetPixel(x, y);
                        if (p.R + p.G + p.B < 200) dark++;
                    }
                Assert.True(dark > 10, "label pixels: " + dark);
            }
        }

        [Fact]
        public void ClickedAccessoryShowsItsBalloonAndItsBufferListsWhatIsNear()
        {
            // the accessory's 图片编码 is NULL, as for any row typed in without a photo
            GSOFeature well = Mine("给水管线附属物", 2);
            // Accessory 2 lies at (121.802, 31.5), the view's centre, so the click selects it, and
            // its balloon must open.
            LeftClick(Look(121.802, 31.5, 300));
            Assert.Same(well, globe.Globe.SelectedObject);
            Assert.True(Field<GSOBalloonEx>("balloonEx").IsVisible());

            Click("缓冲区分析ToolStripMenuItem");
            Form frm = Opened("标识器缓冲区分析");
            // A 10 m radius reaches pipe 2, which starts at the well, but not the neighbours about
            // 95 m east and west. Only the -2 rows of the two layers are left after the tag
            // filter.
            Find<NumericUpDown>(frm, "num_radius").Value = 10;
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            // the well itself and the pipe that starts there
            Assert.Equal(new[] { "给水管线|" + tag + "-2", "给水管线附属物|" + tag + "-2" }, Find<DataGridViewX>(frm, "dataGridViewX1").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).Where(r => r.Contains(tag)).OrderBy(r => r));
        }

        [Fact]
        public void DraggingMovesRaisesAndTurnsTheSelectedPipeAndSaveStoresIt()
        {
            // The view's centre is pipe 2's middle (latitude 31.5005). Each tool is checked by its
            // effect on the pipe's two vertices.
            GSOFeature pipe = Mine("给水管线", 2);
            Point c = Look(121.802, 31.5005, 300);
            LeftClick(c);
            Assert.Same(pipe, globe.Globe.SelectedObject);
            Func<GSOPoint3ds> points = () => ((GSOGeoPolyline3D)pipe.Geometry)[0];

            Click("buttonItemBJ6");   // 平移对象: east by the drag
            Drag(c, new Point(c.X + 50, c.Y));
            Assert.True(points()[0].X > 121.8021 && points()[1].X > 121.8021);
            Assert.Equal(31.5, points()[0].Y, 9);
            Assert.Equal(-1, points()[0].Z, 9);

            Click("buttonItemBJ7");   // 升降对象: up by the upward drag
            Drag(c, new Point(c.X, c.Y - 20));
            Assert.True(points()[0].Z > 0 && points()[1].Z == points()[0].Z);

            Click("buttonItemBJ8");   // 旋转对象: a quarter turn about its middle lays the pipe east-west
            // After the 50 px move, the pipe's middle is taken to be 50 px east of the centre.
            // Dragging from 40 px east of it to 40 px north is a quarter turn, which leaves both
            // ends at one latitude. The length stays about 111.2 m, the 0.001 degree of latitude.
            Point middle = new Point(c.X + 50, c.Y);
            Drag(new Point(middle.X + 40, middle.Y), new Point(middle.X, middle.Y - 40));
            Assert.Equal(points()[0].Y, points()[1].Y, 5);
            Assert.Equal(111.2, ((GSOGeoPolyline3D)pipe.Geometry).GetSpaceLength(false), 0);

            SaveLayer("给水管线");
            // Splitting on '(' ',' ')' leaves the first coordinate at [1], as in "121.8025 31.5
            // 0.3". Trimmed and split on spaces, that gives lon, lat and z.
            string[] stored = StoredGeometry(tag + "-2").Split('(', ',', ')')[1].Trim().Split(' ');
            Assert.Equal(points()[0].Y, double.Parse(stored[1]), 9);
            Assert.Equal(points()[0].Z, double.Parse(stored[2]), 9);
        }

        [Fact]
        public void JoiningTwoSelectedPipesAddsAPipeBetweenTheirNearestEnds()
        {
            // Pipes 1 (x 121.801) and 3 (x 121.803) both span latitudes 31.5 to 31.501. The new
            // pipe should therefore run east-west between them at one latitude.
            GSOLayer pipes = globe.Globe.Layers.GetLayerByCaption("给水管线");
            foreach (int n in new[] { 1, 3 })
                typeof(GSOGlobe).GetMethod("Select", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(globe.Globe, new object[] { Mine("给水管线", n), pipes, n == 3 });
            int before = pipes.GetAllFeatures().Length;
            Click("buttonItemBJ9");   // 连接管段
            GSOFeatures all = pipes.GetAllFeatures();
            Assert.Equal(before + 1, all.Length);
            GSOFeature joint = all[all.Length - 1];
            GSOPoint3ds ends = ((GSOGeoPolyline3D)joint.Geometry)[0];
            Assert.Equal(2, ends.Count);
            Assert.Equal(121.801, ends[0].X, 9);
            Assert.Equal(121.803, ends[1].X, 9);
            Assert.Equal(ends[0].Y, ends[1].Y, 9);
            // The new pipe takes pipe 1's material. Its radius of 0.05 equals half of pipe 1's 100
            // mm diameter, in metres.
            Assert.Equal("PE" + tag, joint.GetFieldAsString("材质"));
            Assert.Equal(0.05, ((GSOPipeLineStyle3D)joint.Geometry.Style).Radius, 9);

            SaveLayer("给水管线");
            // After saving, two rows carry pipe 1's code, so the joint was stored under that code
            // too.
            Assert.Equal(2, OledbHelper.ExecuteDataTable("select ID from 给水管线 where 编号 = :c", new OracleParameter("c", tag + "-1")).Rows.Count);
        }

        [Fact]
        public void TracedTunnelIsNamedInItsDialogAndStored()
        {
            // Each run gets its own temp folder. The 隧道 layer is swapped for a file there, so a
            // second globe control can open the same file to prove the tunnel reached disk.
            string dir = Path.Combine(Path.GetTempPath(), tag);
            Directory.CreateDirectory(dir);
            try
            {
                // the tunnel layer of the start folder, here in a folder of the test's own
                globe.Globe.Layers.Remove(globe.Globe.Layers.GetLayerByCaption("隧道"));
                GSOLayer tunnels = globe.Globe.Layers.Add(Path.Combine(dir, "隧道.lgd"));
                Point c = Look(121.8015, 31.5005, 300);
                Click("创建隧道ToolStripMenuItem");
                // The name dialog opens when the trace ends, so Answer is set up before Trace. It
                // enters the tag as the name and presses OK.
                Answer("创建隧道", f => { Find<TextBox>(f, "txt_name").Text = tag; Find<Button>(f, "btn_ok").PerformClick(); });
                Trace(new Point(c.X - 60, c.Y), new Point(c.X + 60, c.Y + 20));
                GSOFeature stored = new GSOGlobeControl().Globe.Layers.Add(Path.Combine(dir, "隧道.lgd")).GetAt(0);
                Assert.Equal(tag, stored.Name);
                Assert.Equal(2, ((GSOGeoPolyline3D)stored.Geometry)[0].Count);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    
        [Fact]
        public void SelectableTurnedOffInTheLayerTreeStopsClicksPickingThatLayer()
        {
            // The handler is called with a right-button argument for the layer's node, then 可选择 is
            // clicked and the menu closed. With Selectable off, a click on pipe 2's middle selects
            // nothing.
            GSOFeature pipe = Mine("给水管线", 2);
            // right-click on the layer's node, then 可选择
            typeof(MainFrm).GetMethod("layerTree_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(main, new object[] { null, new TreeNodeMouseClickEventArgs(LayerNode("给水管线"), MouseButtons.Right, 1, 0, 0) });
            Click("LayerSelectableMenuItem");
            Field<ContextMenuStrip>("layerNodeContexMenu").Close();
            Assert.False(globe.Globe.Layers.GetLayerByCaption("给水管线").Selectable);
            LeftClick(Look(121.802, 31.5005, 300));
            Assert.Null(globe.Globe.SelectedObject);
        }

        [Fact]
        public void DoubleClickedResultRowFlashesItsPipe()
        {
            // pipes taken in by the program carry their 编号 as name
            GSOFeature pipe = Mine("给水管线", 2);
            pipe.Name = tag + "-2";
            Click("基本查询ToolStripMenuItem");
            Form query = Opened("关键字查询");
            Find<ComboBoxEx>(query, "comboBoxEx1").SelectedItem = "给水管线";
            Find<TextBoxX>(query, "textBoxX1").Text = tag + "-2";
            Find<ButtonX>(query, "buttonX1").PerformClick();
            DataGridView grid = Field<DataGridView>("dataGridViewX1");
            // DoEvents lets the result grid lay out before its first cell's rectangle is read. The
            // double click lands 2 px inside that cell.
            Application.DoEvents();
            Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 2, cell.Y + 2, 0) });
            // The window must put the clicked row's feature on contextMenuStrip1's Tag and start
            // timer1.
            Assert.Same(pipe, Field<ContextMenuStrip>("contextMenuStrip1").Tag);
            Assert.True(Field<Timer>("timer1").Enabled);
        }
    
        [Fact]
        public void DesignChangeWorksOnTheLayerOpenedForTheOneClickReview()
        {
            string dir = Path.Combine(Path.GetTempPath(), tag);
            Directory.CreateDirectory(dir);
            try
            {
                // The design file is written through a separate globe control. It holds one pipe
                // at x 121.8105, away from the test's pipes, and is saved before the review opens
                // it.
                string file = Path.Combine(dir, "设计给水.lgd");
                GSOLayer written = new GSOGlobeControl().Globe.Layers.Add(file);
                GSOPoint3ds part = new GSOPoint3ds();
                part.Add(new GSOPoint3d(121.8105, 31.5, -1));
                part.Add(new GSOPoint3d(121.8105, 31.501, -1));
                GSOGeoPolyline3D line = new GSOGeoPolyline3D();
                line.AddPart(part);
                written.AddFeature(new GSOFeature { Name = tag + "-D1", Geometry = line });
                written.Save();

                // 一键审核: 打开文件, 确定; the review runs in the background and shows its result
                Answer("一键审核", f =>
                {
                    // OpenFile is a non-public method of the dialog, invoked with the path so no
                    // file chooser is needed.
                    f.GetType().GetMethod("OpenFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { file });
                    Find<ButtonX>(f, "btn_ok").PerformClick();
                });
                Click("buttonItem128");
                // Pumps messages for up to 30 s while the review runs. The assertion fails if
                // FrmShResult never opened.
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!Application.OpenForms.OfType<FrmShResult>().Any() && DateTime.Now < until)
                    Application.DoEvents();
                Assert.NotEmpty(Application.OpenForms.OfType<FrmShResult>());

                Click("buttonItem134");   // 模拟设计修改
                Assert.NotEmpty(Application.OpenForms.OfType<Forms.FrmMnModify>());
                Assert.True(globe.Globe.Layers.GetLayerByCaption("设计给水").Editable);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HeightMeasureLineRunsFromTheGroundToTheClickedPoint()
        {
            // The height tool draws into layerTemp, and its last feature is the line. It runs from
            // the ground at z 0 down to pipe 2's z of -1 under the centre.
            Point c = Look(121.802, 31.5005, 300);
            Click("buttonItemLS5");     // 高度测量
            Click("buttonItemFX5_1");   // then select mode
            LeftClick(c);
            GSOFeatures drawn = Field<GSOLayer>("layerTemp").GetAllFeatures();
            GSOPoint3ds line = ((GSOGeoPolyline3D)drawn[drawn.Length - 1].Geometry)[0];
            Assert.Equal(0, line[0].Z, 9);   // the ground here
            Assert.Equal(-1, line[1].Z, 9);  // pipe 2
        }

        [Fact]
        public void RedLineCheckMeasuresEveryPipeInsideTheParcelAlsoARing()
        {
            // pipes 1-3 run north out of the parcel; three more, wholly inside, make a ring from where pipe 1 starts
            GSOLayer water = globe.Globe.Layers.GetLayerByCaption("给水管线");
            double[][] ring = { new[] { 121.801, 31.5, 121.802, 31.5 }, new[] { 121.802, 31.5, 121.8015, 31.4998 }, new[] { 121.8015, 31.4998, 121.801, 31.5 } };
            double expected = 0;
            for (int i = 0; i < 3; i++)
            {
                // Cloning pipe 1 keeps its fields. ID 0 and a new code make the clone a new
                // feature, and Line puts it at z -1.
                GSOFeature pipe = Mine("给水管线", 1).Clone();
                pipe.ID = 0;
                pipe.SetValue("编号", tag + "-R" + i);
                pipe.Geometry = Line(ring[i][0], ring[i][1], ring[i][2], ring[i][3]);
                water.AddFeature(pipe);
                // The expected length adds each ring pipe and the inside part of pipe i+1, from
                // 31.5 to the parcel edge at 31.5005, both measured with radius 6378137.
                expected += ((GSOGeoPolyline3D)pipe.Geometry).GetSpaceLength(false, 6378137);
                expected += Line(121.801 + i * 0.001, 31.5, 121.801 + i * 0.001, 31.5005).GetSpaceLength(false, 6378137);
            }
            // The parcel is a closed polyline over 121.8005–121.8035 by 31.4995–31.5005, named
            // HX-tag. It is made the selected object before buttonItemHX2 is clicked.
            GSOFeature parcel = new GSOFeature { Name = "HX-" + tag, Geometry = Line(121.8005, 31.4995, 121.8035, 31.4995, 121.8035, 31.5005, 121.8005, 31.5005, 121.8005, 31.4995) };
            globe.Globe.SelectedObject = parcel;
            Click("buttonItemHX2");
            // Columns are read by position: 0 the parcel name, 1 the layer, 3 the length as text
            // within 0.1 m of expected, and 4 the count. The count 6 is three cut pipes plus three
            // ring pipes.
            DataRow row = ((DataTable)Field<DataGridViewX>("dataGridViewX1").DataSource).Rows.Cast<DataRow>().Single(r => (string)r[1] == "给水管线");
            Assert.Equal("HX-" + tag, row[0]);
            Assert.InRange(double.Parse((string)row[3]), expected - 0.1, expected + 0.1);
            Assert.Equal("6", row[4].ToString());
        }

        /// <summary>
        /// Takes lon/lat pairs and puts every point at z -1. An odd count throws at lonLat[i + 1].
        /// </summary>
        private static GSOGeoPolyline3D Line(params double[] lonLat)
        {
            GSOPoint3ds part = new GSOPoint3ds();
            for (int i = 0; i < lonLat.Length; i += 2)
                part.Add(new GSOPoint3d(lonLat[i], lonLat[i + 1], -1));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(part);
            return line;
        }
    }
}
