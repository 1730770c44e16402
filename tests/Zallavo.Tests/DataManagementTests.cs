/*
 * Tests the 数据管理 forms for metadata, coordinate conversion, quality checks, shapefile field
 * editing, CAD export and backup. Each form is driven by invoking its private click handlers and
 * reading its private fields through reflection. Every test keys its data to a unique tag:
 * metadata rows, an Oracle dataset, and files in a temp folder. Dispose removes all of it.
 * Connection settings, user name and projection live in Utility's static fields, so each
 * constructor sets them before any form is built. BackupTests shares one service fixture across
 * its tests and polls the form until the asynchronous backup answers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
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
    /// 数据管理 › 数据质量检查, 数据预处理, 坐标转换, 元数据, 导出CAD: each on rows, a table or a file of its own
    /// (named after the test, removed afterwards).
    /// </summary>
    public class DataManagementTests : IDisposable
    {
        /// <summary>
        /// Projection string that Utility uses both for coordinate conversion and for the DXF
        /// plane. The coordinate test builds its expected easting range from the x_0 given here.
        /// </summary>
        private const string Proj = "+proj=tmerc +lat_0=0 +lon_0=120 +k=1 +x_0=499885 +y_0=6 +a=6378140 +b=6356755.288157528 +units=m +no_defs";
        /// <summary>
        /// Unique prefix for dataset names, metadata rows and the temp folder, so Dispose can
        /// delete exactly what this test made.
        /// </summary>
        private readonly string tag = "dm" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string dir;
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        /// <summary>
        /// Only set once PipeLayer has opened the Oracle source; Dispose deletes the tag dataset
        /// only when it is set.
        /// </summary>
        private GSODataSource source;

        public DataManagementTests()
        {
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // The metadata form records the current user name, and MetadataRecordIsAddedAndEdited
            // expects the tag in that column.
            Utility.userName = tag;
            Utility.projectStr = Proj;
            // the program reads FormText.xml from its start folder; the shipped file is copied beside the tests
            FrmEditShapeFile.formTextFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormText.xml");
            dir = Path.Combine(Path.GetTempPath(), tag);
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // LIKE on the tag prefix removes both the record added through the form and the three
            // rows inserted directly.
            OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "delete from raldeza_metadata where DATASETNAME like :t", new OracleParameter("t", tag + "%"));
            if (source != null) source.DeleteDatasetByName(tag);
            globe.Dispose();
            // Recursive delete takes the shapefiles, .lgd layer and DXF written under the folder.
            Directory.Delete(dir, true);
        }

        internal static void Call(Form form, string handler)
        {
            // Event handlers are invoked with a null sender, so they must not use it. An unknown
            // name makes GetMethod return null and the call throw.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            // Lets the messages the handler queued (grid refreshes, label updates) run before the
            // test reads the controls.
            Application.DoEvents();
        }

        internal static T Field<T>(object form, string name)
        {
            // Reads a private instance field of the form. BackupTests uses this too, which is why
            // it is internal.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static GSOGeoPolyline3D Line(double x1, double y1, double x2, double y2)
        {
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add(new GSOPoint3d(x1, y1, 0));
            pts.Add(new GSOPoint3d(x2, y2, 0));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(pts);
            return line;
        }

        [Fact]
        public void MetadataRecordIsAddedAndEdited()
        {
            using (FrmMetadata frm = new FrmMetadata())
            {
                frm.Show();
                Field<TextBox>(frm, "txtName").Text = tag + "给水管线";
                Field<ComboBox>(frm, "cmbType").Text = "管线";
                Field<TextBox>(frm, "txtProducer").Text = "测绘院";
                Call(frm, "btnAdd_Click");
                DataGridView grid = Field<DataGridView>(frm, "dgvMetadata");
                // Column 1 holds the dataset name and must match exactly one row; column 2 holds
                // the type and column 7 the user.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[1].Value.ToString() == tag + "给水管线");
                Assert.Equal("管线", row.Cells[2].Value);
                Assert.Equal(tag, row.Cells[7].Value);
                // The new row is selected, so the following edit applies to this record; the edit
                // is then checked in the table itself.
                Assert.True(row.Selected);

                Field<TextBox>(frm, "txtProducer").Text = "规划院";
                Call(frm, "btnEdit_Click");
                Assert.Equal("规划院", OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "select PRODUCER from raldeza_metadata where DATASETNAME=:n", new OracleParameter("n", tag + "给水管线")));
            }
        }

        [Fact]
        public void MetadataIsQueriedAndCountedByType()
        {
            // The types carry the tag, so grouping counts only these rows: two of type T1 and one
            // of type T2.
            string[][] rows = { new[] { "a", "T1" + tag, "甲" }, new[] { "b", "T1" + tag, "乙" }, new[] { "c", "T2" + tag, "甲" } };
            foreach (string[] r in rows)
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "insert into raldeza_metadata(DATASETNAME,DATATYPE,PRODUCER) values(:n,:t,:p)",
                    new OracleParameter("n", tag + r[0]), new OracleParameter("t", r[1]), new OracleParameter("p", r[2]));
            using (FrmMetadataStat frm = new FrmMetadataStat())
            {
                frm.Show();
                DataGridView grid = Field<DataGridView>(frm, "dgvResult");
                Field<TextBox>(frm, "txtKeyword").Text = tag;
                Field<ComboBox>(frm, "cmbType").SelectedItem = "T1" + tag;
                Call(frm, "btnQuery_Click");
                // The keyword and the type T1 together leave just a and b.
                Assert.Equal(new[] { tag + "a", tag + "b" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));

                Field<ComboBox>(frm, "cmbType").SelectedItem = "全部";
                // The keyword still holds the tag while the type is set to 全部, and the result
                // expects only the two tag types: T1 = 2, T2 = 1, 3 datasets in all.
                Call(frm, "btnStat_Click");
                Assert.Equal(new[] { "T1" + tag + "=2", "T2" + tag + "=1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
                Assert.Equal("共 2 组，3 个数据集", Field<Control>(frm, "lblCount").Text);
            }
        }

        [Fact]
        public void CoordinatesAreConvertedBothWays()
        {
            using (Zallavo.Forms.FrmProject frm = new Zallavo.Forms.FrmProject())
            {
                frm.Show();
                Field<TextBox>(frm, "txtLon").Text = "120.638";
                Field<TextBox>(frm, "txtLat").Text = "31.162";
                Call(frm, "btnToXY_Click");
                double x = double.Parse(Field<TextBox>(frm, "txtX").Text), y = double.Parse(Field<TextBox>(frm, "txtY").Text);
                // Easting is checked against a range around the projection's x_0, and northing
                // against a broad band near 31° latitude.
                Assert.InRange(x, 499885 + 55000, 499885 + 65000);   // 0.638° east of 120°E at 31°N
                Assert.InRange(y, 3440000, 3460000);

                // Both inputs are cleared, so the longitude and latitude written back can only
                // come from the X/Y boxes.
                Field<TextBox>(frm, "txtLon").Text = Field<TextBox>(frm, "txtLat").Text = "";
                Call(frm, "btnToLonLat_Click");
                Assert.Equal(120.638, double.Parse(Field<TextBox>(frm, "txtLon").Text), 6);
                Assert.Equal(31.162, double.Parse(Field<TextBox>(frm, "txtLat").Text), 6);
            }
        }

        [Fact]
        public void NonNumericCoordinateIsRefused()
        {
            using (Zallavo.Forms.FrmProject frm = new Zallavo.Forms.FrmProject())
            {
                frm.Show();
                // A value that does not parse as a number leaves the output empty and shows the
                // message.
                Field<TextBox>(frm, "txtLon").Text = "东经120";
                Field<TextBox>(frm, "txtLat").Text = "31.162";
                Call(frm, "btnToXY_Click");
                Assert.Equal("", Field<TextBox>(frm, "txtX").Text);
                Assert.Equal("请输入数字坐标", Field<Control>(frm, "lblMessage").Text);
            }
        }

        /// <summary>A table of the main database with the pipe fields of FieldValidate.xml, as a layer.</summary>
        private GSOLayer PipeLayer(params string[] numbers)
        {
            // Opening the source here stores it in the field, so Dispose can delete the dataset
            // named by the tag.
            source = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo");
            GSOFeatureDataset ds = source.CreateFeatureDataset(tag);
            // These fields are numeric; every other field in the list is created as a string.
            string[] doubles = { "管径_毫米", "起始地面高程", "终止地面高程", "起始埋深", "终止埋深", "起始管底高程", "终止管底高程" };
            // This field list is the one the quality check validates against.
            foreach (string f in new[] { "编号", "编码", "起始点号", "终止点号", "管径_毫米", "材质", "起始地面高程", "终止地面高程", "起始埋深", "终止埋深", "起始管底高程", "终止管底高程", "所属道路", "权属单位", "备注" })
                ds.AddField(new GSOFieldAttr { Name = f, Type = doubles.Contains(f) ? EnumFieldType.Double : EnumFieldType.String });
            for (int i = 0; i < numbers.Length; i++)
            {
                GSOFeature f = ds.CreateFeature();
                // Each line is 0.001° long along latitude 31.16 and is shifted by 0.001° per
                // index. Line i therefore starts where line i-1 ends, matching point numbers J i →
                // J i+1.
                f.Geometry = Line(120.6 + i * 0.001, 31.16, 120.601 + i * 0.001, 31.16);
                // 管径_毫米 and both depths are filled in, while the ground and bottom elevations stay
                // empty.
                foreach (KeyValuePair<string, object> v in new Dictionary<string, object> { { "编号", numbers[i] }, { "起始点号", "J" + i }, { "终止点号", "J" + (i + 1) },
                    { "管径_毫米", 300.0 }, { "材质", "PE" }, { "起始埋深", 1.2 }, { "终止埋深", 1.35 } })
                    f.SetValue(v.Key, v.Value);
                ds.AddFeature(f);
            }
            GSOLayer layer = globe.Globe.Layers.Add(ds);
            return layer;
        }

        [Fact]
        public void QualityCheckListsRepeatedNumbers()
        {
            PipeLayer("P1", "P1", "P2");
            using (FrmValiData frm = new FrmValiData(globe))
            {
                frm.Show();
                Field<ComboBox>(frm, "cmbLayer").SelectedItem = tag;
                // The combo's index is the enum's integer value, so the item order must follow
                // EnumValidateType.
                Field<ComboBox>(frm, "cmbType").SelectedIndex = (int)EnumValidateType.PipeLinePress;
                Call(frm, "btnCheck_Click");
                Assert.Equal(tag + "：数据检查未通过", Field<Control>(frm, "lblResult").Text);
                FrmValiDataShowErrorMessage errors = Field<FrmValiDataShowErrorMessage>(frm, "errorForm");
                TextBox message = (TextBox)errors.Controls.Find("txtMessage", true)[0];
                Assert.Contains(tag + "：字段唯一性检查失败", message.Text);
                // P1 appears twice and is reported with its count, while the unique P2 is not
                // mentioned.
                Assert.Contains("字段编号重复 P1次数:2", message.Text);
                Assert.DoesNotContain("P2", message.Text);
                // The error window names the checked layer, here the tag dataset.
                Assert.Equal(tag, ((TextBox)errors.Controls.Find("textBoxShpLayerPath", true)[0]).Text);
            }
        }

        [Fact]
        public void QualityCheckPassesGoodPipes()
        {
            PipeLayer("P1", "P2");
            using (FrmValiData frm = new FrmValiData(globe))
            {
                frm.Show();
                Field<ComboBox>(frm, "cmbLayer").SelectedItem = tag;
                Call(frm, "btnCheck_Click");
                Assert.Equal(tag + "：数据检查通过", Field<Control>(frm, "lblResult").Text);
                // A passing check never creates the error window, so the field stays null.
                Assert.Null(Field<FrmValiDataShowErrorMessage>(frm, "errorForm"));
            }
        }

        [Fact]
        public void QualityCheckReportsEmptyRequiredNumbers()
        {
            GSOFeature pipe = PipeLayer("P1", "P2").GetAllFeatures()[1];
            // Only the second pipe loses its diameter and start depth; the report must name both
            // fields as empty.
            pipe.SetValue("管径_毫米", null);
            pipe.SetValue("起始埋深", null);
            using (FrmValiData frm = new FrmValiData(globe))
            {
                frm.Show();
                Field<ComboBox>(frm, "cmbLayer").SelectedItem = tag;
                Call(frm, "btnCheck_Click");
                Assert.Equal(tag + "：数据检查未通过", Field<Control>(frm, "lblResult").Text);
                string message = ((TextBox)Field<FrmValiDataShowErrorMessage>(frm, "errorForm").Controls.Find("txtMessage", true)[0]).Text;
                Assert.Contains("字段:管径_毫米为空", message);
                Assert.Contains("字段:起始埋深为空", message);
            }
        }

        /// <summary>A point shapefile with two text fields, in the Chinese encoding such files come in.</summary>
        private string PointShp()
        {
            string path = Path.Combine(dir, "wells.shp");
            ShapefileWriterOptions opt = new ShapefileWriterOptions(ShapeType.Point);
            // Written with code page 936 so the form has to read the field values in that
            // encoding.
            opt.Encoding = Encoding.GetEncoding(936);
            // Both fields are text, including DMGC, which holds the numbers as strings.
            opt.AddCharacterField("BH", 20);
            opt.AddCharacterField("DMGC", 20);
            using (ShapefileWriter w = Shapefile.OpenWrite(path, opt))
            {
                foreach (string[] row in new[] { new[] { "W1", "4.25" }, new[] { "W2", "4.5" } })
                {
                    w.Geometry = new Point(120.6 + row[0].Length * 0.001, 31.16);
                    w.Fields["BH"].Value = row[0];
                    w.Fields["DMGC"].Value = row[1];
                    w.Write();
                }
            }
            return path;
        }

        private static void Open(Form frm, string path)
        {
            // The private OpenFile loads a path directly, so no file dialog opens.
            frm.GetType().GetMethod("OpenFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { path });
        }

        [Fact]
        public void ShapefileFieldsAreRenamedAndSaved()
        {
            string path = PointShp();
            using (FrmEditShapeFile frm = new FrmEditShapeFile(globe))
            {
                frm.Show();
                Open(frm, path);
                DataGridView fields = Field<DataGridView>(frm, "dgvFields");
                // Column 0 lists the existing field names; column 2 takes the new name.
                Assert.Equal(new[] { "BH", "DMGC" }, fields.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()));
                fields.Rows[0].Cells[2].Value = "编号";
                fields.Rows[1].Cells[2].Value = "地面高程";
                // Changes the attribute of the second record from W2 to W9, to check that values
                // are saved along with the renames.
                Field<DataTable>(frm, "attributes").Rows[1][0] = "W9";
                Call(frm, "btnSave_Click");
            }
            // Read back through a fresh globe control once the form is disposed, so the result
            // comes from the file on disk.
            GSOFeatureDataset saved = (GSOFeatureDataset)new GSOGlobeControl().Globe.DataManager.AddFileDataset(path);
            Assert.Equal("编号", saved.GetField(0).Name);
            Assert.Equal("地面高程", saved.GetField(1).Name);
            // The renamed DMGC is expected back as a Double field, and its text "4.25" as the
            // number 4.25.
            Assert.Equal(EnumFieldType.Double, saved.GetField(1).Type);
            GSOFeatures all = saved.GetAllFeatures();
            Assert.Equal(new[] { "W1", "W9" }, new[] { all[0].GetFieldAsString("编号"), all[1].GetFieldAsString("编号") });
            Assert.Equal(4.25, all[0].GetFieldAsDouble("地面高程"));
        }

        [Fact]
        public void TwoFieldsToOneNameAreRefused()
        {
            string path = PointShp();
            DateTime written = File.GetLastWriteTimeUtc(path);
            using (FrmEditShapeFile frm = new FrmEditShapeFile(globe))
            {
                frm.Show();
                Open(frm, path);
                DataGridView fields = Field<DataGridView>(frm, "dgvFields");
                fields.Rows[0].Cells[2].Value = "编号";
                fields.Rows[1].Cells[2].Value = "编号";
                Call(frm, "btnSave_Click");
                Assert.Equal("字段重复：编号", Field<Control>(frm, "lblMessage").Text);
            }
            // An unchanged write time shows the refused save never touched the file.
            Assert.Equal(written, File.GetLastWriteTimeUtc(path));
        }

        [Fact]
        public void CheckedLayersLinesGoToDxf()
        {
            GSOLayer pipes = globe.Globe.Layers.Add(Path.Combine(dir, tag + ".lgd"));
            pipes.AddFeature(new GSOFeature { Geometry = Line(120.6, 31.16, 120.601, 31.16) });
            pipes.AddFeature(new GSOFeature { Geometry = Line(120.601, 31.16, 120.601, 31.161) });
            // The point is not a line, so it must not end up in the DXF.
            pipes.AddFeature(new GSOFeature { Geometry = new GSOGeoPoint3D { Position = new GSOPoint3d(120.6, 31.16, 0) } });
            string dxf = Path.Combine(dir, "out.dxf");
            // "没有的图层" names no globe layer, and the checked list must leave it out.
            using (FrmExportCADS frm = new FrmExportCADS(globe, new List<string> { tag, "没有的图层" }))
            {
                frm.Show();
                Application.DoEvents();
                CheckedListBox list = Field<CheckedListBox>(frm, "listLayers");
                Assert.Equal(new[] { tag }, list.Items.Cast<string>());
                list.SetItemChecked(0, true);
                Field<TextBox>(frm, "txtPath").Text = dxf;
                Call(frm, "btnExport_Click");
                // Two lines are exported, which means the point feature was skipped.
                Assert.Equal("已导出 2 条线到 " + dxf, Field<Control>(frm, "lblMessage").Text);
            }
            // DXF pads group codes with spaces, so the lines are trimmed before comparing.
            string[] lines = File.ReadAllLines(dxf).Select(l => l.Trim()).ToArray();
            Assert.Equal(2, lines.Count(l => l == "LINE"));
            // first point of the first line, in the project's plane (group code 10 = x)
            int code = Array.IndexOf(lines, "10", Array.IndexOf(lines, "LINE"));
            double x = double.Parse(lines[code + 1], System.Globalization.CultureInfo.InvariantCulture);
            // The exported x must be the project-plane easting of the lon/lat start point to 0.1.
            Assert.Equal(Utility.Latlon_2_XYZ(120.6, 31.16).X, x, 1);
        }

        [Fact]
        public void ExportWithoutCheckedLayerWritesNothing()
        {
            globe.Globe.Layers.Add(Path.Combine(dir, tag + ".lgd")).AddFeature(new GSOFeature { Geometry = Line(120.6, 31.16, 120.601, 31.16) });
            string dxf = Path.Combine(dir, "none.dxf");
            using (FrmExportCADS frm = new FrmExportCADS(globe, new List<string> { tag }))
            {
                frm.Show();
                Field<TextBox>(frm, "txtPath").Text = dxf;
                Call(frm, "btnExport_Click");
                Assert.Equal("请勾选要导出的图层", Field<Control>(frm, "lblMessage").Text);
            }
            // Without a checked layer the form only shows the message and creates no file.
            Assert.False(File.Exists(dxf));
        }
    }

    /// <summary>数据备份 through the backup service of the file service stand-in, which dumps the main database.</summary>
    public class BackupTests : IClassFixture<FileServiceFixture>
    {
        /// <summary>
        /// xUnit shares one fixture across all tests of this class, while each test gets its own
        /// instance and so its own folder.
        /// </summary>
        private readonly FileServiceFixture service;
        private readonly string folder = "backup" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public BackupTests(FileServiceFixture service)
        {
            this.service = service;
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            // The backup endpoint sits beside the file endpoint on the same service.
            Utility.backupurl = service.Url.Replace("UpDownFile.asmx", "GSOBackOracle.asmx");
            // Each test's dumps go to a folder of its own under the service root, so the file
            // counts below see only that test's output.
            Utility.backuppath = folder;
        }

        /// <summary>Presses 备份 and waits for the service's answer.</summary>
        private static string Backup(FrmBACKORACLE frm)
        {
            DataManagementTests.Call(frm, "btnBackup_Click");
            // The button stays disabled while the backup runs and is enabled again when the
            // service answers.
            Button button = DataManagementTests.Field<Button>(frm, "btnBackup");
            DateTime end = DateTime.Now.AddSeconds(60);
            // Polls for up to 60 s, pumping messages so the completion can update the form. The
            // assert then fails on a timeout instead of reading a stale label.
            while (!button.Enabled && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(button.Enabled);
            return DataManagementTests.Field<Control>(frm, "lblMessage").Text;
        }

        [Fact]
        public void DatabaseIsDumpedIntoTheBackupFolder()
        {
            // DBPassword is static and another test sets it to a wrong value, so it is set here
            // before the form reads it.
            Utility.DBPassword = "zallavo";
            using (FrmBACKORACLE frm = new FrmBACKORACLE())
            {
                frm.Show();
                Assert.Equal(folder, DataManagementTests.Field<TextBox>(frm, "txtPath").Text);
                string message = Backup(frm);
                // Exactly one dump named zallavo_*.sql must appear in this test's folder under the
                // service root.
                string[] dumps = Directory.GetFiles(Path.Combine(service.Root, folder), "zallavo_*.sql");
                Assert.Single(dumps);
                Assert.Equal("备份完成：" + folder + "\\" + Path.GetFileName(dumps[0]), message);
                Assert.Single(DataManagementTests.Field<ListBox>(frm, "lstBackups").Items);
                string dump = File.ReadAllText(dumps[0]);
                // The dump must contain both the schema and the data of a known table.
                Assert.Contains("CREATE TABLE `raldeza_userinfotest`", dump);
                Assert.Contains("INSERT INTO `raldeza_userinfotest`", dump);
            }
        }

        [Fact]
        public void WrongPasswordIsReported()
        {
            Utility.DBPassword = "not-the-password";
            using (FrmBACKORACLE frm = new FrmBACKORACLE())
            {
                frm.Show();
                Assert.StartsWith("备份失败：", Backup(frm));
                // The database's own access-denied error is passed through into the message, and
                // no backup is listed.
                Assert.Contains("Access denied", DataManagementTests.Field<Control>(frm, "lblMessage").Text);
                Assert.Empty(DataManagementTests.Field<ListBox>(frm, "lstBackups").Items);
            }
            // Puts back the usual password for the tests that run after this one.
            Utility.DBPassword = "zallavo";
        }
    }
}
