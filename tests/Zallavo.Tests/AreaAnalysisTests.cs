/*
 * Drives the 开挖分析 and 区域分析 forms the way a user would, against a globe that holds the two
 * water-supply tables plus a temporary file layer. The constructor inserts test pipes and
 * accessories into the database, then opens those tables as globe layers. Dispose closes every
 * form the tests left open and deletes those rows and the temporary file. Positions are given in
 * metres east and north of a fixed origin and turned into degrees. Forms are found by control name
 * and read back through the numbers and rows they display.
 */
using System;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// 开挖分析 and 区域分析 forms: the pit settings, cut/fill and flooding over a traced polygon (the globe's
    /// ground, GetZ), and the buffer and accessory analyses on pipes and accessories the tests put into 给水管线
    /// and 给水管线附属物 (编号 starting with the test's tag), with a temporary layer as the main window has.
    /// </summary>
    public class AreaAnalysisTests : IDisposable
    {
        /// <summary>
        /// Origin of the local metre grid, as longitude and latitude in degrees; every test
        /// coordinate is an offset from here.
        /// </summary>
        private const double x0 = 119.95, y0 = 31.3;
        /// <summary>
        /// Degrees per metre on a sphere of radius 6378137: my along a meridian, mx along the
        /// parallel at y0. mx is scaled by 1/cos(y0), so it comes to about 1.05e-5, and 100 m east
        /// adds roughly 0.00105°.
        /// </summary>
        private static readonly double mx = 1 / (6378137 * Math.PI / 180 * Math.Cos(y0 * Math.PI / 180)), my = 1 / (6378137 * Math.PI / 180);
        /// <summary>
        /// Unique prefix for 编号, so each test's rows never clash with other runs and can be deleted
        /// with a LIKE on the prefix.
        /// </summary>
        private readonly string tag = "aa" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string tempFile;
        /// <summary>
        /// The globe is placed on this form, which is shown; the analysis forms are shown with it
        /// as owner.
        /// </summary>
        private readonly Form host = new Form();
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        /// <summary>
        /// Empty file layer for results, standing in for the main window's temporary layer; buffer
        /// polygons land here and must be gone after the form closes.
        /// </summary>
        private readonly GSOLayer layerTemp;

        public AreaAnalysisTests()
        {
            // Utility holds these connection settings in static fields, so every test class sets
            // them again before touching the database.
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // P1 runs 100 m north; P2 is 5 m east of it; A3 sits on P1's start, A1 3 m and A2 100 m east of its middle
            AddPipe("P1", 0);
            AddPipe("P2", 5);
            AddAccessory("A1", "阀门井", 3, 50);
            AddAccessory("A2", "检查井", 100, 50);
            AddAccessory("A3", "阀门井", 0, 0);
            // The rows are inserted before the datasets are opened, so the layers are built over
            // tables that already hold the test features.
            GSODataSource source = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
            foreach (string name in new[] { "给水管线", "给水管线附属物" })
            {
                GSODataset dataset = source.GetDatasetByName(name);
                // Feature() looks layers up by caption, so the caption is set to the table name.
                dataset.Caption = dataset.Name;
                globe.Globe.Layers.Add(dataset);
            }
            tempFile = Path.Combine(Path.GetTempPath(), tag + ".lgd");
            // The file is created under the temp folder with the tag in its name, and Dispose
            // deletes it.
            layerTemp = globe.Globe.Layers.Add(tempFile);
            host.Controls.Add(globe);
            host.Show();
        }

        public void Dispose()
        {
            // Forms such as the cut/fill dialog are never closed by their test, so every open form
            // other than the host is closed here. ToList takes a copy first because closing a form
            // changes OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList())
                f.Close();
            host.Close();
            // Deletes every row whose 编号 starts with this test's tag, which matches all features
            // the constructor inserted.
            OledbHelper.ExecuteDataTable("delete from 给水管线 where 编号 like :t", new OracleParameter("t", tag + "%"));
            OledbHelper.ExecuteDataTable("delete from 给水管线附属物 where 编号 like :t", new OracleParameter("t", tag + "%"));
            File.Delete(tempFile);
        }

        private static string At(double east, double north, double z)
        {
            // Gives "lon lat z" for WKT. "R" keeps full double precision, so a point put 3 m east
            // stays 3 m east once parsed again.
            return (x0 + east * mx).ToString("R") + " " + (y0 + north * my).ToString("R") + " " + z;
        }

        private void AddPipe(string n, double east)
        {
            // Pipe at 200 mm, running from (east, 0) to (east, 100) at z = -1, i.e. 100 m north
            // and one metre below the ground at 0.
            OledbHelper.ExecuteDataTable("insert into 给水管线 (编号,管径_毫米,GEOMETRY) values (:c,:d,:g)", new OracleParameter("c", tag + "-" + n),
                new OracleParameter("d", 200), new OracleParameter("g", "LINESTRING Z (" + At(east, 0, -1) + ", " + At(east, 100, -1) + ")"));
        }

        private void AddAccessory(string n, string kind, double east, double north)
        {
            // Accessories are points at ground level (z = 0).
            OledbHelper.ExecuteDataTable("insert into 给水管线附属物 (编号,附属物名称,GEOMETRY) values (:c,:k,:g)", new OracleParameter("c", tag + "-" + n),
                new OracleParameter("k", kind), new OracleParameter("g", "POINT Z (" + At(east, north, 0) + ")"));
        }

        private GSOFeature Feature(string layer, string n)
        {
            // Finds the test feature whose 编号 is tag + "-" + n, in the layer with that caption,
            // and takes the first match.
            return globe.Globe.Layers.GetLayerByCaption(layer).GetFeatureByFieldValue("编号", tag + "-" + n, true)[0];
        }

        // a 100 m × 50 m rectangle as the polygon tool hands it over
        private static GSOGeoPolygon3D Rectangle()
        {
            GSOPoint3ds pts = new GSOPoint3ds();
            // Corners at (0,0), (100,0), (100,50) and (0,50) metres, all at z = 0, which gives the
            // 5000 m² the tests expect. The ring is left open.
            foreach (double[] p in new[] { new[] { 0.0, 0 }, new[] { 100.0, 0 }, new[] { 100.0, 50 }, new[] { 0.0, 50 } })
                pts.Add(new GSOPoint3d(x0 + p[0] * mx, y0 + p[1] * my, 0));
            GSOGeoPolygon3D polygon = new GSOGeoPolygon3D();
            polygon.AddPart(pts);
            return polygon;
        }

        private static T Find<T>(Form frm, string name) where T : Control
        {
            // Searches child controls recursively. An unknown name gives an empty array, so the
            // [0] throws.
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static double Number(Form frm, string label)
        {
            string text = Find<LabelX>(frm, label).Text;
            // Takes the first number in a label. "面积：5000.00 平方米" skips to the first digit or '-'
            // and stops at the space, so it parses 5000.00.
            return double.Parse(new string(text.SkipWhile(c => !char.IsDigit(c) && c != '-').TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()));
        }

        private List<string> Rows(Form frm)
        {
            // Column 1 of the result grid holds 编号. Rows from other data are dropped, the "tag-"
            // prefix is removed and the rest is sorted, so the result reads like { "A1", "A3",
            // "P2" }.
            return Find<DataGridViewX>(frm, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString())
                .Where(c => c.StartsWith(tag)).Select(c => c.Substring(tag.Length + 1)).OrderBy(c => c).ToList();
        }

        [Fact]
        public void LinePitSettingsComeBackAsEdited()
        {
            // Line pit dialog. Choosing the bottom radio button switches the value label to bottom
            // elevation and makes the dialog report the value as an elevation rather than a depth.
            using (FrmDigPitSetting dlg = new FrmDigPitSetting(3, true, 6))
            {
                dlg.Show();
                Find<RadioButton>(dlg, "rb_bottom").Checked = true;
                Assert.Equal("坑底高程(米)", Find<LabelX>(dlg, "labelX1").Text);
                Find<NumericUpDown>(dlg, "num_value").Value = -2.5m;
                Find<NumericUpDown>(dlg, "num_width").Value = 4;
                Find<ButtonX>(dlg, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(-2.5, dlg.m_dDigPitValue);
                Assert.False(dlg.m_bDigPitByDepth);
                Assert.Equal(4, dlg.m_dDigPitWidthAlongLine);
            }
        }

        [Fact]
        public void PolygonPitAsksOnlyTheDepth()
        {
            // The parameterless dialog is the polygon case: width and mode are hidden and the
            // value is always a depth.
            using (FrmDigPitSetting dlg = new FrmDigPitSetting())
            {
                dlg.Show();
                Assert.False(Find<NumericUpDown>(dlg, "num_width").Visible);
                Assert.False(Find<RadioButton>(dlg, "rb_bottom").Visible);
                Find<NumericUpDown>(dlg, "num_value").Value = 4.5m;
                Find<ButtonX>(dlg, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal(4.5, dlg.m_dDigPitValue);
                Assert.True(dlg.m_bDigPitByDepth);
            }
        }

        [Fact]
        public void CutAndFillFollowTheDesignElevation()
        {
            DigFillAnalysisDlg dlg = new DigFillAnalysisDlg();
            dlg.m_globe = globe.Globe;
            dlg.m_polygon3D = Rectangle();
            dlg.Show(host);
            // The traced area is 100 × 50 = 5000 m².
            Assert.Equal(5000, Number(dlg, "lbl_area"), 0);
            // the ground is at 0: a design 2 m below it is all cut, 1 m above it all fill
            Find<NumericUpDown>(dlg, "num_height").Value = -2;
            Find<ButtonX>(dlg, "btn_calc").PerformClick();
            // Design -2 over ground at 0 gives a cut of 5000 m² × 2 m = 10000 m³ and no fill.
            // Design +1 below gives a fill of 5000 × 1 = 5000 m³ and no cut.
            Assert.Equal(10000, Number(dlg, "lbl_cut"), 0);
            Assert.Equal(0, Number(dlg, "lbl_fill"), 2);
            Find<NumericUpDown>(dlg, "num_height").Value = 1;
            Find<ButtonX>(dlg, "btn_calc").PerformClick();
            Assert.Equal(0, Number(dlg, "lbl_cut"), 2);
            Assert.Equal(5000, Number(dlg, "lbl_fill"), 0);
        }

        [Fact]
        public void FloodingCoversTheGroundBelowTheWaterLevel()
        {
            // Counts what is already in the memory layer, so the test can check that the water
            // surface is added once and taken away again.
            int before = globe.Globe.MemoryLayer.GetAllFeatures().Length;
            FrmFloodAnalysis frm = new FrmFloodAnalysis(globe.Globe, Rectangle());
            frm.Show(host);
            Find<NumericUpDown>(frm, "num_level").Value = 1.5m;
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            Assert.Equal(5000, Number(frm, "lbl_area"), 0);
            // A level of 1.5 m over flat ground at 0 floods the whole 5000 m², giving 5000 × 1.5 =
            // 7500 m³.
            Assert.Equal(7500, Number(frm, "lbl_volume"), 0);
            Assert.Equal(before + 1, globe.Globe.MemoryLayer.GetAllFeatures().Length);

            // a level below the ground floods nothing
            Find<NumericUpDown>(frm, "num_level").Value = -1;
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            Assert.Equal(0, Number(frm, "lbl_area"), 2);
            Assert.Equal(0, Number(frm, "lbl_volume"), 2);
            // Analysing again replaces the previous water surface instead of stacking a second
            // one.
            Assert.Equal(before, globe.Globe.MemoryLayer.GetAllFeatures().Length);
            frm.Close();
        }

        [Fact]
        public void BufferOfAPipeListsWhatLiesWithin()
        {
            GSOFeature pipe = Feature("给水管线", "P1");
            FrmBufferAnalysis frm = new FrmBufferAnalysis(globe, pipe.Geometry as GSOGeoPolyline3D, layerTemp);
            frm.Show(host);
            Find<NumericUpDown>(frm, "num_radius").Value = 10;
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            // Buffer of 10 m around P1 at east 0. A3 (on it, 0 m), A1 (3 m) and P2 (5 m) fall
            // inside. A2 (100 m) does not, and P1 itself is not listed.
            Assert.Equal(new[] { "A1", "A3", "P2" }, Rows(frm));
            // The buffer polygon is the only feature added to the temporary layer.
            Assert.Equal(1, layerTemp.GetAllFeatures().Length);
            Assert.True(Feature("给水管线附属物", "A1").HighLight);

            // a row click flies to its feature
            DataGridViewX grid = Find<DataGridViewX>(frm, "dataGridViewX1");
            int row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == tag + "-A1").Index;
            // The grid's cell-click handler is private, so it is invoked through reflection with
            // the row of A1.
            typeof(FrmBufferAnalysis).GetMethod("dataGridViewX1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { grid, new DataGridViewCellEventArgs(0, row) });
            // The camera's longitude ends up at A1's, 3 m east of the origin, to six decimals.
            Assert.Equal(x0 + 3 * mx, globe.Globe.CameraState.Longitude, 6);

            frm.Close();
            // Closing the form removes the buffer polygon and turns off the highlights.
            Assert.Equal(0, layerTemp.GetAllFeatures().Length);
            Assert.False(Feature("给水管线附属物", "A1").HighLight);
        }

        [Fact]
        public void BufferOfAMarkerIsACircle()
        {
            GSOGeoPoint3D point = new GSOGeoPoint3D();
            point.X = x0 + 100 * mx; point.Y = y0 + 50 * my;
            FrmBufferAnalysis frm = new FrmBufferAnalysis(globe, layerTemp, point);
            frm.Show(host);
            Find<NumericUpDown>(frm, "num_radius").Value = 10;
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            // A 10 m circle around A2's position catches only A2, which lies 95 m from P2.
            Assert.Equal(new[] { "A2" }, Rows(frm));
            GSOGeoPolygon3D circle = layerTemp.GetAllFeatures()[0].Geometry as GSOGeoPolygon3D;
            // The circle is a polygon drawn inside the true circle, so its area comes just under
            // π·10² ≈ 314 m², and 300 is the lower bound.
            Assert.InRange(circle.Area, 300, Math.PI * 100);
            frm.Close();
        }

        [Fact]
        public void AccessoriesOfTheSelectedPipe()
        {
            // nothing selected: the form says what to do
            FrmAccessoryAnalysis frm = new FrmAccessoryAnalysis(globe, layerTemp);
            frm.Show(host);
            Assert.Equal("请先在场景中选择一条管线或一个区域", Find<LabelX>(frm, "lbl_count").Text);

            globe.Globe.SelectedObject = Feature("给水管线", "P1");
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            // With the default distance only A3 is found, which sits on P1's start point. Raising
            // the distance to 5 m also brings in A1, 3 m from the pipe.
            Assert.Equal(new[] { "A3" }, Rows(frm));
            Find<NumericUpDown>(frm, "num_distance").Value = 5;
            Find<ButtonX>(frm, "btn_analyse").PerformClick();
            Assert.Equal(new[] { "A1", "A3" }, Rows(frm));
            Assert.True(Feature("给水管线附属物", "A3").HighLight);
            Assert.Equal(1, layerTemp.GetAllFeatures().Length);
            frm.Close();
            // Closing the form clears the highlight and empties the temporary layer.
            Assert.False(Feature("给水管线附属物", "A3").HighLight);
            Assert.Equal(0, layerTemp.GetAllFeatures().Length);
        }
    }
}
