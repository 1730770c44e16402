/*
 * Runs the globe's editing, label, drawing and tunnel dialogs on real layers and checks what they
 * save. NewLayer opens the database source on first use, creates a uniquely named table with the
 * given fields and adds it to the test's globe; the names are kept so that Dispose can drop them.
 * Tests fill a dialog's private controls through reflection, press its button, and read the
 * features back through Stored. Stored opens a second connection, so only what reached the
 * database counts. A refusal shows as an ErrorProvider message on the bad control, with
 * DialogResult left at None.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The editing, drawing and label dialogs (编辑, 标注, 创建隧道, 管线自动缩进) on a globe whose layers are tables
    /// of the main database that the test makes (named after the test, dropped afterwards) or a .lgd file of its own.
    /// </summary>
    public class EditTests : IDisposable
    {
        /// <summary>
        /// The source string passed to OpenOracleDataSource, together with the zallavo user and
        /// password.
        /// </summary>
        private const string Db = "127.0.0.1/zallavo";
        /// <summary>
        /// Prefix for this test's table names and its temporary folder: eight hex digits of a new
        /// GUID.
        /// </summary>
        private readonly string tag = "edit_" + Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly GSOGlobeControl globe = new GSOGlobeControl();
        private readonly List<string> tables = new List<string>();
        /// <summary>
        /// Opened by the first NewLayer call and then reused. If no layer was made it stays null,
        /// but then tables is empty and Dispose never touches it.
        /// </summary>
        private GSODataSource source;

        public void Dispose()
        {
            foreach (string table in tables)
                source.DeleteDatasetByName(table);
            globe.Dispose();
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static GSOFieldAttr Attr(string name, EnumFieldType type)
        {
            return new GSOFieldAttr { Name = name, Type = type };
        }

        /// <summary>A new table of the main database with these fields, as a layer on the globe.</summary>
        private GSOLayer NewLayer(params GSOFieldAttr[] fields)
        {
            if (source == null)
                source = globe.Globe.DataManager.OpenOracleDataSource(Db, "", "", "zallavo", "zallavo");
            // The number of tables made so far becomes the suffix: the first is <tag>_0, the next
            // <tag>_1.
            GSOFeatureDataset ds = source.CreateFeatureDataset(tag + "_" + tables.Count);
            tables.Add(ds.Name);
            foreach (GSOFieldAttr field in fields)
                ds.AddField(field);
            // The dialogs find this layer on the globe by its Caption.
            return globe.Globe.Layers.Add(ds);
        }

        /// <summary>The features of a table as the database holds them now.</summary>
        private static GSOFeatures Stored(GSOLayer layer)
        {
            // A separate globe control and connection, so features held only in the test's own
            // layer are not seen.
            GSODataSource again = new GSOGlobeControl().Globe.DataManager.OpenOracleDataSource(Db, "", "", "zallavo", "zallavo");
            return ((GSOFeatureDataset)again.GetDatasetByName(layer.Dataset.Name)).GetAllFeatures();
        }

        private static GSOGeoPolyline3D Line(params double[] xyz)
        {
            GSOPoint3ds pts = new GSOPoint3ds();
            // Coordinates come as flat x, y, z triples. For example, Line(120.6, 31.16, 0,
            // 120.601, 31.16, 0) gives two points; a length that is not a multiple of three runs
            // past the end of the array.
            for (int i = 0; i < xyz.Length; i += 3)
                pts.Add(new GSOPoint3d(xyz[i], xyz[i + 1], xyz[i + 2]));
            GSOGeoPolyline3D line = new GSOGeoPolyline3D();
            line.AddPart(pts);
            return line;
        }

        private static double Metres(GSOPoint3d a, GSOPoint3d b)
        {
            // Both Z values are set to 0, so the result is the horizontal distance only.
            return Line(a.X, a.Y, 0, b.X, b.Y, 0).GetSpaceLength(false);
        }

        [Fact]
        public void CustomLabelTextIsWhatTheUserTyped()
        {
            GSOFeature pipe = new GSOFeature { Name = "GS-1", Geometry = Line(120.6, 31.16, 0, 120.601, 31.16, 0) };
            using (FrmCustomLabel form = new FrmCustomLabel(globe, null, pipe))
            {
                form.Show();
                TextBox text = Field<TextBox>(form, "txt_text");
                // The text box starts out holding the feature's Name.
                Assert.Equal("GS-1", text.Text);
                text.Text = " 检修中 ";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Surrounding spaces are trimmed, so " 检修中 " comes back as 检修中.
                Assert.Equal("检修中", form.labelText);
            }
        }

        [Fact]
        public void EmptyLabelTextIsRefused()
        {
            GSOFeature pipe = new GSOFeature { Geometry = Line(120.6, 31.16, 0, 120.601, 31.16, 0) };
            using (FrmCustomLabel form = new FrmCustomLabel(globe, null, pipe))
            {
                form.Show();
                TextBox text = Field<TextBox>(form, "txt_text");
                // Text made only of spaces counts as empty: the error is set, DialogResult stays
                // None and labelText keeps its empty start value.
                text.Text = "  ";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(text));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("", form.labelText);
            }
        }

        [Fact]
        public void PropertyLabelHasTheTickedFields()
        {
            GSOFeature pipe = new GSOFeature { Geometry = Line(120.6, 31.16, 0, 120.601, 31.16, 0) };
            pipe.SetValue("编号", "GS-1");
            pipe.SetValue("材质", "PE");
            pipe.SetValue("管径_毫米", 300.0);
            using (FrmPropertiesMarker form = new FrmPropertiesMarker(globe, null, pipe))
            {
                form.Show();
                CheckedListBox fields = Field<CheckedListBox>(form, "clb_fields");
                // Each of the three values set on the feature becomes one list entry.
                Assert.Equal(3, fields.Items.Count);
                fields.SetItemChecked(0, true);
                fields.SetItemChecked(2, true);
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Ticked entries 0 and 2 become name:value lines joined by \r\n, and the double
                // 300.0 is written as 300.
                Assert.Equal("编号:GS-1\r\n管径_毫米:300", form.labelText);
            }
        }

        [Fact]
        public void PropertyLabelWithoutTickedFieldsIsRefused()
        {
            GSOFeature pipe = new GSOFeature { Geometry = Line(120.6, 31.16, 0, 120.601, 31.16, 0) };
            pipe.SetValue("编号", "GS-1");
            using (FrmPropertiesMarker form = new FrmPropertiesMarker(globe, null, pipe))
            {
                form.Show();
                Field<Button>(form, "btn_ok").PerformClick();
                // With nothing ticked, the error is placed on the list itself.
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(Field<CheckedListBox>(form, "clb_fields")));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void PipeLayerBecomesTheTargetWithTheChosenDiameter()
        {
            GSOLayer pipes = NewLayer(Attr("管径_毫米", EnumFieldType.Double));
            using (frmPipeSetEdit form = new frmPipeSetEdit(globe, new List<string> { "未加载的管线", pipes.Caption }))
            {
                form.Show();
                // The first name is not a loaded layer, so the combo lists only the pipe layer.
                Assert.Equal(1, Field<ComboBox>(form, "cmb_layer").Items.Count);
                Field<TextBox>(form, "txt_diameter").Text = "250";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // OK makes the chosen layer editable and the globe's target for new features. It also
            // keeps 250 in the static pipeDiameter, which the coordinate form reads later.
            Assert.Same(pipes, globe.Globe.DestLayerFeatureAdd);
            Assert.True(pipes.Editable);
            Assert.Equal(250, frmPipeSetEdit.pipeDiameter);
        }

        [Fact]
        public void NonNumericDiameterIsRefused()
        {
            GSOLayer pipes = NewLayer();
            using (frmPipeSetEdit form = new frmPipeSetEdit(globe, new List<string> { pipes.Caption }))
            {
                form.Show();
                TextBox diameter = Field<TextBox>(form, "txt_diameter");
                // The letters make the text non-numeric, so no target layer is set.
                diameter.Text = "DN300";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(diameter));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
            Assert.Null(globe.Globe.DestLayerFeatureAdd);
        }

        [Fact]
        public void DrawnPipeIsSavedWithItsCoordinatesAndAttributes()
        {
            GSOLayer pipes = NewLayer(Attr("编号", EnumFieldType.String), Attr("管径_毫米", EnumFieldType.Double));
            // as the globe does at the end of drawing: the new line goes into the target layer
            GSOFeature pipe = pipes.AddFeature(new GSOFeature { Geometry = Line(120.6, 31.16, 0, 120.601, 31.16, 0) });
            // Static, so it must be set before the coordinate form opens; it then shows up as 400
            // in the second attribute row.
            frmPipeSetEdit.pipeDiameter = 400;
            using (FrmLineCoordinate form = new FrmLineCoordinate(pipe, globe, pipes.Caption))
            {
                form.Show();
                DataGridView points = Field<DataGridView>(form, "dgv_points"), fields = Field<DataGridView>(form, "dgv_fields");
                Assert.Equal(2, points.Rows.Count);
                // Column 3 of the point grid is Z and column 1 is the longitude; this lowers both
                // vertices.
                points.Rows[0].Cells[3].Value = "-1.2";
                points.Rows[1].Cells[3].Value = "-1.5";
                Assert.Equal("400", fields.Rows[1].Cells[1].Value);
                // Attribute row 0 is 编号, and its value is saved as the feature's Name.
                fields.Rows[0].Cells[1].Value = "GS-9";
                Field<Button>(form, "btn_save").PerformClick();
            }
            GSOFeatures stored = Stored(pipes);
            Assert.Equal(1, stored.Length);
            Assert.Equal("GS-9", stored[0].Name);
            Assert.Equal(400, stored[0].GetFieldAsDouble("管径_毫米"));
            GSOGeoPolyline3D line = (GSOGeoPolyline3D)stored[0].Geometry;
            Assert.Equal(-1.2, line[0][0].Z, 6);
            Assert.Equal(-1.5, line[0][1].Z, 6);
            // Worked: a 400 mm diameter is 0.4 m, so the pipe style radius is 0.2 m.
            Assert.Equal(0.2, ((GSOPipeLineStyle3D)line.Style).Radius, 6);
        }

        [Fact]
        public void NonNumericVertexKeepsThePipeUnsaved()
        {
            GSOLayer pipes = NewLayer(Attr("编号", EnumFieldType.String));
            GSOFeature pipe = pipes.AddFeature(new GSOFeature { Geometry = Line(120.6, 31.16, 0, 120.601, 31.16, 0) });
            using (FrmLineCoordinate form = new FrmLineCoordinate(pipe, globe, pipes.Caption))
            {
                form.Show();
                DataGridView points = Field<DataGridView>(form, "dgv_points");
                // The letter o makes the longitude non-numeric. The row's ErrorText is set, the
                // form stays open and nothing reaches the database.
                points.Rows[1].Cells[1].Value = "120.6o1";
                Field<Button>(form, "btn_save").PerformClick();
                Assert.NotEqual("", points.Rows[1].ErrorText);
                Assert.True(form.Visible);
            }
            Assert.Equal(0, Stored(pipes).Length);
        }

        [Fact]
        public void GoalLayerBecomesTheTargetForNewFeatures()
        {
            GSOLayer accessories = NewLayer();
            using (FrmSetGoalLayer form = new FrmSetGoalLayer(globe, new List<string> { accessories.Caption }, "附属物"))
            {
                form.Show();
                // The layer is loaded, so OK makes it editable and the target for new features.
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.True(accessories.IsDestLayerFeatureAdd());
            Assert.True(accessories.Editable);
        }

        [Fact]
        public void GoalLayerThatIsNotLoadedIsRefused()
        {
            using (FrmSetGoalLayer form = new FrmSetGoalLayer(globe, new List<string> { "未加载的管点" }, "管点"))
            {
                form.Show();
                Field<Button>(form, "btn_ok").PerformClick();
                // This name is not a layer on the globe, so the combo error is set and no target
                // is chosen.
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(Field<ComboBox>(form, "cmb_layer")));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
            Assert.Null(globe.Globe.DestLayerFeatureAdd);
        }

        [Fact]
        public void AccessoryIsPlacedWithItsAttributes()
        {
            GSOLayer accessories = NewLayer(Attr("编号", EnumFieldType.String), Attr("附属物名称", EnumFieldType.String), Attr("井深", EnumFieldType.Double));
            using (FrmAddInstrument form = new FrmAddInstrument(globe, accessories))
            {
                form.Show();
                // The longitude and latitude text become the model's Position X and Y.
                Field<TextBox>(form, "txt_x").Text = "120.61";
                Field<TextBox>(form, "txt_y").Text = "31.17";
                DataGridView fields = Field<DataGridView>(form, "dgv_fields");
                fields.Rows[0].Cells[1].Value = "FS-1";
                fields.Rows[1].Cells[1].Value = "阀门";
                // Rows follow the layer's field order: 编号, which is saved as Name, then 附属物名称,
                // then 井深, with 1.5 parsed to a double.
                fields.Rows[2].Cells[1].Value = "1.5";
                Field<Button>(form, "btn_add").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            GSOFeatures stored = Stored(accessories);
            Assert.Equal(1, stored.Length);
            Assert.Equal("FS-1", stored[0].Name);
            Assert.Equal(1.5, stored[0].GetFieldAsDouble("井深"));
            GSOGeoModel model = (GSOGeoModel)stored[0].Geometry;
            Assert.Equal(120.61, model.Position.X, 9);
            Assert.Equal(31.17, model.Position.Y, 9);
            // Only the end of the model file path the form chose is compared.
            Assert.EndsWith("管道配件gcm\\闸阀\\闸阀DN150.gcm", model.FilePath);
        }

        [Fact]
        public void NonNumericLongitudeIsRefused()
        {
            GSOLayer accessories = NewLayer(Attr("编号", EnumFieldType.String));
            using (FrmAddInstrument form = new FrmAddInstrument(globe, accessories))
            {
                form.Show();
                TextBox x = Field<TextBox>(form, "txt_x");
                x.Text = "120.6a";
                Field<TextBox>(form, "txt_y").Text = "31.17";
                Field<Button>(form, "btn_add").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(x));
            }
            // The refusal happens before any feature is made, so both the layer in memory and the
            // database stay empty.
            Assert.Equal(0, accessories.GetAllFeatures().Length);
            Assert.Equal(0, Stored(accessories).Length);
        }

        [Fact]
        public void CitySevenLineTypeAndNameComeBack()
        {
            using (FrmCitySevenLineType form = new FrmCitySevenLineType())
            {
                form.Show();
                // Entry 2 of cmb_type comes back as the text 城市黄线.
                Field<ComboBox>(form, "cmb_type").SelectedIndex = 2;
                Field<TextBox>(form, "txt_name").Text = "滨湖路黄线";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("城市黄线", form.citySevenLineType);
                Assert.Equal("滨湖路黄线", form.citySevenLineName);
            }
        }

        [Fact]
        public void CitySevenLineWithoutNameIsRefused()
        {
            using (FrmCitySevenLineType form = new FrmCitySevenLineType())
            {
                form.Show();
                // Pressing OK with no name puts the error on txt_name.
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(Field<TextBox>(form, "txt_name")));
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }

        [Fact]
        public void TunnelGetsItsSectionAndIsSaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), tag);
            Directory.CreateDirectory(dir);
            try
            {
                // A .lgd file layer in the test's own folder, so the tunnel is saved to this file
                // rather than to a database table.
                string file = Path.Combine(dir, "隧道.lgd");
                GSOLayer tunnels = globe.Globe.Layers.Add(file);
                GSOFeature line = tunnels.AddFeature(new GSOFeature { Geometry = Line(120.6, 31.16, 0, 120.602, 31.161, 0) });
                using (FrmCreateTunnel form = new FrmCreateTunnel(globe, line))
                {
                    form.Show();
                    Field<TextBox>(form, "txt_name").Text = "一号隧道";
                    Field<TextBox>(form, "txt_width").Text = "8";
                    Field<TextBox>(form, "txt_height").Text = "5";
                    // OK writes the name, 宽度 8 and 高度 5 onto the line and gives it a section line
                    // style.
                    Field<Button>(form, "btn_ok").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                // Reopening the file in a new globe shows what was written to disk.
                GSOFeature stored = new GSOGlobeControl().Globe.Layers.Add(file).GetAt(0);
                Assert.Equal("一号隧道", stored.Name);
                Assert.Equal(8, stored.GetFieldAsDouble("宽度"));
                Assert.Equal(5, stored.GetFieldAsDouble("高度"));
                Assert.IsType<GSOExtendSectionLineStyle3D>(stored.Geometry.Style);
            }
            finally
            {
                // Runs even after a failed assertion and removes the .lgd file with everything
                // beside it.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void NonNumericTunnelWidthIsRefused()
        {
            // The line starts with an empty Name and belongs to no layer, so the test can see that
            // a refused OK leaves it unchanged.
            GSOFeature line = new GSOFeature { Name = "", Geometry = Line(120.6, 31.16, 0, 120.602, 31.161, 0) };
            using (FrmCreateTunnel form = new FrmCreateTunnel(globe, line))
            {
                form.Show();
                Field<TextBox>(form, "txt_name").Text = "一号隧道";
                TextBox width = Field<TextBox>(form, "txt_width");
                // A unit written after the number makes the width non-numeric.
                width.Text = "8米";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(width));
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("", line.Name);
            }
        }

        [Fact]
        public void PipeEndsAreCutBackToTheWellWalls()
        {
            GSOLayer pipes = NewLayer(Attr("编号", EnumFieldType.String));
            GSOLayer wells = NewLayer(Attr("编号", EnumFieldType.String));
            // The wells are models at the two pipe ends; w2 lies 0.001 degrees of longitude east
            // of w1.
            GSOPoint3d w1 = new GSOPoint3d(120.6, 31.16, 0), w2 = new GSOPoint3d(120.601, 31.16, 0);
            foreach (GSOPoint3d w in new[] { w1, w2 })
                wells.AddFeature(new GSOFeature { Geometry = new GSOGeoModel { Position = w } });
            // The pipe runs from depth -1 at w1 down to -2 at w2.
            pipes.AddFeature(new GSOFeature { Name = "GS-1", Geometry = Line(w1.X, w1.Y, -1, w2.X, w2.Y, -2) });
            using (FrmPipelineIndented form = new FrmPipelineIndented(globe, new List<string> { pipes.Caption }, new List<string> { wells.Caption }))
            {
                form.Show();
                Field<TextBox>(form, "txt_radius").Text = "0.5";
                // Each pipe end at a well is moved back along the pipe by the radius, 0.5 m. The
                // label then counts the pipes and ends it changed.
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.Equal("已缩进管线 1 条，管端 2 个", Field<Control>(form, "lbl_result").Text);
            }
            GSOPoint3ds pts = ((GSOGeoPolyline3D)Stored(pipes)[0].Geometry)[0];
            Assert.Equal(0.5, Metres(pts[0], w1), 3);
            Assert.Equal(0.5, Metres(pts[1], w2), 3);
            // Worked: 0.001 degrees of longitude at latitude 31.16 is about 95 m, so a 0.5 m cut
            // changes Z by about 0.005 m. The ends come out near -1.005 and -1.995, which is why
            // the comparisons are strict.
            Assert.True(pts[0].Z < -1 && pts[1].Z > -2);
        }

        [Fact]
        public void ZeroWellRadiusIsRefused()
        {
            GSOLayer pipes = NewLayer(), wells = NewLayer();
            using (FrmPipelineIndented form = new FrmPipelineIndented(globe, new List<string> { pipes.Caption }, new List<string> { wells.Caption }))
            {
                form.Show();
                TextBox radius = Field<TextBox>(form, "txt_radius");
                // A radius of 0 is refused just like non-numeric text, and the result label stays
                // empty.
                radius.Text = "0";
                Field<Button>(form, "btn_ok").PerformClick();
                Assert.NotEqual("", Field<ErrorProvider>(form, "errorProvider1").GetError(radius));
                Assert.Equal("", Field<Control>(form, "lbl_result").Text);
            }
        }
    }
}
