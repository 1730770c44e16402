/*
 * Event handlers of the main form that drive editing on the globe, export of pipeline layers,
 * import of data and plot redline files, and the redline check that measures how far pipelines
 * reach into selected plots. Import handlers add each file as a globe layer, store its caption in
 * redlinelayername and the layer in layerRedRegion, style it red, and fly the camera to it. The
 * check handler treats each selected feature as a plot outline, searches a fixed set of pipeline
 * layers and their accessory layers inside it, and builds one table row per layer with intrusion
 * area, length and counts. It clears and then fills the shared lineStruct and featsList lists,
 * sets redSH, and hands the table to AddDatagridView.
 */
using HandPiesSM;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using Common;
using DevComponents.DotNetBar;
using GSBalloonExDotNet;
using GSGlobeDotNet;
using GSToolTipDotNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using Windows.Logging;
using BtnControl;
using ZedGraph;
using DevComponents.WinForms.Input;
using WHC.Pager.WinControl;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// Logs the button text under the current user, then switches the globe to point drawing;
        /// no point is created here, only the globe's action mode changes.
        /// </summary>
        private void buttonItemBJ5_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ5.Text);
            this.globeControl1.Globe.Action = EnumAction3D.DrawPoint;
        }

        /// <summary>
        /// Same logging pattern as the point tool, but switches the globe to the DrawLine3 action.
        /// </summary>
        private void buttonItemBJ6_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ6.Text);
            this.globeControl1.Globe.Action = EnumAction3D.DrawLine3;
        }

        /// <summary>
        /// Switches the globe to the DrawPolyline3 action after logging the click.
        /// </summary>
        private void buttonItemBJ7_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ7.Text);
            this.globeControl1.Globe.Action = EnumAction3D.DrawPolyline3;
        }

        /// <summary>
        /// Switches the globe to node editing, the mode in which existing geometry vertices are
        /// edited.
        /// </summary>
        private void buttonItemBJ8_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ8.Text);
            this.globeControl1.Globe.Action = EnumAction3D.NodeEdit;
        }

        /// <summary>
        /// Joins selected pipelines through InsertJointPipeline(false); the selection count is
        /// checked first so the globe call only runs with two or more selected objects.
        /// </summary>
        private void buttonItemBJ9_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ9.Text);
            // With zero or one selected object, a warning is shown and the handler returns before
            // touching the globe.
            if (this.globeControl1.Globe.SelObjectCount < 2)
            {
                MessageBox.Show("对不起，请至少选中2个对象！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            this.globeControl1.Globe.InsertJointPipeline(false);
        }

        /// <summary>
        /// Steps back through the globe's edit history, which includes the deletions that
        /// buttonItemBJ13_Click records with AddToEditHistroy.
        /// </summary>
        private void buttonItemBJ11_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ11.Text);
            this.globeControl1.Globe.UnDoEdit();
        }

        /// <summary>
        /// Steps forward again through the same edit history that buttonItemBJ11_Click walks back.
        /// </summary>
        private void buttonItemBJ12_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ12.Text);
            this.globeControl1.Globe.ReDoEdit();
        }

        /// <summary>
        /// Collects layer names for the CAD export dialog from five name lists, leaving out seven
        /// fixed pipeline names, and opens FrmExportCADS with them.
        /// </summary>
        private void buttonItemBJ10_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ10_1.Text);

            List<string> dwgLayers = new List<string>(); //管线、阀门、管井、管件

            // Only m_PipelineLayerNames is filtered; a name in the excluded set still gets into
            // the list if it also appears in one of the other four lists.
            for (int i = 0; i < m_PipelineLayerNames.Count; i++)
            {
                // A name matching any of the seven listed strings is skipped; every other pipeline
                // name passes on to the duplicate check.
                if (m_PipelineLayerNames[i] != "移动"&&m_PipelineLayerNames[i]!="联通"&&m_PipelineLayerNames[i]!="电信"&&
                    m_PipelineLayerNames[i]!="共通"&&m_PipelineLayerNames[i]!="有线电视"&&m_PipelineLayerNames[i]!="交通信号"&&
                    m_PipelineLayerNames[i]!="供电")
                {
                    if (!dwgLayers.Contains(m_PipelineLayerNames[i]))
                    {
                        dwgLayers.Add(m_PipelineLayerNames[i]);
                    }
                }
            }
            // Duplicates are skipped, so each name appears once, at the position where it first
            // occurred. The order is pipeline names, then valveLayerNames, workwellLayerNames,
            // instrumenLayerNames and pipefittingLayerNames.
            for (int i = 0; i < valveLayerNames.Count; i++)
            {
                if (!dwgLayers.Contains(valveLayerNames[i]))
                {
                    dwgLayers.Add(valveLayerNames[i]);
                }
            }
            for (int i = 0; i < workwellLayerNames.Count; i++)
            {
                if (!dwgLayers.Contains(workwellLayerNames[i]))
                {
                    dwgLayers.Add(workwellLayerNames[i]);
                }
            }
            for (int i = 0; i < instrumenLayerNames.Count; i++)
            {
                if (!dwgLayers.Contains(instrumenLayerNames[i]))
                {
                    dwgLayers.Add(instrumenLayerNames[i]);
                }
            }
            for (int i = 0; i < pipefittingLayerNames.Count; i++)
            {
                if (!dwgLayers.Contains(pipefittingLayerNames[i]))
                {
                    dwgLayers.Add(pipefittingLayerNames[i]);
                }
            }

            // The dialog is modal, so the handler blocks until the export form closes.
            FrmExportCADS frmExportCADS = new FrmExportCADS(this.globeControl1, dwgLayers);
            frmExportCADS.ShowDialog();
        }

        /// <summary>
        /// Builds the list for the vector export dialog from the same five lists as the CAD export,
        /// but without excluding any pipeline name, then opens FrmExportVector modally.
        /// </summary>
        private void buttonItemBJ10_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ10_2.Text);

            List<string> vectorLayers = new List<string>();

            // Contains-based de-duplication keeps the first position of each name; for example, a
            // name present in both m_PipelineLayerNames and valveLayerNames appears once, among
            // the pipeline names.
            for (int i = 0; i < m_PipelineLayerNames.Count; i++)
            {
                if (!vectorLayers.Contains(m_PipelineLayerNames[i]))
                {
                    vectorLayers.Add(m_PipelineLayerNames[i]);
                }
            }
            for (int i = 0; i < valveLayerNames.Count; i++)
            {
                if (!vectorLayers.Contains(valveLayerNames[i]))
                {
                    vectorLayers.Add(valveLayerNames[i]);
                }
            }
            for (int i = 0; i < workwellLayerNames.Count; i++)
            {
                if (!vectorLayers.Contains(workwellLayerNames[i]))
                {
                    vectorLayers.Add(workwellLayerNames[i]);
                }
            }
            for (int i = 0; i < instrumenLayerNames.Count; i++)
            {
                if (!vectorLayers.Contains(instrumenLayerNames[i]))
                {
                    vectorLayers.Add(instrumenLayerNames[i]);
                }
            }
            for (int i = 0; i < pipefittingLayerNames.Count; i++)
            {
                if (!vectorLayers.Contains(pipefittingLayerNames[i]))
                {
                    vectorLayers.Add(pipefittingLayerNames[i]);
                }
            }

            FrmExportVector frmExportVector = new FrmExportVector(this.globeControl1, vectorLayers);
            frmExportVector.ShowDialog();
        }

        /// <summary>
        /// Deletes every currently selected feature, records each deletion for undo, reports the
        /// result and then clears the globe's action mode.
        /// </summary>
        private void buttonItemBJ13_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ13.Text);
            if (this.globeControl1.Globe.SelObjectCount > 0)
            {
                // Each pass reads the selection slot at index i through GetSelectObject, which
                // returns both the feature and the layer that holds it.
                for (int i = 0; i < this.globeControl1.Globe.SelObjectCount; i++)
                {
                    GSOFeature gSOFeature = null;
                    GSOLayer gSOLayer = null;
                    this.globeControl1.Globe.GetSelectObject(i, out gSOFeature, out gSOLayer);
                    if (gSOFeature != null)
                    {
                        // The feature is deleted before it is recorded, and the view is refreshed
                        // after each deletion rather than once at the end.
                        gSOFeature.Delete();
                        if (gSOLayer != null)
                        {
                            // Only deletions whose owning layer is known enter the edit history,
                            // so only those can be reversed by the undo button.
                            this.globeControl1.Globe.AddToEditHistroy(gSOLayer, gSOFeature, EnumEditType.DEL);
                        }
                        this.globeControl1.Refresh();
                    }
                }
                MessageBox.Show("删除成功！", "提示");
            }
            else
            {
                // With nothing selected, only a prompt is shown and no feature is touched.
                MessageBox.Show("请选中要删除的模型！", "提示");
            }
            // Runs in both branches, leaving the globe with no active drawing or editing action.
            this.globeControl1.Globe.Action = EnumAction3D.NULL;
        }

        /// <summary>
        /// Imports one or more plot redline files as globe layers, styles the last one red, and
        /// moves the camera and ground transparency so the lines stand out.
        /// </summary>
        private void buttonItemHX1_1_Click(object sender, EventArgs e)
        {
            string sfileName = "";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter =
                "矢量数据(*.shp)|*.shp|矢量数据(*.lgd)|*.lgd|CAD数据(*.dxf)|*.dxf|全部支持格式(*.lgd,*.shp,*.dxf)|*.lgd;*.shp;*.dxf;";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // FileName is the first chosen file, so the projection file handling below depends
                // only on that file's extension even when several files are chosen.
                string filename = dlg.FileName;
                string file = Path.GetFileName(filename);
                // IndexOf matches ".dxf" anywhere in the name, not only as the extension.
                if (file.IndexOf(".dxf") != -1)
                {
                    // A dxf file gets a sibling .lprj file with the same base name, copied from
                    // the lprj folder under the startup path, but only when no such file exists
                    // yet.
                    string sSrc = Path.GetDirectoryName(filename) + "\\" + Path.GetFileNameWithoutExtension(filename) + ".lprj";
                    FileInfo finfo = new FileInfo(sSrc);
                    FileInfo finfoSrc = new FileInfo(Application.StartupPath + "\\lprj\\sz.lprj");
                    if (!finfo.Exists)
                    {
                        finfoSrc.CopyTo(sSrc, true);
                    }
                }
                else if (file.IndexOf(".shp") != -1)
                {
                    // A shp file gets a sibling .prj copied from the startup path's lprj folder;
                    // CopyTo is called with overwrite set, so an existing .prj next to the file is
                    // replaced.
                    string sSHP = Path.GetDirectoryName(filename) + "\\" + Path.GetFileNameWithoutExtension(filename) + ".prj";
                    FileInfo finfoSHP = new FileInfo(sSHP);
                    FileInfo finfoSHPSrc = new FileInfo(Application.StartupPath + "\\lprj\\sz.prj");
                    finfoSHPSrc.CopyTo(sSHP, true);
                }
                for (int i = 0; i < dlg.FileNames.Length; i++)
                {
                    String strCaption = dlg.FileNames[i];
                    sfileName = strCaption;
                    // Layers.Add loads the file by path; a null result skips the node and clamping
                    // steps for that file.
                    GSOLayer newLayer1 = globeControl1.Globe.Layers.Add(strCaption);
                    if (newLayer1 != null)
                    {
                        // These two fields are overwritten for each loaded file, so after the loop
                        // they refer to the last file that loaded.
                        redlinelayername = newLayer1.Caption;
                        layerRedRegion = newLayer1;
                        GSODataset newLayerDataset = newLayer1.Dataset;
                        // Both calls pass the same dataset and caption.
                        CheckDatasetGeoReference(newLayer1.Dataset, strCaption);
                        CheckDatasetGeoReference(newLayer1.Dataset, strCaption);

                        TreeNode newNode = new TreeNode();
                        newNode.Tag = newLayer1;
                        newNode.Text = newLayer1.Dataset.Caption;
                        newNode.ImageIndex = 0;
                        newNode.SelectedImageIndex = 0;
                        newNode.Checked = newLayer1.Visible;
                        //Add to layerManagerNode
                        layerManagerNode.Nodes.Insert(0, newNode);

                        // GetAllFeatures is evaluated on each pass of the loop condition; each
                        // non-null feature from GetAt is set to ClampToGround so the red lines sit
                        // on the terrain.
                        for (int r = 0; r < newLayer1.GetAllFeatures().Length; r++)
                        {
                            GSOFeature feat = newLayer1.GetAt(r);

                            if (feat != null)
                                feat.Geometry.AltitudeMode = EnumAltitudeMode.ClampToGround;
                        }
                    }

                    layerManagerNode.Expand();
                    // The lookup uses the caption saved from the last layer that loaded, which may
                    // come from an earlier file or an earlier import when the current file did not
                    // load.
                    GSOLayer redlineLayer = globeControl1.Globe.Layers.GetLayerByCaption(redlinelayername);
                    //表示管线的颜色修改
                    GSOSimpleLineStyle3D poistyle1 = new GSOSimpleLineStyle3D();
                    poistyle1.LineColor = Color.Red;
                    poistyle1.LineWidth = 5.0;

                    // The red 5.0-width line style is assigned to the whole layer, not to
                    // individual features.
                    redlineLayer.Style = poistyle1;

                    if (redlinelayername != "")
                    {
                        GSOFeatures feas = redlineLayer.GetAllFeatures();
                        GSORect2d rect = redlineLayer.LatLonBounds;
                        GSOPoint2d pos = rect.Center;
                        // The camera jumps to the center of the layer's latitude/longitude bounds
                        // at 500 relative to the ground.
                        this.globeControl1.Globe.JumpToPosition(new GSOPoint3d(pos.X, pos.Y, 0.0), EnumAltitudeMode.RelativeToGround, 500);
                        // Both sliders are set to 50 so ground opacity becomes 100 - 50 = 50; the
                        // road layer found by roadLayerName gets the same value.
                        sliderGroundTransSet1.Value = 50;
                        sliderItem1.Value = 50;
                        globeControl1.Globe.GroundOpaque = 100 - sliderGroundTransSet1.Value;
                        newLayer1 = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
                        if (newLayer1 != null)
                        {
                            newLayer1.Opaque = 100 - sliderGroundTransSet1.Value;
                        }
                        // Calls MoveTo with index 0 and the last index of the layer collection,
                        // then refreshes the view.
                        globeControl1.Globe.Layers.MoveTo(0, globeControl1.Globe.Layers.Count - 1);
                        globeControl1.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the redline check: every selected feature is treated as a plot outline, and each
        /// pipeline layer found by a fixed caption is measured against it, producing one table row
        /// per plot and layer with a nonzero result.
        /// </summary>
        private void buttonItemHX2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemHX2.Text);
            // Shared results from any earlier run are cleared first; redSH is set to true here and
            // reset to false in the catch below.
            featsList.Clear();
            redSH = true;
            if (lineStruct.Count != 0)
                lineStruct.Clear();
            // Up to fifteen pipeline layers are collected by fixed caption; captions with no
            // loaded layer are skipped, and the order of these lookups is the order of rows for
            // each plot.
            List<GSOLayer> layerCaptionListLine = new List<GSOLayer>();
            GSOLayer pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("污水管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("雨水管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("给水管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("天然气管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("电信管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("移动管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("联通管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("网通管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("共通管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("电通管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("供电管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("有线电视管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("监控管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("交通信号管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }
            pipeLayer = globeControl1.Globe.Layers.GetLayerByCaption("路灯管线");
            if (pipeLayer != null)
            {
                layerCaptionListLine.Add(pipeLayer);
            }


            // The six columns are plot number, pipeline type, intruded area, intruded length,
            // count of intruding pipelines and count of accessories.
            System.Data.DataTable dt = new System.Data.DataTable();

            dt.Columns.Add("红线编号");
            dt.Columns.Add("管线类型");
            dt.Columns.Add("侵占面积\\m³");
            dt.Columns.Add("侵入长度\\m");
            dt.Columns.Add("侵入管线数量");
            dt.Columns.Add("侵入附属物个数");
            // The selection is checked only after the shared lists are cleared, so a run with
            // nothing selected still empties lineStruct and featsList.
            if (globeControl1.Globe.SelObjectCount < 1)
            {
                MessageBox.Show("请选择地块红线", "提示");
                return;
            }

            GSOFeatures redRegions2 = new GSOFeatures();

            // Features are taken from every selected object regardless of the layer they belong
            // to; any selected feature counts as a plot.
            for (int r = 0; r < globeControl1.Globe.SelObjectCount; r++)
            {
                GSOFeature redFeature = null;
                GSOLayer newlyer = null;
                this.globeControl1.Globe.GetSelectObject(r, out redFeature, out newlyer);
                redRegions2.Add(redFeature);
            }


            for (int i = 0; i < redRegions2.Length; i++)
            {
                try
                {
                    // Only the first part of the selected polyline becomes the polygon ring; if
                    // the geometry is not a polyline the cast yields null, indexing throws, and
                    // the catch handles this plot before the loop moves on.
                    GSOGeoPolyline3D line3D = redRegions2[i].Geometry as GSOGeoPolyline3D;
                    GSOGeoPolygon3D region3D = new GSOGeoPolygon3D();

                    /*为了解决可能存在红线编号相同的问题，统计算法不以红线编号为标识，而采用红线对象为处理*/
                    region3D.AddPart(line3D[0]);
                    // The clip calls below need a feature, so the polygon is wrapped in one.
                    GSOFeature RedfeatureRegion = new GSOFeature();
                    RedfeatureRegion.Geometry = region3D;

                    for (int j = 0; j < layerCaptionListLine.Count; j++)
                    {
                        //管线侵占情况查询(先统计附属物数量，从而进行去重操作）

                        GSOFeatures fsAnnots = null;
                        GSOLayer layerAnnot = null;
                        GSOLayer layerEdit2 = layerCaptionListLine[j];
                        // The accessory layer is found by appending the 附属物 suffix to the pipeline
                        // layer's caption.
                        layerAnnot = globeControl1.Globe.Layers.GetLayerByCaption(layerEdit2.Caption + "附属物");
                        if (layerAnnot != null)
                        {
                            // Accessories found inside the plot are kept in featsList, one entry
                            // per plot and layer with at least one hit; fsAnnots stays null when
                            // the accessory layer is missing, giving 0 in the last column.
                            fsAnnots = layerAnnot.FindFeaturesInPolygon(region3D, false);
                            if (fsAnnots.Length != 0)
                            {
                                featsList.Add(fsAnnots);

                            }
                        }
                        LineStruct lines = new LineStruct();
                        if (layerEdit2 != null)
                        {
                            //首先选择与红线相交的线段，然后再计算侵占长度/面积
                            GSOFeatures geos11 = layerEdit2.FindFeaturesInPolygon(region3D, false);
                            GSOFeatures geosCrosses = layerEdit2.FindFeaturesInPolygon(region3D, true);
                            // Both sets are reduced to one clone per distinct 编号 value, so a pipe
                            // stored more than once is counted once.
                            GSOFeatures new_geos11 = getFeaturesByFilter(geos11, "编号");
                            GSOFeatures new_geosCrosses = getFeaturesByFilter(geosCrosses, "编号");
                            // Each distinct pipe adds an entry naming the layer, the pipe's 编号 and
                            // the plot's Name; these entries feed the pipeline count in column 4.
                            for (int k = 0; k < new_geos11.Length; k++)
                            {

                                lines.layerName = layerEdit2.Caption;
                                lines.layerCode = new_geos11[k].GetFieldAsString("编号");

                                //                                              红线编号
                                lines.hxName = redRegions2[i].Name;
                                lineStruct.Add(lines);
                            }
                            double lineLength = 0;
                            double lineArea = 0;
                            // The result built from both filtered sets is used only for the area
                            // step, and a null feature or geometry leaves the area at 0.
                            GSOFeature rlt1 = getLineFromGSOFeatures(new_geos11, new_geosCrosses);
                            //  统计侵占面积数据
                            if (rlt1 != null && rlt1.Geometry!=null)
                            {
                                GSOFeatures featsRlt = new GSOFeatures();
                                int outfeatType;
                                // Only a clip result type of 3 is used; the area starts at
                                // double.MaxValue and is lowered to the smallest polygon area
                                // among the results, so results 12.5 and 3.2 give 3.2, while a
                                // result with no polygon leaves double.MaxValue.
                                GSODataEngineUtility.GSLineClipPolygon(rlt1, RedfeatureRegion, out featsRlt, out outfeatType);
                                if (outfeatType==3)
                                {
                                    lineArea = double.MaxValue;
                                    for (int m = 0; m < featsRlt.Length; m++)
                                    {
                                        GSOFeature ft = featsRlt[m];
                                        if (ft.Geometry.Type == EnumGeoType.GeoPolygon3D)
                                        {
                                            GSOGeoPolygon3D polygon3D = ft.Geometry as GSOGeoPolygon3D;
                                            double area = polygon3D.Area;
                                            if (area < lineArea)
                                            {
                                                lineArea = area;
                                            }
                                        }
                                    }
                                    
                                }
                            }


                            //统计侵占长度数据
                            for (int n = 0; n < new_geos11.Length; n++)
                            {
                                GSOFeature feat3 = new_geos11[n];
                                // Only polyline geometries add to the length; other geometry types
                                // and null entries are passed over.
                                if (feat3 != null && feat3.Geometry != null && feat3.Geometry.Type == EnumGeoType.GeoPolyLine3D)
                                {
                                    bool isinsert = false;
                                    // A pipe whose ID is also in the set from the true call counts
                                    // at its full space length without clipping.
                                    for (int t = 0; t < new_geosCrosses.Length; t++)//如果该线段属于相交部分
                                    {
                                        if (feat3.ID == new_geosCrosses[t].ID)
                                        {
                                            isinsert = true;
                                            break;
                                        }
                                    }
                                    if (isinsert)//如果相交，直接统计线段长度
                                    {
                                        GSOGeoPolyline3D line33D = feat3.Geometry as GSOGeoPolyline3D;
                                        // GetSpaceLength is called with false and 6378137, the
                                        // same arguments as the clipped pieces below.
                                        double length1 = line33D.GetSpaceLength(false, 6378137);
                                        lineLength += length1;
                                    }
                                    else//相交则执行线数据裁切，计算线段长度。
                                    {
                                        GSOFeatures featsRlt1 = new GSOFeatures();
                                        int outfeatType1;
                                        // Other pipes are clipped against the plot; result types 0
                                        // and 2 add nothing, and type 1 adds the length of every
                                        // polyline piece.
                                        GSODataEngineUtility.GSPolygonClipLine(feat3, RedfeatureRegion, out featsRlt1, out outfeatType1);
                                        if (outfeatType1==0)
                                        {
                                            continue;
                                        }

                                        //剔除超出的范围
                                        if (outfeatType1==2)
                                        {
                                            continue;
                                        }
                                        if (outfeatType1==1)
                                        {
                                            // With pieces of 4.0 and 2.5 in length, the plot gains
                                            // 6.5 from this pipe.
                                            for (int m = 0; m < featsRlt1.Length; m++)
                                            {
                                                GSOFeature feature = featsRlt1[m];
                                                if (feature != null && feature.Geometry != null && feature.Geometry.Type == EnumGeoType.GeoPolyLine3D)
                                                {
                                                    GSOGeoPolyline3D lien3d = feature.Geometry as GSOGeoPolyline3D;
                                                    //统计已长度
                                                    double m_length = lien3d.GetSpaceLength(false, 6378137);
                                                    //统计管线侵占长度
                                                    lineLength += m_length;
                                                }
                                            }
                                        }
                                        
                                    }

                                }
                            }

                            // A row is written only when the area or the length is nonzero, so a
                            // layer with hits but zero measures yields no row.
                            if (lineArea != 0 || lineLength != 0)
                            {
                                int num = 0;
                                // The count covers every lineStruct entry with this layer caption
                                // and this plot Name; for example, three distinct 编号 values
                                // recorded for this pair give 3.
                                for (int b = 0; b < lineStruct.Count; b++)
                                {
                                    if (lineStruct[b].layerName == layerEdit2.Caption && lineStruct[b].hxName == redRegions2[i].Name)
                                        num++;
                                }


                                DataRow row = dt.NewRow();
                                row[0] = redRegions2[i].Name;//红线
                                row[1] = layerEdit2.Caption;//管线类型
                                // Area and length are written as text with three decimals, so 6.5
                                // becomes "6.500".
                                row[2] = (lineArea).ToString("0.000"); //侵占面积
                                row[3] = lineLength.ToString("0.000");//侵占长度
                                row[4] = num;//侵入管线个数
                                row[5] = fsAnnots != null ? fsAnnots.Length : 0;//侵入附属物统计
                                dt.Rows.Add(row);

                            }
                        }
                    }

                    // This is checked after each plot. When no row exists after the last plot, the
                    // grid is cleared and the method returns.
                    if (dt.Rows.Count == 0 && i == redRegions2.Length - 1)
                    {
                        MessageBox.Show("没有侵入地块红线的管线数据！", "提示");
                        dataGridViewX1.DataSource = null;
                        panelOfTable.Visible = false;
                        return;
                    }
                    // Called after each plot, so the grid is rebound to the growing table each
                    // time and ends showing rows from every plot.
                    AddDatagridView(dt);
                }
                catch (Exception ex)//红线未导入的错误
                {
                    redSH = false;
                    LogError.PublishError(ex);
                    MessageBox.Show("没有红线数据，请先导入地块红线！", "提示");
                }
            }
        }

        /// <summary>
        /// Shows the check results in the bottom panel; a null or empty table changes nothing, so
        /// the grid keeps whatever it showed before.
        /// </summary>
        private void AddDatagridView(System.Data.DataTable table)
        {
            if (table != null && table.Rows.Count > 0)
            {
                // Binding the table directly means its column names become the grid headers.
                dataGridViewX1.DataSource = table;
                panelOfTable.Visible = true;
                panelOfTable.Height = 200;

                toolStripNumbers.Text = "红线审核";
                // The status text reports the row count, for example " 共有：4条" for four rows.
                toolStripFeatureLength.Text = " 共有：" + table.Rows.Count + "条";

                toolStripDropDownButton3.Visible = true;

            }
        }

        //按字段值去重，返回字段值互不相同的要素副本
        private GSOFeatures getFeaturesByFilter(GSOFeatures features, string fieldName)
        {
            // A null input returns null; an empty input returns an empty collection.
            if (features == null)
                return null;


            GSOFeatures feat = new GSOFeatures();
            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature f = features[i];
                // Values are compared after ToString and Trim with ordinal, case-sensitive Equals;
                // for values "A ", "B", "A" the first two are kept and the third matches "A".
                string fvalue = f.GetValue(fieldName).ToString().Trim();
                bool IsStance = false;
                // Scanning the kept list backward or forward gives the same result, since any
                // match ends the search; the whole check takes time proportional to the square of
                // the input size.
                for (int j = feat.Length - 1; j >= 0; j--)
                {
                    GSOFeature featValue = feat[j];
                    string featTxt = featValue.GetValue(fieldName).ToString().Trim();
                    if (fvalue.Equals(featTxt))
                    {
                        IsStance = true;
                        break;
                    }
                }
                if (IsStance == false)
                {
                    // Clones are added, so the returned features are separate objects from those
                    // the layer query returned.
                    feat.Add(f.Clone());
                }
            }

            return feat;

        }

        /// <summary>
        /// Maps the slider to opacity as 100 minus its value, so 30 gives 70, and applies it to the
        /// ground and road layer of the first globe and to the ground and 180fd layer of the
        /// second.
        /// </summary>
        private void sliderItem2_ValueChanged(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, sliderItem2.Text);
            this.globeControl1.Globe.GroundOpaque = 100 - sliderItem2.Value;
            GSOLayer gSOLayer = this.globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
            if (gSOLayer != null)
            {
                gSOLayer.Opaque = 100 - sliderItem2.Value;
            }
            gSOLayer = this.globeControl2.Globe.Layers.GetLayerByCaption("180fd");
            if (gSOLayer != null)
            {
                gSOLayer.Opaque = 100 - sliderItem2.Value;
            }
            this.globeControl2.Globe.GroundOpaque = 100 - sliderItem2.Value;
            // The raw slider value, not the computed opacity, is kept in optiValue.
            optiValue = sliderItem2.Value;
        }

        /// <summary>
        /// Loads any supported data files through AddLayerData and flies to the layer named by
        /// newlayername.
        /// </summary>
        private void buttonItemSJGL1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL1.Text);
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter =
                "矢量数据(*.shp)|*.shp|栅格数据(*.lrp)|*.lrp|栅格缓存(*.lrc)|*.lrc|KML数据(*.kml)|*.kml|矢量数据(*.lgd)|*.lgd|矢量缓存(*.gft)|*.gft|CAD文件(*.dxf)|*.dxf|全部支持格式(*.lrp,*.tif,*.img,*.lrc,*.kml,*.lgd,*.shp,*.gft,*.dxf)|*.lrp;*.tif;*.img;*.lrc;*.kml;*.lgd;*.shp;*.gft;*.dxf";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filename = dlg.FileName;
                string file = Path.GetFileName(filename);
                // Only dxf gets a projection file here, copied from the startup path's lprj folder
                // when none exists; shp files are loaded without one.
                if (file.IndexOf(".dxf") != -1)
                {
                    string sSrc = Path.GetDirectoryName(filename) + "\\" + Path.GetFileNameWithoutExtension(filename) + ".lprj";
                    FileInfo finfo = new FileInfo(sSrc);
                    FileInfo finfoSrc = new FileInfo(Application.StartupPath + "\\lprj\\sz.lprj");
                    if (!finfo.Exists)
                    {
                        finfoSrc.CopyTo(sSrc, true);
                    }
                }
                for (int i = 0; i < dlg.FileNames.Length; i++)
                {
                    // Every chosen file goes through AddLayerData, unlike the redline import,
                    // which adds layers inline.
                    AddLayerData(dlg.FileNames[i]);
                }
                layerManagerNode.Expand();
                // The caption comes from newlayername, which this handler does not set itself; the
                // jump below uses that layer's bounds center at 100 relative to the ground.
                GSOLayer gSOLayer = this.globeControl1.Globe.Layers.GetLayerByCaption(newlayername);
                
                if (newlayername != "")
                {
                    
                    GSOFeatures feas = gSOLayer.GetAllFeatures();
                    GSORect2d rect = gSOLayer.LatLonBounds;
                    GSOPoint2d pos = rect.Center;
                    this.globeControl1.Globe.JumpToPosition(new GSOPoint3d(pos.X, pos.Y, 0.0), EnumAltitudeMode.RelativeToGround, 100);
                    globeControl1.Refresh();
                    

                }
            }
        }
   
      
     
        #region 自定义函数
        /// <summary>
        /// Like buttonItemHX1_1_Click, imports redline files and styles and frames them, but also
        /// opens an Oracle data source first and, after each file, passes its features to
        /// RedLineBuilder.batchInsert along with redDt.
        /// </summary>
        private void buttonItemHX1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemHX1.Text);
            // The connection is opened before the file dialog, so it is opened even when the
            // dialog is cancelled; the source string joins DBServer and dbdatabase with a slash.
            GSODataSource ds = globeControl1.Globe.DataManager.OpenOracleDataSource(
              Utility.DBServer.Trim() + "/" + Utility.dbdatabase.Trim(), "", "", Utility.userID, Utility.DBPassword);

            string sfileName = "";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter =
                "矢量数据(*.shp)|*.shp|矢量数据(*.lgd)|*.lgd|CAD数据(*.dxf)|*.dxf|全部支持格式(*.lgd,*.shp,*.dxf)|*.lgd;*.shp;*.dxf;";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string filename = dlg.FileName;
                string file = Path.GetFileName(filename);
                // Only the dxf case creates a projection file here; there is no shp branch in this
                // handler.
                if (file.IndexOf(".dxf") != -1)
                {
                    string sSrc = Path.GetDirectoryName(filename) + "\\" + Path.GetFileNameWithoutExtension(filename) + ".lprj";
                    FileInfo finfo = new FileInfo(sSrc);
                    FileInfo finfoSrc = new FileInfo(Application.StartupPath + "\\lprj\\sz.lprj");
                    if (!finfo.Exists)
                    {
                        finfoSrc.CopyTo(sSrc, true);
                    }
                }
                for (int i = 0; i < dlg.FileNames.Length; i++)
                {
                    String strCaption = dlg.FileNames[i];
                    sfileName = strCaption;
                    GSOLayer newLayer1 = globeControl1.Globe.Layers.Add(strCaption);
                    // fs starts as the new layer's features, or null when the file failed to load.
                    GSOFeatures fs = newLayer1 != null ? newLayer1.GetAllFeatures() : null;
                    if (newLayer1 != null)
                    {
                        redlinelayername = newLayer1.Caption;
                        layerRedRegion = newLayer1;
                        GSODataset newLayerDataset = newLayer1.Dataset;
                        CheckDatasetGeoReference(newLayer1.Dataset, strCaption);
                        CheckDatasetGeoReference(newLayer1.Dataset, strCaption);

                        TreeNode newNode = new TreeNode();
                        newNode.Tag = newLayer1;
                        newNode.Text = newLayer1.Dataset.Caption;
                        newNode.ImageIndex = 0;
                        newNode.SelectedImageIndex = 0;
                        newNode.Checked = newLayer1.Visible;
                        //Add to layerManagerNode
                        layerManagerNode.Nodes.Insert(0, newNode);


                        for (int r = 0; r < newLayer1.GetAllFeatures().Length; r++)
                        {
                            GSOFeature feat = newLayer1.GetAt(r);

                            if (feat != null)
                                feat.Geometry.AltitudeMode = EnumAltitudeMode.ClampToGround;
                        }
                    }

                    layerManagerNode.Expand();
                    GSOLayer redlineLayer = globeControl1.Globe.Layers.GetLayerByCaption(redlinelayername);
                    //表示管线的颜色修改
                    GSOSimpleLineStyle3D poistyle1 = new GSOSimpleLineStyle3D();
                    poistyle1.LineColor = Color.Red;
                    poistyle1.LineWidth = 5.0;

                    redlineLayer.Style = poistyle1;

                    if (redlinelayername != "")
                    {
                        GSOFeatures feas = redlineLayer.GetAllFeatures();
                        // When a redline layer name is set, fs is replaced by the features of the
                        // layer found under that name, which is what batchInsert receives.
                        fs = feas;
                        GSORect2d rect = redlineLayer.LatLonBounds;
                        GSOPoint2d pos = rect.Center;
                        this.globeControl1.Globe.JumpToPosition(new GSOPoint3d(pos.X, pos.Y, 0.0), EnumAltitudeMode.RelativeToGround, 500);
                        sliderGroundTransSet1.Value = 50;
                        sliderItem1.Value = 50;
                        globeControl1.Globe.GroundOpaque = 100 - sliderGroundTransSet1.Value;
                        newLayer1 = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
                        if (newLayer1 != null)
                        {
                            newLayer1.Opaque = 100 - sliderGroundTransSet1.Value;
                        }
                        globeControl1.Globe.Layers.MoveTo(0, globeControl1.Globe.Layers.Count - 1);
                        globeControl1.Refresh();
                    }
                    // batchInsert runs once per chosen file, inside the file loop.
                    IModelBuilder rm = new RedLineBuilder();
                    rm.batchInsert(ds, redDt, fs);
                }
            }

        }
        #endregion 自定义
        /// <summary>
        /// Opens FrmFlyToPosition with both globe controls; Show(this) makes it a non-modal window
        /// owned by the main form.
        /// </summary>
        private void buttonItemLocation_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemLocation.Text);
            FrmFlyToPosition flyToForm = new FrmFlyToPosition(this.globeControl1, this.globeControl2);
            flyToForm.Show(this);
        }
     



        //订阅选项卡MouseDown事件
        private void ribbonTabItem6_MouseDown(object sender, MouseEventArgs e)
        {
            // Prepares the view for redline checking: detaches both render handlers, flies to a
            // fixed position, enables point drawing, hides the second panel and legends, clears
            // data through ClearGZData and shows the 红线 layer; any exception is discarded, leaving
            // earlier steps in effect.
            try
            {
                // Removing a handler that is not attached does nothing in C#, so repeated tab
                // clicks do not fail here.
                globeControl1.BeforeSceneRenderEvent -= globeControl1_BeforeSceneRenderEvent;
                globeControl2.BeforeSceneRenderEvent -= globeControl2_BeforeSceneRenderEvent;
                this.globeControl1.Globe.FlyToPosition(new GSOPoint3d(120.610963, 31.188121, 50), EnumAltitudeMode.RelativeToGround, -4, 50, 800);
                // The fly speed is set after FlyToPosition is called.
                globeControl1.Globe.FlyToPointSpeed = 10000000;
                this.globeControl1.Globe.Action = EnumAction3D.DrawPoint; 
                this.globeControl1.Refresh();
                dataGridViewX1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill ;
                // redSH is set to true as in the redline check handler.
                redSH = true;
                splitContainer1.Panel2Collapsed = true;
                legendSG.Visible = false;
                legendSC.Visible = false;
                ClearGZData();
                 // The layer is found by the fixed caption 红线, not by redlinelayername, so it is
                 // shown only when a layer carries exactly that caption.
                 GSOLayer gSOLayer = this.globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (gSOLayer != null)
                {
                    gSOLayer.Visible = true;
                }

            }
            catch (Exception)
            {
                
            }
        }
    }
}
