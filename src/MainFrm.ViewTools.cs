/*
 * Runs the main window's view commands on the 3D globe. These cover loading dataset layers,
 * switching camera modes, ground transparency, the legend and layer panel, and full-screen mode.
 * They also capture the map area for printing or image export and act on query results shown in
 * dataGridViewX1. A result row is matched to globe features by its 编号 cell, or its 标识器编号 cell when
 * there is no 编号 column, looked up in the layer captioned m_CurrentQueryLayer. A right click
 * stores the matched feature in contextMenuStrip1.Tag, and the fly-to, light menu and timer
 * handlers later read it from there. Full-screen state is kept in m_bFullScreen and the saved
 * position and size fields, shared by F5, Escape and the full-screen button.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using GeoScene.Globe;
using GeoScene.Data;
using GeoScene.Engine;

namespace Zallavo
{
    /// <summary>
    /// 管线数据综合管理及应用系统主程序
    /// </summary>
    public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 图层的添加（载入）
        /// </summary>
        /// <param name="layerName"></param>
        /// <param name="layerCaption"></param>
        /// <returns></returns>
        private bool AddLayers(string layerName, string layerCaption)
        {
            // Any exception from the dataset lookup, the caption assignments or adding the layer
            // is caught and turned into a false result, so the caller never sees the exception.
            try
            {
                GSODataset dataset1 = Utility.dataSource.GetDatasetByName(layerName);
                dataset1.Caption = layerCaption;
                GSOLayer layer1 = globeControl1.Globe.Layers.Add(dataset1);
                layer1.Caption = layerCaption;
                // Every layer loaded through this method gets the same MaxVisibleAltitude cap of
                // 5000.
                layer1.MaxVisibleAltitude = 5000;

                // The result is the new layer's Visible flag, so a layer that was added but is
                // hidden also yields false.
                return layer1.Visible;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 漫游
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem86_Click(object sender, EventArgs e)
        {
            // ActionNull replaces whatever globe action is active, such as the AddLine or
            // AddPolygon action set by the drawing buttons below.
            globeControl1.Globe.Action = EnumAction3D.ActionNull;
        }
        /// <summary>
        /// 坦克球
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem87_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem87.Text);
            // Clicking an already checked button does nothing; otherwise buttons 87, 88 and 27
            // behave as a radio group and this one becomes the checked one.
            if (!this.buttonItem87.Checked)
            {
                buttonItem87.Checked = true;
                buttonItem88.Checked = false;
                this.buttonItem27.Checked = false;
                switch (globeControl1.Globe.CameraMode)
                {
                    // Going from Bowl to Planet keeps the camera position and mirrors the tilt as
                    // 180 minus tilt, so a tilt of 60 becomes 120. A tilt strictly between 85 and
                    // 95 is forced to 85 instead, so 90 becomes 85 rather than staying at 90.
                    case EnumCameraMode.Bowl:
                        globeControl1.Globe.CameraMode = EnumCameraMode.Planet;
                        GSOCameraState cameraState1 = new GSOCameraState();                        
                        cameraState1.AltitudeMode = globeControl1.Globe.CameraState.AltitudeMode;
                        cameraState1.Altitude = globeControl1.Globe.CameraState.Altitude;
                        cameraState1.Distance = globeControl1.Globe.CameraState.Distance;
                        cameraState1.Heading = globeControl1.Globe.CameraState.Heading;
                        cameraState1.Latitude = globeControl1.Globe.CameraState.Latitude;
                        cameraState1.Longitude = globeControl1.Globe.CameraState.Longitude;
                        if (globeControl1.Globe.CameraState.Tilt < 95 && globeControl1.Globe.CameraState.Tilt > 85)
                            cameraState1.Tilt = 85; 
                        else
                            cameraState1.Tilt = 180 - globeControl1.Globe.CameraState.Tilt;
                        // The rebuilt state is applied only after CameraMode has been switched, so
                        // the mirrored tilt is read in the new mode.
                        globeControl1.Globe.JumpToCameraState(cameraState1);
                        break;
                    // Free switches to Planet without rebuilding the camera state; if the mode is
                    // already Planet, only the refresh below runs.
                    case EnumCameraMode.Free:
                        globeControl1.Globe.CameraMode = EnumCameraMode.Planet;
                        break;
                    default:
                        break;
                }
                globeControl1.Globe.Refresh();
            }
        }

        /// <summary>
        /// 碗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem88_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem88.Text);
            if (!this.buttonItem88.Checked)
            {
                buttonItem88.Checked = true;
                this.buttonItem27.Checked = false;
                this.buttonItem87.Checked = false;
                switch (globeControl1.Globe.CameraMode)
                {
                    // Planet and Free both go to Bowl with the same mirroring as the
                    // Bowl-to-Planet case, but a near-level tilt is pushed to 95 instead. For
                    // example, 88 becomes 95 and 30 becomes 150.
                    case EnumCameraMode.Planet:
                    case EnumCameraMode.Free:
                        globeControl1.Globe.CameraMode = EnumCameraMode.Bowl;
                        GSOCameraState cameraState1 = new GSOCameraState();
                        cameraState1.AltitudeMode = globeControl1.Globe.CameraState.AltitudeMode;
                        cameraState1.Altitude = globeControl1.Globe.CameraState.Altitude;
                        cameraState1.Distance = globeControl1.Globe.CameraState.Distance;
                        cameraState1.Heading = globeControl1.Globe.CameraState.Heading;
                        cameraState1.Latitude = globeControl1.Globe.CameraState.Latitude;
                        cameraState1.Longitude = globeControl1.Globe.CameraState.Longitude;
                        if (globeControl1.Globe.CameraState.Tilt < 95 && globeControl1.Globe.CameraState.Tilt > 85)
                            cameraState1.Tilt = 95;
                        else
                            cameraState1.Tilt = 180 - globeControl1.Globe.CameraState.Tilt;
                        globeControl1.Globe.JumpToCameraState(cameraState1);
                        break;
                    // If the mode is already Bowl, only the refresh below runs.
                    default:
                        break;
                }
                globeControl1.Globe.Refresh();
            }
        }

        /// <summary>
        /// 第三人称跟踪视角
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem27_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem27.Text);
            if (!this.buttonItem27.Checked)
            {
                this.buttonItem27.Checked = true;
                this.buttonItem87.Checked = false;
                this.buttonItem88.Checked = false;
                // Free mode is set directly, without copying or mirroring the camera state as the
                // other two modes do.
                globeControl1.Globe.CameraMode = EnumCameraMode.Free;
            }
        }

        /// <summary>
        /// 修改地面不透明时间事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sliderGroundTransSet1_ValueChanged(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, sliderGroundTransSet1.Text);
            // The slider value is a transparency, so opacity is 100 minus it; a slider value of 30
            // gives ground opacity 70.
            globeControl1.Globe.GroundOpaque = 100 - sliderGroundTransSet1.Value;
            // The road layer is found by caption roadLayerName and gets the same opacity as the
            // ground; if no layer has that caption, only the ground changes.
            GSOLayer laryer1 = globeControl1.Globe.Layers.GetLayerByCaption(roadLayerName);
            if (laryer1 != null)//同时修改道路的透明度
            {
                laryer1.Opaque = 100 - sliderGroundTransSet1.Value;
            }
            // optiValue keeps the raw slider value, not the opacity derived from it.
            optiValue = sliderGroundTransSet1.Value; 
        }
       
       
      /// <summary>
        /// 图例显示按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnlegendSet_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btnlegendSet.Text);
            // The button's check state and legend.Visible are each flipped from their own current
            // value, not set from one another.
            btnlegendSet.Checked = !btnlegendSet.Checked;
            legend.Visible = !legend.Visible;
            this.globeControl1.Refresh();
        }       

        /// <summary>
        /// 经纬度定位命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem91_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem91.Text);
            // Each click opens a new modeless position form owned by this window and bound to the
            // same globe control.
            FrmFlyToPosition fflyToPosition = new FrmFlyToPosition(globeControl1);
            fflyToPosition.Show(this);
        }

        /// <summary>
        ///  图层管理器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       private void buttonItem1_Click(object sender, EventArgs e)
        {
           LogManager.saveLog(Utility.userName, buttonItem1.Text);
            // The check state is flipped first, and the branch below follows the new value.
            buttonItem1.Checked = !buttonItem1.Checked;
            
            if (buttonItem1.Checked)
            {
                sideBarPanelItem3.Visible = true;
                layerTree.Visible = true;
                controlContainerItem3.Visible = true;
                this.sideBar1.Visible = true;
                this.Refresh();
            }
            else
            {
                // Hiding also closes the query panel items (sideBarPanelItem4,
                // controlContainerItem5, panel3) and unchecks buttonItemBZ11. It then resets the
                // expanded panel to the layer panel, so the next show starts on the layer tree.
                this.sideBarPanelItem3.Visible = false;
                this.layerTree.Visible = false;
                this.controlContainerItem3.Visible = false;
                this.controlContainerItem5.Visible = false;
                this.sideBar1.Visible = false;
                this.sideBarPanelItem4.Visible = false;
                this.panel3.Visible = false;
                this.sideBar1.ExpandedPanel = this.sideBarPanelItem3;
                buttonItemBZ11.Checked = false;
                this.Refresh();
            }
        }
        /// <summary>
        /// 全屏幕命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem89_Click(object sender, EventArgs e)
        {
            LogManager.saveLog(Utility.userName, buttonItem89.Text);
            // FullScreen sets buttonItem89.Checked explicitly in both branches, so the final check
            // state follows the full-screen mode rather than this flip.
            buttonItem89.Checked = !buttonItem89.Checked;
            FullScreen();
        }
        //全屏幕
        private void FullScreen()
        {
            IntPtr myIntPtr;
            // Entering full screen: the current location and size are saved first so the exit
            // branch can put the window back where it was.
            if (!m_bFullScreen)//非全屏
            {
                //先记录窗体本来位置
                xOld = this.Location.X;
                yOld = this.Location.Y;
                widthOld = this.Width;
                heightOld =this.Height;

                // Layout is suspended while the border, size and many control visibilities change,
                // and resumed once they are all set.
                this.SuspendLayout();

                //改变窗体边框 和 窗体大小
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Maximized;
                //隐藏任务栏
                myIntPtr = FindWindowEx(IntPtr.Zero,
                    IntPtr.Zero,
                    "Shell_TrayWnd",
                    null);
                // Shell_TrayWnd is the window class of the Windows taskbar; ShowWindow with 0
                // hides it, and the step is skipped when no such window is found.
                if (myIntPtr != IntPtr.Zero)
                    ShowWindow(myIntPtr.ToInt32(), 0);
                //先获得屏幕尺寸
                int Width = Screen.PrimaryScreen.Bounds.Width;
                int Height = Screen.PrimaryScreen.Bounds.Height;
                //在设置全屏

                this.FormBorderStyle = FormBorderStyle.None;
                this.WindowState = FormWindowState.Normal;
                this.Location = new Point(0, 0);
                SetFullScreen(Width, Height);

                // Both tool buttons are reset to their unselected images on entering full screen,
                // and again on leaving it.
                this.btnToolNone.SetImage(Application.StartupPath + "\\Resource\\image\\Pan1.png");//平移为不选中状态
                this.btnToolSelect.SetImage(Application.StartupPath + "\\Resource\\image\\select1.png");//选择变成不选中状态
                buttonItem89.Checked = true;
                
                //分割线
                this.sideBar1.Visible = false;
                this.expandableSplitter1.Expanded = false;
                this.expandableSplitter1.Visible = false;                
                //状态条
                this.statusStrip1.Visible = false;               
                this.expandableSplitter2.Expanded = false;
                this.expandableSplitter2.Visible = false;
                //导航条
                this.ribbonControl1.Visible = false;
                //pan图
                this.pictureBox1.Visible = false;
                this.ResumeLayout();

                m_bFullScreen = true;
            }
            else
            {         
                this.SuspendLayout();
                //显示任务栏
                myIntPtr = FindWindowEx(IntPtr.Zero,
                    IntPtr.Zero,
                    "Shell_TrayWnd",
                    null);
                // ShowWindow with 1 shows the taskbar again.
                if (myIntPtr != IntPtr.Zero)
                    ShowWindow(myIntPtr.ToInt32(), 1);
                //改变窗体边框 和 窗体大小
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.WindowState = FormWindowState.Normal;
                // The position and size saved when entering full screen are restored through the
                // same SetFullScreen helper.
                this.Location = new Point(xOld, yOld);
                SetFullScreen(widthOld, heightOld);

                this.btnToolNone.SetImage(Application.StartupPath + "\\Resource\\image\\Pan1.png");//平移为不选中状态
                this.btnToolSelect.SetImage(Application.StartupPath + "\\Resource\\image\\select1.png");//选择变成不选中状态
                
                buttonItem89.Checked = false;
                //分割线
                this.expandableSplitter1.Expanded = true;
                this.expandableSplitter1.Visible = true;
                this.sideBar1.Visible = true;
                buttonItem1.Checked = true;
                this.expandableSplitter2.Visible = true;
                this.statusStrip1.Visible = true;
                this.ribbonControl1.Visible = true;
                this.pictureBox1.Visible = true;
                this.ResumeLayout();  

                m_bFullScreen = false;
                // Focus is returned to the form after the layout is rebuilt.
                this.Focus();

                // After the general restore above, the layer panel is hidden again and buttonItem1
                // is unchecked. The sidebar stays visible only if the query panel
                // sideBarPanelItem4 was visible, in which case its container is shown again.
                this.sideBarPanelItem3.Visible = false;
                this.layerTree.Visible = false;
                this.controlContainerItem3.Visible = false;
                if (sideBarPanelItem4.Visible)//重画全无地物查询窗体
                {
                    this.sideBar1.Visible = true;
                    this.controlContainerItem5.Visible = true;
                }
                else
                {
                    this.sideBar1.Visible = false;
                }

                buttonItem1.Checked = false;
                this.Refresh();
            }
        }

        //全屏幕设置
        private void SetFullScreen(int width, int height)
        {
            // The method only assigns width and height; it is used both to fill the screen and to
            // restore the saved size.
            this.Width = width;
            this.Height = height;
        }
        
        //F5 切换到全屏幕模式，ESC退到非全屏幕模式
        private void MainFrm_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 toggles full screen in either direction, while Escape can only leave it.
            switch (e.KeyCode)
            {
                case Keys.F5:
                    FullScreen();
                    break;
                case Keys.Escape:
                    if (m_bFullScreen)
                        FullScreen();
                    break;
            }           

            // The modifiers must be exactly Control, so Ctrl+Shift+P does not trigger
            // buttonItem130_Click_1.
            if (e.KeyCode == Keys.P && e.Modifiers == Keys.Control)
            {
                buttonItem130_Click_1(this, EventArgs.Empty);
            }
        }

        //窗口地图转出
        
        #region 转换坐标系
        //转换坐标系
        private Point getUpperLeftPoint(Point p1, Point p2, out int mapWidth, out int mapHeight)
        {
            //转出后的结果
            Rectangle rectToReturn = new Rectangle();

            // Both corners are converted from globeControl1's client coordinates to screen
            // coordinates; the callers pass 0,0 so p1 becomes the control's screen origin.
            p1 = globeControl1.PointToScreen(p1);
            p2 = globeControl1.PointToScreen(p2);


            // Screen.FromControl picks the screen that holds the largest part of the control, so
            // the clamping uses that screen alone.
            Screen mapScreen = Screen.FromControl(globeControl1);
            int left = mapScreen.Bounds.X;  //x为测定被测定对象的左上角位置  
            int top = mapScreen.Bounds.Y;   // y 为测定被测定对象的顶端  
            // WorkingArea.Right and Bottom are absolute screen coordinates of the work area's
            // edges, which leaves out the taskbar, and they are compared with p2 as coordinates.
            int width2 = mapScreen.WorkingArea.Right; // 测定被测对象的宽度  
            int height2 = mapScreen.WorkingArea.Bottom; // 测定被测定对象的高度  

            // The top-left is clamped to the origin of the screen showing the map and the
            // bottom-right to that screen's work area edges. For example, a control at screen
            // 200,150 with corner 1200,1050 and a 1920x1040 work area gives top-left 200,150 and
            // size 1000x890.
            if (p1.X < left)
                rectToReturn.X = left;
            else
                rectToReturn.X = p1.X;

            if (p1.Y < top)
                rectToReturn.Y = top;
            else
                rectToReturn.Y = p1.Y;

            p1.X = rectToReturn.Left;
            p1.Y = rectToReturn.Top;

            if (p2.X > width2)
                p2.X = width2;
            else
                p2.X = p2.X;

            if (p2.Y > height2)
                p2.Y = height2;
            else
                p2.Y = p2.Y;

            // The size is measured between the clamped top-left and the clamped bottom-right
            // corners.
            rectToReturn.Width = p2.X - rectToReturn.X;
            rectToReturn.Height = p2.Y - rectToReturn.Y;

            // The caller receives the size through the out parameters and the top-left as the
            // return value, which is the pair CopyFromScreen needs.
            mapWidth = rectToReturn.Width;
            mapHeight = rectToReturn.Height;

            Point p = new Point(rectToReturn.Left, rectToReturn.Top);
            return p;
        }
        #endregion

        /// <summary>
        /// 地图打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem13_Click(object sender, System.EventArgs e)
        {
            //delegate定义 打印或输出位置
            Point p1 = new Point(0, 0);
            //p2 
            Point p2 = new Point(Convert.ToInt32(panelEx5.Width), Convert.ToInt32(panelEx5.Height));

            int mapWidth = 0, mapHeight = 0;

            // The capture starts at globeControl1's screen origin but uses panelEx5's width and
            // height as its far corner.
            Point TopLeft = getUpperLeftPoint(p1, p2, out mapWidth, out mapHeight);
            //计算 width&height
            int width = TopLeft.X + mapWidth;
            int height = TopLeft.Y + mapHeight;

            //下面开始输出
            printImage = new Bitmap(mapWidth, mapHeight);
            Graphics graphics = System.Drawing.Graphics.FromImage(printImage);
            graphics.CopyFromScreen(TopLeft, new Point(0, 0), new Size(mapWidth, mapHeight));
            PrintDialog dlg = new PrintDialog();
            try
            {
                // Printing runs only if the print dialog and then the preview dialog both return
                // OK.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    PrintPreviewDialog ppdlg = new PrintPreviewDialog();
                    ppdlg.Document = this.printDocument1;
                    if (ppdlg.ShowDialog() == DialogResult.OK)
                    {
                        printDocument1.Print();
                    }
                }
            }
            catch
            {
                // Any exception from the dialogs or from printing is caught here, and the
                // document's print controller is given its end-print call with empty event args.
                printDocument1.PrintController.OnEndPrint(printDocument1, new System.Drawing.Printing.PrintEventArgs());
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The captured image is drawn at its pixel size, offset 10,10 from the page origin.
            // HasMorePages is left at its default, so the job is a single page.
            e.Graphics.DrawImage(printImage, 10, 10);
        }
        /// <summary>
        /// 输出到图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutputJPG_Click(object sender, System.EventArgs e)
        {
            LogManager.saveLog(Utility.userName, btnOutputJPG.Text);
            //delegate定义 打印或输出位置
            Point p1 = new Point(0, 0);
            //p2 
            Point p2 = new Point(Convert.ToInt32(panelEx5.Width), Convert.ToInt32(panelEx5.Height));

            int mapWidth = 0, mapHeight = 0;

            Point TopLeft = getUpperLeftPoint(p1, p2, out mapWidth, out mapHeight);
            //计算 width&height
            int width = TopLeft.X + mapWidth;
            int height = TopLeft.Y + mapHeight;//确定屏幕范围
                        
            //下面开始输出
            Image printImage = new Bitmap(mapWidth, mapHeight);            

            Graphics graphics = System.Drawing.Graphics.FromImage(printImage);
            graphics.CopyFromScreen(TopLeft, new Point(0, 0), new Size(mapWidth, mapHeight));
           
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "输出JPEG(*.jpg)|*.jpg|输出PNG(*.png)|*.png|输出BMP(*.bmp)|*.bmp|输出BMP(*.gif)|*.gif";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The format is chosen from the extension of the file name as returned by the
                // dialog, matched exactly against lowercase values.
                string sExt = System.IO.Path.GetExtension(sfd.FileName);//得到所选择的文件的扩展文件名
                switch (sExt)
                {                    
                    case ".jpg":
                        printImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        break;
                    case ".png":
                        printImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                        break;
                    case ".bmp":
                        printImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        break;
                    case ".gif":
                        printImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                        break;
                    // An extension that does not match any case, such as ".JPG", falls here and no
                    // file is written.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 设置状态栏信息
        /// </summary>
        /// <param name="dataCount">查询到的数据量</param>
        private void ToolStripText(string currentLayer,int dataCount)
        {
            // For a non-zero count, the shown record count is dataCount minus one, so 11 shows as
            // 10. The length comes from PipeLength starting at 0 and is printed with two decimals.
            if (dataCount != 0)
            {
                double totallength = PipeLength(currentLayer, 0);
                toolStripNumbers.Text = currentLayer + " | 共有：" + Convert.ToString(dataCount-1) + "条记录";
                toolStripFeatureLength.Text = " 管线里程：" + totallength.ToString("0.00") + " 米";
            }
            else
            {
                // With no data, only the count label is rewritten and toolStripFeatureLength keeps
                // its previous text.
                toolStripNumbers.Text = currentLayer + "| 共有：" + 0 + " 条记录 | ";
            }
        }
        //输出管线里程
        public double PipeLength(string currentQlayer,double totalLength)
        {
            //得到datagridview中的所有编号
            if (dataGridViewX1.Rows.Count - 1 != 0)
            {
                // The last grid row is left out of the loop. Each other row's name comes from the
                // 编号 column, or from 标识器编号 when 编号 is absent.
                for (int i = 0; i < dataGridViewX1.Rows.Count - 1; i++)
                {
                    string featureName = "";
                    if (dataGridViewX1.Columns.Contains("编号"))
                    {
                        featureName = dataGridViewX1.Rows[i].Cells["编号"].Value.ToString().Trim();
                    }
                    else
                    {
                        featureName = dataGridViewX1.Rows[i].Cells["标识器编号"].Value.ToString().Trim();
                    }
                    // The layer is looked up by caption on every row. A caption that matches no
                    // layer leaves layer null before GetFeatureByName is called on it.
                    GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(currentQlayer);
                    //通过编号得到地物集合
                    GSOFeatures features = layer.GetFeatureByName(featureName, false);
                    // Every feature carrying the row's name is examined, and only 3D polylines add
                    // to the sum. For example, two rows whose polylines measure 12.5 and 7.5,
                    // starting from 0, return 20.
                    for (int j = 0; j < features.Length; j++)
                    {
                        GSOFeature feature = features[j];
                        GSOGeoPolyline3D polyline3d = feature.Geometry as GSOGeoPolyline3D;
                        if (polyline3d == null) continue;
                        double length = polyline3d.GetSpaceLength(true,6378137);
                        totalLength = totalLength + length;
                    }
                }
            }
            // totalLength is the starting value plus the sum, so a caller passing a non-zero start
            // gets it added in.
            return totalLength;      
        }
        /// <summary>
        /// 关联右键菜单的快速定位命令
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlyToMenu_Click(object sender, EventArgs e)
        {
            // The feature comes from the Tag that dataGridViewX1_MouseClick sets on a right click;
            // with no feature there, nothing happens.
            GSOFeature feature = contextMenuStrip1.Tag as GSOFeature;

            if (feature == null) return;

            if (feature.Geometry != null && feature.Geometry.Type == EnumGeometryType.GeoPolyline3D)
            {
                GSOGeoPolyline3D pl = feature.Geometry as GSOGeoPolyline3D;
                double lineLength = pl.GetSpaceLength(true,6378137);
                // Taking the sub-line from 0 to half the length and reading the last point of its
                // last part gives the line's midpoint. For example, a 200 length line yields the
                // point at 100 along it.
                GSOGeoPolyline3D subPl = pl.GetSegment(0, lineLength / 2);
                GSOPoint3d p = subPl[subPl.PartCount - 1][subPl[subPl.PartCount - 1].Count - 1];
                globeControl1.Globe.FlyToPosition(p, EnumAltitudeMode.Absolute, 0, 45, 5);
            }
            else
            {
                // Features that are not 3D polylines, including those with no geometry, use
                // FlyToFeature instead of the midpoint.
                globeControl1.Globe.FlyToFeature(feature, 0, 45, 3);//以默认距离为3倍的外包矩形宽度定位到feature.
            }
            // After positioning, the feature starts flashing in single mode.
            LightMenu_Click(sender, e);
        }
        private void LightMenu_Click(object sender, System.EventArgs e)
        {
            // flashflag chooses what timer1_Tick flashes; the tick counter decides when the timer
            // stops.
            flashflag = "single";
            timer1.Start();
        }
        private void AllLightMenuItem_Click(object sender, System.EventArgs e)
        {
            flashflag = "all";
            timer1.Start();
        }

        //闪烁提示控制
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            GSOFeature feature = contextMenuStrip1.Tag as GSOFeature;

            // Without a tagged feature the tick returns early with count unchanged and the timer
            // still running; this check also applies to the "all" mode.
            if (feature == null) return;
            // count runs from 1 to 40: odd ticks highlight and even ticks clear, so the sequence
            // ends unhighlighted at tick 40. The 41st tick stops the timer and resets count for
            // the next start.
            if (count < 40)
            {
                count++;
                if (flashflag == "single")
                {
                    if (feature != null)
                    {
                        if (count % 2 != 0)
                        {
                            feature.HighLight = true;
                            globeControl1.Refresh();
                        }
                        else
                        {
                            feature.HighLight = false;
                            globeControl1.Refresh();
                        }
                    }
                }
                else if (flashflag == "all")
                {
                    // In "all" mode the features are rebuilt from the grid's DataTable and the
                    // current query layer on every tick, so they follow the grid's current rows.
                    GSOFeatures features = Utility.Table2Features(dataGridViewX1.DataSource as DataTable, m_CurrentQueryLayer, globeControl1);
                    if (features.Length > 0)
                    {
                        if (count % 2 != 0)
                        {
                            for (int i = 0; i < features.Length; i++)
                            {
                                GSOFeature feature2 = features[i];
                                feature2.HighLight = true;
                            }
                            globeControl1.Refresh();
                        }
                        else
                        {
                            for (int i = 0; i < features.Length; i++)
                            {
                                GSOFeature feature2 = features[i];
                                feature2.HighLight = false;
                            }
                            globeControl1.Refresh();
                        }
                    }
                }
            }
            else
            {
                timer1.Stop();
                count = 0;
            }
        }

        private void dataGridViewX1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            rowIndex = e.RowIndex;
        }

        /// <summary>
        /// 结果显示datagridview的右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewX1_MouseClick(object sender, MouseEventArgs e)
        {
            // When redSH is true, a mouse click does nothing.
            if (!redSH)
            {
                #region 正常查询操作
                // Any click clears the highlight left on the previously tagged feature.
                GSOFeature feature2 = contextMenuStrip1.Tag as GSOFeature;
                if (feature2 != null && feature2.HighLight)
                {
                    feature2.HighLight = false;
                }
                if (e.Button == MouseButtons.Right)
                {
                    DataGridView.HitTestInfo hti = this.dataGridViewX1.HitTest(e.X, e.Y);
                    // A click on a header or on empty space gives RowIndex -1 and is ignored.
                    if (hti.RowIndex > -1)
                    {                        
                        string feaName = "";
                        if (dataGridViewX1.Columns.Contains("编号"))
                        {
                            feaName = dataGridViewX1.Rows[hti.RowIndex].Cells["编号"].Value.ToString();
                        }
                        else
                        {
                            feaName = dataGridViewX1.Rows[hti.RowIndex].Cells["标识器编号"].Value.ToString();
                        }
                        // The menu is shown before the Tag is updated. If no layer or no exactly
                        // named feature is found, the Tag keeps the previous feature.
                        contextMenuStrip1.Show(dataGridViewX1, e.X, e.Y);
                        feaName = feaName.Trim();//过滤空格
                        GSOLayer layer = null;
                        // With no current query layer, the status label's text is used as the
                        // layer caption.
                        if (m_CurrentQueryLayer == null)
                        {
                            layer = globeControl1.Globe.Layers.GetLayerByCaption(toolStripNumbers.Text);
                        }
                        else
                        {
                            layer = globeControl1.Globe.Layers.GetLayerByCaption(m_CurrentQueryLayer);
                        }
                        if (layer == null) return;
                        GSOFeatures featurs = layer.GetFeatureByName(feaName, false);
                        for (int i = 0; i < featurs.Length; i++)
                        {
                            // GetFeatureByName is followed by an exact name check, and the first
                            // exact match becomes the menu's target.
                            if (featurs[i].Name == feaName)
                            {
                                contextMenuStrip1.Tag = featurs[i];
                                break;
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
            }
        }
        
        private void dataGridViewX1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti;
            if (!redSH)
            {
                #region 正常查询操作
                // Only a left double click on a data row positions the globe.
                if (e.Button == MouseButtons.Left)
                {
                    hti = dataGridViewX1.HitTest(e.X, e.Y);
                    if (hti.RowIndex > -1)
                    {
                        string feaName = "";
                        if (dataGridViewX1.Columns.Contains("编号"))
                        {
                            feaName = dataGridViewX1.Rows[hti.RowIndex].Cells["编号"].Value.ToString();
                        }
                        else
                        {
                            feaName = dataGridViewX1.Rows[hti.RowIndex].Cells["标识器编号"].Value.ToString();
                        }
                        feaName = feaName.Trim();//过滤空格
                        GSOLayer layer = null;
                        if (m_CurrentQueryLayer == null)
                        {
                            layer = globeControl1.Globe.Layers.GetLayerByCaption(toolStripNumbers.Text);
                        }
                        else
                        {
                            layer = globeControl1.Globe.Layers.GetLayerByCaption(m_CurrentQueryLayer);
                        }
                        if (layer == null) return;
                        GSOFeatures featurs = layer.GetFeatureByName(feaName, false);
                        for (int i = 0; i < featurs.Length; i++)
                        {
                            // There is no break here, so each exact name match is handled in turn,
                            // and the last one decides the final view.
                            if (featurs[i].Name == feaName)
                            {
                                GSOFeature feature = featurs[i];                                
                                if (feature == null) continue;
                                if (feature.Geometry != null && feature.Geometry.Type == EnumGeometryType.GeoPolyline3D)
                                {
                                    GSOGeoPolyline3D pl = feature.Geometry as GSOGeoPolyline3D;
                                    double lenght = pl.GetSpaceLength(true,6378137);
                                    GSOGeoPolyline3D subPl = pl.GetSegment(0, lenght / 2);
                                    GSOPoint3d p = subPl[subPl.PartCount - 1][subPl[subPl.PartCount - 1].Count - 1];
                                    // A polyline jumps to its midpoint at once (unlike the menu's
                                    // fly-to), becomes the menu Tag and starts flashing. Other
                                    // geometries fly to the feature and are not tagged.
                                    globeControl1.Globe.JumpToPosition(p, EnumAltitudeMode.Absolute, 30);
                                    contextMenuStrip1.Tag = feature;
                                    LightMenu_Click(sender, e);
                                }
                                else
                                {
                                    globeControl1.Globe.FlyToFeature(feature, 0, 45, 3);
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            else
            {
                #region 规划比选单项评价结果操作
                if (e.Button == MouseButtons.Left)
                {
                    // Any earlier result form is closed first so only one stays open; an exception
                    // while closing is ignored.
                    if (analysisResultForm != null && !analysisResultForm.IsDisposed)
                    {
                        try { analysisResultForm.Close(); }
                        catch (Exception ex) { }
                    }
                    try
                    {
                        hti = dataGridViewX1.HitTest(e.X, e.Y);
                        if (hti.RowIndex >= 0)
                        {
                            // The 管线类型 and 红线编号 cells feed the result form; a missing column or
                            // null cell throws, and the exception is logged by the catch below.
                            string pipeType = dataGridViewX1.Rows[hti.RowIndex].Cells["管线类型"].Value.ToString();
                            string guihuapipeId = dataGridViewX1.Rows[hti.RowIndex].Cells["红线编号"].Value.ToString();

                            FrmAnalysisGuiHuaResult resultForm = new FrmAnalysisGuiHuaResult(globeControl1,
                                lineStruct, featsList, panelOfTable, dataGridViewX1, pipeType,guihuapipeId);
                            // The form is placed near the main window's bottom-right corner with
                            // 10 and 20 margins. For example, width 1400 and a 400 wide form give
                            // x = 990.
                            resultForm.Location = new Point(this.Width - resultForm.Width - 10, this.Height - resultForm.Height - 20);
                            resultForm.Show(this);
                            analysisResultForm = resultForm;
                        }
                    }
                    catch (Exception ex) { LogError.PublishError(ex); }
                }
                #endregion
            }
        }        

        #region 地物图标
        #region 线

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            // New lines and polygons drawn with this action go into the globe's MemoryLayer.
            globeControl1.Globe.DestLayerFeatureAdd = globeControl1.Globe.MemoryLayer;
            globeControl1.Globe.Action = EnumAction3D.AddLine;
        }
        #endregion
        #region 面

        private void btnAddPolygon_Click(object sender, EventArgs e)
        {
            globeControl1.Globe.DestLayerFeatureAdd = globeControl1.Globe.MemoryLayer;
            globeControl1.Globe.Action = EnumAction3D.AddPolygon;
        }

        #endregion

        #endregion

        #region 图层管理右键菜单命令
        //增加要素的图层
        private void FeatureAddLayerMenuItem_Click(object sender, EventArgs e)
        {
            // This only sets the target layer and checks the item; clicking an item that is
            // already checked changes nothing.
            if (!FeatureAddLayerMenuItem.Checked)
            {
                // The node Tag is a '|' separated string whose second field is the layer caption;
                // a Tag of "abc|Water" targets the layer captioned Water.
                TreeNode node = layerNodeContexMenu.Tag as TreeNode;
                FeatureAddLayerMenuItem.Checked = true;
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(node.Tag.ToString().Split('|')[1]);
                globeControl1.Globe.DestLayerFeatureAdd = layer;
            }
        }
        //图层可选(只查询可选图层)
        private void LayerSelectableMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(node.Tag.ToString().Split('|')[1]);
            // The menu check is flipped first and then copied to the layer, so Selectable follows
            // the menu state.
            LayerSelectableMenuItem.Checked = !LayerSelectableMenuItem.Checked;
            layer.Selectable = LayerSelectableMenuItem.Checked;
        }
        //图层的编辑
        private void LayerEditableMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(node.Tag.ToString().Split('|')[1]);
            // The layer's Editable flag follows the flipped menu check in the same way.
            LayerEditableMenuItem.Checked = !LayerEditableMenuItem.Checked;
            layer.Editable = LayerEditableMenuItem.Checked;
        }
        //保存图层修改
        private void SaveLayerMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = layerNodeContexMenu.Tag as TreeNode;
            int layerindex = node.Index;
            string dsource = node.Tag.ToString().Split('|')[1];
            GSOLayer layer =globeControl1.Globe.Layers.GetLayerByCaption(dsource);
            // The dataset behind the layer named by the node is saved.
            layer.Dataset.Save();
        }
        #endregion
    }
}
