/*
 * Handles the main window's ribbon tab switches and many of its toolbar and menu buttons, and
 * these handlers share the form's fields. Each tab's MouseDown handler resets the view: it
 * detaches the before-render handlers of both globes, clears the globe action, hides the table
 * panel, collapses the second split panel, hides legendSC and legendSG, clears the road legends
 * and hides the layer captioned "红线". The slideshow tab (ribbonTabItem9) instead attaches the
 * render handlers, opens the second panel, syncs ground opacity and puts a layer on the right
 * globe. Most button handlers first write a log entry with the user name and the button text, then
 * open a form. Import forms that work against the database check the static ds first, and each
 * accepted result's rukuLayer goes to the layer manager through addNodeToLayerManagerNode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using COMTYPES = System.Runtime.InteropServices.ComTypes;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;



using WHC.Pager.Entity;
using WHC.OrderWater.Commons.Config;

using GeoScene.Engine;
using GeoScene.Data;
using GeoScene.Display;
using GeoScene.Globe;
using GeoScene.Analyst;

namespace Zallavo
{
    /// <summary>
    /// 3.0系统主窗体
    /// </summary>
    public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
    {
        #region   幻灯片 3.20
        /// <summary>
        /// 参数设置 导航 (平面。剖面)
        /// </summary>

        private void ribbonTabItem1_MouseDown(object sender, MouseEventArgs e)
        {
            // Every statement sits in one try block, so if any step throws, the steps after it are
            // skipped and the exception is dropped without a message.
            try
            {
                // Removing a handler that is not attached does nothing, so these two lines are
                // harmless when the slideshow tab was never opened.
                this.globeControl1.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);

                // Setting the action to None ends any interactive tool still running, such as the
                // Track tool that the marker-count menu item switches on.
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;
                // The grid goes back to sizing its columns by the content of every cell each time
                // a tab is entered.
                dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

                this.redSH = false;

                // Collapsing Panel2 hides the second split panel, which holds the right-hand
                // globe, so only the left globe shows; only ribbonTabItem9 reopens it.
                this.splitContainer1.Panel2Collapsed = true;

                this.panelOfTable.Visible = false;

                // legendSC and legendSG are shown only by the slideshow tab, so every other tab
                // hides them again.
                this.legendSC.Visible = false;
                this.legendSG.Visible = false;


                // Hides all seven road cross-section legends, so a legend chosen under another tab
                // does not stay on screen.
                this.ClearGZData();
                // The lookup is by caption; when no layer has that caption the result is null and
                // nothing is hidden.
                GSOLayer redHomeGSOLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (redHomeGSOLayer != null)
                {
                    redHomeGSOLayer.Visible = false;
                }
            }
            catch (System.Exception ex)
            {

            }

        }

        /// <summary>
        /// 疑点
        /// </summary>
        private void ribbonTabItem11_MouseDown(object sender, MouseEventArgs e)
        {
            // Runs the same reset sequence as ribbonTabItem1_MouseDown with the statements in a
            // slightly different order; none of these steps depends on another.
            try
            {

                this.globeControl1.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;

                this.redSH = false;

                this.splitContainer1.Panel2Collapsed = true;


                dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

                this.panelOfTable.Visible = false;

                this.legendSC.Visible = false;
                this.legendSG.Visible = false;


                this.ClearGZData();
                GSOLayer redHomeGSOLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (redHomeGSOLayer != null)
                {
                    redHomeGSOLayer.Visible = false;
                }
            }
            catch (System.Exception ex)
            {

            }
        }

        #region 幻灯片之前做的筛选

        /// <summary>
        /// 将数据加到右屏
        /// </summary>
        private void AddDataToGlobeControl2()
        {
            // Set once the right globe already holds a layer whose Name contains "fttp:".
            bool hasFrr = false;
            // Scans from the last layer down and stops at the first match; with no layers the loop
            // does not run and the flag stays false.
            for (int i = this.globeControl2.Globe.Layers.Count - 1; i >= 0; i--)
            {
                GSOLayer layerItem = (GSOLayer)this.globeControl2.Globe.Layers[i];

                // The test is a case-sensitive substring match on Name, not on Caption.
                if (layerItem.Name.Contains("fttp:") == true)
                {
                    hasFrr = true;
                    break;
                }
            }

            //如果不存在机房图层，添加一个
            if (hasFrr == false)
            {
                // The layer object found on the left globe by caption is passed straight to the
                // right globe's Layers.Add.
                GSOLayer layer = this.globeControl1.Globe.Layers.GetLayerByCaption("天地图地图");//添加天地图矢量地图
                this.globeControl2.Globe.Layers.Add(layer);

            }
        }

        #endregion
        /// <summary>
        /// 幻灯片
        /// </summary>
        private void ribbonTabItem9_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only this tab attaches the before-render handlers on both globes. Every other
                // tab detaches them, and a -= on a handler that is not attached does nothing, so
                // each is detached first and a second click on this tab attaches it only once.
                this.globeControl1.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);
                // The detach on the lines above comes first, so after this attach each globe holds
                // exactly one subscription.
                this.globeControl1.BeforeSceneRenderEvent += new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent += new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);
                // Ends any tool left active, as the other tabs do, before the side-by-side view is
                // built.
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;

                this.panelOfTable.Visible = false;

                // Opening Panel2 shows the right-hand globe next to the left one, which the other
                // tabs collapse.
                splitContainer1.Panel2Collapsed = false;

                this.redSH = false;

                dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

                // The slider shows the inverse of the ground opacity: a GroundOpaque of 70 gives a
                // slider value of 30.
                this.sliderItem2.Value = 100 - globeControl1.Globe.GroundOpaque;

                // Copies the left globe's opacity to the right globe so both views start with the
                // same ground.
                globeControl2.Globe.GroundOpaque = globeControl1.Globe.GroundOpaque;//设置滑块同步

                // These two legends are visible only while this tab is active.
                this.legendSC.Visible = true;
                this.legendSG.Visible = true;

                GSOLayer redHomeGSOLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (redHomeGSOLayer != null)
                {
                    redHomeGSOLayer.Visible = false;
                }
                // Called last, after the handlers and the panel are set up, so the right globe
                // gets its layer once it is visible.
                this.AddDataToGlobeControl2();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// 纵横剖面
        /// </summary>
        private void ribbonTabItem4_MouseDown(object sender, MouseEventArgs e)
        {
            // Same reset sequence as the other non-slideshow tabs.
            try
            {
                this.globeControl1.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;
                this.panelOfTable.Visible = false;
                this.redSH = false;
                this.splitContainer1.Panel2Collapsed = true;
                dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

                this.legendSC.Visible = false;
                this.legendSG.Visible = false;


                this.ClearGZData();
                GSOLayer redHomeGSOLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (redHomeGSOLayer != null)
                {
                    redHomeGSOLayer.Visible = false;
                }
            }
            catch (System.Exception ex)
            {

            }
        }
        /// <summary>
        /// 综合应用
        /// </summary>
        private void ribbonTabItem14_MouseDown(object sender, MouseEventArgs e)
        {
            // Same reset sequence as the other non-slideshow tabs.
            try
            {
                this.globeControl1.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);
                this.globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;
                this.panelOfTable.Visible = false;
                this.redSH = false;
                this.splitContainer1.Panel2Collapsed = true;
                this.dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

                this.legendSC.Visible = false;
                this.legendSG.Visible = false;


                this.ClearGZData();
                GSOLayer redHomeGSOLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (redHomeGSOLayer != null)
                {
                    redHomeGSOLayer.Visible = false;
                }
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// 系统
        /// </summary>
        private void ribbonTabItem2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same reset sequence as the other non-slideshow tabs.
            try
            {

                this.globeControl1.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl1_BeforeSceneRenderEvent);
                this.globeControl2.BeforeSceneRenderEvent -= new GeoScene.Globe.BeforeSceneRenderEventHandler(globeControl2_BeforeSceneRenderEvent);
                globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;
                this.panelOfTable.Visible = false;
                this.redSH = false;
                this.splitContainer1.Panel2Collapsed = true;
                dataGridViewX1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

                this.legendSC.Visible = false;
                this.legendSG.Visible = false;


                this.ClearGZData();
                GSOLayer redHomeGSOLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                if (redHomeGSOLayer != null)
                {
                    redHomeGSOLayer.Visible = false;
                }
            }
            catch (System.Exception ex)
            {

            }

        }
        #endregion

        #region 综合应用

        /// <summary>
        /// 要素比较
        /// </summary>
        private void buttonItem8_Click(object sender, EventArgs e)
        {
            // The log entry uses the logged-in user name and the button's visible text, as in most
            // handlers below.
            LogManager.saveLog(Utility.userName, buttonItem8.Text);
            int mainWidth = this.Width;
            // Passes both globes, the two temp layers, both pipeline-name lists and the current
            // form width; nothing here waits for the form to close.
            FrmCompareFeature.ShowForm(globeControl1, globeControl2, this.layerTemp, this.layerTemp2, m_PipelineLayerNames, sgPipeLayersNames, mainWidth);
        }


        //导出图片
        private void buttonItemDCTP_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemDCTP.Text);
            // The capture rectangle starts at the panel's local origin and spans its full width
            // and height.
            Point pt1 = new Point(0, 0);
            Point pt2 = new Point(Convert.ToInt32(this.panelEx5.Width), Convert.ToInt32(this.panelEx5.Height));

            int width; int height;
            // getUpperLeftPoint returns the upper-left point and, through its out parameters, the
            // width and height used for the bitmap and the copy.
            Point ptLeftUpperCorner = getUpperLeftPoint(pt1, pt2, out width, out height);
            int right = ptLeftUpperCorner.X + width;
            int bottom = ptLeftUpperCorner.Y + height;

            //***************
            Image bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap);
            // CopyFromScreen copies the pixels shown on screen at that rectangle, so any window
            // lying over the panel is captured too.
            g.CopyFromScreen(ptLeftUpperCorner, new Point(0, 0), new Size(width, height));
            //************bitmap 存放截取的图片,保存成文件 
            SaveFileDialog ssDialog = new SaveFileDialog();
            ssDialog.Filter = "输出JPEG(*.jpg)|*.jpg|输出PNG(*.png)|*.png|输出BMP(*.bmp)|*.bmp|输出BMP(*.gif)|*.gif";
            if (ssDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // GetExtension includes the leading dot, and the switch compares case-sensitively,
                // so a name ending in ".JPG" or any other extension matches no case and no file is
                // written.
                string extString = System.IO.Path.GetExtension(ssDialog.FileName);
                switch (extString)
                {
                    case ".jpg":
                        bitmap.Save(ssDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".png":
                        bitmap.Save(ssDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case ".bmp":
                        bitmap.Save(ssDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case ".gif":
                        bitmap.Save(ssDialog.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                }
            }
        }

        //标识器数量统计
        private void 标识器分类统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the active tool, then shows the statistics window without blocking and with
            // this form as its owner.
            this.globeControl1.Globe.Action = GeoScene.Data.EnumAction3D.None;
            FrmBSQStatis frm = new FrmBSQStatis();
            frm.Show(this);
        }

        //标识器总数统计
        private void 标识器分类统计ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The flag is set before the Track tool starts; the tool stays active until a tab
            // handler sets the action back to None.
            this.trackflag = "BSQDuoBianXiangStatis";//界面中使用的判断变量
            this.globeControl1.Globe.Action = EnumAction3D.Track;
        }
        #endregion

        #region  系统和资源管理---页面右侧----系统资源模板 4.30
        /// <summary>
        /// Opens the history window only while its static isOpen flag is false, and without
        /// blocking.
        /// </summary>
        private void btn_check_history_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_check_history.Text);

            if (FrmCheckHistory.isOpen == true)
                return;

            FrmCheckHistory frmSysManage = new FrmCheckHistory(globeControl1, globeControl2);
            // Layers that the history window raises through addNode go into the layer manager
            // tree.
            frmSysManage.addNode += new AddNodeToLayerManagerNode(addNodeToLayerManagerNode);
            frmSysManage.Show(); //非模态
        }

        /// <summary>
        /// Opens a modal dialog on the left globe; only OK adds its rukuLayer to the layer manager
        /// and refreshes the globe.
        /// </summary>
        private void buttonItem查看数据_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem查看数据.Text);
            FrmThreeOracle frmFind = new FrmThreeOracle(globeControl1);

            if (frmFind.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addNodeToLayerManagerNode(frmFind.rukuLayer);
                this.globeControl1.Refresh();
            }
        }

        //管线制导入
        private void buttonItemGHRK_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemGHRK.Text);
            // This import form gets the layer manager root node directly instead of returning a
            // layer, and is shown without blocking.
            FrmGHRK frmGHRK = new FrmGHRK(globeControl1, layerManagerNode);
            frmGHRK.Show(this);
        }


        //系统管理--用户管理
        private void btn_user_info_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_user_info.Text);
            // The static IS_OPEN flag stops a second window opening; the window is modal.
            if (!FrmSysUserInfoManger.IS_OPEN)
            {
                FrmSysUserInfoManger frmUserManage = new FrmSysUserInfoManger();//有模态窗体 FrmSysUserInfoManger
                frmUserManage.ShowDialog();//模态
            }
        }

        //系统管理--角色管理
        private void btn_role_info_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_role_info.Text);
            // Same open-flag guard as user management, written as an early return.
            if (FrmRoleInfoManager.IS_OPEN)
                return;
            FrmRoleInfoManager frmRoleKind = new FrmRoleInfoManager();
            frmRoleKind.ShowDialog();//模态
        }

        //系统管理--资源管理
        private void btn_resc_info_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_resc_info.Text);
            // Same open-flag guard, then a modal dialog.
            if (!SysRescInfoManager.IS_OPEN)
            {
                SysRescInfoManager frmRescInfo = new SysRescInfoManager();
                frmRescInfo.ShowDialog();
            }
        }

        //系统管理-角色资源分配
        private void btn_role_resc_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_role_resc.Text);
            // Same open-flag guard, then a modal dialog.
            if (!FrmRoleRescManager.IS_OPEN)
            {
                FrmRoleRescManager frmRoleResc = new FrmRoleRescManager();
                frmRoleResc.ShowDialog();
            }
        }
        //系统管理-用户角色分配
        private void btn_user_role_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_user_role.Text);
            // Same open-flag guard, then a modal dialog.
            if (FrmUserRole.IS_OPEN)
                return;
            FrmUserRole frmUserRole = new FrmUserRole();
            frmUserRole.ShowDialog();
        }

        /// <summary>
        /// 数据管理文件数据
        /// </summary>
        private void btn_document_info_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btn_document_info.Text);
            if (FormDocumentManager.IS_OPEN)
                return;
            // The wait cursor is set before the dialog is built, and changeCursorToDefault,
            // subscribed to the form's changeCursor event below, is what resets it.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FormDocumentManager frmManage = new FormDocumentManager();
            frmManage.changeCursor += new ChangeCursor(changeCursorToDefault);
            frmManage.ShowDialog();
        }
        /// <summary>
        /// Restores the normal cursor; called through the document form's changeCursor event.
        /// </summary>
        private void changeCursorToDefault()
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Returns true at once when the dataset already has a geo reference. Otherwise it warns,
        /// offers a .prj picker and returns the result of loading that file; if the picker is
        /// cancelled it returns false.
        /// </summary>
        private bool CheckDatasetGeoReference(GSODataset dataset)
        {
            bool isLoaded = false;
            if (dataset.GeoReferenceType == EnumGeoReferenceType.No)
            {
                if (MessageBox.Show("数据没有空间参考信息，请设置空间参考信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                {
                    //设置投影信息
                    string dir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Coordinate Systems";
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.InitialDirectory = dir;
                    ofd.RestoreDirectory = true;
                    ofd.Filter = "投影文件|*.prj||";
                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The return value of the projection load becomes the method's result.
                        isLoaded = dataset.LoadProjectionFromESRIFile(ofd.FileName);//设置投影
                    }
                }
            }
            else
            {
                return true;
            }
            return isLoaded;
        }
        #endregion


        #region 数据管理
        #region CAD

        //CAD图层导出
        private void buttonItemexp_CAD_Click(object sender, EventArgs e)
        {

            // Each selected .dwg path goes to AddLayerData in selection order; after the dialog,
            // the view moves to the layer named by newlayername.
            LogManager.saveLog(Utility.userName, buttonItemexp_CAD.Text);
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "支持格式(*.dwg)|*.dwg";
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)//每现一个将新图层加载他的名字
                {
                    string path = openFileDialog1.FileNames[i];//路径名
                    AddLayerData(path);
                }
            }
            // newlayername is read after the loop, whether or not the dialog was confirmed, and
            // the jump runs only when it is not empty.
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(newlayername);
            if (newlayername != "")
            {
                GSOFeatures FtsColl = layer.GetAllFeatures();
                GSORect2d rect = layer.LatLonBounds;
                GSOPoint2d point = rect.Center;
                // Jumps to the centre of the layer's latitude/longitude bounds, with the height
                // set to 0 in absolute altitude mode.
                globeControl1.Globe.JumpToPosition(new GSOPoint3d(point.X, point.Y, 0), EnumAltitudeMode.Absolute, 100);
                this.globeControl1.Refresh();
            }
        }


        #endregion



        //修改用户密码
        private void btn_password_edit_Click(object sender, EventArgs e)
        {
            // Same open-flag guard as the other system-management windows.
            LogManager.saveLog(Utility.userName, btn_password_edit.Text);
            if (FrmChangePassword.IS_OPEN)
                return;
            FrmChangePassword frmChange = new FrmChangePassword();
            frmChange.ShowDialog();
        }

        //管线模型面
        private void buttonItem9_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_2.Text);
            // The static ds is null until a connection exists; the user is warned, ConnectDB is
            // tried, and the handler stops if ds is still null afterwards.
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.ConnectDB(null, null);
                if (ds == null) return;
            }
            // Pipeline model built in Depth mode with the last flag set to true; line models below
            // use Alititude mode with false.
            Zallavo.Forms.FrmPipelineModelDB frmDB = new Zallavo.Forms.FrmPipelineModelDB(globeControl1, ds, EnumBuildMode.Depth, true);

            if (frmDB.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addNodeToLayerManagerNode(frmDB.rukuLayer);
            }
        }

        //管线模型井
        private void buttonItem11_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_3.Text);
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.ConnectDB(null, null);
                if (ds == null) return;
            }
            // Well import uses its own form but follows the same connect-first and OK-then-add
            // pattern.
            Zallavo.Form_RK.FrmAddWellShp frmDB = new Zallavo.Form_RK.FrmAddWellShp(globeControl1, ds);
            if (frmDB.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addNodeToLayerManagerNode(frmDB.rukuLayer);
            }
        }

        //管线模型线
        private void buttonItem10_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItemSJGL4_2.Text);
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.ConnectDB(null, null);
                if (ds == null) return;
            }
            // Same form as the face model, here in Alititude mode with the flag false.
            Zallavo.Forms.FrmPipelineModelDB frmDB = new Zallavo.Forms.FrmPipelineModelDB(globeControl1, ds, EnumBuildMode.Alititude, false);
            if (frmDB.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addNodeToLayerManagerNode(frmDB.rukuLayer);
            }
        }

        //导出CAD
        private void 导出CADToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The layer tree's context menu keeps the right-clicked TreeNode in its Tag; the
            // trimmed node text is used as the layer caption.
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            if (node == null)
            {
                MessageBox.Show("请在左侧节点集中选择要导出的图层", "提示");
                return;
            }
            GSOLayer layer = this.globeControl1.Globe.Layers.GetLayerByCaption(node.Text.Trim());
            // Stops when the caption matches no layer or the layer has no features.
            if (layer == null || layer.GetAllFeatures().Length <= 0)
            {
                MessageBox.Show("要导出的图层为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When Utility.projectStr is empty the export stops without a message.
            string projectStr = Utility.projectStr;
            if (projectStr == "")
            {
                //没有设置投影信息
                return;
            }
            SaveFileDialog sfdCAD = new SaveFileDialog();
            // Offers .dwg or .dxf, with the layer's caption as the default file name.
            sfdCAD.Filter = "*.dwg|*.dwg|*.dxf|*.dxf";
            sfdCAD.FileName = layer.Caption;
            if (sfdCAD.ShowDialog(this) == DialogResult.OK)
            {
                // The empty memory layer is saved to the chosen path, and that file is then opened
                // as a new layer to receive the features.
                this.globeControl1.Globe.MemoryLayer.SaveAs(sfdCAD.FileName);

                GSOLayer layerExprt = this.globeControl1.Globe.Layers.Add(sfdCAD.FileName);
                //将所有的要素先从数据集中删除，再保存
                layerExprt.RemoveAllFeature();
                // The count comes from GetAllFeatures, while the loop reads by index with GetAt;
                // null features and features without geometry are skipped.
                int count = layer.GetAllFeatures().Length;
                for (int i = 0; i < count; i++)//将图层上的要素写入新图层上
                {
                    GSOFeature ofSrc = layer.GetAt(i);
                    if (ofSrc == null || ofSrc.Geometry == null)
                        continue;
                    // A copy is exported, so the source layer keeps its styles. Polylines and
                    // polygons get plain 3D styles before export. Other geometry types keep their
                    // current style.
                    ofSrc = ofSrc.Clone();
                    if (ofSrc.Geometry.Type == EnumGSOType.Polyline)
                    {
                        ofSrc.Geometry.Style = new GSOSimpleLineStyle3D();
                    }
                    else if (ofSrc.Geometry.Type == EnumGSOType.Polygon)
                    {
                        ofSrc.Geometry.Style = new GSOSimplePolygonStyle3D();
                    }
                    layerExprt.AddFeature(ofSrc);
                }
                // The file is written once all features have been added; the dataset and the layer
                // are then taken off the globe so the temporary layer does not stay in the scene.
                layerExprt.Save();
                layerExprt.Dataset.DataSource.RemoveDataset(layerExprt.Dataset);
                this.globeControl1.Globe.Layers.Remove(layerExprt);
                // Reports success only after the whole save-and-remove sequence has run.
                MessageBox.Show("导出CAD完成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 历史查询对比

        /// <summary>
        /// 关闭
        /// </summary>
        private void buttonItemGBJC_Click(object sender, EventArgs e)
        {
            FrmGBJC frmBDYRTL = new FrmGBJC(globeControl1, globeControl2, this.layerTemp, this.layerTemp2);//下面的调用使用了这里的成员对象，故成员初始化要在这前面
            frmBDYRTL.Show(this);
        }
        #endregion

        #region 管纵栏图例处理船舶2016-12-20----------开始

        /// <summary>
        /// Each road-type menu item below shows exactly one of the seven lendendGZ controls and
        /// hides the other six.
        /// </summary>
        private void 五十米主干道ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = true;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = false;
        }
        private void 三十六米次干道ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = true;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = false;
        }

        private void 四十二米次干道ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = true;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = false;
        }

        private void 二十四米一块板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = true;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = false;
        }

        private void 二十四米三块板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = true;
        }

        private void 二十四米停车带ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = true;
            this.lendendGZ24_3.Visible = false;
        }

        private void 二十六米大堤路ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = true;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = false;
        }

        /// <summary>
        /// 图例 清除
        /// </summary>

        private void 清除管纵数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ClearGZData();
        }

        /// <summary>
        /// Hides all seven road legends; called by this menu item and by every tab handler except
        /// the slideshow one.
        /// </summary>
        private void ClearGZData()
        {
            this.lendendGZ50.Visible = false;
            this.lendendGZ42.Visible = false;
            this.lendendGZ36.Visible = false;
            this.lendendGZ26.Visible = false;
            this.lendendGZ24_1.Visible = false;
            this.lendendGZ24_2.Visible = false;
            this.lendendGZ24_3.Visible = false;
        }
        #endregion

        #region 密码重置提交申请接口 2014.7.16

        /// <summary>
        /// 接取密码重置权限
        /// </summary>
        private void buttonItemPasswordReset_Click(object sender, EventArgs e)
        {
            // This handler writes no log entry and checks no open flag, so each click opens
            // another window without blocking.
            Frm_password_reset frmpwd = new Frm_password_reset();
            frmpwd.Show();
        }
        #endregion

        private void buttonItem12_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem12.Text);
            // Same connect-first guard as the pipeline model imports.
            if (ds == null)
            {
                MessageBox.Show("请先连接数据库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.ConnectDB(null, null);
                if (ds == null) return;
            }
            // Built in Alititude mode; on OK its rukuLayer goes into the layer manager.
            Zallavo.FrmAddYuBiZiShp frmDB = new Zallavo.FrmAddYuBiZiShp(globeControl1, ds, EnumBuildMode.Alititude);
            if (frmDB.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                addNodeToLayerManagerNode(frmDB.rukuLayer);
            }
        }

        /// <summary>
        /// Draws the greeting at x = form width − 180, y = 50; with a 1280-pixel-wide form the text
        /// starts at x = 1100.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int mainWidth = this.Width;
            String userName = "欢迎您:" + Utility.userName;
            Graphics g = e.Graphics;
            // The position uses the form's width, not the picture box's width, and a new font and
            // brush are created on every paint.
            g.DrawString(userName, new Font("宋体", 12), new SolidBrush(Color.Black), mainWidth - 180, 50);
        }

        /// <summary>
        /// Shared across all instances; the database handlers treat null as not connected and call
        /// ConnectDB before going on.
        /// </summary>
        public static GSODataSource ds = null;
        public static GSODataSource shds = null;
    }
}
