/*
 * Handles the main form's ribbon commands for labelling, flying the camera, system maintenance,
 * thematic-map requests, layer management, design review, data import and editing. Each handler
 * that does any work first logs the current user and the button's caption. It then opens a dialog
 * or reconfigures the globe and side bar. The labelling and review handlers share one side-bar
 * slot: each writes a title into sideBarPanelItem4 and puts its own panel into
 * controlContainerItem5, and the review handlers also empty layerTemp, clear highlights and set
 * trackflag to name the mode. The import handlers depend on the ds field that the
 * parameter-setting handler fills, and the drawing handlers pick a mode by setting the globe's
 * AddLine action together with three boolean flags.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Data.OracleClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using MySql.Data.MySqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using WHC.CodeTemplateMaker.Core;
using WHC.CodeTemplateMaker.Core.Tools;
using WHC.Pager.Entity;
using WHC.Pager.WinControl;
using WHC.OrderWater.CyxDataMgr;
using WHC.Dictionary;
using WHC.OrderWater.Commons;
using WHC.Pipe.Data.Geometry3D;
using WHC.Pipe.Commons;
using WHC.Pipe.Model;
using Zallavo;
using GeoScene.Globe;
using GeoScene.Engine;
using GeoScene.Engine.Geometry;
using GeoScene.Data;
using GeoScene.Display;
using ZedGraph;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {

        #region 标注
        //标注管理
        private void buttonItemBZ11_Click(object sender, EventArgs e)
        {
            // Toggles the labelling side panel. The Checked state is flipped before it is tested,
            // so the branch below acts on the new state: the first click opens the panel and the
            // next click closes it.
            LogManager.saveLog(Utility.userName, buttonItemBZ11.Text);

            //标注按钮变色
            buttonItemBZ11.Checked = !(buttonItemBZ11.Checked);

            String[] filename = new String[10] { "标高标注", "管径标注", "埋深标注", "坐标标注", "坡度标注", "属性标注", "自定义标注", "距离标注", "红线工具", "扯旗标注" };

            //根据选中状态显示侧边面板
            if (buttonItemBZ11.Checked)
            {
                // Opening shows the side bar and its status entry and hides the four review
                // panels. It then places panel3 in the shared container controlContainerItem5, so
                // the labelling panel is the only panel shown there.
                sideBar1.Visible = true;
                sideBarPanelItem3.Visible = true;      //状态栏按钮
                buttonItem1.Checked = true;
                controlContainerItem3.Visible = true;  //引导面板的容器
                sideBarPanelItem4.Visible = true;      //设置标题
                sideBarPanelItem4.Text = "标注管理";    //设置标题
                panel2.Visible = false;
                panel1.Visible = false;
                panel4.Visible = false;
                panel5.Visible = false;
                controlContainerItem5.Control = panel3;//标注面板
                panel3.Dock = DockStyle.Fill;
                panel3.Visible = true;

                // Expanding the title panel brings the labelling panel into view, and the two
                // refreshes repaint the bar and the form at once.
                sideBar1.ExpandedPanel = sideBarPanelItem4;

                sideBar1.Refresh();
                this.Refresh();
            }
            else
            {
                //清除星球上一切交互操作
                globeControl1.Globe.Action = EnumAction3D.DoNothing;

                // Closing hides only the title panel and panel3. If the status entry buttonItem1
                // is still checked, the side bar stays up with that entry expanded; otherwise the
                // whole bar is hidden.
                sideBarPanelItem4.Visible = false;
                panel3.Visible = false;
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
        }

        #endregion

        #region 分析功能
        //跳转至指定位置
        private void buttonItemFXGJ1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFXGJ1.Text);
            FrmFlyToPosition.ShowForm(globeControl1);
        }
        //线路导航
        private void buttonItemFXGJ2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFXGJ2.Text);

            // Only a selected feature whose geometry is a 3D polyline is accepted. Any other
            // geometry makes the cast yield null, which is treated the same as having nothing
            // selected.
            GSOGeoPolyline3D line = null;
            if (globeControl1.Globe.SelectedObject != null)
            {
                line = globeControl1.Globe.SelectedObject.Geometry as GSOGeoPolyline3D;
            }
            //如果没有线数据
            if (line == null)
            {
                MessageBox.Show("请先选中一条线！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Switching the globe to object selection lets the user pick a line right after
                // closing the message and then press the button again.
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.SelectObject;
            }
            else
            {
                // The dialog is seeded from the m_ fields and writes back to them only on OK. The
                // last accepted height and speeds are therefore offered next time, and a cancel
                // leaves them unchanged.
                FrmFlySetDlg fdlg = new FrmFlySetDlg();

                fdlg.dFlyAboveLine = m_dFlyAboveLine;
                fdlg.dFlyAloneLineSpeed = m_dFlyAlongLineSpeed;
                fdlg.dFlyAloneLineRotateSpeed = m_dFlyAlongLineRotateSpeed;

                //空中沿两点漫游
                if (fdlg.ShowDialog() == DialogResult.OK)
                {
                    m_dFlyAboveLine = fdlg.dFlyAboveLine;
                    m_dFlyAlongLineSpeed = fdlg.dFlyAloneLineSpeed;
                    m_dFlyAlongLineRotateSpeed = fdlg.dFlyAloneLineRotateSpeed;

                    // Both speeds are set on the globe before the fly starts. The stored height
                    // above the line goes in as the second argument of FlyEyeAlongWithLine.
                    globeControl1.Globe.FlyAlongLineSpeed = m_dFlyAlongLineSpeed;
                    globeControl1.Globe.FlyAlongLineRotateSpeed = m_dFlyAlongLineRotateSpeed;

                    globeControl1.Globe.FlyEyeAlongWithLine(line, m_dFlyAboveLine, 85,
                            true, 0, false);
                }
            }
        }

        //环绕中心
        private void buttonItemFXGJ3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFXGJ3.Text);

            // Starts a fly around the centre with value 10000 of repeat type Second, then records
            // fly ID 1. The eye-orbit handler below records 2, so CurFlyID holds whichever of the
            // two flies was started last.
            globeControl1.Globe.FlyAroundCenter(10000, GeoScene.Globe.EnumFlyRepeatValueType.Second);
            globeControl1.Globe.CurFlyID = 1;
        }

        //围绕视点
        private void buttonItemFXGJ4_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemFXGJ4.Text);

            globeControl1.Globe.FlyAroundEye(720, GeoScene.Globe.EnumFlyRepeatValueType.Angle);
            globeControl1.Globe.CurFlyID = 2;
        }

        #endregion

        #region 系统维护
        //用户角色管理
        private void buttonItemXT1_Click(object sender, EventArgs e)
        {
            // The system-maintenance handlers each log the click and open a modal dialog; none of
            // them reads anything back from its dialog.
            LogManager.saveLog(Utility.userName, buttonItemXT1.Text);
            FrmUserRole frmLogMgr = new FrmUserRole();
            frmLogMgr.ShowDialog();
        }

        //数据库备份
        private void buttonItemXT2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemXT2.Text);
            FrmDbManager frmLogMgr = new FrmDbManager();
            frmLogMgr.ShowDialog();

        }

        //帐号管理
        private void buttonItemXT3_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemXT3_1.Text);
            FrmSysUserInfoManger frm = new FrmSysUserInfoManger();
            frm.ShowDialog();
        }

        //帐号管理-添加用户
        private void buttonItemXT3_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemXT3_2.Text);
            FrmSysUserInfoEdit frmLogMgr = new FrmSysUserInfoEdit(-1);
            frmLogMgr.ShowDialog();
        }



        //用户统计
        private void buttonItemXT4_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemXT4_2.Text);
            // Of the system-maintenance dialogs, only the patroller manager receives the globe
            // control.
            FrmPatrolerManager frmLogMgr = new FrmPatrolerManager(globeControl1);
            frmLogMgr.ShowDialog();
        }

        //用户重置申请
        private void buttonItemXT4_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemXT4_1.Text);
            FrmPatrolerEdit frmLogMgr = new FrmPatrolerEdit();
            frmLogMgr.ShowDialog();
        }

        #endregion

        #region 专题图管理

        private void buttonItemZTT1_Click(object sender, EventArgs e)
        {

        }


        private void buttonItemZTT2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT2.Text);
            FrmHotFuncStat frmLogMgr = new FrmHotFuncStat();
            frmLogMgr.ShowDialog();
        }

        /// <summary>
        /// The request handlers reuse three forms: applying, auditing and regional audit. The
        /// string given to each constructor is what differs between thematic-map, print and copy
        /// requests.
        /// </summary>
        private void buttonItemZTT3_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT3_1.Text);
            FrmAPP frm = new FrmAPP("专题图申请");
            frm.ShowDialog();
        }

        private void buttonItemZTT3_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT3_2.Text);
            FrmAPPFORASK frm = new FrmAPPFORASK("专题图审核");
            frm.ShowDialog();
        }

        private void buttonItemZTT3_3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT3_3.Text);
            FrmAPPregion frm = new FrmAPPregion("专题图审核");
            frm.ShowDialog();
        }

        private void buttonItemZTT4_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT4_1.Text);
            FrmAPP frm = new FrmAPP("打印申请");
            frm.ShowDialog();
        }

        private void buttonItemZTT4_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT4_2.Text);
            FrmAPPFORASK frm = new FrmAPPFORASK("打印审核");
            frm.ShowDialog();
        }

        private void buttonItemZTT4_3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT4_3.Text);
            FrmAPPregion frm = new FrmAPPregion("打印审核");
            frm.ShowDialog();
        }

        private void buttonItemZTT5_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT5_1.Text);
            FrmAPP frm = new FrmAPP("拷贝申请");
            frm.ShowDialog();
        }

        private void buttonItemZTT5_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT5_2.Text);
            FrmAPPFORASK frm = new FrmAPPFORASK("拷贝审核");
            frm.ShowDialog();
        }

        private void buttonItemZTT5_3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemZTT5_3.Text);
            FrmAPPregion frm = new FrmAPPregion("拷贝审核");
            // This regional copy-audit form is opened with Show rather than ShowDialog, so it is
            // modeless and the handler returns at once.
            frm.Show();
        }


        #endregion

        #region 跨系统图层属性
        /// <summary>
        /// Rebuilds the main globe's layer list. First, layers without "fttp:" in their name are
        /// closed and removed. Next come the label files, the pipeline datasets named in
        /// g1layername, the temporary layer, and the city-line and tunnel files, in that order.
        /// Last, the layer tree under layerManagerNode is emptied.
        /// </summary>
        private void refreshGlobe1()
        {
            //把globe中的图层都清除掉
            int numnum = 0;
            // Iterating from the last index down keeps the lower indices valid while layers are
            // removed from the collection.
            for (int i = globeControl1.Globe.Layers.Count - 1; i >= 0; i--)
            {
                GeoScene.Globe.GSOLayer layer3 = globeControl1.Globe.Layers[i];

                //名称包含“fttp:”的图层不清除，只计数
                if (!(layer3.Name.Contains("fttp:")))
                {
                    //删除图层中数据对象
                    layer3.Dataset.Close();
                    globeControl1.Globe.Layers.Remove(layer3);
                }
                else
                {
                    numnum++;
                }
            }

            String[] filename = new String[9] { "标高标注", "管径标注", "埋深标注", "坐标标注", "坡度标注", "属性标注", "自定义标注", "距离标注", "扯旗标注" };
            //增加/标注文件夹下shp文件
            for (int i = 0; i < filename.Length; i++)
            {
                // A label file is added only if it exists in the 标注管理 folder under the startup
                // path; a missing file is skipped without notice.
                if (File.Exists(Application.StartupPath + "\\标注管理\\" + filename[i] + ".lgd"))
                {
                    GSOLayer layer4 = globeControl1.Globe.Layers.Add((Application.StartupPath + "\\标注管理\\" + filename[i] + ".lgd"));
                }
            }

            //增加管线shp文件
            for (int i = 0; i < g1layername.Count; i++)
            {
                // Pipeline layers come from Utility.dataSource rather than from files, one per
                // entry of g1layername in list order, and each is given the altitude limit of
                // 1000.
                String layername = g1layername[i];
                GSODataset ds = Utility.dataSource.GetDatasetByName(layername);
                GSOLayer layer = globeControl1.Globe.Layers.Add(ds);
                layer.MaxVisibleAltitude = 1000;
            }

            //增加图层，放到最后，在属性图层显示切换中检测临时数据层不变
            layerTemp = globeControl1.Globe.Layers.Add(Application.StartupPath + "\\tempLgdData.lgd");

            //增加城市红线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市红线.lgd");
            //增加城市橙线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市橙线.lgd");
            //增加城市黄线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市黄线.lgd");
            //增加城市绿线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市绿线.lgd");
            //增加城市蓝线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市蓝线.lgd");
            //增加城市紫线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市紫线.lgd");
            //增加城市黑线.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市黑线.lgd");
            //增加隧道.shp
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/隧道.lgd");

            // Runs once per kept "fttp:" layer, each time passing the current last index and 0 to
            // MoveTo. With two kept layers, for example, it runs twice.
            for (int k = 0; k < numnum; k++)
            {
                //移动到最后一位
                globeControl1.Globe.Layers.MoveTo(globeControl1.Globe.Layers.Count - 1, 0);
            }


            //清空导航树[20140821]
            if (layerManagerNode.Nodes.Count > 0)
            {
                //循环删除树结点
                for (int i = layerManagerNode.Nodes.Count - 1; i >= 0; i--)
                {
                    // Nodes are removed from the last index down so the collection never shifts
                    // under the loop, which leaves layerManagerNode with no children.
                    layerManagerNode.Nodes[i].Remove();
                }
            }

            // A single refresh at the end repaints the globe after all the removals, additions and
            // moves.
            globeControl1.Refresh();
        }

        private void buttonItemSPSZ_Click(object sender, EventArgs e)
        {
            // The layer-control form is modeless and owned by this form; it receives the layer
            // tree and both globe controls.
            LogManager.saveLog(Utility.userName, buttonItemSPSZ.Text);
            FrmLayerControl frmlayer = new FrmLayerControl(layerTree, globeControl1, globeControl2);
            frmlayer.Show(this);
        }
        #endregion

        #region 审核（设计审查）
        /// <summary>
        /// Starts the collision review. The four review handlers share one pattern: size two grids,
        /// clear layerTemp and highlights, show the side bar with a new title, set trackflag to the
        /// mode name and put the mode's panel into controlContainerItem5.
        /// </summary>
        private void buttonItemSH1_Click(object sender, EventArgs e)
        {
            //碰撞审查
            LogManager.saveLog(Utility.userName, buttonItemSH1.Text);
            //设定面板大小
            dataGridViewX4.Size = new System.Drawing.Size(185, 92);
            dataGridViewX5.Size = new System.Drawing.Size(185, 120);

            //清掉图层对象数据
            layerTemp.RemoveAllFeature();
            //清掉高亮
            clearFeatureHighLight();
            // The temporary layer and highlights were just cleared so that no result from an
            // earlier review stays drawn. layerTemp must already be assigned, because
            // RemoveAllFeature is called on it without a null check.
            globeControl1.Refresh();

            sideBar1.Visible = true;
            sideBarPanelItem3.Visible = true;      //状态栏按钮
            buttonItem1.Checked = true;
            controlContainerItem3.Visible = true;
            sideBarPanelItem4.Visible = true;
            sideBarPanelItem4.Text = "碰撞审查";   //设置标题
            // trackflag names the active review mode, here "collision"; the other review handlers
            // set "ftAnalysis", "horizontal" and "vertical".
            trackflag = "collision";
            controlContainerItem5.Control = panel2; //碰撞审查面板
            panel2.Dock = DockStyle.Fill;
            panel2.Visible = true;

            // Expanding the shared title panel brings panel2 into view.
            sideBar1.ExpandedPanel = sideBarPanelItem4;

            sideBar1.Refresh();
            this.Refresh();
        }

        //覆土分析
        private void buttonItemSH2_Click(object sender, EventArgs e)
        {
            // Follows the same steps as the collision review, with the grids dataGridViewX6 and
            // X7, trackflag "ftAnalysis" and panel4.
            LogManager.saveLog(Utility.userName, buttonItemSH2.Text);

            //设定面板大小
            dataGridViewX6.Size = new System.Drawing.Size(185, 92);
            dataGridViewX7.Size = new System.Drawing.Size(185, 120);

            //清掉图层对象数据
            layerTemp.RemoveAllFeature();
            //清掉高亮
            clearFeatureHighLight();
            globeControl1.Refresh();

            sideBar1.Visible = true;
            sideBarPanelItem3.Visible = true;      //状态栏按钮
            buttonItem1.Checked = true;
            controlContainerItem3.Visible = true;
            sideBarPanelItem4.Visible = true;
            sideBarPanelItem4.Text = "覆土审查";    //设置标题
            trackflag = "ftAnalysis";
            controlContainerItem5.Control = panel4;//覆土审查面板
            panel4.Visible = true;
            panel4.Dock = DockStyle.Fill;

            sideBar1.ExpandedPanel = sideBarPanelItem4;

            sideBar1.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Follows the same pattern for horizontal clearance, except that its two grids are 190
        /// wide instead of 185.
        /// </summary>
        private void buttonItemSH3_Click(object sender, EventArgs e)
        {
            //水平净距审查
            LogManager.saveLog(Utility.userName, buttonItemSH3.Text);

            //设定面板大小
            dataGridViewX8.Size = new System.Drawing.Size(190, 92);
            dataGridViewX9.Size = new System.Drawing.Size(190,  120);

            //清掉图层对象数据
            layerTemp.RemoveAllFeature();
            //清掉高亮
            clearFeatureHighLight();
            globeControl1.Refresh();

            sideBar1.Visible = true;
            sideBarPanelItem3.Visible = true;      //状态栏按钮
            buttonItem1.Checked = true;
            controlContainerItem3.Visible = true;
            sideBarPanelItem4.Visible = true;
            sideBarPanelItem4.Text = "水平净距审查";     //设置标题
            trackflag = "horizontal";
            controlContainerItem5.Control = panel5; //水平净距面板
            panel5.Dock = DockStyle.Fill;
            panel5.Visible = true;

            sideBar1.ExpandedPanel = sideBarPanelItem4;

            sideBar1.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Vertical clearance review. Unlike the other three review handlers, it also makes its two
        /// grids visible and hides panels 2, 3, 4 and 5 before placing panel1, so no earlier panel
        /// stays shown.
        /// </summary>
        private void buttonItemSH4_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSH4.Text);

            dataGridViewX2.Visible = true;
            dataGridViewX3.Visible = true;


            //设定面板大小
            dataGridViewX2.Size = new System.Drawing.Size(185, 92);
            dataGridViewX3.Size = new System.Drawing.Size(185, 120);

            //清掉图层对象数据
            layerTemp.RemoveAllFeature();
            //清掉高亮
            clearFeatureHighLight();
            globeControl1.Refresh();

            sideBar1.Visible = true;
            sideBarPanelItem3.Visible = true;
            buttonItem1.Checked = true;
            controlContainerItem3.Visible = true;
            sideBarPanelItem4.Visible = true;
            sideBarPanelItem4.Text = "垂直净距审查";   //设置标题
            trackflag = "vertical";
            //清掉其他面板
            panel2.Visible = false;
            panel3.Visible = false;
            panel5.Visible = false;
            panel4.Visible = false;

            controlContainerItem5.Control = panel1;
            panel1.Dock = DockStyle.Fill;
            panel1.Visible = true;

            sideBar1.ExpandedPanel = sideBarPanelItem4;

            sideBar1.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// The city-line analysis form is modeless and owned by this form; it receives the pipeline
        /// layer names held in m_PipelineLayerNames.
        /// </summary>
        private void buttonItemSH5_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSH5.Text);
            FrmCityServerLineAnalysis frmCityLineAnalysis = new FrmCityServerLineAnalysis(globeControl1, m_PipelineLayerNames);
            frmCityLineAnalysis.Show(this);
        }

        #endregion

        #region 数据管理
        //数据检测
        private void buttonItemSJGL2_Click(object sender, EventArgs e)
        {
            // The data-check and shapefile-editing dialogs both receive the main globe, but only
            // the shapefile editor is given this form as owner.
            LogManager.saveLog(Utility.userName, buttonItemSJGL2.Text);
            FrmValiData frmValiData = new FrmValiData(globeControl1);
            frmValiData.ShowDialog();
        }

        //编辑shape文件
        private void buttonItemSJGL3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL3.Text);
            FrmEditShapeFile frmEditShpF = new FrmEditShapeFile(globeControl1);
            frmEditShpF.ShowDialog(this);
        }

        //数据库参数设置
        private void buttonItemSJGL4_1_Click(object sender, EventArgs e)
        {
            // Only an OK result copies the static FrmDatabaseParaSetting.ds into this form's ds
            // field, which the import handlers below require. IsCloseSaved is cleared only when a
            // data source was actually obtained.
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_1.Text);
            FrmDatabaseParaSetting frm = new FrmDatabaseParaSetting(globeControl1);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ds = FrmDatabaseParaSetting.ds;
                if (ds != null)
                {
                    ds.IsCloseSaved = false;
                }
            }
        }

        //数据库入库
        private void buttonItemSJGL4_2_Click(object sender, EventArgs e)
        {
            // If no data source is held, the user is warned and ConnectDB is tried once. The
            // second null test ends the handler if ds is still null after that attempt.
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_2.Text);
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ConnectDB(null, null);
            }
            if (ds == null) return;
            Zallavo.Forms.FrmPipelineModelDB f = new Zallavo.Forms.FrmPipelineModelDB(globeControl1, ds);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // After a successful import, the layer the dialog reports in rukuLayer is added to
                // the layer manager tree.
                addNodeToLayerManagerNode(f.rukuLayer);
            }
        }

        //添加窨井入库
        private void buttonItemSJGL4_3_Click(object sender, EventArgs e)
        {
            // The manhole import follows the same connect-then-recheck steps as the pipeline
            // import and also adds rukuLayer to the tree on OK.
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_3.Text);
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ConnectDB(null, null);
            }
            if (ds == null) return;
            FrmAddWellShp frm = new FrmAddWellShp(globeControl1, ds);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                addNodeToLayerManagerNode(frm.rukuLayer);
            }
        }

        //雨水篦子
        private void buttonItemSJGL4_4_Click(object sender, EventArgs e)
        {
            // The same connect, recheck and add-to-tree steps apply to the 雨水篦子 import form.
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_4.Text);
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ConnectDB(null, null);
            }
            if (ds == null) return;
            FrmAddYuBiZiShp frm = new FrmAddYuBiZiShp(globeControl1, ds);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                addNodeToLayerManagerNode(frm.rukuLayer);
            }
        }

        //工程字段信息设置
        private void buttonItemSJGL5_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL5.Text);
            Zallavo.Forms.FrmProject frm = new Zallavo.Forms.FrmProject();
            frm.ShowDialog();

        }

        //元数据编辑
        private void buttonItemSJGL6_1_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL6_1.Text);
            FrmMetadata frmLogOper = new FrmMetadata();
            frmLogOper.ShowDialog();
        }

        //元数据统计
        private void buttonItemSJGL6_2_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL6_2.Text);
            FrmMetadataStat frmLogOper = new FrmMetadataStat();
            frmLogOper.ShowDialog();
        }

        //日志管理
        private void buttonItemSJGL7_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL7.Text);
            FrmLogOper frmLogOper = new FrmLogOper();
            frmLogOper.ShowDialog();
        }

        //数据目录管理
        private void buttonItemSJGL8_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL8.Text);
            FrmMDDictory frmmddictroy = new FrmMDDictory();
            frmmddictroy.ShowDialog();
        }

        //数据库导出
        private void buttonItemSJGL9_Click(object sender, EventArgs e)
        {
            // The export form is modeless, so the handler returns while the form stays open.
            LogManager.saveLog(Utility.userName, buttonItemSJGL9.Text);
            FrmBACKORACLE frmback = new FrmBACKORACLE();
            frmback.Show();
        }
        #endregion

        #region 编辑
        //添加管线
        private void buttonItemBJ1_Click(object sender, EventArgs e)
        {
            // The pipe settings dialog receives the pipeline layer names, and only an OK result
            // enters drawing mode.
            LogManager.saveLog(Utility.userName, buttonItemBJ1.Text);

            frmPipeSetEdit frm = new frmPipeSetEdit(this.globeControl1, m_PipelineLayerNames);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Only the pipeline flag is turned on. This handler and the city-line handler both
                // set the AddLine action, so these flags are the only state here that differs
                // between the two drawing modes.
                m_AddPipeLine = true;
                m_isDrawTunnel = false;
                m_isDrawCitySevenLine = false;

                globeControl1.Globe.Action = EnumAction3D.AddLine;
            }
        }

        //附属物管理
        private void buttonItemBJ2_Click(object sender, EventArgs e)
        {
            // The target-layer dialog lists instrumenLayerNames. After OK, the layer actually used
            // is read back through TreeNodeFeatureLayer, and the handler stops if that returns
            // null.
            LogManager.saveLog(Utility.userName, buttonItemBJ2.Text);
            FrmSetGoalLayer frm2 = new FrmSetGoalLayer(globeControl1, instrumenLayerNames, "附属物");
            if (frm2.ShowDialog() == DialogResult.OK)
            {
                GSOLayer destLayer = TreeNodeFeatureLayer();

                if (destLayer == null)
                {
                    return;
                }
                FrmAddInstrument frm = new FrmAddInstrument(globeControl1, destLayer);
                frm.Show(this);
            }
        }

        /// <summary>
        /// 管点管理
        /// </summary>
        private void buttonItemBJ3_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemBJ3.Text);
            // Works like the ancillary handler except that it passes pipefittingLayerNames and the
            // caption 管点; both handlers open FrmAddInstrument modelessly on the chosen layer.
            FrmSetGoalLayer frm2 = new FrmSetGoalLayer(globeControl1, pipefittingLayerNames, "管点");
            if (frm2.ShowDialog() == DialogResult.OK)
            {
                GSOLayer destLayer = TreeNodeFeatureLayer();

                if (destLayer == null)
                {
                    return;
                }
                FrmAddInstrument frm = new FrmAddInstrument(globeControl1, destLayer);
                frm.Show(this);
            }
        }

        //添加城市七线类型
        private void buttonItemBJ4_Click(object sender, EventArgs e)
        {
            // The city-line dialog supplies both a line type and a name. On OK, the globe enters
            // AddLine with only the city-line flag set.
            LogManager.saveLog(Utility.userName, buttonItemBJ4.Text);

            FrmCitySevenLineType frm = new FrmCitySevenLineType();

            if (frm.ShowDialog() == DialogResult.OK)
            {
                globeControl1.Globe.Action = EnumAction3D.AddLine;
                m_isDrawCitySevenLine = true;
                m_isDrawTunnel = false;
                m_AddPipeLine = false;

                // Type and name are stored in fields before the switch, so they are kept even when
                // no matching layer is found.
                citySevenLineType = frm.citySevenLineType;
                cityServerLineName = frm.citySevenLineName;
                
                // The seven listed types match the names of the files refreshGlobe1 adds from the
                // 城市七线 folder. When a layer with that caption exists, it becomes the globe's
                // destination for new features and is made editable. Any other type, or a caption
                // with no layer, leaves DestLayerFeatureAdd unchanged.
                switch (frm.citySevenLineType)
                {
                    case "城市红线":
                    case "城市橙线":
                    case "城市黄线":
                    case "城市绿线":
                    case "城市蓝线":
                    case "城市紫线":
                    case "城市黑线":
                        GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(frm.citySevenLineType);
                        if (layer != null)
                        {
                            globeControl1.Globe.DestLayerFeatureAdd = layer;
                            layer.Editable = true;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
    }
}
