/*
 * Event handlers of the main form around a 3D pipeline globe: polling sensor tables for alarm
 * readings, sending a model along a selected line, threshold prompts, dialogs for data
 * preprocessing, city seven-line drawing and review, Oracle import and one-click review,
 * screen-capture export, and the spacing analysis panel. The spacing analysis runs in a fixed
 * order. The user ticks the pipeline or the layer check box, then fills dataGridViewLineList by
 * picking lines or choosing a layer, then starts the analysis. The start handler resets the shared
 * featCount, featLenth, layerTemp and result grid before calling VerticalDistanceAnalysis once per
 * feature. Tool handlers share trackflag and the globe's Action, and the close and clear handlers
 * set them back to empty and None. Intersect_PointLayerByType filters accessory point features by
 * kind and records each count in workWellLen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Web;
using System.Threading;
using System.Drawing;

using Zallavo.Forms;

using DevComponents.DotNetBar;
using GeoScene;
using GeoScene.Data;
using GeoScene.Globe;
using GeoScene.Control;
using GeoScene.Engine;
using GeoScene.System;
using GSBalloonEx;
using WHC.Pager.Entity;
using volumeCalculateAPI;

using GeoScene.Metro;
using GeoScene.Metro.IO;
using StackerLayout = GeoScene.Metro.Layout.StackerLayout;
using System.Drawing.Drawing2D;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// 检测传感器数据
        /// </summary>
        private void checkSensor()
        {
            // Only layers with a positive alarmValue are queried, so a zero or negative threshold
            // turns alarm checks off for that layer.
            if (Utility.sensorMarkerLayers != null)
            {
                for (int i = 0; i < Utility.sensorMarkerLayers.Count; i++)
                {
                    MarkerLayer temp = Utility.sensorMarkerLayers[i];
                    if (temp.alarmValue > 0)
                    {
                        // Backticks inside the database and table names are doubled so neither
                        // name can close its quoted identifier early. The query returns the latest
                        // row per EqtID.
                        string fullName = "`" + (Utility.sensorDatabase ?? "").Replace("`", "``") + "`.`" + (temp.tableName ?? "").Replace("`", "``") + "`";
                        string sql = "select t.* from " + fullName + " t inner join (select EqtID, max(CollectTime) as MaxCollectTime from " + fullName + " group by EqtID) m on t.EqtID = m.EqtID and t.CollectTime = m.MaxCollectTime;";
                        DataTable tables = MySqlHelper.queryDataTable(sql);
                        // A null result and an empty table are both treated as nothing to check
                        // for this layer.
                        if (tables != null && tables.Rows.Count > 0)
                        {
                            for (int j = 0; j < tables.Rows.Count; j++)
                            {
                                // An exception while reading one row, such as a missing column,
                                // drops only that row, and the loop goes on to the next device.
                                try
                                {
                                    string eqtID = tables.Rows[j]["EqtID"].ToString().Trim();
                                    string recordDate = tables.Rows[j]["RecordDate"].ToString().Trim();
                                    string recordTime = tables.Rows[j]["RecordTime"].ToString().Trim();
                                    string collectTime = tables.Rows[j]["CollectTime"].ToString().Trim();
                                    string collectValue = "";
                                    // Rows from the Data_3a table keep their reading in
                                    // InstantValue, and every other table uses CollectValue.
                                    if (temp.tableName == "Data_3a")
                                    {
                                        collectValue =tables.Rows[j]["InstantValue"].ToString().Trim();
                                    }
                                    else
                                    {
                                        collectValue = tables.Rows[j]["CollectValue"].ToString().Trim();
                                    }
                                    int intCollectValue = 0;

                                    // Only whole-number readings are compared: a value such as
                                    // 12.5 fails int.TryParse, so that row raises no alarm.
                                    if (int.TryParse(collectValue, out intCollectValue))
                                    {
                                        // The test is strictly greater than the threshold: with
                                        // alarmValue 50, a reading of 50 stays quiet and 51 raises
                                        // the alarm.
                                        if (intCollectValue > temp.alarmValue)
                                        {
                                            GSOLayer gsoLayer = globeControl1.Globe.Layers.GetLayerByCaption(temp.layerName);
                                            if (gsoLayer != null)
                                            {
                                                // A device is matched to a globe feature when the
                                                // feature's trimmed Description equals the row's
                                                // EqtID. The loop stops at the first match, so each
                                                // alarming row highlights at most one feature and
                                                // publishes at most one alarm message.
                                                for (int k = 0; k < gsoLayer.GetAllFeatures().Length; k++)
                                                {
                                                    GSOFeature gsoFeature = gsoLayer.GetAt(k);
                                                    if (gsoFeature != null && gsoFeature.Description.Trim() == eqtID)
                                                    {
                                                        gsoFeature.HighLight = true;
                                                        globeControl1.Globe.Refresh();
                                                        LogError.PublishAlarmMessage(gsoFeature.Name, eqtID, collectValue, collectTime);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (System.Exception)
                                {
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region tk
        

        /// <summary>
        /// 给三维对象添加模型
        /// </summary>
        private void buttonItem138_Click(object sender, EventArgs e)
        {
            // Builds a route from the selected 2.5D polyline and sends a chosen model along it as
            // a dynamic route feature. A missing selection and a non-polyline selection give the
            // same warning.
            if (globeControl1.Globe.SelectedObject == null)
            {
                MessageBox.Show("请先选择一条线!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GSOFeature gsoFeature = globeControl1.Globe.SelectedObject;
            if (gsoFeature.Geometry==null ||gsoFeature.Geometry.Type != EnumGeometryType.Polyline25D)
            {
                MessageBox.Show("请先选择一条线!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OpenFileDialog op = new OpenFileDialog();
            // The filter holds three description|pattern pairs: both model formats, then .3ds
            // only, then .gcm only.
            op.Filter = "*.gcm;*.3ds|*.gcm;*.3ds|*.3ds|*.3ds|*.gcm|*.gcm";
            if (op.ShowDialog() ==  DialogResult.OK)
            {
                GSOGeoModel gsoGeoModel = new GSOGeoModel();
                gsoGeoModel.FilePath = op.FileName;//加载模型
                GSOGeoDynamicRoute gsoDynamicRoute = new GSOGeoDynamicRoute();//添加模型到线
                gsoDynamicRoute.ActorGeometry = (GSOGeometry)gsoGeoModel; 
                GSORoute gsoRoute = new GSORoute();
                GSOGeoPolyline3D gsoGeoPolyline3D = (GSOGeoPolyline3D)gsoFeature.Geometry;
                // Only the first part of the polyline supplies route points, so any further parts
                // of a multi-part line are not followed.
                for (int i = 0; i < gsoGeoPolyline3D[0].Count; i++)
                {
                    gsoRoute.Add(gsoGeoPolyline3D[0][i]);
                }
                // The route runs once from start to end without looping, at the fixed speed and
                // turn rate set here, and takes its altitude mode from the source line.
                gsoRoute.CircleRoute = false;
                gsoRoute.Speed = 30;
                gsoRoute.RotateSpeed = 50;
                gsoRoute.AltitudeMode = gsoGeoPolyline3D.AltitudeMode;
                gsoDynamicRoute.Route = gsoRoute;

                GSOFeature gsoFeature1 = new GSOFeature();
                // Playback is started on the route geometry, which is then wrapped in a new
                // feature and added to the globe's memory layer before the refresh.
                gsoDynamicRoute.Play();
                gsoFeature1.Geometry = (GSOGeometry)gsoDynamicRoute;
                globeControl1.Globe.MinModelVisibleSize = 0;
                this.globeControl1.Globe.MemoryLayer.AddFeature(gsoFeature1);
                this.globeControl1.Globe.Refresh();
            }
        }
        #endregion

        #region 工具条
        #region 所需工具
        /// <summary>
        /// Undo and redo hand off to the globe's own edit history, and these handlers keep no state
        /// of their own.
        /// </summary>
        private void buttonItem99_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.UnDoEdit();
        }

        private void buttonItem100_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.ReDoEdit();
        }

        /// <summary>
        /// Each of the three threshold handlers rewrites a prompt label from its text box. Text
        /// that is empty or not a number leaves the label showing its previous value. For input
        /// 0.5, this one shows 水平净距小于0.5米的管线有：.
        /// </summary>
        private void textBoxX4_TextChanged(object sender, EventArgs e)
        {
            string shuiping = textBoxX4.Text.Trim();
            if (shuiping != "")
            {
                double shuipingnum = 0;
                bool bl = double.TryParse(shuiping, out shuipingnum);
                if (bl)
                {
                    labelX24.Text = "水平净距小于" + shuipingnum.ToString() + "米的管线有："; 
                }
            }
        }

        /// <summary>
        /// Same pattern as above, driving the vertical clearance prompt in labelX23.
        /// </summary>
        private void textBoxX2_TextChanged(object sender, EventArgs e)
        {
            string shuiping = textBoxX2.Text.Trim();
            if (shuiping != "")
            {
                double shuipingnum = 0;
                bool bl = double.TryParse(shuiping, out shuipingnum);
                if (bl)
                {
                    labelX23.Text = "垂直净距小于" + shuipingnum.ToString() + "米的管线有："; 
                }
            }
        }

        /// <summary>
        /// Also fires when buttonX16_Click resets this box to 1, which sets labelX17 to the 1-metre
        /// cover-depth prompt.
        /// </summary>
        private void textBoxX3_TextChanged(object sender, EventArgs e)
        {
            string shuiping = textBoxX3.Text.Trim();
            if (shuiping != "")
            {
                double shuipingnum = 0;
                bool bl = double.TryParse(shuiping, out shuipingnum);
                if (bl)
                {
                    labelX17.Text = "覆土深度小于" + shuipingnum.ToString() + "米的管线有：";
                }
            }
        }

        /// <summary>
        /// Both sensor query buttons open the same form with the instrument layer names and differ
        /// only in the last argument: 0 here, 1 in the next handler.
        /// </summary>
        private void buttonItemSensor全区域查询_Click(object sender, EventArgs e)
        {
            FrmAccessoriesSensor.ShowForm(globeControl1, instrumenLayerNames, 0);
        }

        private void buttonItemSensor绘制区域查询_Click(object sender, EventArgs e)
        {
            FrmAccessoriesSensor.ShowForm(globeControl1, instrumenLayerNames, 1);
        }
        #endregion

        #region 统计属性查询
        private void buttonX7_Click_1(object sender, EventArgs e)//属性统计关闭
        {
            // Clearing trackflag and the globe action first stops later globe clicks from being
            // treated as input to this tool.
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.None;
            sideBarPanelItem4.Visible = false;
            panel2.Visible = false;
            checkBoxX3.Checked = false;
            checkBoxX4.Checked = false;
            comboBoxEx2.SelectedIndex = -1;
            dataGridViewX4.Rows.Clear();
            dataGridViewX5.Rows.Clear();

            // When buttonItem1 is checked, the side bar returns to panel item 3 instead of being
            // hidden.
            if (buttonItem1.Checked)
            {
                sideBar1.ExpandedPanel = sideBarPanelItem3;
            }
            else
            {
                sideBar1.Visible = false;
            }

            this.Refresh();
        }
        #endregion


        #region 压力统计分析
        private void buttonX16_Click(object sender, EventArgs e)
        {
            // Resets the pressure statistics inputs and grids. Setting textBoxX3 to 1 fires its
            // TextChanged handler, and clearing layerTemp removes drawn analysis graphics before
            // the refresh.
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.None;
            checkBoxX5.Checked = false;
            checkBoxX6.Checked = false;
            comboBoxEx3.SelectedIndex = -1;
            comboBoxEx3.Enabled = false;
            textBoxX3.Text = "1";
            dataGridViewX6.Rows.Clear();
            dataGridViewX7.Rows.Clear();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }
        #endregion
        #endregion


        #region 菜单项
        #region 数据预处理菜单

        private void 数字预处理buttonItem140_Click(object sender, EventArgs e)//数字预处理
        {
            // The shape-file editing dialog opens modally and is owned by the main form.
            FrmEditShapeFile frmEditShp = new FrmEditShapeFile(globeControl1);
            frmEditShp.ShowDialog(this);
        }

        private void 导出矢量buttonItem140_Click(object sender, EventArgs e)
        {
            // Merges the pipeline, valve, work-well, instrument and pipe-fitting layer name lists
            // in that order. A name found in more than one list keeps only its first position, so
            // the export form gets each layer once.
            List<string> layerNames = new List<string>();
            for (int i = 0; i < m_PipelineLayerNames.Count; i++)
            {
                if (!layerNames.Contains(m_PipelineLayerNames[i]))
                {
                    layerNames.Add(m_PipelineLayerNames[i]);
                }
            }

            for (int i = 0; i < valveLayerNames.Count; i++)
            {
                if (!layerNames.Contains(valveLayerNames[i]))
                {
                    layerNames.Add(valveLayerNames[i]);
                }
            }
            for (int i = 0; i < workwellLayerNames.Count; i++)
            {
                if (!layerNames.Contains(workwellLayerNames[i]))
                {
                    layerNames.Add(workwellLayerNames[i]);
                }
            }
            for (int i = 0; i < instrumenLayerNames.Count; i++)
            {
                if (!layerNames.Contains(instrumenLayerNames[i]))
                {
                    layerNames.Add(instrumenLayerNames[i]);
                }
            }
            for (int i = 0; i < pipefittingLayerNames.Count; i++)
            {
                if (!layerNames.Contains(pipefittingLayerNames[i]))
                {
                    layerNames.Add(pipefittingLayerNames[i]);
                }
            }

            FrmExportVector frmExportVector = new FrmExportVector(globeControl1, layerNames);
            frmExportVector.ShowDialog();
        }


        private void 绘制城市七线buttonItem140_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the dialog returns OK. Then the globe switches to line-layer
            // editing, the seven-line flag is set, the tunnel and add-pipeline flags are cleared,
            // and the chosen type and name are stored.
            FrmCitySevenLineType frmCity = new FrmCitySevenLineType();
            if (frmCity.ShowDialog() == DialogResult.OK)
            {
                globeControl1.Globe.Action = EnumAction3D.EditLineLayer;
                m_isDrawCitySevenLine = true;
                m_isDrawTunnel = false;
                m_AddPipeLine = false;
                citySevenLineType = frmCity.citySevenLineType;
                cityServerLineName = frmCity.citySevenLineName;
                // Each of the seven cases looks up the layer whose caption equals the chosen line
                // type and makes it the editable target for new features. A missing layer, or a
                // type outside the seven, leaves the current target layer as it was, while the
                // edit action stays on.
                switch (frmCity.citySevenLineType)
                {
                    case "城市红线":
                        GSOLayer glayer_1 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_1 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_1;
                            glayer_1.Editable = true;
                        }
                        break;
                    case "城市橙线":
                        GSOLayer glayer_2 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_2 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_2;
                            glayer_2.Editable = true;
                        }
                        break;
                    case "城市黄线":
                        GSOLayer glayer_3 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_3 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_3;
                            glayer_3.Editable = true;
                        }
                        break;
                    case "城市绿线":
                        GSOLayer glayer_4 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_4 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_4;
                            glayer_4.Editable = true;
                        }
                        break;
                    case "城市蓝线":
                        GSOLayer glayer_5 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_5 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_5;
                            glayer_5.Editable = true;
                        }
                        break;
                    case "城市紫线":
                        GSOLayer glayer_6 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_6 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_6;
                            glayer_6.Editable = true;
                        }
                        break;
                    case "城市黑线":
                        GSOLayer glayer_7 = globeControl1.Globe.Layers.GetLayerByCaption(frmCity.citySevenLineType);
                        if (glayer_7 != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = glayer_7;
                            glayer_7.Editable = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 等值分析菜单

        private void 七线审核buttonItem141_Click(object sender, EventArgs e)//七线审核
        {
            // The review dialog gets the pipeline layer names as the lines to check.
            FrmCityServerLineAnalysis frm = new FrmCityServerLineAnalysis(globeControl1, this.m_PipelineLayerNames);
            frm.ShowDialog(this);
        }
        #endregion
        #endregion
        #region 间距分析
        //开始间距分析
        private void buttonStartAnalysis_Click(object sender, EventArgs e)
        {
            #region 参数初始化

            // Inputs are checked in this order, and the first failure returns with a message: a
            // selection mode, both thresholds present, then both thresholds parsable as numbers.
            if (!checkBoxSelectPipeline.Checked && !checkBoxSelectLayer.Checked)
            {
                MessageBox.Show("请确定是选择管线还是选择图层！", "提示");
                return;
            }
            if (textBoxVerticalDistance.Text.Trim() == "")
            {
                MessageBox.Show("垂直净距标准不能为空！", "提示");
                return;
            }
            if (textBoxHorizontalDistance.Text.Trim() == "")
            {
                MessageBox.Show("水平净距标准不能为空！", "提示");
                return;
            }
            double verticalDistance = 0;
            if (!double.TryParse(textBoxVerticalDistance.Text.Trim(), out verticalDistance))
            {
                MessageBox.Show("请输入正确的垂直净距标准！", "提示");
                return;
            }
            double horizontalDistance = 0;
            if (!double.TryParse(textBoxHorizontalDistance.Text.Trim(), out horizontalDistance))
            {
                MessageBox.Show("请输入正确的水平净距标准！", "提示");
                return;
            }
            #endregion
            // At least one row must be in the line list. In pipeline mode each row's Tag must hold
            // the feature, while in layer mode the rows only signal that a layer was chosen.
            if (dataGridViewLineList.Rows.Count > 0)
            {
                #region 值归零
                // featCount, featLenth and the result grid are read after the analysis calls to
                // build the summary and the no-result message, so they are emptied first to
                // reflect only this run.
                featCount.Clear();
                featLenth.Clear();
                listBoxStasticsResult.Items.Clear();
                layerTemp.RemoveAllFeature();
                polygonJingJuAnalysises.RemoveAll();
                clearFeatureHighLight();
                dataGridViewAnalysisResult.Rows.Clear();
                m_FeaturesWithBianhao.Clear();
                #endregion
                this.Cursor = Cursors.WaitCursor;
                // If both check boxes are ticked, pipeline mode takes precedence over layer mode.
                if (checkBoxSelectPipeline.Checked)
                {
                    for (int i = 0; i < dataGridViewLineList.Rows.Count; i++)
                    {
                        // Rows whose Tag is not a GSOFeature are skipped. selectState is set to 1
                        // only when at least one analysis call is made.
                        GSOFeature gsoFeature = dataGridViewLineList.Rows[i].Tag as GSOFeature;
                        if (gsoFeature != null)
                        {
                            selectState = 1;
                            this.VerticalDistanceAnalysis("间距分析", gsoFeature, m_PipelineLayerNames, verticalDistance, horizontalDistance);
                        }
                    }
                }
                else if (checkBoxSelectLayer.Checked)
                {
                    // In layer mode the analysis runs over every feature of the chosen layer, not
                    // over the grid rows, which carry only names.
                    if (comboBoxLayer.SelectedItem == null)
                    {
                        MessageBox.Show("请选择一个图层！", "提示");
                        return;
                    }
                    GSOLayer mylayer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxLayer.SelectedItem.ToString());
                    if (mylayer == null)
                        return;
                    GSOFeatureLayer featureLayer = mylayer as GSOFeatureLayer;
                    if (featureLayer == null)
                        return;
                    GSOFeatures gsoFeatures = featureLayer.GetAllFeatures();
                    if (gsoFeatures == null)
                        return;

                    for (int i = 0; i < gsoFeatures.Length; i++)
                    {
                        selectState = 1;
                        this.VerticalDistanceAnalysis("间距分析", gsoFeatures[i], m_PipelineLayerNames, verticalDistance, horizontalDistance);
                    }

                }
                if (featCount.Count > 0)
                {
                    // The summary follows m_PipelineLayerNames order and lists only layers present
                    // in both dictionaries. For example, a layer with 3 features totalling 125.4 m
                    // appears as its name followed by :3条，共125.40米.
                    for (int i = 0; i < m_PipelineLayerNames.Count; i++)
                    {
                        if (featCount.ContainsKey(this.m_PipelineLayerNames[i]) && featLenth.ContainsKey(this.m_PipelineLayerNames[i]))
                        {
                            listBoxStasticsResult.Items.Add(this.m_PipelineLayerNames[i] + ":" + featCount[this.m_PipelineLayerNames[i]] + "条，共" + featLenth[this.m_PipelineLayerNames[i]].ToString("0.00") + "米");
                        }
                    }
                }
                // The no-violation message appears only when some analysis ran and produced no
                // result rows.
                if (dataGridViewAnalysisResult.Rows.Count == 0 && selectState == 1)
                {
                    MessageBox.Show("没有不符合间距分析标准的管线！", "提示");
                }
            }
            else
            {
                MessageBox.Show("请选中要进行间距分析的管线！", "提示");
            }
            this.globeControl1.Refresh();
            this.Cursor = Cursors.Default;
        }
        private void buttonClearAnalysisResult_Click(object sender, EventArgs e)//清除间距分析结果
        {
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.None;
            // Unchecking a box fires its CheckedChanged handler when the state actually changes.
            // The pipeline handler re-enables comboBoxLayer on uncheck, so the combo box is
            // disabled again after its index is reset.
            checkBoxSelectLayer.Checked = false;
            checkBoxSelectPipeline.Checked = false;
            // Setting the index to -1 fires comboBoxLayer_SelectedIndexChanged, which does nothing
            // for -1.
            comboBoxLayer.SelectedIndex = -1;
            comboBoxLayer.Enabled = false;
            dataGridViewLineList.Rows.Clear();
            dataGridViewAnalysisResult.Rows.Clear();
            listBoxStasticsResult.Items.Clear();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }

        private void buttonExportExcel_Click(object sender, EventArgs e)
        {
            // Export runs only when the result grid has rows, and the statistics list box is
            // passed along with the grid.
            if (dataGridViewAnalysisResult.Rows.Count > 0)
            {
                this.ExportExcel("间距分析", this.dataGridViewAnalysisResult, this.listBoxStasticsResult);
            }
            else
            {
                MessageBox.Show("表格内容为空！", "提示");
            }
        }

        /// <summary>
        /// 关闭间距分析面板
        /// </summary>
        private void buttonClosePanel_Click(object sender, EventArgs e)
        {
            // Closing clears trackflag and the globe action like the other close handlers, resets
            // both selection modes and grids, and hides the side bar entirely.
            trackflag = "";
            globeControl1.Globe.Action = EnumAction3D.None;
            sideBarPanelItem4.Visible = false;
            panelSpacingAnalysis.Visible = false;
            checkBoxSelectPipeline.Checked = false;
            checkBoxSelectLayer.Checked = false;
            comboBoxLayer.SelectedIndex = -1;
            dataGridViewLineList.Rows.Clear();
            dataGridViewAnalysisResult.Rows.Clear();
            sideBar1.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// 定位到分析结果中的管线
        /// </summary>
        private void dataGridViewAnalysisResult_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left-button double-click on a data row navigates; RowIndex -1 is the header.
            if (e.Button == MouseButtons.Left && e.RowIndex > -1)
            {
                GSOFeature gsoFeature = dataGridViewAnalysisResult.Rows[e.RowIndex].Tag as GSOFeature;
                if (gsoFeature != null)
                {
                    if (gsoFeature.Geometry != null && gsoFeature.Geometry.Type == EnumGeometryType.Polyline25D)
                    {
                        GSOGeoPolyline3D gsoGeoPolyline3d = gsoFeature.Geometry as GSOGeoPolyline3D;
                        // A 2.5D polyline is measured on a sphere of radius 6378137 m and cut from
                        // 0 to half its length, and the camera jumps to the last point of that
                        // piece. For a 200 m line the piece spans 0 to 100 m, so the camera jumps
                        // to the line's midpoint. Any other geometry jumps to the whole feature.
                        double Length = gsoGeoPolyline3d.GetSpaceLength(true, 6378137);
                        GSOGeoPolyline3D newGeoPolyline3D = gsoGeoPolyline3d.GetSegment(0, Length / 2);
                        GSOPoint3d pt = newGeoPolyline3D[newGeoPolyline3D.PartCount - 1][newGeoPolyline3D[newGeoPolyline3D.PartCount - 1].Count - 1];
                        globeControl1.Globe.JumpToPosition(pt, EnumAltitudeMode.RelativeToGround, 5);
                    }
                    else
                    {
                        globeControl1.Globe.JumpToFeature(gsoFeature, 5);
                    }
                }
            }
        }

        private void checkBoxSelectPipeline_CheckedChanged(object sender, EventArgs e)
        {
            // Feature highlights are cleared on both check and uncheck.
            clearFeatureHighLight();
            if (checkBoxSelectPipeline.Checked)
            {
                comboBoxLayer.SelectedItem = null;
                globeControl1.Globe.ClearAnalysis();
                layerTemp.RemoveAllFeature();
                globeControl1.Refresh();
                comboBoxLayer.Enabled = false;
                dataGridViewLineList.Rows.Clear();
                dataGridViewAnalysisResult.Rows.Clear();

                // The globe enters line selection with trackflag set to spacing, the same field
                // that the close and clear handlers reset to empty.
                trackflag = "spacing";
                globeControl1.Globe.Action = EnumAction3D.SelectLine;
            }
            else
            {
                comboBoxLayer.Enabled = true;
            }

        }

        private void checkBoxSelectLayer_CheckedChanged(object sender, EventArgs e)
        {
            clearFeatureHighLight();
            // The layer combo box is usable exactly while this box is checked.
            comboBoxLayer.Enabled = checkBoxSelectLayer.Checked;
            if (checkBoxSelectLayer.Checked)
            {
                globeControl1.Globe.Action = EnumAction3D.None;
                trackflag = "";
                dataGridViewLineList.Rows.Clear();
                dataGridViewAnalysisResult.Rows.Clear();
                comboBoxLayer.SelectedIndex = -1;
            }
            // Globe analysis graphics and layerTemp are cleared on both check and uncheck.
            globeControl1.Globe.ClearAnalysis();
            layerTemp.RemoveAllFeature();
            globeControl1.Refresh();
        }

        private void comboBoxLayer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing a layer replaces the line list with one row per feature, holding the layer
            // caption and feature name. No Tag is set, so layer-mode analysis reads the features
            // from the layer itself.
            if (comboBoxLayer.SelectedIndex > -1)
            {
                dataGridViewLineList.Rows.Clear();
                dataGridViewAnalysisResult.Rows.Clear();
                listBoxStasticsResult.Items.Clear();
                GSOLayer mylayer = globeControl1.Globe.Layers.GetLayerByCaption(comboBoxLayer.SelectedItem.ToString());
                if (mylayer == null)
                    return;
                GSOFeatureLayer featureLayer = mylayer as GSOFeatureLayer;
                if (featureLayer == null)
                    return;
                GSOFeatures gsoFeatures = featureLayer.GetAllFeatures();
                if (gsoFeatures == null)
                    return;
                for (int i = 0; i < gsoFeatures.Length; i++)
                {
                    int rowIndex = this.dataGridViewLineList.Rows.Add();
                    dataGridViewLineList.Rows[rowIndex].Cells[0].Value = comboBoxLayer.SelectedItem.ToString();
                    dataGridViewLineList.Rows[rowIndex].Cells[1].Value = gsoFeatures[i].Name;

                }
            }
        }



        #endregion

        #region 管线自动缩进
        private void 管线自动缩进buttonItem140_Click(object sender, EventArgs e)
        {
            // The indent dialog receives both the pipeline and the work-well layer names.
            FrmPipelineIndented frmPipelineIndented = new FrmPipelineIndented(globeControl1, m_PipelineLayerNames, workwellLayerNames);
            frmPipelineIndented.ShowDialog(this);
        }
        #endregion

        private void btnExportCADs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 求交运算，返回交到的工作井要素集合（按工作井类型）
        ///type 井“盖”/阀门（井盖或井,阀门井和阀门）
        /// </summary>
        private GSOFeatures Intersect_PointLayerByType(GSOGeoPolygon3D polygon, string pointLayerName, string type)
        {

            // Accessory points live in a layer whose caption is the given name followed by 管线附属物.
            // If that layer is absent, the method returns null and records no count.
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(pointLayerName + "管线附属物");
            if (layer == null)
                return null;
            GSOFeatureLayer fLayer = layer as GSOFeatureLayer;
            GSOFeatureDataset pointDset = fLayer.Dataset as GSOFeatureDataset;
            GSOFeatures pointGeometrys, pointGeometrySelects;

            string kind = "";
            // Without a polygon, every feature whose 附属物名称 value is kind is taken. With a polygon,
            // features inside it are filtered by a suffix match on that field. Type 阀门 maps to
            // kind 阀门井, and any other type is used as given, so 阀门 keeps any name ending in 阀门井.
            if (polygon == null)
            {
                if (type == "阀门")
                {
                    kind = "阀门井";

                }
                else if (type == "井")
                {

                    kind = type;

                }
                else
                {
                    kind = type;
                }
                pointGeometrys = fLayer.GetFeatureByFieldValue("附属物名称", kind, true);
                pointGeometrySelects = pointGeometrys;
            }
            else
            {
                pointGeometrys = fLayer.FindFeaturesInPolygon(polygon, false);
                // The second polygon query only provides a collection to fill: it is emptied right
                // away and receives the matches in the loop below.
                pointGeometrySelects = fLayer.FindFeaturesInPolygon(polygon, false);
                pointGeometrySelects.RemoveAll();
                if (type == "阀门")
                {
                    kind = "阀门井";
                }
                else if (type == "井")
                {
                    kind = type;
                }
                else
                {
                    kind = type;
                }

                //筛选
                for (int i = 0; i < pointGeometrys.Length; i++)
                {
                    GSOFeature fea = pointGeometrys[i];
                    if (fea.GetFieldAsString("附属物名称").EndsWith(kind))
                    {
                        pointGeometrySelects.Add(fea);
                    }
                }
            }

            // The number of returned features is recorded in workWellLen under pointLayerName
            // followed by type.
            workWellLen.Add(pointLayerName + type, pointGeometrySelects.Length);

            return pointGeometrySelects;
        }

        private void setLayerVisible(string layerName)
        {
            // Hides the layer with this caption when one exists, and refreshes the globe either
            // way.
            GSOLayer lyr = globeControl1.Globe.Layers.GetLayerByCaption(layerName);
            if (lyr != null)
            {
                lyr.Visible = false;
            }
            globeControl1.Globe.Refresh();
        }

        #region 数据统计
        private void buttonItem129_Click(object sender, EventArgs e)
        {
            // The action is logged under the current user. On OK, the data source is taken from
            // the static ds field of FrmDatabaseParaSetting.
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_1.Text);
            FrmDatabaseParaSetting pp = new FrmDatabaseParaSetting(globeControl1);
            if (pp.ShowDialog() == DialogResult.OK)
            {
                ds = FrmDatabaseParaSetting.ds;
                if (ds != null)
                {
                    ds.IsCloseSaved = false;
                }
            }
        }

        #region 规划分析集成
        private void buttonItem127_Click_2(object sender, EventArgs e)//oracle数据库
        {
            LogManager.saveLog(Utility.userName, "打开数据");
            try
            {
                // The Oracle source is opened with a host/database-name string and the credentials
                // held in Utility.
                string server = Utility.sgdbip;
                string dbname = Utility.sgdbname;
                string uid = Utility.sgdbuser;
                string pwd = Utility.sgdbpwd;
                shds = globeControl1.Globe.DataManager.OpenOracleDataSource(server + "/" + dbname, "", "", uid, pwd);
                if (shds == null)
                {
                    MessageBox.Show("数据库连接失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Zallavo.Forms.FrmPipelineModelDB frm = new Zallavo.Forms.FrmPipelineModelDB(globeControl1, shds);

                // On OK, the layer the dialog loaded, rukuLayer, is added to the layer manager
                // tree.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    addNodeToLayerManagerNode(frm.rukuLayer);
                }
            }
            catch (Exception ex)
            {
                // Any exception in this sequence is logged and then reported with the same
                // memory-overload prompt, whatever its cause.
                LogError.PublishError(ex);
                MessageBox.Show("内存过载请清理内存，并重新启动规划分析！", "提示");

            }

        }
        #endregion
        #endregion

        #region 数据质量审核系统
        private void buttonItem130_Click_1(object sender, EventArgs e)//白模图导出
        {
            LogManager.saveLog(Utility.userName, "导出审核图");
            //导出白模
            System.Drawing.Point p0 = new Point(0, 0);
            // getUpperLeftPoint takes the panel's corners and returns the start point used for the
            // screen copy, with the region's width and height through its out parameters.
            System.Drawing.Point p1 = new Point(Convert.ToInt32(panelEx5.Width), Convert.ToInt32(panelEx5.Height));
            int width = 0, height = 0;
            System.Drawing.Point newStartPoint = getUpperLeftPoint(p0, p1, out width, out height);
            int wwidth = newStartPoint.X + width;
            int hheight = newStartPoint.Y + height;

            System.Drawing.Image image = new System.Drawing.Bitmap(width, height);
            Graphics MyGraphics = Graphics.FromImage(image);
            // CopyFromScreen reads pixels straight from the screen, so anything shown over the
            // panel at that moment ends up in the image.
            MyGraphics.CopyFromScreen(newStartPoint, new Point(0, 0), new Size(width, height));

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "输出JPEG(*.jpg)|*.jpg|输出PNG(*.png)|*.png|输出BMP(*.bmp)|*.bmp|输出GIF(*.gif)|*.gif";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The image format follows the file extension. Path.GetExtension keeps the letter
                // case as typed, so only these four lower-case extensions write a file.
                string ext = Path.GetExtension(saveFileDialog1.FileName);
                switch (ext)
                {
                    case ".jpg":
                        image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".png":
                        image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case ".bmp":
                        image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case ".gif":
                        image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    default:
                        break;
                }
            }
        }

        #region returwork
        private void buttonItem128_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem128.Text);
            // The review dialog gets both globe controls and the layer tree, and nothing more
            // happens unless it returns OK.
            frmSh = new FrmYJSHTC(globeControl1, globeControl2, layerTree);
            if(frmSh.ShowDialog()==DialogResult.OK)
            {
                frmWait = new FrmWait("一键审核……");
                // The wait form is placed 10 px in from the right and 50 px up from the bottom of
                // the main form's size. It is owned by the main form so it stays above it.
                frmWait.Location = new System.Drawing.Point(this.Width - frmWait.Width - 10, this.Height-frmWait.Height-50);
                frmWait.Owner = this;
                frmWait.Show();

                // doWork runs on a separate thread so the UI thread keeps handling messages.
                // Because it is a background thread, it does not keep the process alive once the
                // main form closes.
                Thread th = new Thread(new ThreadStart(doWork));
                th.IsBackground = true;
                th.Start();
            } 
        }  
        #endregion
        #endregion
    }
}
