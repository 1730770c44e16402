/*
 * Sets up the review tests. It fills in connection settings for both the main database and the
 * review database, creates a temporary folder of the test's own for .lgd layers, and shows a host
 * form holding two globes. Test geometry is written in metres east and north of a fixed origin; At
 * turns it into degrees, so every distance in the assertions reads as metres. The helper methods
 * build layers and features, drive private grid handlers, and read back grid rows. Dispose undoes
 * everything: it closes the forms, clears the static review layer, deletes the tagged rows, drops
 * the stored review table and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
    /// 一键审核 and 七线审核 screens: the review layer picked from the layer tree, the reviewed layer stored in the
    /// review database (zallavo_sh, table SH_ + the test's tag, dropped afterwards) and listed in the history, and the
    /// pipes inside a city line. Pipes and accessories go into 给水管线 / 给水管线附属物 of the main database with 编号
    /// starting with the test's tag; design and city-line layers are .lgd files in a folder of the test's own.
    /// </summary>
    public partial class ReviewTests : IDisposable
    {
        private const double x0 = 120.37, y0 = 31.05;
        /// <summary>
        /// Degrees per metre on a sphere of radius 6378137 m. One degree of arc is about 111319 m;
        /// eastward this shrinks by cos 31.05° ≈ 0.857 to about 95370 m, so 0.1 m east adds about
        /// 1.05e-6° to x.
        /// </summary>
        private static readonly double mx = 1 / (6378137 * Math.PI / 180 * Math.Cos(y0 * Math.PI / 180)), my = 1 / (6378137 * Math.PI / 180);
        /// <summary>
        /// Besides prefixing the 编号 values, the tag names the review table SH_ + tag and the
        /// temporary folder.
        /// </summary>
        private readonly string tag = "rv" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string folder;
        private readonly Form host = new Form();
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        /// <summary>
        /// A second globe placed 400 px to the right of the first, which some forms take as an
        /// extra argument.
        /// </summary>
        private readonly GSOGlobeControl globe2 = new GSOGlobeControl();

        public ReviewTests()
        {
            // Chained assignments give the main database and the review (sg) database the same
            // server and user.
            Utility.DBServer = Utility.sgdbip = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.sgdbname = "zallavo_sh";
            Utility.userID = Utility.sgdbuser = "zallavo";
            Utility.DBPassword = Utility.sgdbpwd = "zallavo";
            folder = Path.Combine(Path.GetTempPath(), tag);
            Directory.CreateDirectory(folder);
            globe2.Left = 400;
            host.Controls.Add(globe);
            host.Controls.Add(globe2);
            host.Show();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList())
                f.Close();
            host.Close();
            // shLayer is static and Store and FrmYJSHTC set it, so it is cleared here to keep one
            // test's layer from reaching the next.
            ClassYJSHModel.shLayer = null;
            OledbHelper.ExecuteDataTable("delete from 给水管线 where 编号 like :t", new OracleParameter("t", tag + "%"));
            OledbHelper.ExecuteDataTable("delete from 给水管线附属物 where 编号 like :t", new OracleParameter("t", tag + "%"));
            OracleUtils.ExecuteNonQuery(OracleUtils.ConnectionString, CommandType.Text, "drop table if exists zallavo_sh.SH_" + tag);
            // Deleting recursively also removes the .lgd files that FileLayer wrote into the
            // folder.
            Directory.Delete(folder, true);
        }

        private static GSOPoint3d At(double east, double north, double z)
        {
            // For example, At(100, 0, z) gives x0 + 100·mx, about 120.37105, with y unchanged at
            // y0.
            return new GSOPoint3d(x0 + east * mx, y0 + north * my, z);
        }

        private static string Wkt(GSOPoint3d p)
        {
            // The "R" format writes each double so it reads back to the same value, which keeps
            // offsets of a few centimetres exact once the database parses the text.
            return p.X.ToString("R") + " " + p.Y.ToString("R") + " " + p.Z;
        }

        private void AddPipe(string n, double e0, double n0, double e1, double n1, string road)
        {
            // Every database pipe has diameter 200 and depth -1.5, the same depth as Line's pipes,
            // so their vertical distance to design pipes is 0.
            OledbHelper.ExecuteDataTable("insert into 给水管线 (编号,管径_毫米,所属道路,GEOMETRY) values (:c,:d,:r,:g)", new OracleParameter("c", tag + "-" + n),
                new OracleParameter("d", 200), new OracleParameter("r", road),
                new OracleParameter("g", "LINESTRING Z (" + Wkt(At(e0, n0, -1.5)) + ", " + Wkt(At(e1, n1, -1.5)) + ")"));
        }

        private void AddAccessory(string n, string kind, double east, double north)
        {
            // Accessories sit at z 0, above the pipes.
            OledbHelper.ExecuteDataTable("insert into 给水管线附属物 (编号,附属物名称,GEOMETRY) values (:c,:k,:g)", new OracleParameter("c", tag + "-" + n),
                new OracleParameter("k", kind), new OracleParameter("g", "POINT Z (" + Wkt(At(east, north, 0)) + ")"));
        }

        /// <summary>A table of the main database as a layer, as the main window loads it.</summary>
        private GSOLayer DbLayer(string name)
        {
            // Opens a new data source on each call and captions the dataset with its table name,
            // so later lookups by caption find it under that name.
            GSODataset dataset = globe.Globe.DataManager.OpenOracleDataSource("127.0.0.1/zallavo", "", "", "zallavo", "zallavo").GetDatasetByName(name);
            dataset.Caption = dataset.Name;
            return globe.Globe.Layers.Add(dataset);
        }

        /// <summary>A .lgd layer named caption holding these features.</summary>
        private GSOLayer FileLayer(string caption, params GSOFeature[] features)
        {
            // The tests later look layers up by the caption they passed in, so they rely on the
            // file name becoming the layer's caption.
            GSOLayer layer = globe.Globe.Layers.Add(Path.Combine(folder, caption + ".lgd"));
            foreach (GSOFeature f in features)
                layer.AddFeature(f);
            return layer;
        }

        /// <summary>A pipe with 编号 tag-n (also its name) from (e0, n0) to (e1, n1), metres east and north.</summary>
        private GSOFeature Line(string n, double e0, double n0, double e1, double n1, double diameter)
        {
            // A two-point polyline at depth -1.5. The feature's Name and its 编号 field both hold
            // tag-n, so it can be found either way.
            GSOPoint3ds pts = new GSOPoint3ds();
            pts.Add(At(e0, n0, -1.5));
            pts.Add(At(e1, n1, -1.5));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(pts);
            GSOFeature f = new GSOFeature { Name = tag + "-" + n, Geometry = line };
            f.SetValue("编号", tag + "-" + n);
            f.SetValue("管径_毫米", diameter);
            return f;
        }

        /// <summary>A closed line round the rectangle from (0, 0) to (east, north), as red and city lines are drawn.</summary>
        private static GSOFeature Outline(string name, double east, double north)
        {
            GSOPoint3ds pts = new GSOPoint3ds();
            // Five corners, with the last repeating the first, so the outline is closed and starts
            // at the origin.
            foreach (double[] p in new[] { new[] { 0.0, 0 }, new[] { east, 0 }, new[] { east, north }, new[] { 0.0, north }, new[] { 0.0, 0 } })
                pts.Add(At(p[0], p[1], 0));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(pts);
            return new GSOFeature { Name = name, Geometry = line };
        }

        private static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static void CellClick(Form frm, string handler, int column, int row)
        {
            // The handlers are private, so they are invoked through reflection with the grid as
            // sender and a cell event for (column, row); no click or row selection is needed.
            frm.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(frm, new object[] { Find<DataGridViewX>(frm, "dataGridViewX1"), new DataGridViewCellEventArgs(column, row) });
        }

        private static IEnumerable<GSOFeature> All(GSOLayer layer)
        {
            // Copies the indexed feature collection into a sequence so LINQ can filter and project
            // it.
            GSOFeatures features = layer.GetAllFeatures(true);
            return Enumerable.Range(0, features.Length).Select(i => features[i]);
        }

        private static List<string> Row(DataGridViewRow row)
        {
            // Convert.ToString turns a null cell value into an empty string, so empty cells still
            // take part in the joined comparisons.
            return row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToList();
        }

        /// <summary>审核入库 of a layer under the name SH_ + text; answers the message the form shows.</summary>
        private string Store(GSOLayer layer, string text)
        {
            // Set before the form is built, because the form's layer combo box is expected to show
            // this very layer. The using block disposes the form once its message has been read.
            ClassYJSHModel.shLayer = layer;
            using (Forms.FrmShRK frm = new Forms.FrmShRK(globe))
            {
                frm.Show();
                Assert.Same(layer, Find<ComboBoxEx>(frm, "cmb_layer").SelectedItem);
                Find<TextBoxX>(frm, "txt_name").Text = text;
                Find<ButtonX>(frm, "btn_ok").PerformClick();
                return Find<LabelX>(frm, "lbl_message").Text;
            }
        }

        [Fact]
        public void ReviewLayerIsPickedAmongTheLineLayersOfTheTree()
        {
            GSOLayer design = FileLayer("设计给水", Line("D1", 0, 0, 0, 100, 200));
            GSOFeature marker = new GSOFeature { Geometry = new GSOGeoPoint3D { Position = At(5, 5, 0) } };
            GSOLayer points = FileLayer("标注", marker);
            MyTreeView tree = new MyTreeView();
            TreeNode temp = tree.Nodes.Add("临时图层");
            temp.Nodes.Add(new TreeNode("设计给水") { Tag = design });
            temp.Nodes.Add(new TreeNode("标注") { Tag = points });
            tree.Nodes.Add(new TreeNode("实测数据") { Tag = "db|给水管线" });
            FrmYJSHTC frm = new FrmYJSHTC(globe, globe2, tree);
            frm.Show();
            Assert.Equal(new object[] { design }, Find<ComboBoxEx>(frm, "cmb_layer").Items.Cast<object>().ToArray());
            Find<ButtonX>(frm, "btn_ok").PerformClick();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Same(design, frm.rukuLayer);
            Assert.Same(design, ClassYJSHModel.shLayer);
        }

        [Fact]
        public void ReviewWithoutALayerSaysSo()
        {
            using (FrmYJSHTC frm = new FrmYJSHTC(globe, globe2, new MyTreeView()))
            {
                frm.Show();
                Find<ButtonX>(frm, "btn_ok").PerformClick();
                Assert.Equal("请选择要审核的图层！", Find<LabelX>(frm, "lbl_message").Text);
                Assert.Null(frm.rukuLayer);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
        }

        [Fact]
        public void ReviewedLayerIsStoredWithItsFieldsInTheReviewDatabase()
        {
            GSOLayer design = FileLayer("设计给水", Line("D1", 0, 0, 0, 100, 200), Line("D2", 0, 100, 50, 100, 300));
            Assert.Equal("已入库：SH_" + tag + "，共2条管线", Store(design, tag));
            DataTable stored = OledbHelper.ExecuteDataTable("select 编号, 管径_毫米, GEOMETRY from zallavo_sh.SH_" + tag + " order by 编号");
            Assert.Equal(new[] { tag + "-D1", tag + "-D2" }, stored.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(new[] { 200.0, 300.0 }, stored.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[1])));
            Assert.StartsWith("LINESTRING Z (120.37", stored.Rows[0][2].ToString());
            // the same name twice, and no name
            Assert.Equal("审核库中已有数据集SH_" + tag + "！", Store(design, tag));
            Assert.Equal("请输入数据集名称！", Store(design, " "));
        }

        [Fact]
        public void HistoryShowsAStoredReviewOnTheGlobeAndHidesItAgain()
        {
            Store(FileLayer("设计给水", Line("D1", 0, 0, 0, 100, 200), Line("D2", 0, 100, 50, 100, 300)), tag);
            // read back on another globe, as after a restart (MariaDB gives the table name in lower case)
            GSOGlobeControl later = new GSOGlobeControl();
            host.Controls.Add(later);
            List<GSOLayer> added = new List<GSOLayer>();
            FrmCheckHistory frm = new FrmCheckHistory(later, globe2);
            frm.addNode += added.Add;
            frm.Show();
            Assert.True(FrmCheckHistory.isOpen);
            DataGridViewRow row = Find<DataGridViewX>(frm, "dataGridViewX1").Rows.Cast<DataGridViewRow>()
                .Single(r => string.Equals((string)r.Cells[1].Value, "SH_" + tag, StringComparison.OrdinalIgnoreCase));
            // Row cell 2 holds the stored feature count, 2.
            Assert.Equal(new[] { "False", "2" }, new[] { Row(row)[0], Row(row)[2] });
            CellClick(frm, "dataGridViewX1_CellContentClick", 0, row.Index);
            GSOLayer shown = later.Globe.Layers.GetLayerByCaption((string)row.Cells[1].Value);
            Assert.True(shown.Visible);
            Assert.Equal(new[] { shown }, added);
            Assert.Equal(new[] { tag + "-D1", tag + "-D2" }, All(shown).Select(f => f.GetFieldAsString("编号")).OrderBy(c => c));
            CellClick(frm, "dataGridViewX1_CellContentClick", 0, row.Index);
            Assert.False(shown.Visible);
            Assert.Single(added);
            frm.Close();
            Assert.False(FrmCheckHistory.isOpen);
        }

        [Fact]
        public void PipesWithinACityLineAreListedWithTheirLengthInside()
        {
            AddPipe("P1", 10, 20, 50, 20, "");      // 40 m, inside
            AddPipe("P2", 50, 30, 150, 30, "");     // 100 m, half of it inside
            AddPipe("P3", 300, 0, 300, 50, "");     // outside
            DbLayer("给水管线");
            List<string> pipeLayers = new List<string> { "给水管线", "污水管线" };
            using (FrmCityServerLineAnalysis frm = new FrmCityServerLineAnalysis(globe, pipeLayers))
            {
                frm.Show();
                Assert.Equal("没有管线进入城市七线", Find<LabelX>(frm, "lbl_count").Text);
            }
            FileLayer("城市蓝线", Outline(tag + "蓝线", 100, 50));
            FrmCityServerLineAnalysis again = new FrmCityServerLineAnalysis(globe, pipeLayers);
            again.Show();
            DataGridViewRow row = Find<DataGridViewX>(again, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == tag + "蓝线");
            Assert.Equal(new[] { "城市蓝线", tag + "蓝线", "给水管线", "2", "90.00", "0" }, Row(row));
            // Clicking the row highlights exactly the two pipes inside the outline, and closing
            // the form clears every highlight.
            CellClick(again, "dataGridViewX1_CellClick", 0, row.Index);
            GSOLayer water = globe.Globe.Layers.GetLayerByCaption("给水管线");
            Assert.Equal(new[] { tag + "-P1", tag + "-P2" }, All(water).Where(f => f.HighLight).Select(f => f.GetFieldAsString("编号")).OrderBy(c => c));
            again.Close();
            Assert.DoesNotContain(All(water), f => f.HighLight);
        }
    }
}
