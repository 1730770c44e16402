/*
 * Drives ribbon permissions, the layer tree and the two linked globe views of the main form.
 * insertControlToDatabase walks the ribbon and writes item captions with their parent captions to
 * raldeza_resc. configResource reads the current user's granted names through the role and
 * permission tables, and setControlVisilbe walks the ribbon the same way, hiding items not in that
 * list. Layers added to globeControl1 become nodes at the top of layerManagerNode, and check
 * changes there set layer and feature visibility and spread to parents and children. Other
 * handlers mirror the focused globe's camera onto the other, switch pick or selection mode from
 * HUD buttons and save rectangle screen captures.
 */
using DevComponents.DotNetBar;
using System;
using System.IO;
using WHC.Pager.WinControl;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeoScene.Globe;
using GeoScene.Data;
using GeoScene.Engine;
using System.Windows.Forms.DataVisualization.Charting;

namespace Zallavo
{
    public partial class MainFrm : Office2007Form
    {
        /// <summary>
        /// 收动添加的菜单项插入数据库
        /// </summary>
        private void insertControlToDatabase()
        {

            // Collects one Resource per ribbon entry as a name plus a parent name, then inserts
            // them all. Tab items get the literal text NULL as parent, buttons under a tab get the
            // tab text, items inside a RibbonBar get the bar's control Name (later turned into a
            // caption by getRealName), and sub-buttons get their owning button's or slider's text.
            // The list is local, so each call rebuilds everything from the current ribbon.
            ArrayList arrayListCaption = new ArrayList();
            List<Resource> listResource = new List<Resource>();
           

            

            // Only direct children of ribbonControl1 are examined, and GetType() == typeof(...)
            // matches the exact class, so a subclass of RibbonStrip or RibbonPanel falls through
            // both branches and contributes nothing.
            for (int i = 0; i < this.ribbonControl1.Controls.Count; i++)
            {
                if (this.ribbonControl1.Controls[i].GetType() == typeof(DevComponents.DotNetBar.RibbonStrip))
                {
                    DevComponents.DotNetBar.RibbonStrip ribbonStrip = this.ribbonControl1.Controls[i] as DevComponents.DotNetBar.RibbonStrip;

                    for (int j = 0; j < ribbonStrip.Items.Count; j++)
                    {
                        if (ribbonStrip.Items[j].GetType() == typeof(DevComponents.DotNetBar.RibbonTabItem))
                        {
                            DevComponents.DotNetBar.RibbonTabItem ribbonTabItem = ribbonStrip.Items[j] as DevComponents.DotNetBar.RibbonTabItem;
                            string tabItemText = ribbonTabItem.Text;
                            arrayListCaption.Add(tabItemText);

                            // The parent is the four-letter string NULL, not a null reference;
                            // getRealName has no case for it, so that text is what gets stored as
                            // pname.
                            listResource.Add(new Resource(tabItemText, "NULL"));
                            if (ribbonTabItem.SubItems.Count > 0)
                            {

                                for (int k = 0; k < ribbonTabItem.SubItems.Count; k++)
                                {
                                    if (ribbonTabItem.SubItems[k].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                    {
                                        DevComponents.DotNetBar.ButtonItem buttonItem = ribbonTabItem.SubItems[k] as DevComponents.DotNetBar.ButtonItem;
                                        String tabItemText1 = buttonItem.Text;
                                        // Example: a ButtonItem with text A under a tab with text
                                        // T is stored as (A, T).
                                        listResource.Add(new Resource(tabItemText1, tabItemText));
                                    }
                                }
                            }
                           

                        }
                    }
                }
                else if (this.ribbonControl1.Controls[i].GetType() == typeof(DevComponents.DotNetBar.RibbonPanel))
                {
                    DevComponents.DotNetBar.RibbonPanel ribbonPanel = this.ribbonControl1.Controls[i] as DevComponents.DotNetBar.RibbonPanel;

                    for (int j = 0; j < ribbonPanel.Controls.Count; j++)
                    {

                        // Only RibbonBar children of a panel are read; other controls placed on
                        // the panel are not recorded.
                        if (ribbonPanel.Controls[j].GetType() == typeof(DevComponents.DotNetBar.RibbonBar))
                        {
                            DevComponents.DotNetBar.RibbonBar ribbonBar = ribbonPanel.Controls[j] as DevComponents.DotNetBar.RibbonBar;
                            for (int k = 0; k < ribbonBar.Items.Count; k++)
                            {
                                if (ribbonBar.Items[k].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                {
                                    DevComponents.DotNetBar.ButtonItem buttonItem = ribbonBar.Items[k] as DevComponents.DotNetBar.ButtonItem;
                                    String tabItemText = buttonItem.Text;
                                    // The parent here is the bar's control Name, such as
                                    // ribbonBar10, which getRealName maps to a caption before
                                    // insertion; bars mapped to the same caption put their buttons
                                    // under one parent name.
                                    listResource.Add(new Resource(tabItemText, ribbonBar.Name));
                                    if (buttonItem.SubItems.Count > 0)
                                    {
                                        for (int m = 0; m < buttonItem.SubItems.Count; m++)
                                        {
                                            if (buttonItem.SubItems[m].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                            {
                                                DevComponents.DotNetBar.ButtonItem buttonItem1 = buttonItem.SubItems[m] as DevComponents.DotNetBar.ButtonItem;
                                                String tabItemText1 = buttonItem1.Text;
                                                // Sub-buttons point at their parent button's text
                                                // rather than the bar, giving three levels: bar
                                                // caption, button, sub-button.
                                                listResource.Add(new Resource(tabItemText1, tabItemText));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Items that are neither ButtonItem nor SliderItem are skipped
                                    // here, and setControlVisilbe skips them the same way.
                                    if (ribbonBar.Items[k].GetType() == typeof(DevComponents.DotNetBar.SliderItem))
                                    {
                                        DevComponents.DotNetBar.SliderItem ribbonSliderItem = ribbonBar.Items[k] as DevComponents.DotNetBar.SliderItem;
                                        
                                        // The slider text is trimmed here and also where
                                        // setControlVisilbe compares it, so surrounding spaces in
                                        // the item text do not break the match.
                                        listResource.Add(new Resource(ribbonSliderItem.Text.Trim(), ribbonBar.Name));
                                        if (ribbonSliderItem.SubItems.Count > 0)
                                        {

                                            for (int m = 0; m < ribbonSliderItem.SubItems.Count; m++)
                                            {
                                                if (ribbonSliderItem.SubItems[m].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                                {
                                                    DevComponents.DotNetBar.ButtonItem buttonItem1 = ribbonSliderItem.SubItems[m] as DevComponents.DotNetBar.ButtonItem;
                                                    String tabItemText1 = buttonItem1.Text;
                                                    listResource.Add(new Resource(tabItemText1, ribbonSliderItem.Text.Trim()));
                                                }

                                            }
                                        }
                                        
                                    }
                                }
                            }  
                        }
                    }
                }
           }

            // With no collected entries nothing is inserted and no message appears.
            if (listResource.Count > 0)
            {


                // Rows are sent one INSERT at a time in list order, so a tab or button row is
                // written before the rows of its own sub-items.
                foreach (Resource resource in listResource)
                {
                    // Parent names are mapped before quoting, so ribbonBar21 becomes its caption
                    // while tab texts, button texts and NULL pass through unchanged.
                    string parentName = getRealName(resource.resourceParentName);
                    // Doubling each single quote keeps a caption inside the quoted SQL literal:
                    // it's becomes it''s, which the database reads back as one apostrophe.
                    string resourceName = resource.resourceName == null ? null : resource.resourceName.Replace("'", "''");
                    string safeParentName = parentName == null ? null : parentName.Replace("'", "''");
                    // Every row gets aid 1; the column names are double-quoted identifiers, so the
                    // database takes them exactly as written.
                    string sql = "insert into raldeza_resc(\"name\",\"aid\",\"pname\") values('" + resourceName + "',1,'" + safeParentName + "')";
                    int nRet = OledbHelper.sqlExecuteNonQuery(sql);
                }

                // Shown once after the loop, not once per row.
                MessageBox.Show("插入成功","提示");

            }

            

        }

        /// <summary>
        /// Translates a RibbonBar control Name into the caption stored as pname. Several bars share
        /// one caption: ribbonBar11 and ribbonBar5, ribbonBar6 and ribbonBar8, and ribbonBar13,
        /// ribbonBar3 and ribbonBar9. A null argument falls to default and comes back as null.
        /// </summary>
        private string getRealName(string name)
        {
            string resourceName = "";
            switch (name)
            {
                case "ribbonBar10":
                    resourceName = "文件";
                    break;
                case "ribbonBar21":
                    resourceName = "浏览";
                    break;
                case "ribbonBar4":
                    resourceName = "场景";
                    break;
                case "ribbonBar2":
                    resourceName = "查询";
                    break;
                case "ribbonBar11":
                    resourceName = "编辑";
                    break;
                case "ribbonBar5":
                    resourceName = "编辑";
                    break;
                case "ribbonBar6":
                    resourceName = "统计";
                    break;
                case "ribbonBar8":
                    resourceName = "统计";
                    break;
                case "ribbonBar14":
                    resourceName = "量算";
                    break;
                case "ribbonBar12":
                    resourceName = "标注";
                    break;
                case "ribbonBar1":
                    resourceName = "分析";
                    break;
                case "ribbonBarJJ":
                    resourceName = "净距分析";
                    break;
                case "ribbonBarTP":
                    resourceName = "拓扑分析";
                    break;
                case "ribbonBarSY":
                    resourceName = "视域分析";
                    break;
                case "ribbonBarKW":
                    resourceName = "开挖分析";
                    break;
                case "ribbonBarQY":
                    resourceName = "区域分析";
                    break;
                case "ribbonBarMN":
                    resourceName = "模拟分析";
                    break;
                case "ribbonBarDM":
                    resourceName = "断面分析";
                    break;
                case "ribbonBar13":
                    resourceName = "数据管理";
                    break;
                case "ribbonBar3":
                    resourceName = "数据管理";
                    break;
                case "ribbonBar9":
                    resourceName = "数据管理";
                    break;
                case "ribbonBar7":
                    resourceName = "飞行";
                    break;
                case "ribbonBar15":
                    resourceName = "用户管理";
                    break;
                case "ribbonBar16":
                   resourceName = "传感器";
                   break;
                default:
                    // Passing unknown names through lets one function serve every kind of parent
                    // insertControlToDatabase produces, tab texts and button texts included.
                    resourceName = name;
                    break;
            }

            return resourceName;
        }
 
        /// <summary>
        /// 设置控件显示
        /// </summary>
        private void configResource()
        {
            // With no logged-in name nothing is queried and setControlVisilbe is not called, so
            // the whole ribbon stays as it is.
            if (Utility.userName != null&&Utility.userName!="")
            {

                // The user name gets the same quote doubling as the insert values before it goes
                // into the WHERE literal.
                string userName = Utility.userName.Replace("'", "''");
                // Follows user status to role, role to permission, permission to its resource
                // links and links to resources, returning the name of each resource granted to
                // this user; a resource reached through two paths appears twice, which
                // isContainName tolerates.
                String sql = "select raldeza_resc.\"name\" from raldeza_userstatus join raldeza_role on raldeza_userstatus.\"rid\" = raldeza_role.\"id\" join raldeza_perm on raldeza_role.\"pid\"=raldeza_perm.\"id\" join raldeza_permresc on raldeza_perm.\"id\"=raldeza_permresc.\"permid\" join raldeza_resc on raldeza_permresc.\"rescid\"=raldeza_resc.\"id\" where raldeza_userstatus.\"username\"='"+userName+"'";
                System.Data.DataTable table=OledbHelper.QueryTable(sql);
                // A null table or zero rows gives an empty list, so every item is hidden.
                string [] array=new string[0];
                if(table!=null&&table.Rows.Count>0)
                {
                    array=new string[table.Rows.Count];
                    
                    for (int i=0;i<table.Rows.Count;i++)
                    {
                         // Names are trimmed, so the ribbon text they are compared with must match
                         // without surrounding spaces; column 0 is the resource name selected
                         // above.
                         array[i]=table.Rows[i][0].ToString().Trim();
                    }
                }

                // Hides ribbon items absent from this list; nothing hidden by an earlier call is
                // shown again.
                setControlVisilbe(array);
            }
        }

        /// <summary>
        /// Linear, case-sensitive search that stops at the first equal entry and returns false for
        /// an empty array. Example: for {Open, Save} and Save it returns true at index 1; for save
        /// it returns false.
        /// </summary>
        private  bool isContainName(string[] array, string name)
        {
            bool isContain = false;
            for (int i = 0; i < array.Length; i++)
            {
                // String == compares contents, not references, so names read from the database
                // match ribbon text with the same characters.
                if (array[i] == name)
                {
                    isContain = true;
                    break;
                }
            }

            return isContain;
        }

        /// <summary>
        /// 设置数据菜单项是否显示
        /// </summary>
        private void setControlVisilbe(string [] resourceNames)
        {
            
            // Visits the same item kinds in the same order as insertControlToDatabase, so the
            // texts compared here are the ones that method records.
            ArrayList arrayListCaption = new ArrayList();
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < this.ribbonControl1.Controls.Count; i++)
            {
                if (this.ribbonControl1.Controls[i].GetType() == typeof(DevComponents.DotNetBar.RibbonStrip))
                {
                    DevComponents.DotNetBar.RibbonStrip ribbonStrip = this.ribbonControl1.Controls[i] as DevComponents.DotNetBar.RibbonStrip;

                    for (int j = 0; j < ribbonStrip.Items.Count; j++)
                    {
                        if (ribbonStrip.Items[j].GetType() == typeof(DevComponents.DotNetBar.RibbonTabItem))
                        {
                            DevComponents.DotNetBar.RibbonTabItem ribbonTabItem = ribbonStrip.Items[j] as DevComponents.DotNetBar.RibbonTabItem;
                            String tabItemText = ribbonTabItem.Text;
                            arrayListCaption.Add(tabItemText);
                            arrayList.Add(tabItemText);
                            // Hiding a tab does not skip its sub-buttons; each is tested and
                            // hidden on its own.
                            if (!isContainName(resourceNames, tabItemText))
                            {
                                // Visible is only ever set to false in this method, never back to
                                // true.
                                ribbonTabItem.Visible = false;
                            }
                            if (ribbonTabItem.SubItems.Count > 0)
                            {

                                for (int k = 0; k < ribbonTabItem.SubItems.Count; k++)
                                {
                                    if (ribbonTabItem.SubItems[k].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                    {
                                        DevComponents.DotNetBar.ButtonItem buttonItem = ribbonTabItem.SubItems[k] as DevComponents.DotNetBar.ButtonItem;
                                        String tabItemText1 = buttonItem.Text;
                                        arrayList.Add(tabItemText1);
                                        if (!isContainName(resourceNames, tabItemText1))
                                        {
                                            buttonItem.Visible = false;
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else if (this.ribbonControl1.Controls[i].GetType() == typeof(DevComponents.DotNetBar.RibbonPanel))
                {
                    DevComponents.DotNetBar.RibbonPanel ribbonPanel = this.ribbonControl1.Controls[i] as DevComponents.DotNetBar.RibbonPanel;

                    for (int j = 0; j < ribbonPanel.Controls.Count; j++)
                    {

                        if (ribbonPanel.Controls[j].GetType() == typeof(DevComponents.DotNetBar.RibbonBar))
                        {
                            DevComponents.DotNetBar.RibbonBar ribbonBar = ribbonPanel.Controls[j] as DevComponents.DotNetBar.RibbonBar;
                            for (int k = 0; k < ribbonBar.Items.Count; k++)
                            {
                                if (ribbonBar.Items[k].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                {
                                    DevComponents.DotNetBar.ButtonItem buttonItem = ribbonBar.Items[k] as DevComponents.DotNetBar.ButtonItem;
                                    String tabItemText = buttonItem.Text;
                                    arrayList.Add(tabItemText);
                                    // A button and its sub-buttons are tested independently, so a
                                    // permitted sub-button stays visible under a hidden button.
                                    if (!isContainName(resourceNames, tabItemText))
                                    {
                                        buttonItem.Visible = false;
                                    }
                                    if (buttonItem.SubItems.Count > 0)
                                    {
                                        for (int m = 0; m < buttonItem.SubItems.Count; m++)
                                        {
                                            if (buttonItem.SubItems[m].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                            {
                                                DevComponents.DotNetBar.ButtonItem buttonItem1 = buttonItem.SubItems[m] as DevComponents.DotNetBar.ButtonItem;
                                                String tabItemText1 = buttonItem1.Text;
                                                
                                                arrayList.Add(tabItemText1);
                                                if (!isContainName(resourceNames, tabItemText1))
                                                {
                                                    buttonItem1.Visible = false;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (ribbonBar.Items[k].GetType() == typeof(DevComponents.DotNetBar.SliderItem))
                                    {
                                        DevComponents.DotNetBar.SliderItem ribbonSliderItem = ribbonBar.Items[k] as DevComponents.DotNetBar.SliderItem;
                                        // Slider text is trimmed before the lookup to line up with
                                        // the trimmed database names.
                                        if(!isContainName(resourceNames,ribbonSliderItem.Text.Trim()))
                                        {
                                            ribbonSliderItem.Visible = false;
                                        }
                                        if (ribbonSliderItem.SubItems.Count > 0)
                                        {

                                            for (int m = 0; m < ribbonSliderItem.SubItems.Count; m++)
                                            {
                                                if (ribbonSliderItem.SubItems[m].GetType() == typeof(DevComponents.DotNetBar.ButtonItem))
                                                {
                                                    DevComponents.DotNetBar.ButtonItem buttonItem1 = ribbonSliderItem.SubItems[m] as DevComponents.DotNetBar.ButtonItem;
                                                    // Sub-button text under a slider is trimmed here as
                                                    // well.
                                                    if (!isContainName(resourceNames, buttonItem1.Text.Trim()))
                                                    {
                                                        buttonItem1.Visible = false;
                                                    }
                                                    
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// HUD buttons named 0 and 1 on globeControl2 switch it to pick or selection mode; any
        /// other name leaves the action unchanged.
        /// </summary>
        private void globeControl2_HudControlMouseDownEvent(object sender, HudControlMouseDownEventArgs e)
        {
            string buttonName = e.HudControl.Name;
            switch (buttonName)
            {
                case "0":
                    this.globeControl2.Globe.Action = EnumAction3D.PICK;
                    break;
                case "1":
                    this.globeControl2.Globe.Action = EnumAction3D.Selection;
                    break;
                default:
                    break;
            }
        }

        private void globeControl2_BeforeSceneRenderEvent(object sender, BeforeSceneRenderEventArgs e)
        {
            // Only the focused globe pushes its camera, so each frame the update flows one way,
            // from the view the user is working in to the other view.
            if (this.globeControl2.Focused)
            {
                GSOCameraState camera = this.globeControl2.Globe.CameraState;
                this.globeControl1.Globe.JumpToCameraState(camera);
            }
        }

        private void globeControl1_BeforeSceneRenderEvent(object sender, BeforeSceneRenderEventArgs e)
        {
            // Same as the handler above in the other direction, copying globeControl1's camera to
            // globeControl2.
            if (this.globeControl1.Focused)
            {
                GSOCameraState camera = this.globeControl1.Globe.CameraState;
                this.globeControl2.Globe.JumpToCameraState(camera);
            }
        }

        /// <summary>
        /// Layers whose name starts with fttp: are left out of the tree. KML layers get a node plus
        /// their feature hierarchy; other layers first pass through CheckDatasetGeoReference and
        /// then get a single node. Either way the node goes to index 0, so the most recently added
        /// layer is listed first, and both manager nodes are expanded.
        /// </summary>
        private void globeControl1_AfterLayerAddEvent(object sender, AfterLayerAddEventArgs e)
        {
            // Requiring more than 5 characters keeps Substring(0, 5) in range; a name that is
            // exactly fttp: is therefore not skipped.
            if (e.Layer.Name != null && e.Layer.Name.Length > 5)
            {
                if (e.Layer.Name.Substring(0, 5).Equals("fttp:"))
                {
                    // 此图层不添加到图层管理器
                    return;
                }
            }

            // The choice uses the extension of the layer name in lower case, so .KML and .kml both
            // take the KML path.
            if(Path.GetExtension(e.Layer.Name).ToLower().Equals(".kml"))
            {
                AddKmlLayer(e.Layer);
            }
            else
            {
                GSODataset data = e.Layer.Dataset;
                // An empty data path means a projection chosen in the prompt is applied to the
                // dataset, but no .lprj file is written.
                CheckDatasetGeoReference(e.Layer.Dataset, "");

                //---------------------add layer to layerTree-----------------
                System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
                node.Tag = e.Layer;
                // These nodes show the dataset caption, while KML nodes show the layer caption.
                node.Text = e.Layer.Dataset.Caption;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                // The initial check mark reflects the layer's current visibility; setting Checked
                // before the node is in a TreeView raises no AfterCheck.
                node.Checked = e.Layer.Visible;
                layerManagerNode.Nodes.Insert(0, node);
            }
            layerManagerNode.Expand();
            terrainManagerNode.Expand();
        }

        private void AddKmlLayer(GSOLayer layer)
        {
            // A null layer adds nothing to the tree.
            if(layer != null)
            {
                //---------------------add layer to layerTree-----------------
                TreeNode node = new TreeNode();
                node.Tag = layer;
                node.Text = layer.Caption;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                node.Checked = layer.Visible;
                layerManagerNode.Nodes.Insert(0, node);
                // The layer node's check state is already set here, and VisitFeature3Ds uses it to
                // decide its children's check marks.
                VisitFeature3Ds(layer.GetAllFeatures(), node);
            }
        }

        /// <summary>
        /// Builds tree nodes depth-first for a feature collection under node. Folders get image 1
        /// and recurse into their own features; other features get an image chosen by geometry
        /// type. Each child is checked only when the parent node is checked and the feature is
        /// visible, so an unchecked layer shows its whole subtree unchecked while feature
        /// visibility itself is not changed.
        /// </summary>
        private void VisitFeature3Ds(GSOFeatures feature3ds, TreeNode node)
        {
            for (int i = 0; i < feature3ds.Length; i++)
            {
                GSOFeature feature3d = feature3ds[i];
                if (feature3d.Type == EnumFeatureType.Folder)
                {
                    TreeNode childNode = new TreeNode();
                    childNode.Text = feature3d.Name;
                    childNode.ImageIndex = 1;
                    childNode.SelectedImageIndex = 1;
                    childNode.Checked = node.Checked ? feature3d.Visible : false;
                    childNode.Tag = feature3d;
                    node.Nodes.Add(childNode);
                    // A Folder-typed feature is cast to GSOFeatureFolder to reach its children;
                    // recursion depth follows folder nesting.
                    GSOFeatureFolder folder = (GSOFeatureFolder)feature3d;
                    VisitFeature3Ds(folder.Features, childNode);
                }
                else
                {

                    TreeNode childNode = new TreeNode();
                    childNode.Text = feature3d.Name;
                    // A feature without geometry keeps the TreeNode default image index, and so do
                    // the MVT geometry types below.
                    if (feature3d.Geometry != null)
                    {
                        switch (feature3d.Geometry.Type)
                        {
                            case EnumGeometryType.Point:
                            case EnumGeometryType.PointSet:
                                // Point and point set share index 3; the other branches use 4 for
                                // polylines, 5 for polygons, 6 for models and solid shapes and 7
                                // for billboards, while layer nodes use 0 and folders 1.
                                childNode.ImageIndex = 3;
                                childNode.SelectedImageIndex = 3;
                                break;
                            case EnumGeometryType.Polyline:
                                childNode.ImageIndex = 4;
                                childNode.SelectedImageIndex = 4;
                                break;
                            case EnumGeometryType.Polygon:
                                childNode.ImageIndex = 5;
                                childNode.SelectedImageIndex = 5;
                                break;
                            case EnumGeometryType.Model:
                            case EnumGeometryType.Line:
                            case EnumGeometryType.Cone:
                            case EnumGeometryType.Rect:
                            case EnumGeometryType.Cube:
                            case EnumGeometryType.Ellipsoid:
                            case EnumGeometryType.Cylinder:
                            case EnumGeometryType.Sphere:
                            case EnumGeometryType.Dome:
                            case EnumGeometryType.ParallelRect:
                            case EnumGeometryType.Triangle:
                            case EnumGeometryType.Pyramid:
                            case EnumGeometryType.Prism:
                                childNode.ImageIndex = 6;
                                childNode.SelectedImageIndex = 6;
                                break;
                            case EnumGeometryType.Billboard:
                                childNode.ImageIndex = 7;
                                childNode.SelectedImageIndex = 7;
                                break;
                            // The MVT cases set no image.
                            case EnumGeometryType.MVTLine:
                                break;
                            case EnumGeometryType.MVTFill:
                                break;
                            case EnumGeometryType.MVTFillExtrude:
                                break;
                            case EnumGeometryType.MVTPoint:
                                break;
                        }
                    }
                    childNode.Checked = node.Checked ? feature3d.Visible : false;
                    childNode.Tag = feature3d;
                    node.Nodes.Add(childNode);
                }
            }
        }

        /// <summary>
        /// Returns true at once when the dataset already has a georeference. Otherwise it warns,
        /// lets the user pick an ESRI .prj file, loads that projection into the dataset and returns
        /// what LoadProjectionFromESRIFile reports; cancelling the file dialog returns false. When
        /// strDataPath names a file with an extension, the projection, converted to a Proj4 string,
        /// is also saved beside it as XML in a .lprj file.
        /// </summary>
        private bool CheckDatasetGeoReference(GSODataset dataset, string strDataPath)
        {
            bool noName3 = false;
            if (dataset.GeoReferenceType == EnumGeoReferenceType.None)
            {
                if (MessageBox.Show("数据没有空间参考信息，请设置空间参考信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    // The dialog starts in the Coordinate Systems folder under the application's
                    // startup directory and restores the working directory afterward.
                    string strProPath = Application.StartupPath + @"\Coordinate Systems";
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.InitialDirectory = strProPath;
                    dlg.RestoreDirectory = true;
                    dlg.Filter = "投影文件|*.prj||";
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // The Proj4 text is used only for the .lprj file; the dataset loads the
                        // .prj file directly on the next step.
                        string projProjStr = GSODataEngineUtility.ConvertEsriPrjFileToProj4(dlg.FileName);

                        // The XML holds one project with index 0 and type prj4.
                        string projXml = "<Projects><Project><Index>0</Index><Type>prj4</Type><Param>" + projProjStr + "</Param></Project></Projects>";
                        noName3 = dataset.LoadProjectionFromESRIFile(dlg.FileName);



                        //把投影信息写在和数据相同的目录下，文件名为*.lprj。
                        if (!string.IsNullOrEmpty(strDataPath) && strDataPath.LastIndexOf(".") > 0)
                        {
                            // Replaces everything from the last dot on: data/roads.shp becomes
                            // data/roads.lprj. The LastIndexOf > 0 test excludes paths without a
                            // dot or with their last dot at position 0.
                            string dataPath = strDataPath.Substring(0, strDataPath.LastIndexOf(".")) + ".lprj";
                            // false opens the file for overwrite, so an existing .lprj is replaced
                            // rather than appended to.
                            StreamWriter sw = new StreamWriter(dataPath, false);
                            sw.Write(projXml);
                            sw.Close();
                        }

                    }
                }
            }
            else
            {
                return true;
            }

            return noName3;
        }

        /// <summary>
        /// After a rectangle is drawn on globeControl1, captures that screen region to a bitmap,
        /// asks for a file name and saves in the format named by its extension, then puts the globe
        /// back into pick mode with mouse roaming on. Nothing happens when the event carries no
        /// polygon.
        /// </summary>
        private void globeControl1_TrackRectEndEvent(object sender, TrackRectEndEventArgs e)
        {
            //矩形框选结束后截取屏幕图像并保存
            if (e.Polygon != null)
            {
                ((GSOTrackTool)this.globeControl1.Globe.TrackRectTool).Clear();
                // Clearing the track rectangle and forcing a redraw and buffer swap before copying
                // pixels keeps the rectangle outline out of the saved picture.
                this.globeControl1.ImmediatelyRefresh();
                this.globeControl1.SwapBuffer();
                //左上角坐标
                System.Drawing.Point upperLeft = new System.Drawing.Point(Convert.ToInt32(e.StartPos.X), Convert.ToInt32(e.StartPos.Y));
                //右下角坐标
                System.Drawing.Point downerRight = new System.Drawing.Point(Convert.ToInt32(e.EndPos.X), Convert.ToInt32(e.EndPos.Y));

                int deltaX = 0;
                int deltaY = 0;
                // The returned point is used as a screen coordinate and deltaX, deltaY as width
                // and height, because CopyFromScreen below reads from the screen, not from the
                // control.
                System.Drawing.Point screenPoint = getUpperLeftPoint(upperLeft, downerRight, out deltaX, out deltaY);

                int x1 = screenPoint.X + deltaX;
                int y1 = screenPoint.Y + deltaY;
                // The bitmap has exactly the region's size and the copy lands at its origin.
                System.Drawing.Image myImage = new System.Drawing.Bitmap(deltaX, deltaY);
                Graphics g = Graphics.FromImage(myImage);
                g.CopyFromScreen(screenPoint, new System.Drawing.Point(0, 0), new System.Drawing.Size(deltaX, deltaY)); //复制控件窗体图形
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "输出JPEG(*.jpg)|*.jpg|输出PNG(*.png)|*.png|输出BMP(*.bmp)|*.bmp|输出BMP(*.gif)|*.gif";
                // Cancelling the dialog discards the capture, but the globe mode is still reset
                // below.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string extWithDot = Path.GetExtension(sfd.FileName);

                    // The extension is compared exactly; anything outside the four listed cases
                    // falls to default and writes no file.
                    switch (extWithDot)
                    {
                        case ".jpg":
                            myImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".png":
                            myImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        case ".bmp":
                            myImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".gif":
                            myImage.Save(sfd.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        default:
                            break;
                    }
                }
                // Restores normal interaction once the rectangle tool has finished.
                this.globeControl1.Globe.Action = EnumAction3D.PICK;
                this.globeControl1.Globe.MouseRoamingEnable = true;
            }
        }


        /// <summary>
        /// 定位到某个位置
        /// </summary>
        /// <param name="x"> 经度</param>
        /// <param name="y">纬度</param>
        /// <param name="z">高度</param>
        private void jumpToCameraState(double x, double y, double z)
        {
            // Places both globes at longitude x and latitude y with z as the camera distance,
            // resetting tilt and heading to 0 whatever the current view is.
            GSOCameraState camera = new GSOCameraState();
            camera.Latitude = y;
            camera.Longitude = x;
            camera.Distance = z;
            camera.Tilt = 0;
            camera.Heading = 0;

            // Setting both globes directly keeps them in step even when neither has focus, since
            // the render handlers only copy from a focused globe.
            this.globeControl1.Globe.JumpToCameraState(camera);
            this.globeControl2.Globe.JumpToCameraState(camera);
        }


        private void globeControl1_HudControlMouseOutEvent(object sender, HudControlMouseOutEventArgs e)
        {
            // tooltip1 stays null until the mouse first enters a HUD control.
            if (tooltip1 != null)
            {
                tooltip1.RemoveAll();
            }
        }

        private void globeControl1_HudControlMouseIntoEvent(object sender, HudControlMouseIntoEventArgs e)
        {

            GSOHudButton button = e.HudControl as GSOHudButton;
            // A new ToolTip replaces the field on every entry, and the mouse-out handler clears
            // only the latest one.
            tooltip1 = new System.Windows.Forms.ToolTip();

            string buttonName = e.HudControl.Name;
            switch (buttonName)
            {
                // Names 0 and 1 match the buttons handled on mouse down; other names get no
                // tooltip text.
                case "0":
                    tooltip1.SetToolTip(this.globeControl1, "浏览对象");
                    break;
                case "1":
                    tooltip1.SetToolTip(this.globeControl1, "选择对象");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same mapping as the globeControl2 handler, applied to globeControl1.
        /// </summary>
        private void globeControl1_HudControlMouseDownEvent(object sender, HudControlMouseDownEventArgs e)
        {
            string buttonName = e.HudControl.Name;
            switch (buttonName)
            {
                case "0":
                    this.globeControl1.Globe.Action = EnumAction3D.PICK;
                    break;
                case "1":
                    this.globeControl1.Globe.Action = EnumAction3D.Selection;
                    break;
                default:
                    break;
            }
        }



        #region 图层管理器
        /// <summary>
        /// Applies a check change to the object behind the node, then spreads it through the tree.
        /// Tags take three forms: a string containing | whose second field is a layer caption, a
        /// GSOLayer, or a GSOFeature. CheckControl sets other nodes' Checked, which raises this
        /// event again with TreeViewAction.Unknown, so those nodes also get their visibility
        /// applied here while propagation is skipped for them.
        /// </summary>
        void layerTree_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                if (e.Node.Tag.ToString().Contains("|"))
                {
                    // Split('|')[1] takes the text between the first and second bars; for
                    // type|caption|more only caption is used.
                    string layerName = e.Node.Tag.ToString().Split('|')[1];
                    // 选中名字为此字符串的图层
                    GSOLayer playLayer = this.globeControl1.Globe.Layers.GetLayerByCaption(layerName);
                    if (playLayer != null)
                    {
                        playLayer.Visible = e.Node.Checked;
                        this.globeControl1.Globe.Refresh();
                    }
                }

                if (e.Node.Tag is GSOLayer)
                {
                    GSOLayer layer = e.Node.Tag as GSOLayer;
                    layer.Visible = e.Node.Checked;
                    this.globeControl1.Globe.Refresh();
                }

                // Only leaf features are toggled; a folder's own Visible is left unchanged, and
                // its descendants are updated one by one as CheckAllChildNodes checks them.
                if (e.Node.Tag is GSOFeature)
                {
                    if (e.Node.Nodes.Count == 0)
                    {
                        GSOFeature feature = e.Node.Tag as GSOFeature;
                        feature.Visible = e.Node.Checked;
                        this.globeControl1.Globe.Refresh();
                    }
                }
            }
            // Runs after visibility is applied, and also for nodes with no Tag.
            CheckControl(e);
        }

        private void CheckControl(TreeViewEventArgs e)
        {

            // Only user-made changes propagate; the nested Checked assignments arrive with Action
            // Unknown and stop here, so parent and child updates do not trigger a further round of
            // propagation.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node != null && !Convert.IsDBNull(e.Node))
                {
                    // Parents are updated before children, so the parent state comes from the
                    // sibling states right after this single change.
                    CheckParentNode(e.Node);

                    if (e.Node.Nodes.Count > 0)
                    {
                        // A checked node checks its whole subtree, and an unchecked one unchecks
                        // it.
                        CheckAllChildNodes(e.Node, e.Node.Checked);
                    }
                }
            }
        }


        /// <summary>
        /// Sets every descendant of pn to IsChecked depth-first; each assignment raises AfterCheck,
        /// which applies the new state to that node's layer or feature.
        /// </summary>
        private void CheckAllChildNodes(TreeNode pn, bool IsChecked)
        {
            foreach (TreeNode curNode in pn.Nodes)
            {
                curNode.Checked = IsChecked;

                if (curNode.Nodes.Count > 0)
                {
                    this.CheckAllChildNodes(curNode, IsChecked);
                }
            }
        }

        /// <summary>
        /// 根据子节点的选中状态，更改父级节点的选中状态
        /// </summary>
        private void CheckParentNode(TreeNode curNode)
        {
            // A parent stays checked while any of its children, curNode included, is checked and
            // is unchecked once none are, and the check repeats up to the root. Example: a layer
            // with folders A and B where only A is checked; unchecking A leaves no checked
            // sibling, so the layer node is unchecked and the test moves on to its own parent.
            bool bCheck = false;
            if (curNode.Parent != null)
            {
                foreach (TreeNode node in curNode.Parent.Nodes)
                {
                    if (node.Checked)
                    {
                        bCheck = true;
                        break;
                    }
                }
                if (bCheck)
                {
                    curNode.Parent.Checked = true;
                    // Both branches recurse, so every ancestor is reevaluated, not only the direct
                    // parent.
                    CheckParentNode(curNode.Parent);

                }
                else
                {
                    curNode.Parent.Checked = false;
                    CheckParentNode(curNode.Parent);
                }
            }


        }


        /// <summary>
        /// On a right click, selects the node and chooses a context menu from its Tag. String tags
        /// of the form prefix|caption: locaserver hides every layer menu item and shows no menu;
        /// any other prefix shows the layer menu at the click point, stores the node in the menu's
        /// Tag and mirrors the layer's Selectable and Editable flags. Layer nodes under 临时图层 and
        /// feature nodes under 我的地标 get the delete menu instead.
        /// </summary>
        void layerTree_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Selecting on right click keeps SelectedNode on the node the menu acts on.
                this.layerTree.SelectedNode = e.Node;
                if (e.Node.Tag != null)
                {
                    if (e.Button == MouseButtons.Right && e.Node.Tag.ToString().Contains("|"))
                    {
                        string strType = e.Node.Tag.ToString();
                        //如果是本地地址栏的图层，隐藏右击菜单项
                        if (strType.Split('|')[0] == "locaserver")
                        {
                            // Items hidden here stay hidden on later clicks until a branch below
                            // makes them visible again.
                            foreach (ToolStripItem item in layerNodeContexMenu.Items)
                            {
                                item.Visible = false;
                            }
                        }
                        else
                        {
                            string strPlayList = e.Node.Tag.ToString();
                            // For new, every item is hidden and six are shown again, so other
                            // items disappear; the lines after this block then run for new as
                            // well.
                            if (strPlayList.Split('|')[0] == "new")
                            {
                                LayerEditableMenuItem.Enabled = true;
                                //new播放列表不需要其他的设置
                                foreach (ToolStripItem item in layerNodeContexMenu.Items)
                                {
                                    item.Visible = false;
                                }
                                LayerSelectableMenuItem.Visible = true;
                                LayerEditableMenuItem.Visible = true;
                                RemoveLayer.Visible = true;
                                RefreshLayerFeatureListMenuItem.Visible = true;
                                SaveLayerMenuItem.Visible = true;
                                LayerFlyMenuItem.Visible = true;
                            }
                            // Applies to every string tag except locaserver; items such as
                            // RemoveLayer or RefreshLayerFeatureListMenuItem keep whatever
                            // visibility an earlier click left them with.
                            LayerSelectableMenuItem.Visible = true;
                            LayerEditableMenuItem.Visible = true;
                            SaveLayerMenuItem.Visible = true;
                            LayerFlyMenuItem.Visible = true;
                            导出CADToolStripMenuItem1.Visible = true;
                            this.layerNodeContexMenu.Show(this.layerTree, e.X, e.Y);
                            // Menu handlers can find the clicked node through this Tag.
                            this.layerNodeContexMenu.Tag = e.Node;

                            GSOLayers layers = this.globeControl1.Globe.Layers;
                            // The layer is looked up by the caption after the first bar, the same
                            // key layerTree_AfterCheck uses; with no match the check marks keep
                            // their previous state.
                            GSOLayer layer = layers.GetLayerByCaption(e.Node.Tag.ToString().Split('|')[1]);
                            if (layer != null)
                            {
                                //获取图层的属性值
                                LayerSelectableMenuItem.Checked = layer.Selectable;
                                LayerEditableMenuItem.Checked = layer.Editable;
                            }

                        }
                    }
                    else
                    {
                        // For tags that are not strings, the node's Tag type and its parent's
                        // trimmed text decide whether the delete menu appears; other nodes get no
                        // menu.
                        if (e.Node.Tag is GSOLayer && e.Node.Parent != null && e.Node.Parent.Text.Trim() == "临时图层")
                        {
                            this.contextMenuStripDeleteLayerNode.Show(this.layerTree, e.X, e.Y);
                            this.contextMenuStripDeleteLayerNode.Tag = e.Node;

                        }

                        if (e.Node.Tag is GSOFeature && e.Node.Parent != null && e.Node.Parent.Text.Trim() == "我的地标")
                        {
                            this.contextMenuStripDeleteLayerNode.Show(this.layerTree, e.X, e.Y);
                            this.contextMenuStripDeleteLayerNode.Tag = e.Node;
                        }
                    }
                }
            }

        }




        #endregion




    }
}
