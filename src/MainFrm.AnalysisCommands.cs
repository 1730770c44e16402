/*
 * Menu handlers for the main 3D globe form's analysis, measuring and labelling tools. Most
 * handlers log the click under the current user name, then either open an analysis form on the
 * current selection or switch the globe's Action into a tracking, selection or measuring mode.
 * When a handler starts a tracking mode it also sets the string field trackflag, so the Action and
 * that string together identify the pending tool. The profile handler does the heaviest work
 * itself: it checks that the selected polylines form one unbranched chain, then joins them end to
 * end before opening the profile form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Globe = GeoScene.Globe.CGlobe;
using Data = GeoScene.Data;
using GeoScene.Globe;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Tree;
using System.Windows.Forms.DataVisualization.Charting;
using GSTooltipDotNet;
using WHC.Pager.Entity;
using System.Data.OracleClient;
using DevComponents.DotNetBar;
using WHC.Pager.BLL;
using WHC.Pager.WinControl;
using System.Data.Common;
using ZedGraph;
using System.Web.Services;
using System.Web.Services.Protocols;
using ReleaseGasWastewater;
using MySql.Data.MySqlClient;
namespace Zallavo
{
public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
{
/// <summary>
/// Profile analysis over the selected pipelines. It gathers the selected polylines, accepts one
/// line as it is, and for two or more first checks that they form a single chain, then repeatedly
/// joins touching pairs into one polyline. Whatever remains is handed to FrmProfileAnalysis.
/// </summary>
private void buttonItemFX2_2_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX2_2.Text);
if (globeControl1.Globe.SelObjectCount >= 1)
{
Data.GSOFeatures ffs = new Data.GSOFeatures();
// Only selected features with 3D polyline geometry are kept; points, polygons and features without
// geometry are skipped silently.
for (int i = 0; i < globeControl1.Globe.SelObjectCount; i++)
{
Data.GSOFeature ff = null;
GSOLayer layerTemp = null;
globeControl1.Globe.GetSelectObject(i, out ff, out layerTemp);
if (ff != null)
{
if (ff.Geometry != null)
{
if (ff.Geometry.Type == Data.enumGeoObjectType.gtPolyline3d)
{
ffs.Add(ff);
}
}
}
}
if (ffs.Length < 1)
{
MessageBox.Show("请选择一条或者多条管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
return;
}
else
{
List<Data.GSOFeature> listFF = new List<Data.GSOFeature>();
// A single line needs no joining, so the connection checks and the merge loop are bypassed.
if (ffs.Length == 1)
{
listFF.Add(ffs[0]);
}
else
{
// Validation pass: each line is compared against every other selected line to see which of its own
// ends touch another line.
for (int i = 0; i < ffs.Length; i++)
{
Data.GSOGeoPolyline3D ffPipeline = ffs[i].Geometry as Data.GSOGeoPolyline3D;
bool isConnect = false;
int[] index = { 0, 0 };
if (ffPipeline != null)
{
if (ffPipeline.PartCount > 0)
{
for (int j = 0; j < ffs.Length; j++)
{
if (i == j)
continue;
Data.GSOGeoPolyline3D ffPipelineTemp = ffs[j].Geometry as Data.GSOGeoPolyline3D;
if (ffPipelineTemp != null)
{
if (ffPipelineTemp.PartCount > 0)
{
int minIndex = 0;
double dis = 1.0;
double[] disTemp = new double[4];
// The four endpoint pairings, indexed 0 to 3, are: this line's last point to the other's first
// point, last to last, first to first, and first to last. The last point is taken from the last
// part, and the first point from part 0.
disTemp[0] = getDistance(ffPipeline[ffPipeline.PartCount - 1][ffPipeline[ffPipeline.PartCount - 1].Count - 1], ffPipelineTemp[0][0]);
disTemp[1] = getDistance(ffPipeline[ffPipeline.PartCount - 1][ffPipeline[ffPipeline.PartCount - 1].Count - 1], ffPipelineTemp[ffPipelineTemp.PartCount - 1][ffPipelineTemp[ffPipelineTemp.PartCount - 1].Count - 1]);
disTemp[2] = getDistance(ffPipeline[0][0], ffPipelineTemp[0][0]);
disTemp[3] = getDistance(ffPipeline[0][0], ffPipelineTemp[ffPipelineTemp.PartCount - 1][ffPipelineTemp[ffPipelineTemp.PartCount - 1].Count - 1]);
double minDis = disTemp[0];
for (int j2 = 1; j2 < disTemp.Length; j2++)
{
if (minDis > disTemp[j2])
{
minDis = disTemp[j2];
minIndex = j2;
}
}
// Two lines count as touching when their closest endpoint pair is under 1.0 in getDistance units.
// Pairings 0 and 1 use this line's end side and add to index[0]; pairings 2 and 3 use its start
// side and add to index[1]. Example: in a chain A-B-C, line B gets {1,1} and line A gets {1,0}; if
// three lines meet at one point, one of them reaches 2 on a side.
if (minDis < dis)
{
isConnect = true;
if (minIndex > 1)
{
index[1]++;
}
else
{
index[0]++;
}
}
}
}
}
// A line is rejected when it touches no other line or when more than one line touches the same
// end, that is, at a branch, so only a simple chain reaches the merge pass.
if (!isConnect || index[0] > 1 || index[1] > 1)
{
MessageBox.Show("请选择相连接的一条线上的管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
return;
}
}
}
}
// Merge pass: for the line at position i, it looks for the first other line whose nearest endpoint
// pair is under the threshold and joins the two into a single-part polyline.
for (int i = 0; i < ffs.Length; i++)
{
Data.GSOGeoPolyline3D ffPipeline = ffs[i].Geometry as Data.GSOGeoPolyline3D;
if (ffPipeline != null)
{
if (ffPipeline.PartCount > 0)
{
for (int j = 0; j < ffs.Length; j++)
{
if (i == j)
continue;
Data.GSOGeoPolyline3D ffPipelineTemp = ffs[j].Geometry as Data.GSOGeoPolyline3D;
if (ffPipelineTemp != null)
{
if (ffPipelineTemp.PartCount > 0)
{
int minIndex = 0;
double dis = 1.0;
double[] disTemp = new double[4];
disTemp[0] = getDistance(ffPipeline[ffPipeline.PartCount - 1][ffPipeline[ffPipeline.PartCount - 1].Count - 1], ffPipelineTemp[0][0]);
disTemp[1] = getDistance(ffPipeline[ffPipeline.PartCount - 1][ffPipeline[ffPipeline.PartCount - 1].Count - 1], ffPipelineTemp[ffPipelineTemp.PartCount - 1][ffPipelineTemp[ffPipelineTemp.PartCount - 1].Count - 1]);
disTemp[2] = getDistance(ffPipeline[0][0], ffPipelineTemp[0][0]);
disTemp[3] = getDistance(ffPipeline[0][0], ffPipelineTemp[ffPipelineTemp.PartCount - 1][ffPipelineTemp[ffPipelineTemp.PartCount - 1].Count - 1]);
double minDis = disTemp[0];
for (int j2 = 1; j2 < disTemp.Length; j2++)
{
if (minDis > disTemp[j2])
{
minDis = disTemp[j2];
minIndex = j2;
}
}
if (minDis < dis)
{
Data.GSOFeature ff = new Data.GSOFeature();
Data.GSOGeoPolyline3D multiPolyPipeLine = new Data.GSOGeoPolyline3D();
// Pairing 0 (end of i meets start of j): both lines are copied forward, giving i's points followed
// by j's points. Points are read part by part, so a multi-part input is flattened into one part.
if (minIndex == 0)
{
Data.GSOPoint3ds lonalC = new Data.GSOPoint3ds();
for (int k = 0; k < ffs[i].Geometry.PartCount; k++)
{
for (int k2 = 0; k2 < (ffs[i].Geometry as Data.GSOGeoPolyline3D)[k].Count; k2++)
{
lonalC.Add((ffs[i].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
for (int k = 0; k < ffs[j].Geometry.PartCount; k++)
{
for (int k2 = 0; k2 < (ffs[j].Geometry as Data.GSOGeoPolyline3D)[k].Count; k2++)
{
lonalC.Add((ffs[j].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
multiPolyPipeLine.AddPart(lonalC);
}
else if (minIndex == 1)
{
// Pairing 1 (end of i meets end of j): i is copied forward and j backwards, so the path runs
// continuously through the shared end.
Data.GSOPoint3ds lonalC = new Data.GSOPoint3ds();
for (int k = 0; k < ffs[i].Geometry.PartCount; k++)
{
for (int k2 = 0; k2 < (ffs[i].Geometry as Data.GSOGeoPolyline3D)[k].Count; k2++)
{
lonalC.Add((ffs[i].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
for (int k = (ffs[j].Geometry as Data.GSOGeoPolyline3D).PartCount - 1; k >= 0; k--)
{
for (int k2 = (ffs[j].Geometry as Data.GSOGeoPolyline3D)[k].Count - 1; k2 >= 0; k2--)
{
lonalC.Add((ffs[j].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
multiPolyPipeLine.AddPart(lonalC);
}
else if (minIndex == 2)
{
// Pairing 2 (start of i meets start of j): i is copied backwards so that its start becomes the
// joint, and j then follows forward.
Data.GSOPoint3ds lonalC = new Data.GSOPoint3ds();
for (int k = ffs[i].Geometry.PartCount - 1; k >= 0; k--)
{
for (int k2 = (ffs[i].Geometry as Data.GSOGeoPolyline3D)[k].Count - 1; k2 >= 0; k2--)
{
lonalC.Add((ffs[i].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
for (int k = 0; k < ffs[j].Geometry.PartCount; k++)
{
for (int k2 = 0; k2 < (ffs[j].Geometry as Data.GSOGeoPolyline3D)[k].Count; k2++)
{
lonalC.Add((ffs[j].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
multiPolyPipeLine.AddPart(lonalC);
}
else
{
// Pairing 3 (start of i meets end of j): both lines are copied backwards, giving reversed i
// followed by reversed j.
Data.GSOPoint3ds lonalC = new Data.GSOPoint3ds();
for (int k = ffs[i].Geometry.PartCount - 1; k >= 0; k--)
{
for (int k2 = (ffs[i].Geometry as Data.GSOGeoPolyline3D)[k].Count - 1; k2 >= 0; k2--)
{
lonalC.Add((ffs[i].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
for (int k = (ffs[j].Geometry as Data.GSOGeoPolyline3D).PartCount - 1; k >= 0; k--)
{
for (int k2 = (ffs[j].Geometry as Data.GSOGeoPolyline3D)[k].Count - 1; k2 >= 0; k2--)
{
lonalC.Add((ffs[j].Geometry as Data.GSOGeoPolyline3D)[k][k2]);
}
}
multiPolyPipeLine.AddPart(lonalC);
}
// The new feature carries only the joined geometry; no attributes are copied from the two source
// features.
ff.Geometry = multiPolyPipeLine;
// The two source features are removed and the joined one is appended. i-- followed by break
// cancels the outer loop's increment, so position i is tried again against the shrunken collection
// until nothing at that position joins.
ffs.Remove(j);
ffs.Remove(i);
ffs.Add(ff);
i--;
break;
}
}
}
}
}
}
}
// After merging, each remaining feature, joined or untouched, is passed to the profile form as its
// own line.
for (int i = 0; i < ffs.Length; i++)
{
listFF.Add(ffs[i]);
}
}
if (listFF.Count > 0)
{
FrmProfileAnalysis f = new FrmProfileAnalysis(globeControl1, listFF);
f.Show(this);
}
else
{
MessageBox.Show("请选择相连接的管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
}
}
}
else
{
MessageBox.Show("请选择一条或者多条管线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
}
}
/// <summary>
/// Toggles the road polyline analysis tool. Turning it on enters polyline tracking with vertical
/// helper lines shown and unchecks two sibling tools, so only one of them stays checked. Turning it
/// off resets the Action to atNull and hides the helper lines.
/// </summary>
private void buttonItemFX2_3_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX2_3.Text);
if (!buttonItemFX2_3.Checked)
{
// This handler sets the analysis tag before the Action changes to tracking.
trackflag = "RoadPolylineAnalysis";
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolyline;
globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = true;
buttonItemFX2_3.Checked = true;
buttonItemFX2_1.Checked = false;
buttonItemFX2_4.Checked = false;
}
else
{
globeControl1.Globe.Action = Data.EnumAction3D.atNull;
buttonItemFX2_3.Checked = false;
globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = false;
}
ActionToolMenuChecked();
}
/// <summary>
/// Same toggle pattern as the road analysis tool, but it leaves trackflag unchanged and unchecks a
/// different set of sibling buttons.
/// </summary>
private void buttonItemFX2_4_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX2_4.Text);
if (!buttonItemFX2_4.Checked)
{
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolyline;
globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = true;
buttonItemFX2_4.Checked = true;
buttonItemFX3_6.Checked = false;
buttonItemFX2_1.Checked = false;
}
else
{
globeControl1.Globe.Action = Data.EnumAction3D.atNull;
buttonItemFX2_4.Checked = false;
globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = false;
}
ActionToolMenuChecked();
}
private void buttonItemFX3_1_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX3_1.Text);
// The topology form receives the pipeline and valve layer name lists stored on this form.
FrmGenAndFaMenTopu f = new FrmGenAndFaMenTopu(globeControl1, m_PipelineLayerNames, this.valveLayerNames);
f.Show(this);
}
//----------------------------------上游下游追踪-----------------------------------------
private void buttonItemFX3_2_Click(object sender, EventArgs e)//追踪上游
{
LogManager.saveLog(Utility.userName, buttonItemFX3_2.Text);
NetworkTraceUpDown(true);
}
private void buttonItemFX3_3_Click(object sender, EventArgs e)//追踪下游
{
LogManager.saveLog(Utility.userName, buttonItemFX3_3.Text);
NetworkTraceUpDown(false);
}
private void buttonItemFX3_4_Click(object sender, EventArgs e)//流向分析
{
LogManager.saveLog(Utility.userName, buttonItemFX3_4.Text);
FrmFlow f = new FrmFlow(globeControl1, m_PipelineLayerNames);
f.Show(this);
}
private void buttonItemFX3_5_Click(object sender, EventArgs e)//关阀分析
{
// Valve-closing analysis uses only the first selected object. The button is unchecked again when
// the selection cannot be used.
if (globeControl1.Globe.SelObjectCount < 1)
{
MessageBox.Show("请选中至少一根管线！！");
buttonItemFX3_5.Checked = false;
return;
}
GSOLayer curLayer = null;
Data.GSOFeature curFeature = null;
globeControl1.Globe.GetSelectObject(0, out curFeature, out curLayer);
string layerName = curLayer.Caption;
// The valve layer is found by caption convention. Example: a selected layer captioned "给水管线" gives
// the prefix "给水", so the layer "给水阀门" is looked up. A caption without "管线" is rejected.
int pipeIndex = layerName.IndexOf("管线");
if (pipeIndex < 0)
{
MessageBox.Show("请选中至少一根管线！！");
buttonItemFX3_5.Checked = false;
return;
}
string pipeName = layerName.Substring(0, pipeIndex);
GSOLayer valueLayer = globeControl1.Globe.Layers[pipeName + "阀门"];
if (valueLayer == null)
{
MessageBox.Show("无" + pipeName + "阀门图层", "提示");
return;
}
// A null result is treated as "no valves to close", and a message is shown instead of the results
// form.
Data.GSOFeatures ffCloseValues = NetworkAnalysisTool.CloseValvesAnalysis(curFeature, curLayer, valueLayer);
if (ffCloseValues != null)
{
FrmCloseValves f = new FrmCloseValves(globeControl1, ffCloseValues);
f.Show(this);
}
else
{
MessageBox.Show("未找到关闭阀门");
}
}
//连通性分析
private void buttonItemFX3_6_Click(object sender, EventArgs e)
{
// Connectivity analysis needs at least two selections, but only the first two are compared.
if (globeControl1.Globe.SelObjectCount < 2)
{
MessageBox.Show("请选中至少两个管线！！");
buttonItemFX3_6.Checked = false;
return;
}
Data.GSOFeature firstFeature;
GSOLayer firstPipelineLayer;
globeControl1.Globe.GetSelectObject(0, out firstFeature, out firstPipelineLayer);
Data.GSOFeature secondFeature;
GSOLayer secondPipelineLayer;
globeControl1.Globe.GetSelectObject(1, out secondFeature, out secondPipelineLayer);
// Both features must come from the same layer object, checked with IsSameInnerObject rather than
// by comparing captions.
if (!firstPipelineLayer.IsSameInnerObject(secondPipelineLayer))
{
MessageBox.Show("不在同一个图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
buttonItemFX3_6.Checked = false;
return;
}
NetworkAnalysisTool.ConnexityAnalysis(firstFeature, secondFeature, firstPipelineLayer);
}
//选择一条管线找连通的管线
private void buttonItemFX3_7_Click(object sender, EventArgs e)
{
//先查询上游获得上游要素
NetworkTraceUpDown(true);
// The upstream trace runs before this check, so it happens even when the selection later fails
// validation.
Data.GSOFeature startFeature = globeControl1.Globe.SelectedObject;
if (startFeature == null || startFeature.Geometry == null || startFeature.Geometry.Type != Data.enumGeoObjectType.gtPolyline3d)
{
MessageBox.Show("请点击“编辑”—“选中对象”选择一条线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
return;
}
GSOLayer startPipelineLayer = globeControl1.Globe.SelectedObjectLayer;
// After the explode analysis, the valve-closing handler runs with the same sender and arguments,
// so its own selection checks apply as well.
NetworkAnalysisTool.ExplodeAnalysis(globeControl1, startFeature, startPipelineLayer);
buttonItemFX3_5_Click(sender, e);//关阀分析
}
private void buttonItemFX4_1_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX4_1.Text);
trackflag = "pit";
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolygon;
// Single-track mode: the polygon tool tracks one polygon per activation.
globeControl1.Globe.TrackPolygonTool.TrackMode = GeoScene.Globe.EnumTrackMode.tmSingle;
}
private void buttonItemFX4_2_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX4_2.Text);
trackflag = "digFillAnalysis";
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolygon;
globeControl1.Globe.TrackPolygonTool.TrackMode = GeoScene.Globe.EnumTrackMode.tmSingle;
ActionToolMenuChecked();
}
private void buttonItemFX4_3_Click(object sender, EventArgs e)//开挖坑
{
LogManager.saveLog(Utility.userName, buttonItemFX4_3.Text);
if (!buttonItemFX4_3.Checked)
{
// The dialog is seeded with the current pit settings. They are copied back, and tracking starts,
// only when the user confirms with OK; on cancel the button stays unchecked.
FrmDigPitSetting myForm = new FrmDigPitSetting(m_dDigPitValue, m_bDigPitByDepth, m_dDigPitWidthAlongLine);
if (myForm.ShowDialog() == DialogResult.OK)
{
m_dDigPitValue = myForm.m_dDigPitValue;
m_bDigPitByDepth = myForm.m_bDigPitByDepth;
m_dDigPitWidthAlongLine = myForm.m_dDigPitWidthAlongLine;
trackflag = "LineDigPit";
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolyline;
globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = true;
globeControl1.Globe.TrackPolylineTool.TrackMode = GeoScene.Globe.EnumTrackMode.tmSingle;
buttonItemFX4_3.Checked = true;
}
}
else
{
globeControl1.Globe.Action = Data.EnumAction3D.atNull;
buttonItemFX4_3.Checked = false;
globeControl1.Globe.TrackPolylineTool.VerticalLineVisible = false;
}
ActionToolMenuChecked();
}
private void buttonItemFX4_4_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX4_4.Text);
// Tunnel drawing puts the globe into edit mode and makes the "隧道" layer the target for new
// features.
globeControl1.Globe.Action = Data.EnumAction3D.atEdit;
GSOLayer drawLayer = globeControl1.Globe.Layers.GetLayerByCaption("隧道");
if (drawLayer != null)
{
globeControl1.Globe.DestLayerFeatureAdd = drawLayer;
drawLayer.Editable = true;
// Setting the tunnel flag clears the pipeline and city-line drawing flags, so only one drawing
// mode is active.
this.m_isDrawTunnel = true;
this.m_AddPipeLine = false;
this.m_isDrawCitySevenLine = false;
}
else
{
MessageBox.Show("场景中未加载隧道图层！", "提示");
}
}
private void buttonItemFX4_5_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX4_5.Text);
GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption("隧道");
if (layer != null)
{
layer.Visible = !layer.Visible;
}
}
private void buttonItemFX4_6_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX4_6.Text);
if (globeControl1.Globe.SelObjectCount > 0)
{
int pointCount = 0;
for (int i = 0; i < globeControl1.Globe.SelObjectCount; i++)
{
Data.GSOFeature ff = null;
GSOLayer layerrTemp = null;
globeControl1.Globe.GetSelectObject(i, out ff, out layerrTemp);
// Only selected features whose dataset caption is "隧道" are deleted; other selected features are
// ignored and do not count.
if ((ff != null) && (ff.Dataset.Caption == "隧道"))
{
pointCount++;
ff.Delete();
if (layerrTemp != null)
{
// Each deletion is recorded in the globe's edit history against its layer, but only when a layer
// came back with the selection.
globeControl1.Globe.AddToEditHistroy(layerrTemp, ff, GeoScene.Data.EnumEditType.etDelete);
}
this.globeControl1.Refresh();
}
}
// pointCount counts deleted tunnels. Zero means the selection held no tunnel, and the same prompt
// appears as for an empty selection.
if (pointCount == 0)
{
MessageBox.Show("请选中要删除的隧道！", "提示");
}
}
else
{
MessageBox.Show("请选中要删除的隧道！", "提示");
}
}
private void buttonItemFX5_1_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX5_1.Text);
// Toggles theme selection: a second click while it is active returns the globe to atNull.
if (globeControl1.Globe.Action != Data.EnumAction3D.atThemeSelect)
{
globeControl1.Globe.Action = Data.EnumAction3D.atThemeSelect;
}
else
{
globeControl1.Globe.Action = Data.EnumAction3D.atNull;
}
}
private void buttonItemFX5_2_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX5_2.Text);
globeControl1.Globe.Action = Data.EnumAction3D.atSelectByBox;
}
private void buttonItemFX5_3_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX5_3.Text);
globeControl1.Globe.Action = Data.EnumAction3D.atSelectByPolygon;
}
private void buttonItemFX6_1_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX6_1.Text);
// A selected polyline gets a line buffer. Any other geometry uses the form overload that takes
// bsqPT. Both forms receive this.layerTemp.
Data.GSOFeature ff = globeControl1.Globe.SelectedObject;
if (ff == null)
{
MessageBox.Show("请选择要分析的要素！");
}
else if (ff.Geometry.Type == Data.enumGeoObjectType.gtPolyline3d)
{
Data.GSOGeoPolyline3D f = ff.Geometry as Data.GSOGeoPolyline3D;
if (f == null)
{
MessageBox.Show("请选择一条管线！");
}
else
{
FrmBufferAnalysis FrmBufferAnalysis = new FrmBufferAnalysis(globeControl1, f, this.layerTemp);
FrmBufferAnalysis.Show(this);
}
}
else
{
FrmBufferAnalysis FrmBufferAnalysisBSQ = new FrmBufferAnalysis(globeControl1, this.layerTemp, bsqPT);
FrmBufferAnalysisBSQ.Show(this);
}
}
private void buttonItemFX6_2_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX6_2.Text);
globeControl1.Globe.Action = Data.EnumAction3D.atNull;
FrmAccessoryAnalysis f = new FrmAccessoryAnalysis(globeControl1, this.layerTemp);
f.Show(this);
}
private void buttonItemFX6_3_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemFX6_3.Text);
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolygon;
trackflag = "FloodAnalysis";
}
private void buttonItemLS1_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS1.Text);
globeControl1.Globe.Action = Data.EnumAction3D.atDistanceMeasure;
// The distance ruler's SpaceMeasure flag is the only difference between the ground distance tools
// (false) and the spatial distance tool (true). Each measuring tool also unchecks the profile view
// button.
globeControl1.Globe.DistanceRuler.SpaceMeasure = false;
buttonItemLS5.Checked = false;
}
private void buttonItemLS2_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS2.Text);
buttonItemLS5.Checked = false;
globeControl1.Globe.Action = Data.EnumAction3D.atHeightMeasure;
globeControl1.Globe.DistanceRuler.SpaceMeasure = false;
}
private void buttonItemLS3_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS3.Text);
buttonItemLS5.Checked = false;
globeControl1.Globe.Action = Data.EnumAction3D.atDistanceMeasure;
globeControl1.Globe.DistanceRuler.SpaceMeasure = true;
}
private void buttonItemLS4_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS4.Text);
buttonItemLS5.Checked = false;
globeControl1.Globe.Action = Data.EnumAction3D.atDistanceMeasure;
globeControl1.Globe.DistanceRuler.SpaceMeasure = false;
}
private void buttonItemLS5_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS5.Text);
// The Action is reset before the check state flips, so unchecking leaves the globe in atNull and
// checking switches it to atViewProfile.
globeControl1.Globe.Action = Data.EnumAction3D.atNull;
buttonItemLS5.Checked = !buttonItemLS5.Checked;
if (buttonItemLS5.Checked)
{
globeControl1.Globe.Action = Data.EnumAction3D.atViewProfile;
}
}
private void buttonItemLS6_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS6.Text);
buttonItemLS5.Checked = false;
globeControl1.Globe.Action = Data.EnumAction3D.atAreaMeasure;
// Area measuring uses the same SpaceMeasure switch: true here for spatial area, false in the next
// handler.
globeControl1.Globe.AreaRuler.SpaceMeasure = true;
}
private void buttonItemLS7_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemLS7.Text);
buttonItemLS5.Checked = false;
globeControl1.Globe.Action = Data.EnumAction3D.atAreaMeasure;
globeControl1.Globe.AreaRuler.SpaceMeasure = false;
}
private void buttonItemSZ1_Click(object sender, EventArgs e)
{
Data.GSOFeature pipeLineFF = IsPipeLineOfSelectedObj();
if (pipeLineFF == null)
{
System.Windows.Forms.MessageBox.Show("请选中一根管线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
return;
}
Data.GSOGeoPolyline3D pipeLine = pipeLineFF.Geometry as Data.GSOGeoPolyline3D;
// Labels need a pipeline whose first part has at least two points; otherwise the handler returns
// without a message.
if (pipeLine[0].Count <= 1)
{
return;
}
// MarkTools is obtained through getInstance, and the EnumMarkLayer value passed to showMarker
// decides which label kind is drawn.
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Altitude, "");
}
private void buttonItemBZ2_Click(object sender, EventArgs e)
{
Data.GSOFeature pipeLineFF = IsPipeLineOfSelectedObj();
if (pipeLineFF == null)
{
System.Windows.Forms.MessageBox.Show("请选中一根管线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
return;
}
Data.GSOGeoPolyline3D pipeLine = pipeLineFF.Geometry as Data.GSOGeoPolyline3D;
if (pipeLine[0].Count <= 1)
{
return;
}
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Diameter, "");
}
private void buttonItemBZ3_Click(object sender, EventArgs e)
{
Data.GSOFeature pipeLineFF = IsPipeLineOfSelectedObj();
if (pipeLineFF == null)
{
System.Windows.Forms.MessageBox.Show("请选中一根管线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
return;
}
Data.GSOGeoPolyline3D pipeLine = pipeLineFF.Geometry as Data.GSOGeoPolyline3D;
if (pipeLine[0].Count <= 1)
{
return;
}
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Depth, "");
}
private void buttonItemBZ4_Click(object sender, EventArgs e)
{
Data.GSOFeature pipeLineFF = IsPipeLineOfSelectedObj();
if (pipeLineFF == null)
{
System.Windows.Forms.MessageBox.Show("请选中一根管线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
return;
}
Data.GSOGeoPolyline3D pipeLine = pipeLineFF.Geometry as Data.GSOGeoPolyline3D;
if (pipeLine[0].Count <= 1)
{
return;
}
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Location, "");
}
/// <summary>
/// Distance labelling starts polyline tracking and raises distanceMarker. No trackflag is set here.
/// </summary>
private void buttonItemBZ5_Click(object sender, EventArgs e)
{
LogManager.saveLog(Utility.userName, buttonItemBZ5.Text);
globeControl1.Globe.Action = Data.EnumAction3D.atTrackPolyline;
this.distanceMarker = true;
}
private void buttonItemBZ6_Click(object sender, EventArgs e)
{
// The custom label takes whatever object is selected, not only pipelines, and draws the label only
// when the dialog returns OK, using its labelText.
Data.GSOFeature pipeLineFF = globeControl1.Globe.SelectedObject;
GSOLayer layerTemp = globeControl1.Globe.SelectedObjectLayer;
FrmCustomLabel frm = new FrmCustomLabel(globeControl1, layerTemp, pipeLineFF);
if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
{
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Custom, frm.labelText);
}
}
private void buttonItemBZ7_Click(object sender, EventArgs e)
{
// Same flow as the custom label, but the text is drawn as a flag marker.
Data.GSOFeature pipeLineFF = globeControl1.Globe.SelectedObject;
GSOLayer layerTemp = globeControl1.Globe.SelectedObjectLayer;
FrmCustomLabel frm = new FrmCustomLabel(globeControl1, layerTemp, pipeLineFF);
if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
{
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Flag, frm.labelText);
}
}
private void buttonItemBZ8_Click(object sender, EventArgs e)
{
// The slope label follows the same pipeline checks as the altitude, diameter, depth and location
// labels.
Data.GSOFeature pipeLineFF = IsPipeLineOfSelectedObj();
if (pipeLineFF == null)
{
System.Windows.Forms.MessageBox.Show("请选中一根管线", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
return;
}
Data.GSOGeoPolyline3D pipeLine = pipeLineFF.Geometry as Data.GSOGeoPolyline3D;
if (pipeLine[0].Count <= 1)
{
return;
}
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Slope, "");
}
private void buttonItemBZ9_Click(object sender, EventArgs e)
{
Data.GSOFeature pipeLineFF = globeControl1.Globe.SelectedObject;
GSOLayer layerTemp = globeControl1.Globe.SelectedObjectLayer;
// The property label lets the user build the label text from the selected feature's layer and
// attributes in FrmPropertiesMarker before it is drawn.
FrmPropertiesMarker frm = new FrmPropertiesMarker(globeControl1, layerTemp, pipeLineFF);
if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
{
MarkTools markerTools = MarkTools.getInstance();
markerTools.showMarker(pipeLineFF, globeControl1, EnumMarkLayer.Mark_Property, frm.labelText);
}
}
private void buttonItemBZ10_Click(object sender, EventArgs e)//画红线
{
LogManager.saveLog(Utility.userName, buttonItemBZ10.Text);
// Before drawing, setMarkerLayerUnVisible is called with the red line layer caption, and that
// layer is then made visible, editable and the target for new features. Nothing happens when the
// layer is absent.
setMarkerLayerUnVisible("红线工具");
GSOLayer drawLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线工具");
if (drawLayer != null)
{
drawLayer.Visible = true;
globeControl1.Globe.DestLayerFeatureAdd = drawLayer;
drawLayer.Editable = true;
globeControl1.Globe.Action = Data.EnumAction3D.atEditDraw;
this.m_isDrawRedPology = true;
}
}
}
}
