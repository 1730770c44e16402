/*
 * Sets up two globe views when the main form loads and fills them with pipe-network data.
 * MainFrm_Load runs the steps in order. initGlobalControl adds HUD buttons, display settings,
 * local layers and event handlers. initGlobalMap reads the XML config into
 * dictionaryNetLayerNameAndCaption and the per-kind layer name lists. The two tree builders run
 * next, then loadData starts a background thread that pulls Oracle datasets listed in that
 * dictionary and passes connectServer back to the UI thread. The same dictionary later renames
 * network layers, and the rest covers KML import and role-based ribbon tab visibility.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
using DevComponents.DotNetBar;
using GeoScene.Data;
using DevComponents.DotNetBar.Controls;
using GeoScene.Engine;
using GeoScene.Globe;
using MySql.Data.MySqlClient;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
	{	
        #region 初始化管网中心的操作
        /// <summary>
        /// Builds both globe views: shared tool buttons, legends, view options, the
        /// tracking-rectangle style and local layers. It subscribes to the globe events last,
        /// through registerEvent, after everything the handlers touch exists.
        /// </summary>
        private void initGlobalControl()
        {
            #region 添加默认控件
            //放大
            btnToolSelect = new GSOHudButton();
            btnToolSelect.SetImage(Application.StartupPath + @"\Resource\image\select1.png");
            btnToolSelect.FadeOut = false;
            btnToolSelect.Align = EnumAlign.TopLeft;
            btnToolSelect.SetOffset(20, 50);
            btnToolSelect.Name = "1";
            btnToolSelect.HeightFixed = true;
            btnToolSelect.WidthFixed = true;

            // The same button instance is added to both globes, so any change to its image, offset
            // or visibility shows in both views.
            globeControl1.Globe.AddHudControl(btnToolSelect);
            globeControl2.Globe.AddHudControl(btnToolSelect);

            //默认
            btnToolNone = new GSOHudButton();
            btnToolNone.SetImage(Application.StartupPath + @"\Resource\image\Pan1.png");
            btnToolNone.FadeOut = false;
            btnToolNone.Align = EnumAlign.TopLeft;
            btnToolNone.SetOffset(20, 15);
            btnToolNone.Name = "0";
            btnToolNone.HeightFixed = true;
            btnToolNone.WidthFixed = true;
            globeControl1.Globe.AddHudControl(btnToolNone);
            globeControl2.Globe.AddHudControl(btnToolNone);

            //图例
            legend = new GSOHudButton();
            // This path uses forward slashes where the tool buttons use backslashes; Windows
            // accepts either separator.
            legend.SetImage(Application.StartupPath + @"/Resource/图例P.jpg");
            legend.SetOffset(0, 15);
            // With both opacity bounds at 1 and FadeOut off, the legend stays fully opaque instead
            // of fading when the mouse leaves it.
            legend.MinOpaque = 1f;
            legend.MaxOpaque = 1f;
            legend.FadeOut = false;
            legend.Name = "legend";
            legend.Align = EnumAlign.MiddleRight;
            // The legend starts hidden and exists only on the first globe, like legendSC; legendSG
            // is added only to the second.
            legend.Visible = false;
            globeControl1.Globe.AddHudControl(legend); 

            //燃气图例
            legendSC = new GSOHudButton();
            legendSC.SetImage(Application.StartupPath + @"/Resource/sc.jpg");
            legendSC.SetOffset(0, 15);
            legendSC.MinOpaque = 1f;
            legendSC.MaxOpaque = 1f;
            legendSC.FadeOut = false;
            legendSC.Name = "legendSC";
            legendSC.Align = EnumAlign.MiddleRight;
            globeControl1.Globe.AddHudControl(legendSC);
            legendSC.Visible = false;

            //市高图例
            legendSG = new GSOHudButton();
            legendSG.SetImage(Application.StartupPath + @"/Resource/sg.jpg");
            legendSG.SetOffset(0, 15);
            legendSG.MinOpaque = 1f;
            legendSG.MaxOpaque = 1f;
            legendSG.FadeOut = false;
            legendSG.Name = "legendSG";
            legendSG.Align = EnumAlign.MiddleRight;
            globeControl2.Globe.AddHudControl(legendSG);
            legendSG.Visible = false;
            #endregion
            #region 添加物模型标记点
            AddGZ();
            #endregion
            #region 操作显示控制
            globeControl1.Globe.UnderGroundFloor.Visible = false;
            globeControl1.Globe.OverviewControl.Visible = false;
            globeControl1.Globe.ScalerControl.Visible = false;
            globeControl1.Globe.LatLonGrid.Visible = false;//无用
            globeControl1.Globe.StatusBar.SetTextVisible(EnumStatusBarText.MouseCoord, false);
            globeControl1.Globe.Antialiasing = true;//平滑锯齿
            globeControl1.Globe.FeatureMouseOverEnable = true;//鼠标移动到物体上高亮
            globeControl1.Globe.ModelUseLighting = true;//模型应用场景光
            // EditSnapObject is assigned twice in this block, and the later assignment counts, so
            // snapping ends up enabled.
            globeControl1.Globe.EditSnapObject = false;
            globeControl1.Globe.MaxUserBackgroundAlt = 20000;//用户底色的最大高程，超过将不影响地球本身渲染
            globeControl1.Globe.UserBackgroundColorValid = true;//使用用户设置的背景颜色
            globeControl1.Globe.UserBackgroundColor = Color.White;//白色
            globeControl1.Globe.FlyAlongLineSpeed = m_dFlyAlongLineSpeed;//沿线飞行速度，单位米/秒
            globeControl1.Globe.FlyAlongLineRotateSpeed = m_dFlyAlongLineRotateSpeed;//沿线飞行仰杨角/俯仰角速度
            // The speed is three times whatever the engine holds at this moment. Calling
            // initGlobalControl a second time would triple it again, giving nine times the
            // default.
            globeControl1.Globe.FlyToPointSpeed = globeControl1.Globe.FlyToPointSpeed*3; //线性飞行速度
            globeControl1.Globe.EditSnapObject = true;
            globeControl1.Globe.IsReleaseMemOutOfView = true;//释放视野外对象的内存
            // The control panel is shown only on the first globe; the second sets it hidden below.
            globeControl1.Globe.ControlPanel.Visible = true;

            globeControl2.Globe.UnderGroundFloor.Visible = false;
            globeControl2.Globe.OverviewControl.Visible = false;
            globeControl2.Globe.ScalerControl.Visible = false;
            globeControl2.Globe.LatLonGrid.Visible = false;//无用
            globeControl2.Globe.StatusBar.SetTextVisible(EnumStatusBarText.MouseCoord, false);
            globeControl2.Globe.Antialiasing = true;//平滑锯齿
            globeControl2.Globe.FeatureMouseOverEnable = true;//鼠标移动到物体上高亮
            globeControl2.Globe.ModelUseLighting = true;//模型应用场景光
            globeControl2.Globe.EditSnapObject = false;
            globeControl2.Globe.MaxUserBackgroundAlt = 20000;//用户底色的最大高程，超过将不影响地球本身渲染
            globeControl2.Globe.UserBackgroundColorValid = true;//使用用户设置的背景颜色
            globeControl2.Globe.UserBackgroundColor = Color.White;//白色
            globeControl2.Globe.FlyAlongLineSpeed = m_dFlyAlongLineSpeed;//沿线飞行速度，单位米/秒
            globeControl2.Globe.FlyAlongLineRotateSpeed = m_dFlyAlongLineRotateSpeed;//沿线飞行仰杨角/俯仰角速度
            globeControl2.Globe.FlyToPointSpeed = globeControl2.Globe.FlyToPointSpeed * 3; //线性飞行速度
            globeControl2.Globe.EditSnapObject = true;
            globeControl2.Globe.IsReleaseMemOutOfView = true;//释放视野外对象的内存
            globeControl2.Globe.ControlPanel.Visible = false;

            // These casts use 'as', so a style of another type yields null and the following
            // assignment throws a NullReferenceException.
            GSOSimplePolygonStyle3D trackRectPolygonStyle = globeControl1.Globe.TrackRectTool.TrackingPolygonStyle as GSOSimplePolygonStyle3D;//设置无色
            // Alpha 0 makes the rectangle fill fully transparent, so only the outline styled below
            // is drawn, both while dragging and after.
            trackRectPolygonStyle.FillColor = Color.FromArgb(0, 0, 0, 0);
            GSOSimplePolygonStyle3D trackRectPolygonStyle2 = globeControl1.Globe.TrackRectTool.PolygonStyle as GSOSimplePolygonStyle3D;//设置无色
            trackRectPolygonStyle2.FillColor = Color.FromArgb(0, 0, 0, 0);
            GSOSimpleLineStyle3D lineStyle = globeControl1.Globe.TrackRectTool.PolygonStyle.OutlineStyle as GSOSimpleLineStyle3D;
            lineStyle.LineType = EnumLineType.Solid;
            GSOSimpleLineStyle3D lineStyle2 = globeControl1.Globe.TrackRectTool.TrackingPolygonStyle.OutlineStyle as GSOSimpleLineStyle3D;
            lineStyle2.LineType = EnumLineType.Solid;
            lineStyle2.LineColor = Color.FromArgb(0, 174, 255);
            lineStyle2.LineWidth = 1;

            //设置球工程文件
            globeControl1.Globe.StatusBar.SetProject(Utility.projectStr);
            // Mouse coordinates were hidden earlier in this method; they are shown again here
            // after the project is set, and this final setting stays in effect.
            globeControl1.Globe.StatusBar.SetTextVisible(EnumStatusBarText.MouseCoord, true);
            globeControl2.Globe.StatusBar.SetProject(Utility.projectStr);
            globeControl2.Globe.StatusBar.SetTextVisible(EnumStatusBarText.MouseCoord, true);
            #endregion

            // Each globe gets its own scratch layer file in the startup folder.
            layerTemp = globeControl1.Globe.Layers.Add(Application.StartupPath + "\\tempLgdData.lgd");
            layerTemp2 = globeControl2.Globe.Layers.Add(Application.StartupPath + "\\tempLgdData2.lgd");

            // Above an altitude of 1000 the first scratch layer is not drawn. layerTemp2 gets no
            // altitude limit.
            if(layerTemp!=null)
            layerTemp.MaxVisibleAltitude = 1000;

            // The seven city-line layers and the tunnel layer go only on the first globe. Their
            // return values are dropped, so a file that fails to load is not reported.
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市红线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市橙线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市黄线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市绿线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市蓝线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市紫线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/城市七线/城市黑线.lgd");
            globeControl1.Globe.Layers.Add(Application.StartupPath + "/隧道.lgd");
            registerEvent();
        }
        //注册一些关于球事件的处理
        private bool registerEvent()
        {
            // If either control is missing, nothing is subscribed and false is returned;
            // initGlobalControl ignores the result.
            if(globeControl1 == null || globeControl2 == null)
            {
                return false;
            }
            //注册关于视频地址的设置
            globeControl1.HudControlMouseDownEvent += new HudControlMouseDownEventHandler(globeControl1_HudControlMouseDownEvent);
            globeControl2.HudControlMouseDownEvent += new HudControlMouseDownEventHandler(globeControl2_HudControlMouseDownEvent);
            //注册关于图例的悬浮事件
            globeControl1.HudControlMouseIntoEvent += new HudControlMouseIntoEventHandler(globeControl1_HudControlMouseIntoEvent);
            globeControl1.HudControlMouseOutEvent += new HudControlMouseOutEventHandler(globeControl1_HudControlMouseOutEvent);
            // This handler replaces a network layer's caption, which is the XML 'layer' key, with
            // the label from initGlobalMap.
            globeControl1.AfterNetLayerAddEvent += globeControl1_AfterNetLayerAddEvent;
            globeControl1.FeatureMouseClickEvent += new FeatureMouseClickEventHandler(globeControl1_FeatureMouseClickEvent);
            globeControl1.FeatureMouseHoverEvent += globeControl1_FeatureMouseHoverEvent;
            globeControl2.FeatureMouseClickEvent += new FeatureMouseClickEventHandler(globeControl2_FeatureMouseClickEvent);
            globeControl2.CameraBeginMoveEvent += new CameraBeginMoveEventHandler(globeControl2_CameraBeginMoveEvent);
            globeControl1.MouseDoubleClick += new MouseEventHandler(globeControl1_MouseDoubleClick);
            globeControl1.MouseClick += new MouseEventHandler(globeControl1_MouseClick);
            globeControl1.MouseDown += new MouseEventHandler(globeControl1_MouseDown);
            globeControl2.MouseClick += new MouseEventHandler(globeControl2_MouseClick);
            globeControl2.MouseDown += new MouseEventHandler(globeControl2_MouseDown);
            globeControl1.MouseWheel += globeControl1_MouseWheel;
            globeControl2.MouseWheel += globeControl2_MouseWheel;
            //注册相机移动与绘制结束事件
            globeControl1.CameraBeginMoveEvent += globeControl1_CameraBeginMoveEvent;
            globeControl1.TrackPolylineEndEvent += globeControl1_TrackPolylineEndEvent;
            globeControl1.TrackPolygonEndEvent += globeControl1_TrackPolygonEndEvent;
            globeControl1.TrackRectEndEvent += globeControl1_TrackRectEndEvent;
            return true;
        }
        //开启线程加载中心数据
        private void loadData()
        {
            // As a background thread it does not keep the process alive once the form closes, even
            // while the database reads are still running.
            Thread t = new Thread(doLoadDataForGlobalControl1) {IsBackground = true};
            t.Start();        
        }
        private void connectServer()
        {
            // Both globes connect to the same server and port with empty user and password
            // strings.
            globeControl1.Globe.ConnectServer(Utility.serverip, Utility.serverport, "", "");
            globeControl2.Globe.ConnectServer(Utility.serverip, Utility.serverport, "", "");

            foreach (TreeNode root in layerTree.Nodes)
            {
                // Roots with no children are skipped. Under the matching root, it, each layer node
                // and each leaf are checked, covering three levels.
                if (root.Nodes.Count > 0)
                {
                    if (root.Text == "实测数据")
                    {
                        root.Checked = true;
                        foreach (TreeNode layer in root.Nodes)
                        {
                            layer.Checked = true;
                            foreach (TreeNode child in layer.Nodes)
                            {
                                child.Checked = true;
                            }
                        }
                    }
                }
            }


        }
    

        //加载中心数据
        private void doLoadDataForGlobalControl1()
        {
            // Any exception below ends the whole load: later data sources are not read and
            // connectServer is never queued.
            try
            {
                globeControl1.Globe.Layers.MoveDown(10000);


                // The Oracle address is built as "server/database" from trimmed settings. A null
                // return only skips this block; the other two sources are still tried.
                Utility.dataSource = globeControl1.Globe.DataManager.OpenOracleDataSource((Utility.DBServer.Trim() + "/" + Utility.dbdatabase.Trim()), "", "", Utility.userID,
                                                                Utility.DBPassword);
                if (Utility.dataSource != null)
                {
                    for (int i = 0; i < Utility.dataSource.DatasetCount; i++)
                    {
                        GSODataset ds = Utility.dataSource.GetDatasetAt(i);
                        // A dataset is used only when its caption is a key from the XML 'layer'
                        // attributes. Its caption is then set to its Name before it is added.
                        if (ds !=null &&dictionaryNetLayerNameAndCaption.ContainsKey(ds.Caption))
                        {
                            ds.Caption = ds.Name;
                            globeControl1.Globe.Layers.Add(ds);

                        }

                    }

                }
                // If no layer has this caption, nothing is hidden and loading continues.
                GSOLayer redLineLayer = globeControl1.Globe.Layers.GetLayerByCaption("红线");
                // Hiding the red line layer happens after the first source, so it applies whether
                // or not the datasets above were added.
                if (redLineLayer != null)
                    redLineLayer.Visible = false;


                GSODataSource ghDataSource = globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.ghdbip + "/" + Utility.ghdbname, "", "", Utility.ghdbuser, Utility.ghdbpwd);
                if (ghDataSource != null)
                {
                    for (int i = 0; i < ghDataSource.DatasetCount; i++)
                    {
                        GSODataset ds = ghDataSource.GetDatasetAt(i);
                        if (ds != null && dictionaryNetLayerNameAndCaption.ContainsKey(ds.Caption))
                        {
                            ds.Caption = ds.Name;
                            globeControl1.Globe.Layers.Add(ds);
                            // After each add, whichever layer sits at index 0 of the first globe's
                            // collection is hidden.
                            globeControl1.Globe.Layers[0].Visible = false;
                        }

                    }
                }

                GSODataSource sgDataSource = globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.sgdbip + "/" + Utility.sgdbname, "", "", Utility.sgdbuser, Utility.sgdbpwd);
                if (sgDataSource != null)
                {
                    for (int i = 0; i < sgDataSource.DatasetCount; i++)
                    {
                        GSODataset ds = sgDataSource.GetDatasetAt(i);
                        // Datasets from this source are also dropped when their caption contains
                        // "SH". The match is case-sensitive.
                        if (ds != null && !(ds.Caption.Contains("SH")) && dictionaryNetLayerNameAndCaption.ContainsKey(ds.Caption))
                        {
                            ds.Caption = ds.Name;
                            // The same dataset object is added to both globes. Index 0 is hidden
                            // in the first view and shown in the second.
                            globeControl1.Globe.Layers.Add(ds);
                            globeControl1.Globe.Layers[0].Visible = false;

                            globeControl2.Globe.Layers.Add(ds);
                            globeControl2.Globe.Layers[0].Visible = true;
                        }

                    }
                }

              // connectServer is handed to the UI thread, and only after all three sources have
              // been read. A main window closed meanwhile has no UI thread to run it.
              LoadDataForGlobalControl ld = new LoadDataForGlobalControl(connectServer);
                if (!IsDisposed)
                    this.BeginInvoke(ld);
            }
            catch(Exception e)
            {
                // The message box is shown from the worker thread, not the UI thread, with only
                // the exception text.
                MessageBox.Show(e.Message);
            }
        }
        #endregion
        #region 获取图层树
        /// <summary>
        /// Builds a three-level layer tree under a fixed temporary-layer root: each 'layer'
        /// element, its child elements and their children. Middle nodes get Tag "type|label" when
        /// they have a type attribute, or just "label" otherwise; for example type "db", label "A"
        /// gives "db|A". Leaf nodes get "parentLabel|leafLabel", so leaf "B" under "A" gives "A|B".
        /// All nodes from the XML start unchecked.
        /// </summary>
        private void initLayerTree()
        {
            //临时图层
            layerManagerNode = new TreeNode();
            layerManagerNode.ImageIndex = 0;
            layerManagerNode.SelectedImageIndex = 0;
            layerManagerNode.Checked = true;
            layerManagerNode.Text = "临时图层";
            layerTree.Nodes.Add(layerManagerNode);

         
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            // "//layer" matches layer elements at any depth in the file, not only at the top.
            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("//layer");
            foreach (XmlNode xmlNode in xmlNodeList)
            {

                TreeNode tn = new TreeNode();
                string lyrName = xmlNode.Attributes["label"].Value;
                tn.Text = lyrName;
                tn.Checked = false;
                layerTree.Nodes.Add(tn);

                XmlNodeList soNodeList = xmlNode.ChildNodes;

                // Each child must be an element with a label attribute. A comment or text node has
                // no Attributes, so reading its label throws and stops the tree build.
                foreach (XmlNode soLyr in soNodeList)
                {

                    TreeNode tnSo = new TreeNode();
                    string soLyrName = soLyr.Attributes["label"].Value;
                    tnSo.Text = soLyrName;

                    if (soLyr.Attributes["type"] != null)
                    {
                        string soType = soLyr.Attributes["type"].Value;
                        tnSo.Tag = soType + "|" + soLyrName;
                    }
                    else
                    {
                        tnSo.Tag = soLyrName;
                    }
                    tnSo.Checked = false;
                    tn.Nodes.Add(tnSo);
                    XmlNodeList soSubNodeList = soLyr.ChildNodes;
                    foreach (XmlNode soSubLyr in soSubNodeList)
                    {

                        TreeNode tnSoSub = new TreeNode();
                        // A leaf must carry type, layer and label attributes; if any is missing,
                        // reading it throws.
                        string type = soSubLyr.Attributes["type"].Value;
                        string id = soSubLyr.Attributes["layer"].Value;
                        string lyrNameSub = soSubLyr.Attributes["label"].Value;
                        tnSoSub.Text = lyrNameSub;
                        tnSoSub.Tag = soLyrName + "|" + lyrNameSub;
                        tnSoSub.Checked = false;
                        tnSo.Nodes.Add(tnSoSub);
                    }
                }
            }
        }

        #endregion
        #region 初始化中心管网 从xml文件中读取
        /// <summary>
        /// Fills dictionaryNetLayerNameAndCaption with layer key to label for every 'layerchild'
        /// element, and sorts db entries into the per-kind lists. It must run before loadData,
        /// whose loader and layer-add handler look up this dictionary.
        /// </summary>
        private void initGlobalMap()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filename);
            XmlNodeList xmlNodeList = xmlDoc.SelectNodes("//layerchild");
            foreach (XmlNode xmlNode in xmlNodeList)
            {
                string type = xmlNode.Attributes["type"].Value;
                string layname = xmlNode.Attributes["layer"].Value;
                string lname = xmlNode.Attributes["label"].Value;
                // Dictionary.Add throws on a duplicate key, so two layerchild elements with the
                // same 'layer' value stop the method.
                dictionaryNetLayerNameAndCaption.Add(layname, lname);
                // For "db" entries, only the first marker attribute found counts, in the order
                // tested below, and its value is ignored. A db entry with none of the markers is
                // only in the dictionary and not in g1layername.
                if (type == "db")
                {
                    #region 各个图层
                    if (xmlNode.Attributes["isPipeLine"] != null)
                    {
                        m_PipelineLayerNames.Add(lname);
                        g1layername.Add(layname);
                    }
                    else if (xmlNode.Attributes["isWorkWell"] != null)
                    {
                        workwellLayerNames.Add(lname);
                        g1layername.Add(layname);
                    }
                    else if (xmlNode.Attributes["isValve"] != null)
                    {
                        valveLayerNames.Add(lname);
                        g1layername.Add(layname);
                    }
                    else if (xmlNode.Attributes["isAccess"] != null)
                    {
                        instrumenLayerNames.Add(lname);
                        g1layername.Add(layname);
                    }
                    else if (xmlNode.Attributes["isCharacter"] != null)
                    {
                        pipefittingLayerNames.Add(lname);
                        g1layername.Add(layname);
                    }
                    else if (xmlNode.Attributes["isSgData"] != null)
                    {
                        sgPipeLayersNames.Add(lname);
                        g1layername.Add(layname);
                    }
                    #endregion

                }
                else if (xmlNode.Attributes["isRoad"] != null)
                {
                    roadLayerName = lname;
                }

            }
        }
        #endregion
        #region 标注管理图层的初始化操作
        /// <summary>
        /// Adds a "标注管理" root and, under it, one node for each of nine fixed annotation files found
        /// in the startup folder's 标注管理 subfolder. Missing files are skipped. Each node's Tag holds
        /// its GSOLayer, and its check state copies the layer's visibility.
        /// </summary>
        private void initMarkerTree()
        {
            TreeNode tmpNode = new TreeNode();
            tmpNode.ImageIndex = 0;
            tmpNode.SelectedImageIndex = 0;
            tmpNode.Checked = true;
            tmpNode.Text = "标注管理";
            layerMarkerTree.Nodes.Add(tmpNode);

            string[] layernames = new string[9] { "标高标注", "管径标注", "埋深标注", "坐标标注", "坡度标注", "属性标注","自定义标注","距离标注","扯旗标注" };
            for (int i = 0; i < layernames.Length; i++)
            {
                if (File.Exists(Application.StartupPath + "\\标注管理\\" + layernames[i] + ".lgd"))
                {
                    GSOLayer lyr = globeControl1.Globe.Layers.Add(Application.StartupPath + "\\标注管理\\" + layernames[i] + ".lgd");
                    if (lyr != null)
                    {
                        TreeNode layerNode = new TreeNode();
                        layerNode.Text = lyr.Caption;
                        layerNode.ImageIndex = 0;
                        layerNode.SelectedImageIndex = 0;
                        layerNode.Checked = lyr.Visible;
                        layerNode.Tag = lyr;

                        // Nodes[0] is the root added above only if layerMarkerTree was empty
                        // before this call.
                        layerMarkerTree.Nodes[0].Nodes.Add(layerNode);
                    }
                }
            }
        }
        #endregion

		private void MainFrm_Load(object sender, EventArgs e)
		{
            // Order matters here. initGlobalMap must fill the dictionary before loadData reads it.
            // The trees must exist before connectServer, queued later by the loader, checks their
            // nodes.
            initGlobalControl();


            initGlobalMap();
            
            initLayerTree();

            initMarkerTree();

            initLayout();

            loadData();



            string roadstr = Utility.Query_Roads["绿岛"].ToString();
            double x = Convert.ToDouble(roadstr.Split(',')[0]), y = Convert.ToDouble(roadstr.Split(',')[1]), high = Convert.ToDouble(roadstr.Split(',')[2]);
            jumpToCameraState(x,y,high);
		}

        /// <summary>
        /// Shows the caption in a message box only when the layer name and caption both contain the
        /// tested substrings. registerEvent does not subscribe this handler.
        /// </summary>
        void globeControl2_AfterLayerAddEvent(object sender, AfterLayerAddEventArgs e)
        {
            if (e.Layer != null)
            {
                if (e.Layer.Name.Contains("fttp:"))
                {
                    if (e.Layer.Caption.Contains("180fd"))
                    {
                        MessageBox.Show("afds=="+e.Layer.Caption);
                    }
                }
            }
        }

        void globeControl1_AfterNetLayerAddEvent(object sender, AfterNetLayerAddEventArgs e)
        {
            // A layer whose caption is not a key keeps its caption, so this handler only changes
            // layers listed in the XML.
            if (e.Layer != null && dictionaryNetLayerNameAndCaption.ContainsKey(e.Layer.Caption))
            {
                e.Layer.Caption = dictionaryNetLayerNameAndCaption[e.Layer.Caption];
            }
        }
        #region 针对kml文件的读取
        /// <summary>
        /// Opens the file as a dataset. If the result is not a feature dataset, nothing is added
        /// and no error is raised.
        /// </summary>
        private void ReadKmlToMemoryLayer(string kmlPath)
        {
            GSODataset pDataset = globeControl1.Globe.DataManager.AddFileDataset(kmlPath);
            GSOFeatureDataset pFeatureDataset = pDataset as GSOFeatureDataset;
            if (pFeatureDataset != null)
            {
                GSOFeatures features = pFeatureDataset.GetAllFeatures();
                AddFeaturesNodeToMyPlace(features);
            }

        }

        /// <summary>
        /// Adds each feature to the memory layer and as a node under myPlaceNode, recursing into
        /// folders. Folder contents are flattened into the same list, with no folder nodes. Icon
        /// indexes: 3 point, 4 polyline, 5 polygon, 6 other shapes, 7 image. Route, line and
        /// multi-polygon types, or a feature with no geometry, keep the node's default image.
        /// </summary>
        private void AddFeaturesNodeToMyPlace(GSOFeatures features)
        {
            if (features == null || features.Length == 0)
                return;

            for (int i = 0; i < features.Length; i++)
            {
                GSOFeature feature = features[i];
                if (feature.Type == EnumFeatureType.Folder)
                {
                    GSOFeatureFolder folder = (GSOFeatureFolder)feature;
                    AddFeaturesNodeToMyPlace(folder.Features);
                }
                else
                {
                    TreeNode tNode = new TreeNode();
                   
                    tNode.Text = feature.Name;
                    if (feature.Geometry != null)
                    {
                        switch (feature.Geometry.Type)
                        {
                            case EnumGeometryType.Point:
                            case EnumGeometryType.Point3D:
                                tNode.ImageIndex = 3;
                                tNode.SelectedImageIndex = 3;
                                break;
                            case EnumGeometryType.Polyline:
                                tNode.ImageIndex = 4;
                                tNode.SelectedImageIndex = 4;
                                break;
                            case EnumGeometryType.Polygon:
                                tNode.ImageIndex = 5;
                                tNode.SelectedImageIndex = 5;
                                break;
                            case EnumGeometryType.Model:
                            case EnumGeometryType.GeoRegion:
                            case EnumGeometryType.GeoMultiRegion:
                            case EnumGeometryType.GeoSymbol:
                            case EnumGeometryType.GeoText:
                            case EnumGeometryType.GeoSlot:
                            case EnumGeometryType.GeoVideo:
                            case EnumGeometryType.GeoAudio:
                            case EnumGeometryType.GeoRectangle:
                            case EnumGeometryType.GeoCircle:
                            case EnumGeometryType.GeoEllipse:
                            case EnumGeometryType.GeoRadialCut:
                            case EnumGeometryType.GeoSector:
                                tNode.ImageIndex = 6;
                                tNode.SelectedImageIndex = 6;
                                break;
                            case EnumGeometryType.Image:
                                tNode.ImageIndex = 7;
                                tNode.SelectedImageIndex = 7;
                                break;
                            case EnumGeometryType.GeoRoute:
                            case EnumGeometryType.GeoMultiRoute:
                            case EnumGeometryType.GeoAreaSector:
                            case EnumGeometryType.GeoLine:
                            case EnumGeometryType.GeoMultiPolygon:
                                break;
                        }
                    }

                    // The node's Tag and check state use the feature that AddFeature returns, not
                    // the one read from the file.
                    GSOFeature newFeature = globeControl1.Globe.MemoryLayer.AddFeature(feature);
                    tNode.Checked = newFeature.Visible;
                    tNode.Tag = newFeature;

                    myPlaceNode.Nodes.Add(tNode);
                }
            }

        }
        #endregion
        //根据用户权限控制各个菜单的可见性
        void configResource2()
        {
            // With no user name, tab visibility is left unchanged. Otherwise the role's tab list
            // is read from the first row's first column. Doubling apostrophes keeps a quote in the
            // name inside the SQL string literal. If no row matches, an empty string is passed on.
            if (Utility.userName != null && Utility.userName != "")
            {
                string userName = Utility.userName;
                string strSql = "select raldeza_userroletest.\"GID\" from raldeza_userroletest,raldeza_userinfotest where raldeza_userroletest.\"ROLE\" = raldeza_userinfotest.\"RID\" and raldeza_userinfotest.\"USERNAME\"='" + userName.Replace("'", "''") + "'";
                DataTable dt = OledbHelper.QueryTable(strSql);
                string rolename = "";
                if (dt != null && dt.Rows.Count > 0)
                {
                    rolename = dt.Rows[0][0].ToString().Trim();
                }
                setControlVisible(rolename);
            }
        }
        //设置控件的可见性
        void setControlVisible(string rolename)
        {
            // A role string such as "地图,分析" splits into {"地图","分析"} for the name checks below.
            string[] strs = rolename.Split(',');
            ArrayList myStrs = new ArrayList();
            ArrayList myStrs2 = new ArrayList();
            Control.ControlCollection controls = ribbonControl1.Controls;
            for (int i = 0; i < controls.Count; i++)
            {
                // GetType() equality matches only exact RibbonStrip and RibbonTabItem types, so
                // subclasses are passed over.
                if (controls[i].GetType() == typeof(RibbonStrip))
                {
                    RibbonStrip control = controls[i] as RibbonStrip;
                    for (int j = 0; j < control.Items.Count; j++)
                    {
                        if (control.Items[j].GetType() == typeof(RibbonTabItem))
                        {
                            RibbonTabItem item = control.Items[j] as RibbonTabItem;
                            string name = item.Text;
                            // "all" makes every tab visible. Any other role only hides tabs that
                            // isContainName rejects, and leaves the rest as they already were.
                            if (rolename == "all")
                            {
                                item.Visible = true;
                            }
                            else
                            {
                                if (!(isContainName(strs, name)))
                                {
                                    item.Visible=false;
                                }
                            }
                        }
                    }
                }
            }
        }

	}
}
