/*
 * Constructs the main window: it lays out the docked panels, puts the layer tree into the side
 * bar, hosts two globe controls (the main view and the pipe-profile view) each with its own
 * balloon pair, and then runs the right-click and menu setup. The constructor must finish before
 * AddGZ runs, because the legend buttons it builds are added to globeControl2, which the
 * constructor assigns. The fields hold shared form state, such as full-screen data, layer-name
 * lists, analysis settings and child-form references, for the rest of the partial class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.OracleClient;
using GeoScene.Data;
using GeoScene.Globe;
using GeoScene.Util;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System.Threading;

namespace Zallavo
{
    public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
    {
        #region  界面窗体相关
        //界面窗体相关
        private System.ComponentModel.IContainer components = null;
        private TreeNode terrainManagerNode = null; // 地形管理
        private TreeNode layerManagerNode = null; // 图层管理
        private TreeNode myPlaceNode = null; // 我的书签
        /// <summary>
        /// Set together with m_rcOld, so that leaving full screen can restore the earlier bounds.
        /// </summary>
        private bool m_bFullScreen = false; // 记录是否全屏
        /// <summary>
        /// Starts as an empty rectangle and only holds real bounds once full screen has been
        /// entered.
        /// </summary>
        private System.Drawing.Rectangle m_rcOld = new Rectangle(0, 0, 0, 0); // 记录全屏之前窗口大小
        private FrmShResult frmShResult = null;
        private FrmAnalysisGuiHuaResult frmredResult = null;
        private Zallavo.Forms.FrmMnModify frmModify = null;
        public bool frmRedlineResult = false;
        public bool boolfrmShResult = false;
        public bool boolfrmModify = false;


        public bool m_AddPipeLine = false;//开标志  判断是否放置管线
        private bool m_isDrawTunnel = false;
        private bool m_isDrawCitySevenLine = false;
        private bool m_isDrawRedPology = false;
        private GSOFeature disFeature = new GSOFeature();
        private GSOFeature featureDis = new GSOFeature();


        List<string> m_PipelineLayerNames = new List<string>();
        List<string> workwellLayerNames = new List<string>();
        List<string> valveLayerNames = new List<string>();
        List<string> instrumenLayerNames = new List<string>();
        List<string> pipefittingLayerNames = new List<string>();
        List<string> sgPipeLayersNames = new List<string>();
        ArrayList m_CloseValvesList = new ArrayList();
        ArrayList m_BoosterValvesList = new ArrayList();
        string roadLayerName = "";
        int count = 0;
        string flashflag = "single";

        /// <summary>
        /// These fly and dig-pit values are only starting defaults, e.g. fly speed 50 and pit value
        /// 3.
        /// </summary>
        private double m_dFlyAboveLine = 1;
        private double m_dFlyAlongLineSpeed = 50;
        private double m_dFlyAlongLineRotateSpeed = 50;
        private double m_dDigPitValue = 3;
        private double m_dDigPitWidthAlongLine = 6;
        private bool m_bDigPitByDepth = true;
        private int selectState = 0;
        private OracleConnection connBackup = null;
        private string shlayername = "";
        private string redlinelayername = "";
        private string newlayername = "";
        public ArrayList shresultLists = new ArrayList();
        private int optiValue = 50;
        private GSOLayer layerRedRegion = null;
        public string redLayer = null;
        private bool redSH = false;
        private string redDt = "红线";
        private Thread t = null;
        private FrmYJSHTC frmSh = null;
        private FrmWait frmWait = null;
        private Dictionary<string, string> dictionaryNetLayerNameAndCaption = new Dictionary<string, string>();
        private string featureIDFieldName = "编号";
        /// <summary>
        /// Copies the Utility.filename reference once, at construction, so a later reassignment of
        /// Utility.filename does not reach this field.
        /// </summary>
        private string filename = Utility.filename;
        private List<string> g1layername = new List<string>();
        private int widthOld = 0;
        private int heightOld = 0;
        private int xOld = 0;
        private int yOld = 0;
        private int rowIndex = 0;
        private Dictionary<string, double> pipeLineDis = new Dictionary<string, double>();
        private Dictionary<string, int> workWellLen = new Dictionary<string, int>();
        private FrmCloseValves frmbooster = null;
        private GSOFeatures feats_vertical = new GSOFeatures();
        private Dictionary<string, int> featCount = new Dictionary<string, int>();
        private Dictionary<string, double> featLenth = new Dictionary<string, double>();
        private Dictionary<string, GSOPoint3d> m_FeaturesWithBianhao = new Dictionary<string, GSOPoint3d>();
        private GSOFeatures polygonJingJuAnalysises = new GSOFeatures();
        public System.Windows.Forms.Timer timerOfSensor = null;
        public int alarmValueLiuLiang = 0;
        public int alarmValueYaLi = 0;
        public int alarmValueYeTi = 0;
        public int alarmValueZaoSheng = 0;
        private string citySevenLineType = "";
        private string cityServerLineName = "";
        private bool distanceMarker = false;
        private int connectServerCount = 0;
        private List<LineStruct> lineStruct = new List<LineStruct>();
        private GSOFeature featureSelected = null;
        private List<GSOFeatures> featsList = new List<GSOFeatures>();
        private GSOFeature dpFeatuer = null;

        #endregion

        public MainFrm()
        {
            // Must run first, because every control used below is created by the designer code.
            InitializeComponent();

            // 主视图球体
            PipeSys.Attach(panelEx5.Controls);
            globeControl1 = PipeSys.getGlobeCtrl();
            globeControl1.Dock = DockStyle.Fill;

            // Uses the form width at construction time and is not updated here on resize.
            ribbonControl1.Width = this.Width;

            // The add order matters, because WinForms docks later-added controls first.
            // panelOfTable takes the bottom edge, the splitter sits just above it, and
            // splitContainer1 fills what is left.
            panelEx4.Controls.Add(splitContainer1);
            splitContainer1.Dock = DockStyle.Fill;
            panelEx4.Controls.Add(expandableSplitter2);
            expandableSplitter2.Dock = DockStyle.Bottom;
            // The splitter starts collapsed.
            expandableSplitter2.Expanded = false;
            panelEx4.Controls.Add(panelOfTable);
            panelOfTable.Dock = DockStyle.Bottom;

            // 图层树
            sideBar1.Visible = true;
            sideBarPanelItem3.Visible = true;
            controlContainerItem3.Visible = true;
            controlContainerItem3.Control = layerTree;
            layerTree.Dock = DockStyle.Fill;
            // Opens the layer-tree panel as the panel shown at start.
            sideBar1.ExpandedPanel = sideBarPanelItem3;
            sideBar1.Refresh();
            this.Refresh();

            controlContainerItem5.Control = panel1;
            panel1.Dock = DockStyle.Fill;
            // Sizes to the primary screen's working area less 120 pixels, e.g. 1040 for a
            // 1160-pixel-high working area. It does not follow the form's own size.
            panel1.Height = Screen.PrimaryScreen.WorkingArea.Height - 120;
            sideBarPanelItem4.Visible = false;
            panel5.Visible = false;
            panelEx3.Visible = false;
            panelSpacingAnalysis.Visible = false;
            panel2.Height = Screen.PrimaryScreen.WorkingArea.Height - 120;

            // The balloons are bound to the globe control's window handle, so they must be created
            // after globeControl1 exists.
            featureTooltip = new GSOBalloon(globeControl1.Handle);
            balloonEx = new GSOBalloonEx(globeControl1.Handle);
            Utility.SetBallons(featureTooltip, balloonEx);

            // 管纵视图球体
            PipeSys.Attach(panelEx1.Controls);
            globeControl2 = PipeSys.getGlobeCtrl();
            globeControl2.Dock = DockStyle.Fill;
            featureTooltip2 = new GSOBalloon(globeControl2.Handle);
            balloonEx2 = new GSOBalloonEx(globeControl2.Handle);
            Utility.SetBallons(featureTooltip, balloonEx);

            // Sets the table panel's height after the docking above.
            panelOfTable.Height = 200;
            RigthMenuSet();
            MenuSet();
        }

        // 管纵图例
        private void AddGZ()
        {
            lendendGZ50 = CreateLegendGZ("50");
            lendendGZ36 = CreateLegendGZ("36");
            lendendGZ42 = CreateLegendGZ("42");
            lendendGZ24_1 = CreateLegendGZ("24_1");
            lendendGZ24_2 = CreateLegendGZ("24_2");
            lendendGZ24_3 = CreateLegendGZ("24_3");
            lendendGZ26 = CreateLegendGZ("26");
        }

        /// <summary>
        /// The key picks both the image file and the control name. For example, "24_1" loads
        /// Resource/管纵/24_1.png under the startup path and names the button lendendGZ24_1.
        /// </summary>
        private GSOHudButton CreateLegendGZ(string legendKey)
        {
            GSOHudButton legend = new GSOHudButton();
            legend.SetImage(Application.StartupPath + "/Resource/管纵/" + legendKey + ".png");
            legend.SetOffset(0, 0);
            // Equal minimum and maximum opacity of 1, together with FadeOut off, keep the legend
            // fully opaque at all times.
            legend.MinOpaque = 1;
            legend.MaxOpaque = 1;
            legend.FadeOut = false;
            legend.Name = "lendendGZ" + legendKey;
            // All seven legends share the bottom-right anchor and zero offset, so they overlap.
            legend.Align = EnumAlign.BottomRight;
            globeControl2.Globe.AddHudControl(legend);
            // Each legend is added to the globe's HUD but starts hidden.
            legend.Visible = false;
            return legend;
        }
    }
}
