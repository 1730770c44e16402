/*
 * Exercises the import and database forms end to end against a live spatial database. Each test
 * writes a small shapefile with Shp into a temp folder named by tag and opens an import form on
 * the shared data source ds. It sets the form's dataset name to tag, clicks OK, and checks the
 * result through Stored, which reads through a second, independent connection. xUnit builds a new
 * instance for every test, so each test gets its own tag, folder and connection. Dispose drops the
 * tag dataset and deletes the folder even when the form refused the import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Shapefiles.Writers;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// 数据管理: connecting a spatial database, taking pipe and point files into it, and viewing its
    /// datasets. Each test writes its own small shapefile into a temp folder and imports it under a
    /// dataset name of its own, which is dropped afterwards.
    /// </summary>
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// "zt" plus the first 8 hex digits of a new Guid, for example "zt3f9a1c07"; it names both
        /// the temp folder and the dataset, so no two test instances share either.
        /// </summary>
        private readonly string tag = "zt" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string dir;
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        private readonly GSODataSource ds;

        public ImportTests()
        {
            // These Utility values are process-wide statics, so every instance writes the same
            // connection settings before any form is created.
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            dir = Path.Combine(Path.GetTempPath(), tag);
            Directory.CreateDirectory(dir);
            // One data source per test instance, handed to every form the test opens and used
            // again by Dispose to drop the dataset.
            ds = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
        }

        public void Dispose()
        {
            // Runs even when a test refused the import; the recursive delete also removes the
            // companion files the shapefile writer puts beside the .shp.
            ds.DeleteDatasetByName(tag);
            Directory.Delete(dir, true);
        }

        // a shapefile in the Chinese encoding such files come in; rows are { geometry, field values... }
        private string Shp(string name, string[] text, string[] numeric, params object[][] rows)
        {
            string path = Path.Combine(dir, name + ".shp");
            // The shape type comes from the first row alone: a Point row gives a point file, any
            // other geometry a polyline file, so all rows must share one kind.
            ShapefileWriterOptions opt = new ShapefileWriterOptions(rows[0][0] is Point ? ShapeType.Point : ShapeType.PolyLine);
            opt.Encoding = Encoding.GetEncoding(936);
            // Text fields come first, then numeric fields, and each row's values must follow that
            // same order after the geometry at index 0.
            foreach (string f in text) opt.AddCharacterField(f, 50);
            // an int value makes an integer field (a long integer: width 10)
            for (int i = 0; i < numeric.Length; i++)
                if (rows[0][1 + text.Length + i] is int) opt.AddNumericInt32Field(numeric[i]); else opt.AddNumericDoubleField(numeric[i]);
            // The numeric field types were also taken from the first row only: in PipeShp, 300 is
            // an int, so 管径_毫米 becomes an integer field, while 1.5 makes 起始埋深 a double field.
            using (ShapefileWriter w = Shapefile.OpenWrite(path, opt))
            {
                foreach (object[] row in rows)
                {
                    w.Geometry = (Geometry)row[0];
                    // Row values are matched to fields by position, so row i+1 feeds names[i]; a
                    // row shorter than 1 + names.Length throws.
                    string[] names = text.Concat(numeric).ToArray();
                    for (int i = 0; i < names.Length; i++) w.Fields[names[i]].Value = row[i + 1];
                    w.Write();
                }
            }
            return path;
        }

        private static LineString Line(double x1, double y1, double x2, double y2)
        {
            return new LineString(new[] { new Coordinate(x1, y1), new Coordinate(x2, y2) });
        }

        private string PipeShp()
        {
            // P1 runs east and P2 runs north from P1's end at (120.301, 31.500). After the code
            // come the diameter in mm, the start and end depths, the start and end elevations, and
            // the width and height in mm.
            return Shp("pipes", new[] { "编号" }, new[] { "管径_毫米", "起始埋深", "终止埋深", "起始高程", "终止高程", "宽_毫米", "高_毫米" },
                new object[] { Line(120.300, 31.500, 120.301, 31.500), "P1", 300, 1.5, 2.5, 4.0, 3.0, 800.0, 600.0 },
                new object[] { Line(120.301, 31.500, 120.301, 31.501), "P2", 200, 2.5, 3.0, 3.0, 2.0, 800.0, 600.0 });
        }

        private static C Get<C>(Form frm, string name) where C : Control
        {
            // Find searches nested containers too; [0] throws if no control has that name, and the
            // cast throws if it is another control type.
            return (C)frm.Controls.Find(name, true)[0];
        }

        private static void Click(Form frm, string button)
        {
            Get<Button>(frm, button).PerformClick();
            // Lets messages posted by the click handler run before the test reads the form's
            // state.
            Application.DoEvents();
        }

        private static void Load(Form frm, string path)
        {
            // LoadFile is a private instance method that takes the file path; GetMethod returns
            // null and the call throws if it is renamed or its signature changes.
            frm.GetType().GetMethod("LoadFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { path });
        }

        private Zallavo.Forms.FrmPipelineModelDB PipeForm(EnumBuildMode mode, bool rectangular, string file)
        {
            Zallavo.Forms.FrmPipelineModelDB frm = new Zallavo.Forms.FrmPipelineModelDB(globe, ds, mode, rectangular);
            // Shown and pumped before LoadFile so the form's own load-time work has finished when
            // the file is read in.
            frm.Show();
            Application.DoEvents();
            Load(frm, file);
            // Set after loading, so the dataset is always named tag and Dispose can drop it.
            Get<TextBox>(frm, "txtLayerName").Text = tag;
            return frm;
        }

        // the stored dataset as a fresh connection reads it
        private GSOFeature Stored(string name)
        {
            // A new control and connection, so the checks see what was written to the database and
            // not ds's in-memory state.
            GSODataSource again = new GSOGlobeControl().Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
            GSOFeatureDataset d = (GSOFeatureDataset)again.GetDatasetByName(tag);
            // Both shapefiles written here have exactly two rows, so any other count means a lost
            // or duplicated feature.
            Assert.Equal(2, d.GetAllFeatures().Length);
            return d.GetFeatureByName(name, true)[0];
        }

        [Fact]
        public void PipesAreStoredByDepth()
        {
            Zallavo.Forms.FrmPipelineModelDB frm = PipeForm(EnumBuildMode.Depth, false, PipeShp());
            Click(frm, "btnOK");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(2, frm.rukuLayer.GetAllFeatures().Length);
            Assert.Same(frm.rukuLayer, globe.Globe.Layers[0]);
            // The shapefile was first shown as a layer of its own; after OK only the stored layer
            // is left.
            Assert.Equal(1, globe.Globe.Layers.Count);   // the file's own layer is gone
            GSOFeature p1 = Stored("P1");
            GSOGeoPolyline3D line = (GSOGeoPolyline3D)p1.Geometry;
            // depth 1.5 m below ground, less the 0.3 m diameter
            Assert.Equal(-1.8, line[0][0].Z, 6);
            Assert.Equal(-2.8, line[0][1].Z, 6);
            // Half of the 300 mm diameter, in metres.
            Assert.Equal(0.15, ((GSOPipeLineStyle3D)line.Style).Radius, 6);
            Assert.Equal(300.0, p1.GetFieldAsDouble("管径_毫米"));
        }

        [Fact]
        public void PipesAreStoredByElevation()
        {
            Zallavo.Forms.FrmPipelineModelDB frm = PipeForm(EnumBuildMode.Alititude, false, PipeShp());
            // In elevation mode the start field combo is preselected with the start elevation
            // column.
            Assert.Equal("起始高程", Get<ComboBox>(frm, "cmbStart").SelectedItem);
            Click(frm, "btnOK");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            GSOGeoPolyline3D line = (GSOGeoPolyline3D)Stored("P2").Geometry;
            // bottom elevation 3.0 m plus the 0.2 m diameter
            Assert.Equal(3.2, line[0][0].Z, 6);
            // The end side works the same way: end elevation 2.0 m plus 0.2 m gives 2.2.
            Assert.Equal(2.2, line[0][1].Z, 6);
        }

        [Fact]
        public void DuctsAreStoredWithRectangularSections()
        {
            Zallavo.Forms.FrmPipelineModelDB frm = PipeForm(EnumBuildMode.Depth, true, PipeShp());
            // With rectangular sections the width column takes the diameter's place.
            Assert.Equal("宽_毫米", Get<ComboBox>(frm, "cmbDiameter").SelectedItem);
            Click(frm, "btnOK");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            GSOGeometry duct = Stored("P1").Geometry;
            Assert.IsType<GSOExtendSectionLineStyle3D>(duct.Style);
            // depth 1.5 m less the 0.6 m duct height
            Assert.Equal(-2.1, ((GSOGeoPolyline3D)duct)[0][0].Z, 6);
        }

        [Fact]
        public void NonNumericSliceCountIsRefused()
        {
            Zallavo.Forms.FrmPipelineModelDB frm = PipeForm(EnumBuildMode.Depth, false, PipeShp());
            // A slice count that doesn't parse as a whole number of at least 3 must stop the
            // import.
            Get<TextBox>(frm, "txtSlice").Text = "十六";
            Click(frm, "btnOK");
            Assert.Equal("截面边数必须为不小于3的整数！", Get<Label>(frm, "lblMessage").Text);
            // The refusal happens before any layer or dataset is made, and closing the form leaves
            // the globe empty.
            Assert.Null(frm.rukuLayer);
            Assert.Null(ds.GetDatasetByName(tag));
            frm.Close();
            Assert.Equal(0, globe.Globe.Layers.Count);
        }

        [Fact]
        public void PointFileIsRefusedAsPipes()
        {
            // No numeric fields: the loop over numeric in Shp simply doesn't run.
            string points = Shp("points", new[] { "编号" }, new string[0], new object[] { new Point(120.3, 31.5), "J1" });
            Zallavo.Forms.FrmPipelineModelDB frm = PipeForm(EnumBuildMode.Depth, false, points);
            Assert.Equal("图层的几何类型不符合要求！", Get<Label>(frm, "lblMessage").Text);
            Assert.Equal(0, globe.Globe.Layers.Count);
            // The refused file fills no field choices.
            Assert.Equal(0, Get<ComboBox>(frm, "cmbId").Items.Count);
        }

        private string PointShp()
        {
            // After the three text fields come ground elevation, depth and elevation; J1 and J2
            // are a 三通 and a 弯头.
            return Shp("fittings", new[] { "编号", "管点编码", "附属物名称" }, new[] { "地面高程", "埋深", "高程" },
                new object[] { new Point(120.300, 31.500), "J1", "SZ01", "三通", 5.0, 1.2, 3.0 },
                new object[] { new Point(120.301, 31.500), "J2", "WT01", "弯头", 5.5, 1.0, 4.0 });
        }

        [Fact]
        public void FeaturePointsAreStoredAsModels()
        {
            // Built without a mode, and the height is then taken from ground elevation minus
            // depth.
            FrmAddYuBiZiShp frm = new FrmAddYuBiZiShp(globe, ds);
            frm.Show();
            Load(frm, PointShp());
            Get<TextBox>(frm, "txtLayerName").Text = tag;
            Click(frm, "btnOK");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(2, frm.rukuLayer.GetAllFeatures().Length);
            GSOGeoModel model = (GSOGeoModel)Stored("J1").Geometry;
            // ground 5.0 less depth 1.2
            Assert.Equal(3.8, model.Position.Z, 6);
            // The model file is looked up by the 附属物名称 value, in a folder of that name.
            Assert.EndsWith("三通\\三通.gcm", model.FilePath);
        }

        [Fact]
        public void NonNumericHeightAboveGroundIsRefused()
        {
            // In elevation mode the Z combo is preselected with the 高程 column.
            FrmAddYuBiZiShp frm = new FrmAddYuBiZiShp(globe, ds, EnumBuildMode.Alititude);
            frm.Show();
            Load(frm, PointShp());
            Assert.Equal("高程", Get<ComboBox>(frm, "cmbZ").SelectedItem);
            Get<TextBox>(frm, "txtLayerName").Text = tag;
            // An empty height above ground counts as non-numeric and stops the import before a
            // dataset is created.
            Get<TextBox>(frm, "txtUpGround").Text = "";
            Click(frm, "btnOK");
            Assert.Equal("高出地面必须为数值！", Get<Label>(frm, "lblMessage").Text);
            Assert.Null(ds.GetDatasetByName(tag));
            frm.Close();
        }

        [Fact]
        public void ConnectsToAConfiguredDatabase()
        {
            // Two configured entries; index 1 is the review database, so selecting it must fill
            // the form with its name.
            Utility.listDb = new List<databaseClass> { new databaseClass("127.0.0.1", "zallavo", "zallavo", "zallavo") { title = "主数据库" },
                new databaseClass("127.0.0.1", "zallavo_sh", "zallavo", "zallavo") { title = "审核数据库" } };
            FrmDatabaseParaSetting frm = new FrmDatabaseParaSetting(globe);
            frm.Show();
            Application.DoEvents();
            Get<ComboBox>(frm, "cmbDb").SelectedIndex = 1;
            Assert.Equal("zallavo_sh", Get<TextBox>(frm, "txtName").Text);
            Click(frm, "btnOK");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The form leaves its connection in the static ds: the review database holds 施工雨水管线
            // but no 给水管线.
            Assert.NotNull(FrmDatabaseParaSetting.ds.GetDatasetByName("施工雨水管线"));
            Assert.Null(FrmDatabaseParaSetting.ds.GetDatasetByName("给水管线"));
        }

        [Fact]
        public void UnknownDatabaseIsRefused()
        {
            // No configured entries, so only the typed fields are used; no database is named tag,
            // so the connection fails.
            Utility.listDb = new List<databaseClass>();
            FrmDatabaseParaSetting frm = new FrmDatabaseParaSetting(globe);
            frm.Show();
            Get<TextBox>(frm, "txtIp").Text = "127.0.0.1";
            Get<TextBox>(frm, "txtName").Text = tag;
            Get<TextBox>(frm, "txtUser").Text = "zallavo";
            Get<TextBox>(frm, "txtPassword").Text = "zallavo";
            Click(frm, "btnOK");
            Assert.Equal("数据库连接失败！", Get<Label>(frm, "lblMessage").Text);
            // A failed connection keeps the form open for another try.
            Assert.True(frm.Visible);
            frm.Close();
        }

        [Fact]
        public void ReviewDatasetIsPutOnTheGlobe()
        {
            // These statics give FrmThreeOracle its review database connection.
            Utility.sgdbip = "127.0.0.1";
            Utility.sgdbname = "zallavo_sh";
            Utility.sgdbuser = "zallavo";
            Utility.sgdbpwd = "zallavo";
            FrmThreeOracle frm = new FrmThreeOracle(globe);
            frm.Show();
            Click(frm, "btnOK");
            // OK with no dataset chosen only shows a message.
            Assert.Equal("请选择数据集！", Get<Label>(frm, "lblMessage").Text);
            // The third source entry lists the review database's datasets.
            Get<ComboBox>(frm, "cmbSource").SelectedIndex = 2;
            ListBox list = Get<ListBox>(frm, "lstDatasets");
            Assert.Contains("施工雨水管线", list.Items.Cast<string>());
            list.SelectedItem = "施工雨水管线";
            Click(frm, "btnOK");
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("施工雨水管线", frm.rukuLayer.Caption);
            // The chosen dataset's layer is captioned with the dataset name and put first on the
            // globe.
            Assert.Same(frm.rukuLayer, globe.Globe.Layers[0]);
        }
    }
}
