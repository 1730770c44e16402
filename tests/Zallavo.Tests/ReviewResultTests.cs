/*
 * Exercises the review result screens that work with the main window's types: one-click review
 * results, red-line analysis rows, result export to Excel and the national standard check. Each
 * test puts tagged pipes and accessories in the database, loads layers onto the globe, runs the
 * screen's analysis and compares the result grid row by row as "|"-joined cell text. Clicking a
 * result row is expected to highlight the matching feature, and closing the screen to clear that
 * highlight again.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;
using Xunit;

namespace Zallavo.Tests
{
    /// <summary>
    /// The review screens that name the main window (一键审核 result, 红线审核 row, 国标检测): in the build with MainFrm.
    /// </summary>
    public partial class ReviewTests
    {
        [Fact]
        public void OneClickReviewListsThePipesTooCloseToExistingOnes()
        {
            AddPipe("P1", 0, 0, 0, 100, "");
            // Copies the number into NAME for P1, so the result rows name the pipe as tag-P1.
            OledbHelper.ExecuteDataTable("update 给水管线 set NAME = 编号 where 编号 = :c", new OracleParameter("c", tag + "-P1"));
            DbLayer("给水管线");
            // a design pipe 0.10 m beside P1 at its depth (给水 against 给水 needs 0.15 m), another 20 m away
            GSOLayer design = FileLayer("设计给水", Line("D1", 0.1, 0, 0.1, 100, 200), Line("D2", 20, 0, 20, 100, 200));
            FrmWait wait = new FrmWait("一键审核……");
            wait.Show();
            FrmShResult frm = new FrmShResult(1, 1, design.Name, globe, new List<string> { "给水管线", "污水管线" });
            // The analysis runs on its own thread and Join waits for it, so the grid is filled
            // before Show and the wait dialog is already disposed when checked.
            Thread worker = new Thread(frm.analysis);
            worker.Start();
            worker.Join();
            frm.Show();
            Assert.True(wait.IsDisposed);
            DataGridViewX grid = Find<DataGridViewX>(frm, "dataGridViewX1");
            // Two rows for the same pair: vertical distance 0.00 since both lie at one depth,
            // horizontal 0.10, each against the required 0.15.
            Assert.Equal(new[] { tag + "-D1|给水管线|" + tag + "-P1|垂直|0.00|0.15", tag + "-D1|给水管线|" + tag + "-P1|水平|0.10|0.15" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", Row(r))));
            // Calls the grid's click handler directly instead of simulating a mouse click.
            CellClick(frm, "dataGridViewX1_CellClick", 0, 1);
            Assert.True(design.GetFeatureByName(tag + "-D1", true)[0].HighLight);
            frm.Close();
            // Closing the result form must clear every highlight on both the design layer and the
            // database layer.
            Assert.DoesNotContain(All(design).Concat(All(globe.Globe.Layers.GetLayerByCaption("给水管线"))), f => f.HighLight);
            // a layer that is not on the globe gives no problems
            FrmShResult none = new FrmShResult(1, 1, "没有的图层", globe, new List<string> { "给水管线" });
            // Run synchronously here, since there are no features to check.
            none.analysis();
            none.Show();
            Assert.Equal(0, Find<DataGridViewX>(none, "dataGridViewX1").Rows.Count);
            Assert.Contains("未发现", Find<LabelX>(none, "lbl_count").Text);
        }

        [Fact]
        public void RedLineRowListsItsPipesAndTheAccessoriesInsideIt()
        {
            AddPipe("P1", 10, 20, 50, 20, "");
            AddAccessory("A1", "阀门井", 30, 20);
            AddAccessory("A2", "检查井", 300, 20);
            GSOLayer water = DbLayer("给水管线");
            GSOLayer annots = DbLayer("给水管线附属物");
            FileLayer("红线", Outline("HX-" + tag, 100, 50));
            List<MainFrm.LineStruct> lines = new List<MainFrm.LineStruct>
            {
                new MainFrm.LineStruct { layerName = "给水管线", layerCode = tag + "-P1", hxName = "HX-" + tag },
                new MainFrm.LineStruct { layerName = "给水管线", layerCode = tag + "-P9", hxName = "另一红线" },
            };
            // the accessories the check found across the selected red lines
            GSOFeatures found = new GSOFeatures();
            found.Add(annots.GetFeatureByFieldValue("编号", tag + "-A1", true)[0]);
            found.Add(annots.GetFeatureByFieldValue("编号", tag + "-A2", true)[0]);
            // Both A1 and A2 are given, but only A1 is expected in the rows, so the form filters
            // the accessories against the red line itself.
            FrmAnalysisGuiHuaResult frm = new FrmAnalysisGuiHuaResult(globe, lines, new List<GSOFeatures> { found },
                new PanelEx(), new DataGridViewX(), "给水管线", "HX-" + tag);
            frm.Show();
            Assert.Equal(new[] { "管线|" + tag + "-P1|管径200mm", "附属物|" + tag + "-A1|阀门井" },
                Find<DataGridViewX>(frm, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", Row(r))));
            Assert.Equal("1条管线，1个附属物", Find<LabelX>(frm, "lbl_count").Text);
            CellClick(frm, "dataGridViewX1_CellClick", 0, 0);
            Assert.True(water.GetFeatureByFieldValue("编号", tag + "-P1", true)[0].HighLight);
            frm.Close();
            Assert.False(water.GetFeatureByFieldValue("编号", tag + "-P1", true)[0].HighLight);
        }

        [Fact]
        public void CheckResultExportWritesRowsWithEmptyCells()
        {
            DataGridView grid = new DataGridView();   // its new-row placeholder is exported too
            grid.Columns.Add("实测图层", "实测图层");
            grid.Columns.Add("备注", "备注");
            // The null 备注 cell is the empty cell the export must get through.
            grid.Rows.Add("给水管线", null);
            string file = Path.Combine(folder, tag + ".xlsx");
            ExpEXCEL.ExpToExcel(grid, file, "检测结果");
            Assert.Contains("给水管线", File.ReadAllText(file));
        }

        [Fact]
        public void NationalStandardCheckListsTheSegmentsBuiltOutOfTolerance()
        {
            string road = tag + "路";
            AddPipe("S1", 0, 0, 0, 100, road);
            AddPipe("S2", 50, 0, 50, 100, road);
            GSOLayer measured = DbLayer("给水管线");
            // as built: G1 0.05 m off S1 (给水 allows 0.03 m), G2 0.01 m off S2
            FileLayer("施工给水管线", Line("G1", 0.05, 0, 0.05, 100, 200), Line("G2", 50.01, 0, 50.01, 100, 200));
            foreach (GSOFeature f in All(globe.Globe.Layers.GetLayerByCaption("施工给水管线")))
                f.Name = "";    // matched by name with the measured pipes, which have none
            // Two scratch layers handed to the check form.
            GSOLayer layerTemp = FileLayer("tempLgdData"), layerTemp2 = FileLayer("tempLgdData2");
            FrmGBJC frm = new FrmGBJC(globe, globe2, layerTemp, layerTemp2);
            frm.Show();
            Find<ComboBoxEx>(frm, "cmb_sc").SelectedItem = measured;
            Find<ComboBoxEx>(frm, "cmb_sg").SelectedItem = globe.Globe.Layers.GetLayerByCaption("施工给水管线");
            Find<ComboBoxEx>(frm, "cmb_road").SelectedItem = road;
            Find<TextBoxX>(frm, "txt_buffer").Text = "八";
            Find<ButtonX>(frm, "btn_check").PerformClick();
            // A non-numeric buffer is rejected with this message before any check runs.
            Assert.Equal("缓冲宽度必须为正整数！", Find<LabelX>(frm, "lbl_message").Text);
            Find<TextBoxX>(frm, "txt_buffer").Text = "8";
            Find<ButtonX>(frm, "btn_check").PerformClick();
            Assert.Equal("发现1处管段不符合国标", Find<LabelX>(frm, "lbl_message").Text);
            FrmGBJCresult result = Application.OpenForms.OfType<FrmGBJCresult>().Single();
            // Only G1 is reported: 0.05 m against 0.03 allowed, while G2 at 0.01 m passes.
            Assert.Equal(new[] { "给水管线|" + tag + "-S1|施工给水管线|" + tag + "-G1|0.05|0.03|0.00|0.03|水平净距超标" },
                Find<DataGridViewX>(result, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", Row(r))));
            // The offending measured pipe is highlighted on the globe.
            Assert.True(measured.GetFeatureByFieldValue("编号", tag + "-S1", true)[0].HighLight);
        }
    }
}
