/*
 * Handles a group of events for the main globe form. The largest is a cover-depth check: it flags
 * pipeline vertices that lie closer to the Z = 0 surface than a typed threshold, and it draws
 * depth labels for them. Other handlers move the view to a result row's feature, export result
 * grids as tab-separated text, reset analysis panels, toggle globe display items, and load data
 * files into the globe and the layer tree. The handlers share several pieces of state. layerTemp
 * holds temporary drawn features, while trackflag and the globe's Action hold any pending polygon
 * drawing. Feature highlight flags are cleared across both globe controls by
 * clearFeatureHighLight. Layers are looked up by caption through globeControl1.Globe.Layers, so
 * captions act as the key between combo boxes, tree nodes and layers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

using System.Diagnostics;
using System.Xml.Serialization;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

using GeoScene.Data;
using GeoScene.Display;
using GeoScene.Engine;
using GeoScene.Globe;
using GeoScene.Layout;

using System.Data.OleDb;

using System.Drawing.Imaging;
using GSGlobeDotNet;
using ZedGraph;
using GeoScene.Buffer;
using WHC.Pager.WinControl;

using System.Data.OracleClient;
using System.Web.Services.Configuration;
using GeoScene.Utility;
using GeoScene.ImportExport;
using Excel = Microsoft.Office.Interop.Excel;
using Demo;
using System.Xml.Linq;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using MySql.Data.MySqlClient;
using System.Web.Caching;
using System.Web;
namespace Zallavo
{
    public partial class MainFrm : Office2007Form, GSGlobeDotNet.IEventHandler3, GSGlobeDotNet.IEventHandler, GSGlobeDotNet.IEventHandler2
    {
        
        /// <summary>
        /// Runs the cover-depth check. It reads features from dataGridViewX6 when checkBoxX5 is
        /// ticked, or from the layer picked in comboBoxEx3 when checkBoxX6 is ticked. checkBoxX5
        /// wins if both are ticked. For each pipe it fills dataGridViewX7 with the first vertex
        /// whose depth is under the threshold, highlights the feature and draws a vertical label
        /// into layerTemp.
        /// </summary>
        private void buttonX9_Click(object sender, EventArgs e)
        {
            // At least one source mode must be chosen before any parsing or clearing happens.
            if (!checkBoxX5.Checked && !checkBoxX6.Checked)
            {
                MessageBox.Show("请确定是选择管线还是选择图层！", "提示");
                return;
            }
            if (textBoxX3.Text.Trim() == "")
            {
                MessageBox.Show("覆土深度不能为空！", "提示");
                return;
            }
            double len = 0;
            if (!double.TryParse(textBoxX3.Text.Trim(), out len))
            {
                MessageBox.Show("请输入正确的覆土深度！", "提示");
                return;
            }
            // Both modes need dataGridViewX6 to hold rows, including the layer mode that does not
            // read them. With an empty grid, only the prompt to select pipelines appears.
            if (this.dataGridViewX6.Rows.Count > 0)
            {
                // Old labels, old result rows and highlights from any earlier run are removed
                // first, so the result grid reflects only this run.
                layerTemp.RemoveAllFeature();
                dataGridViewX7.Rows.Clear();
                clearFeatureHighLight();
                this.Cursor = Cursors.WaitCursor;
                GSOPoint3d nearestPoint3d = new GSOPoint3d();

                if (checkBoxX5.Checked)
                {
                    //选中管线进行覆土分析  
                    for (int i = 0; i < dataGridViewX6.Rows.Count; i++)
                    {
                        GSOFeature feature = dataGridViewX6.Rows[i].Tag as GSOFeature;
                        if (feature != null)
                        {
                            string bianhao = "";
                            // The row's ID column uses the field named by featureIDFieldName when
                            // the feature has it. Otherwise it falls back to the feature's Name.
                            if (isFeatureContainsBianhao(feature))
                            {
                                bianhao = (feature.GetValue(featureIDFieldName)).ToString();
                            }
                            else
                            {
                                bianhao = feature.Name; 
                            }
                            // Only polylines styled as pipes are tested, because the depth uses
                            // the pipe radius. Other geometries are skipped silently.
                            GSOGeoPolyline3D pl = feature.Geometry as GSOGeoPolyline3D;
                            if (pl != null)
                            {
                                GSOPipeLineStyle3D pls = pl.Style as GSOPipeLineStyle3D;
                                if (pls != null)
                                {
                                    if (pl.PartCount > 0)
                                    {
                                        // Only the first part of a multi-part polyline is
                                        // examined.
                                        GSOPoint3ds pts3d = pl[0];

                                        GSOPoint3d SurfacePoint = new GSOPoint3d();
                                        for (int j = 0; j < pts3d.Count; j++)
                                        {
                                            // Depth is |Z + Radius|, the pipe top measured from Z
                                            // = 0. Example: Z = -1.2 and Radius = 0.3 give |-0.9|
                                            // = 0.9. With a threshold of 1.0, this vertex is
                                            // flagged because 0.9 < 1.0.
                                            if (Math.Abs(pts3d[j].Z + pls.Radius) < Convert.ToDouble(textBoxX3.Text.Trim()))
                                            {
                                                feature.HighLight = true;//地下管线高亮显示
                                                int row = dataGridViewX7.Rows.Add();
                                                dataGridViewX7.Rows[row].Tag = feature;
                                                dataGridViewX7.Rows[row].Cells[0].Value = feature.Dataset.Caption;
                                                dataGridViewX7.Rows[row].Cells[1].Value = bianhao;
                                                // The depth is stored rounded to two decimals, so
                                                // 0.876 is shown as "0.88".
                                                dataGridViewX7.Rows[row].Cells[2].Value = (Math.Abs(pts3d[j].Z + pls.Radius)).ToString("0.00");

                                                // SurfacePoint is the vertex projected straight up
                                                // to Z = 0. It forms the top end of the vertical
                                                // distance label.
                                                SurfacePoint.X = pts3d[j].X;
                                                SurfacePoint.Y = pts3d[j].Y;
                                                SurfacePoint.Z = 0;
                                                // The label value is parsed back from the rounded
                                                // cell text, so the drawn number matches the grid.
                                                // In the example, 0.88 is drawn rather than 0.876.
                                                nearestPoint3d = LabelVerticalDistance(layerTemp, pts3d[j], SurfacePoint, Convert.ToDouble(dataGridViewX7.Rows[row].Cells[2].Value), true);
                                                // The loop stops at the first offending vertex, so
                                                // each pass over a feature adds at most one row and
                                                // one label.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                else if (checkBoxX6.Checked)
                {
                    //选择图层进行覆土分析
                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx3.SelectedItem.ToString());
                    // The wait cursor is already set, so an early return must restore the default
                    // cursor itself.
                    if (layer == null)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    GSOFeatureLayer featLayer = layer as GSOFeatureLayer;
                    GSOFeatureDataset featSet = featLayer.Dataset as GSOFeatureDataset;
                    // Every feature of the chosen layer is tested, not only those listed in
                    // dataGridViewX6.
                    GSOFeatures feats = featLayer.GetAllFeatures();

                    for (int i = 0; i < feats.Length; i++)
                    {
                        GSOFeature feature = feats[i];
                        string bianhao = "";
                        if (isFeatureContainsBianhao(feats[i]))
                        {
                            bianhao =( feats[i].GetValue(featureIDFieldName)).ToString();
                        }
                        else
                        {
                            bianhao = feats[i].Name;
                        }
                        GSOGeoPolyline3D pl = feature.Geometry as GSOGeoPolyline3D;
                        if (pl != null)
                        {
                            GSOPipeLineStyle3D pls = pl.Style as GSOPipeLineStyle3D;
                            if (pls != null)
                            {
                                if (pl.PartCount > 0)
                                {
                                    GSOPoint3ds pts3d = pl[0];

                                    GSOPoint3d SurfacePoint = new GSOPoint3d();
                                    for (int j = 0; j < pts3d.Count; j++)
                                    {
                                        if (Math.Abs(pts3d[j].Z + pls.Radius) < Convert.ToDouble(textBoxX3.Text.Trim()))
                                        {
                                            

                                            feature.HighLight = true;//地下管线高亮显示
                                            int row = dataGridViewX7.Rows.Add();
                                            dataGridViewX7.Rows[row].Tag = feature;
                                            // In layer mode the first column shows the layer
                                            // caption, while the selection mode uses the dataset
                                            // caption.
                                            dataGridViewX7.Rows[row].Cells[0].Value = layer.Caption;
                                            dataGridViewX7.Rows[row].Cells[1].Value = bianhao;
                                            dataGridViewX7.Rows[row].Cells[2].Value = (Math.Abs(pts3d[j].Z + pls.Radius)).ToString("0.00");

                                            SurfacePoint.X = pts3d[j].X;
                                            SurfacePoint.Y = pts3d[j].Y;
                                            SurfacePoint.Z = 0;
                                            nearestPoint3d = LabelVerticalDistance(layerTemp, pts3d[j], SurfacePoint, Convert.ToDouble(dataGridViewX7.Rows[row].Cells[2].Value), true);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Refresh makes the new highlights and labels visible at once.
                globeControl1.Refresh();
                // An empty result grid after a full pass means no vertex fell under the threshold.
                if (this.dataGridViewX7.Rows.Count == 0)
                {
                    MessageBox.Show("所有管线满足覆土净距标准！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("请选中要进行覆土分析的管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// On a left double-click over a result row, moves the globe view to that row's feature. A
        /// hit test returns RowIndex -1 for headers and empty space, and those clicks are ignored.
        /// </summary>
        private void dataGridViewX7_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DataGridView.HitTestInfo inf = dataGridViewX7.HitTest(e.X, e.Y);
                if (inf.RowIndex > -1)
                {
                    GSOFeature featFound = dataGridViewX7.Rows[inf.RowIndex].Tag as GSOFeature;
                    if (featFound != null)
                    {
                        if (featFound.Geometry != null && featFound.Geometry.Type == EnumGeometryType.GeoPolyline3D)
                        {
                            GSOGeoPolyline3D polyLine1 = featFound.Geometry as GSOGeoPolyline3D;

                            // For a polyline the target is its midpoint. The code takes the first
                            // half of the line with GetSegment(0, len / 2) and uses the last
                            // vertex of that segment's last part. Example: a line of length 100
                            // gives a segment from 0 to 50, whose final vertex lies 50 along the
                            // line.
                            double len = polyLine1.GetSpaceLength(true, 6378137);
                            GSOGeoPolyline3D polyLine2 = polyLine1.GetSegment(0, len / 2);
                            GSOPoint3d pt3d = polyLine2[polyLine2.PartCount - 1][polyLine2[polyLine2.PartCount - 1].Count - 1];
                            globeControl1.Globe.JumpToPosition(pt3d, EnumAltitudeMode.Absolute, 5);
                        }
                        else
                        {
                            // Features that are not 3D polylines are framed by the globe's own
                            // JumpToFeature.
                            globeControl1.Globe.JumpToFeature(featFound, 5);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports the cover-depth results. No list box is passed, so the title line carries only
        /// the content name and date.
        /// </summary>
        private void buttonX10_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewX7.Rows.Count > 0)
            {
                ExportExcel("覆土分析", this.dataGridViewX7, null);
            }
            else
            {
                MessageBox.Show("表格内容为空！", "提示");
            }
        }

        /// <summary>
        /// Closes the cover-depth panel. It cancels drawing, clears both grids and the temporary
        /// labels, and untick both mode boxes. The side bar goes back to sideBarPanelItem3 if
        /// buttonItem1 is checked, and is hidden otherwise.
        /// </summary>
        private void buttonX11_Click(object sender, EventArgs e)
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.ActArrow;
         
            this.sideBarPanelItem4.Visible = false;
            panel4.Visible = false;
            checkBoxX5.Checked = false;
            checkBoxX6.Checked = false;
            comboBoxEx3.SelectedIndex = -1;
            dataGridViewX6.Rows.Clear();
            dataGridViewX7.Rows.Clear();
            layerTemp.RemoveAllFeature();
            if (buttonItem1.Checked)
            {
                sideBar1.ExpandedPanel = this.sideBarPanelItem3;
            }
            else
            {
                sideBar1.Visible = false;
            }
           
            globeControl1.Refresh();
        }

        /// <summary>
        /// Resets the controls that buttonX4_Click exports from (dataGridViewX3 with listBox1) and
        /// their inputs. textBoxX2 goes back to "1" and comboBoxEx1 is disabled until a mode box
        /// enables it again.
        /// </summary>
        private void buttonX2_Click(object sender, EventArgs e)
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.ActArrow;
            
            checkBoxX1.Checked = false;
            checkBoxX2.Checked = false;
            comboBoxEx1.SelectedIndex = -1;
            comboBoxEx1.Enabled = false;
            textBoxX2.Text = "1";
            dataGridViewX2.Rows.Clear();
            dataGridViewX3.Rows.Clear();
            listBox1.Items.Clear();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }
        /// <summary>
        /// Does the same reset for the group exported by buttonX4_Click_shuiping: dataGridViewX9,
        /// listBox3, comboBoxEx4 and textBoxX4.
        /// </summary>
        private void buttonX15_Click(object sender, EventArgs e)
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.ActArrow;

            checkBoxX7.Checked = false;
            checkBoxX8.Checked = false;
            comboBoxEx4.SelectedIndex = -1;
            comboBoxEx4.Enabled = false;
            textBoxX4.Text = "1";
            dataGridViewX8.Rows.Clear();
            dataGridViewX9.Rows.Clear();
            listBox3.Items.Clear();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }
        /// <summary>
        /// Hides panel2 and clears its grids and mode boxes. layerTemp is null-checked before use,
        /// and the side bar is restored the same way as in buttonX11_Click. this.Refresh repaints
        /// the whole form.
        /// </summary>
        private void buttonX3_Click(object sender, EventArgs e)
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.ActArrow;

            this.sideBarPanelItem4.Visible = false;
            panel2.Visible = false;
            checkBoxX1.Checked = false;
            checkBoxX2.Checked = false;
            comboBoxEx1.SelectedIndex = -1;
            dataGridViewX2.Rows.Clear();
            dataGridViewX3.Rows.Clear();
            if (layerTemp != null)
            {
                layerTemp.RemoveAllFeature();
            }
            if (buttonItem1.Checked)
            {
                sideBar1.ExpandedPanel = this.sideBarPanelItem3;
            }
            else
            {
                sideBar1.Visible = false;
            }
            this.Refresh();
        }
        /// <summary>
        /// Hides panel5 and clears the mode boxes, the combo selection and dataGridViewX8/X9, then
        /// restores the side bar by the same buttonItem1 rule.
        /// </summary>
        private void buttonX14_Click(object sender, EventArgs e)
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.ActArrow;
            
            this.sideBarPanelItem4.Visible = false;
            panel5.Visible = false;
            checkBoxX3.Checked = false;
            checkBoxX4.Checked = false;
            comboBoxEx2.SelectedIndex = -1;
            dataGridViewX8.Rows.Clear();
            dataGridViewX9.Rows.Clear();
            if (buttonItem1.Checked)
            {
                sideBar1.ExpandedPanel = this.sideBarPanelItem3;
            }
            else
            {
                sideBar1.Visible = false;
            }
            this.Refresh();
        }
        /// <summary>
        /// Writes a grid as tab-separated text to a user-chosen .xls file, which spreadsheet
        /// programs open as a table. The first line holds the content name and today's date. It
        /// then writes one header line from the column HeaderText values, then one line per row. A
        /// null cell is written as an empty field and other values are trimmed.
        /// </summary>
        private void ExportExcel(string type, DataGridView _dataGridView, ListBox _listBox)
        {
            if (_dataGridView.Rows.Count > 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Excel files (*.xls)|*.xls";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = "保存为Excel文件";
                // The default file name is the content name plus the date, for example
                // "type-20240131.xls" for yyyyMMdd.
                saveFileDialog.FileName = type + "-" + DateTime.Now.ToString("yyyyMMdd") + ".xls";
                // Cancelling the dialog writes nothing and shows no message.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Stream myStream;
                    myStream = saveFileDialog.OpenFile();
                    StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(-0));
                    string str = "";
                    try
                    {
                        //写标题
                        if (_listBox != null)
                        {
                            string strListBox = "";
                            for (int i = 0; i < _listBox.Items.Count; i++)
                            {
                                strListBox += _listBox.Items[i].ToString() + "/";
                            }
                            sw.WriteLine("内容：" + type + "  日期：" + DateTime.Now.ToString("yyyy-MM-dd") + " 结果：" + strListBox);
                        }
                        else
                        {
                            sw.WriteLine("内容：" + type + "  日期：" + DateTime.Now.ToString("yyyy-MM-dd"));
                        }
                        for (int i = 0; i < _dataGridView.ColumnCount; i++)
                        {
                            // The tab goes before every column except the first, so no line ends
                            // with a stray separator.
                            if (i > 0)
                            {
                                str += "\t";
                            }
                            str += _dataGridView.Columns[i].HeaderText;
                        }
                        sw.WriteLine(str);
                        //写内容
                        for (int j = 0; j < _dataGridView.Rows.Count; j++)
                        {
                            string tempStr = "";
                            for (int k = 0; k < _dataGridView.Columns.Count; k++)
                            {
                                if (k > 0)
                                {
                                    tempStr += "\t";
                                }
                                if (_dataGridView.Rows[j].Cells[k].Value == null)
                                    tempStr += "";
                                else
                                    tempStr += _dataGridView.Rows[j].Cells[k].Value.ToString().Trim();
                            }
                            sw.WriteLine(tempStr);
                        }
                        sw.Close();
                        myStream.Close();
                        // The open prompt appears only after a successful write. Process.Start
                        // then opens the file with the program the system associates with .xls.
                        if (MessageBox.Show("导出Excel文件成功！是否打开？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Process.Start(saveFileDialog.FileName);
                        }
                    }
                    catch (Exception)
                    { }
                    finally
                    {
                        sw.Close();
                        myStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Exports dataGridViewX3 and appends listBox1's items to the title line.
        /// </summary>
        private void buttonX4_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewX3.Rows.Count > 0)
            {
                ExportExcel("垂直净距分析", this.dataGridViewX3, this.listBox1);
            }
            else
            {
                MessageBox.Show("表格内容为空！", "提示");
            }
        }
        /// <summary>
        /// Exports dataGridViewX9 and appends listBox3's items to the title line.
        /// </summary>
        private void buttonX4_Click_shuiping(object sender, EventArgs e)
        {
            if (this.dataGridViewX9.Rows.Count > 0)
            {
                ExportExcel("水平净距分析", this.dataGridViewX9, this.listBox3);
            }
            else
            {
                MessageBox.Show("表格内容为空！", "提示");
            }
        }
        /// <summary>
        /// Records the user and the button caption through LogManager, then removes every pit from
        /// the globe.
        /// </summary>
        private void buttonItem3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem3.Text);
            globeControl1.Globe.RemoveAllPits();
        }

        /// <summary>
        /// Flips the atmosphere's visibility and mirrors the new state on buttonItemSH1, so the
        /// menu check always follows the globe.
        /// </summary>
        private void buttonItem17_Click_1(object sender, EventArgs e)
        {
            globeControl1.Globe.Atmosphere.Visible = !globeControl1.Globe.Atmosphere.Visible;
            buttonItemSH1.Checked = globeControl1.Globe.Atmosphere.Visible;
            globeControl1.Refresh();
        }
        /// <summary>
        /// Flips the latitude/longitude grid and mirrors the state on buttonItemSH3.
        /// </summary>
        private void buttonItem20_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.LatLonGrid.Visible = !globeControl1.Globe.LatLonGrid.Visible;
            buttonItemSH3.Checked = globeControl1.Globe.LatLonGrid.Visible;
            globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// Flips the globe status bar and mirrors the state on buttonItemSH4.
        /// </summary>
        private void buttonItem21_Click_1(object sender, EventArgs e)
        {
            globeControl1.Globe.StatusBar.Visible = !globeControl1.Globe.StatusBar.Visible;
            buttonItemSH4.Checked = globeControl1.Globe.StatusBar.Visible;
            globeControl1.Globe.Refresh();
        }

        /// <summary>
        /// Loads a file into globeControl1 and returns the new GSOLayer or GSOTerrain. It returns
        /// null when the engine's Add returns null, so callers must test the returned type. The
        /// branch order matters: the .kml test runs before the terrain test, and the terrain test
        /// runs before .dxf. A file the engine accepts as terrain therefore becomes a terrain even
        /// if its extension is .dxf.
        /// </summary>
        private object AddLayerData(string strDataPath)
        {
            object obj = null;
            if (Path.GetExtension(strDataPath).ToLower().Equals(".kml"))
            {
                GSOLayer layer = globeControl1.Globe.Layers.Add(strDataPath);
                obj = layer;

                if (layer != null)
                {
                  
                      GSODataset dataSet = layer.Dataset;
                      // KML datasets get an empty path for the georeference check, while the other
                      // branches pass the file path.
                      CheckDatasetGeoReference(layer.Dataset, "");
                   
                    TreeNode tn = new TreeNode();
                    tn.Tag = layer;
                    tn.Text = layer.Dataset.Caption;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.Checked = layer.Visible;
                    // Inserting at index 0 puts the newest layer at the top of the layer manager.
                    // The node's check box starts at the layer's current visibility.
                    layerManagerNode.Nodes.Insert(0, tn);

                }
                // newlayername gets the layer caption, which can differ from the dataset caption
                // shown in the tree.
                if (layer != null) newlayername = layer.Caption;
            }
            else if (GSOUtility.IsDatasetSupportTerrain(strDataPath))
            {
                // Terrains go into the globe's Terrains collection rather than Layers, so they are
                // listed but not looked up by GetLayerByCaption.
                GSOTerrain terrain = globeControl1.Globe.Terrains.Add(strDataPath);
                obj = terrain;

                if (terrain != null)
                {
                    TreeNode tn = new TreeNode();
                    tn.Tag = terrain;
                    tn.Text = terrain.Caption;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.Checked = terrain.Visible;
                    layerManagerNode.Nodes.Insert(0, tn);
                }

                if (terrain != null) newlayername = terrain.Caption;
           }
            else if (Path.GetExtension(strDataPath).ToLower().Equals(".dxf"))
            {
                GSOLayer layer = globeControl1.Globe.Layers.Add(strDataPath);
                obj = layer;

                if (layer != null)
                {
                        GSODataset dataSet = layer.Dataset;
                        CheckDatasetGeoReference(layer.Dataset, strDataPath);

                    CheckDatasetGeoReference(layer.Dataset, strDataPath);
                    TreeNode tn = new TreeNode();
                    tn.Tag = layer;
                    tn.Text = layer.Dataset.Caption;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.Checked = layer.Visible;
                    layerManagerNode.Nodes.Insert(0, tn);
                }
                if (layer != null) newlayername = layer.Caption;
            }
            else
            {
                GSOLayer layer = globeControl1.Globe.Layers.Add(strDataPath);
                obj = layer;

                if (layer != null)
                {
                        GSODataset dataSet = layer.Dataset;
                        CheckDatasetGeoReference(layer.Dataset, strDataPath);

                    CheckDatasetGeoReference(layer.Dataset, strDataPath);
                    TreeNode tn = new TreeNode();
                    tn.Tag = layer;
                    tn.Text = layer.Dataset.Caption;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.Checked = layer.Visible;
                    layerManagerNode.Nodes.Insert(0, tn);
                }
                if (layer != null) newlayername = layer.Caption;
            }

            return obj;
        }

        
      
        /// <summary>
        /// Rebuilds the first root node of layerTree from the globe's DataManager. It makes one
        /// node per data source and one child per dataset, all ticked, with the engine object in
        /// Tag. It assumes layerTree already has at least one root node.
        /// </summary>
        private void RefreshDataTree()
        {
            layerTree.Nodes[0].Nodes.Clear();
            int dscCount = globeControl1.Globe.DataManager.DataSourceCount;
            int i = 0;
            for (i = 0; i < dscCount; i++)
            {
                GSODataSource dsc = globeControl1.Globe.DataManager[i];
                TreeNode tnRoot = new TreeNode();
                tnRoot.Text = dsc.Name;
                tnRoot.ImageIndex = 0;
                tnRoot.SelectedImageIndex = 0;
                tnRoot.Checked = true;
                tnRoot.Tag = dsc;
                int dsCount = dsc.DatasetCount;
                for (int j = 0; j < dsCount; j++)
                {
                    GSODataset ds = dsc[j];
                    TreeNode tn = new TreeNode();
                    tn.Text = ds.Name;
                    tn.ImageIndex = 0;
                    tn.SelectedImageIndex = 0;
                    tn.Checked = true;
                    tn.Tag = ds;
                    tnRoot.Nodes.Add(tn);

                }
                layerTree.Nodes[0].Nodes.Add(tnRoot);
            }
        }
     
        /// <summary>
        /// Opens the SQL query form for pipeline layers that have attribute fields. First it
        /// unbinds dataGridViewX1 and resets the record count label, so no stale results stay
        /// visible.
        /// </summary>
        private void buttonItem107_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem107.Text);
            if (this.dataGridViewX1.DataSource != null)
            {
                this.dataGridViewX1.DataSource = null;
                toolStripNumbers.Text = (m_CurrentQueryLayer + "|| 共有：0 条记录 || ");
            }
            List<string> layerNames = new List<string>();
            foreach (TreeNode treeNode in layerTree.Nodes)
            {
                // Only the top-level node with this exact text is searched. Child tags must turn
                // into a "prefix|caption" string, and the part after the first '|' is taken as the
                // layer caption. A tag without '|' would throw.
                if (treeNode.Text == "新添加图层")
                {
                    foreach (TreeNode tn in treeNode.Nodes)
                    {
                        if (tn.Tag.ToString().Split('|')[1].ToString().Contains("管线"))
                        {
                            // HasFields drops layers with no attribute fields, since the query
                            // form works on fields.
                            if (HasFields(tn.Tag.ToString().Split('|')[1].ToString()))
                            {
                                layerNames.Add(tn.Tag.ToString().Split('|')[1].ToString());
                            }
                        }
                    }
                }
            }
            FrmQuerySQL.ShowForm(globeControl1, this.dataGridViewX1, "admin",layerNames);
        }

        /// <summary>
        /// Returns true only when the caption names a layer with a feature dataset that has at
        /// least one field. The dataset is opened first because FieldCount is read from it, and it
        /// is left open.
        /// </summary>
        private bool HasFields(string layerName)
        {
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(layerName);
            if (layer == null)
                return false;
            GSOFeatureLayer featLayer = layer as GSOFeatureLayer;
            GSOFeatureDataset featDataset = layer.Dataset as GSOFeatureDataset;
            if (featDataset == null)
                return false;
            featDataset.Open();
            if (featDataset.FieldCount > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns all features of the named layer, or only those inside the polygon when one is
        /// given. It returns null if no layer has that caption. Each call records the feature count
        /// in workWellLen under the layer caption.
        /// </summary>
        private GSOFeatures Intersect_PointLayer(GSOGeoPolygon3D polygon, string pointLayerName)
        {
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pointLayerName);
            if (layer == null)
                return null;
            GSOFeatureLayer featLayer = layer as GSOFeatureLayer;
            GSOFeatureDataset featDataset = layer.Dataset as GSOFeatureDataset;
            GSOFeatures feats;
            if (polygon == null)
            {
                feats = layer.GetAllFeatures();
            }
            else
            {
                feats = layer.FindFeaturesInPolygon(polygon, false);
            }
            workWellLen.Add(pointLayerName, feats.Length);

            return feats;
        }

        /// <summary>
        /// Switches the collision analysis to drawing mode. Highlights are cleared first because
        /// clearFeatureHighLight turns freehand drawing back to the arrow. If it ran after the
        /// Action was set, it would cancel the drawing just started. trackflag "collision" marks
        /// what the drawn polygon is for, and the reset handlers set it back to empty.
        /// </summary>
        private void checkBoxX3_CheckedChanged(object sender, EventArgs e)
        {
            clearFeatureHighLight();
            if (checkBoxX3.Checked)
            {
                comboBoxEx2.SelectedItem = null;
                //radioButton选择地下管线            
                globeControl1.Globe.ClearAnalysis();
                layerTemp.RemoveAllFeature();
                globeControl1.Refresh();
                comboBoxEx2.Enabled = false;
                dataGridViewX4.Rows.Clear();
                dataGridViewX5.Rows.Clear();
                trackflag = "collision";
                globeControl1.Globe.Action = EnumAction3D.ActDrawFreehandPolygon;
            }
            else
            {
                comboBoxEx2.Enabled = true;
            }
        }

        /// <summary>
        /// The layer combo is enabled exactly when this box is ticked. Ticking it cancels any
        /// pending drawing and clears the grids and selection. Ticking or unticking always clears
        /// analysis results and temporary features.
        /// </summary>
        private void checkBoxX4_CheckedChanged(object sender, EventArgs e)
        {
            clearFeatureHighLight();
            comboBoxEx2.Enabled = checkBoxX4.Checked;
            if (checkBoxX4.Checked)
            {
                globeControl1.Globe.Action = EnumAction3D.ActArrow;
                trackflag = "";
                dataGridViewX4.Rows.Clear();
                dataGridViewX5.Rows.Clear();
                comboBoxEx2.SelectedIndex = -1;
            }
            globeControl1.Globe.ClearAnalysis();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }

        /// <summary>
        /// Lists every feature of the chosen layer in dataGridViewX4, one row per feature with the
        /// layer caption and feature name. Resets set the index to -1, which this handler ignores.
        /// </summary>
        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxEx2.SelectedIndex > -1)
            {
                listBox2.Items.Clear();
                dataGridViewX4.Rows.Clear();
                dataGridViewX5.Rows.Clear();

                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxEx2.SelectedItem.ToString());
                if (layer == null)
                    return;

                GSOFeatureLayer featLayer = layer as GSOFeatureLayer;
                GSOFeatureDataset featSet = featLayer.Dataset as GSOFeatureDataset;
                GSOFeatures feats = featLayer.GetAllFeatures();
                for (int i = 0; i < feats.Length; i++)
                {
                    int row = dataGridViewX4.Rows.Add();
                    dataGridViewX4.Rows[row].Cells[0].Value = comboBoxEx2.SelectedItem.ToString();
                    dataGridViewX4.Rows[row].Cells[1].Value = feats[i].Name;
                }
            }
        }

        /// <summary>
        /// 清除Feature的高亮显示
        /// </summary>
        private void clearFeatureHighLight()
        {
            // Every feature layer on globeControl1 loses its highlight and any line arrows.
            // SetModified marks the geometry changed so the style edit is redrawn.
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers[i];
                if (layer is GSOFeatureLayer)
                {
                    GSOFeatures feats = layer.GetAllFeatures();
                    for (int j = 0; j < feats.Length; j++)
                    {
                        GSOFeature feat = feats[j];
                        feat.HighLight = false;
                        GSOLineStyle3D lineStyle = feat.Geometry.Style as GSOLineStyle3D;
                        if (lineStyle != null)
                        {
                            lineStyle.ArrowVisible = false;
                            feat.Geometry.SetModified(true);
                        }
                    }
                }
            }
            // The second globe only has its highlight flags cleared. Its line styles are left as
            // they are.
            for (int i = 0; i < globeControl2.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl2.Globe.Layers[i];
                if (layer is GSOFeatureLayer)
                {
                    GSOFeatures feats = layer.GetAllFeatures();
                    for (int j = 0; j < feats.Length; j++)
                    {
                        GSOFeature feat = feats[j];
                        feat.HighLight = false;
                    }
                }
            }
            // A pending freehand polygon is cancelled, so callers that want drawing must set the
            // Action again after this call.
            if (globeControl1.Globe.Action == EnumAction3D.ActDrawFreehandPolygon)
            {
                globeControl1.Globe.Action = EnumAction3D.ActArrow;
            }
        }
        /// <summary>
        /// Resets the collision panel. It cancels drawing, clears its boxes, combo, grids, list and
        /// temporary features, and disables the combo until checkBoxX4 is ticked again.
        /// </summary>
        private void buttonX8_Click(object sender, EventArgs e)
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.ActArrow;          
            checkBoxX3.Checked = false;
            checkBoxX4.Checked = false;
            comboBoxEx2.SelectedIndex = -1;
            comboBoxEx2.Enabled = false;
            dataGridViewX4.Rows.Clear();
            dataGridViewX5.Rows.Clear();
            listBox2.Items.Clear();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }

        /// <summary>
        /// Exports dataGridViewX5 and appends listBox2's items to the title line.
        /// </summary>
        private void buttonX6_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewX5.Rows.Count > 0)
            {
                ExportExcel("碰撞分析", this.dataGridViewX5, this.listBox2);
            }
            else
            {
                MessageBox.Show("表格内容为空！", "提示");
            }
        }
        /// <summary>
        /// Opens the CAD export dialog modally for globeControl1 and the names in
        /// m_PipelineLayerNames.
        /// </summary>
        private void btnExportCAD_Click(object sender, EventArgs e)
        {
            FrmExportCADS f = new FrmExportCADS(this.globeControl1, m_PipelineLayerNames);
            f.ShowDialog();
        }

        /// <summary>
        /// After the settings dialog closes with OK, the data source it stored in
        /// FrmDatabaseParaSetting.ds is copied into ds. IsCloseSaved is set to false only when that
        /// source is not null.
        /// </summary>
        private void ConnectDB(object sender, EventArgs e)
        {
            FrmDatabaseParaSetting f = new FrmDatabaseParaSetting(globeControl1);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ds = FrmDatabaseParaSetting.ds;
                if (ds != null)
                {
                    ds.IsCloseSaved = false;
                }
            }
        }

        /// <summary>
        /// Opens the data validation form modally for globeControl1.
        /// </summary>
        private void buttonItem80_Click(object sender, EventArgs e)
        {
            FrmValiData p = new FrmValiData(globeControl1);
            p.ShowDialog();
        }

    }
}
