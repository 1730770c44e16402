/*
 * Configures part of the main form's layout: analysis submenus, layer and marker context menus, a
 * 500 ms timer, print preview, and ribbon panels whose buttons are wired to click handlers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.Net.NetworkInformation;
using WHC.Pager.WinControl;
using System.Net.Sockets;
using System.Timers;
using System.Data.OleDb;
namespace Zallavo
{
	public partial class MainFrm : Office2007Form
	{
		/// <summary>
		/// Only sets properties on existing fields and adds them to containers, so those controls
		/// must already be constructed before this runs.
		/// </summary>
		private void InitializeComponentPart5()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.删除隧道ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.删除隧道ToolStripMenuItem.Text = "删除隧道";
            this.删除隧道ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX4_6_Click);
            // 
            // 视域分析ToolStripMenuItem
            // 
            this.视域分析ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.通视分析ToolStripMenuItem,
            this.可视域分析ToolStripMenuItem,
            this.可视包络分析ToolStripMenuItem});
            this.视域分析ToolStripMenuItem.Name = "视域分析ToolStripMenuItem";
            this.视域分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.视域分析ToolStripMenuItem.Text = "视域分析";
            // 
            // 通视分析ToolStripMenuItem
            // 
            this.通视分析ToolStripMenuItem.Name = "通视分析ToolStripMenuItem";
            this.通视分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.通视分析ToolStripMenuItem.Text = "通视分析";
            this.通视分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX5_1_Click);
            // 
            // 可视域分析ToolStripMenuItem
            // 
            this.可视域分析ToolStripMenuItem.Name = "可视域分析ToolStripMenuItem";
            this.可视域分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.可视域分析ToolStripMenuItem.Text = "可视域分析";
            this.可视域分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX5_2_Click);
            // 
            // 可视包络分析ToolStripMenuItem
            // 
            this.可视包络分析ToolStripMenuItem.Name = "可视包络分析ToolStripMenuItem";
            this.可视包络分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.可视包络分析ToolStripMenuItem.Text = "可视包络分析";
            this.可视包络分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX5_3_Click);
            // 
            // 区域分析ToolStripMenuItem
            // 
            this.区域分析ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.附属物分析ToolStripMenuItem,
            this.缓冲区分析ToolStripMenuItem,
            this.无源淹没分析ToolStripMenuItem});
            this.区域分析ToolStripMenuItem.Name = "区域分析ToolStripMenuItem";
            this.区域分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.区域分析ToolStripMenuItem.Text = "区域分析";
            // 
            // 附属物分析ToolStripMenuItem
            // 
            this.附属物分析ToolStripMenuItem.Name = "附属物分析ToolStripMenuItem";
            this.附属物分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.附属物分析ToolStripMenuItem.Text = "配件分析";
            this.附属物分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX6_2_Click);
            // 
            // 缓冲区分析ToolStripMenuItem
            // 
            this.缓冲区分析ToolStripMenuItem.Name = "缓冲区分析ToolStripMenuItem";
            this.缓冲区分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.缓冲区分析ToolStripMenuItem.Text = "缓冲区分析";
            this.缓冲区分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX6_1_Click);
            // 
            // 无源淹没分析ToolStripMenuItem
            // 
            this.无源淹没分析ToolStripMenuItem.Name = "无源淹没分析ToolStripMenuItem";
            this.无源淹没分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.无源淹没分析ToolStripMenuItem.Text = "无源淹没分析";
            this.无源淹没分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemFX6_3_Click);
            // 
            // 清除分析ToolStripMenuItem
            // 
            this.清除分析ToolStripMenuItem.Name = "清除分析ToolStripMenuItem";
            this.清除分析ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.清除分析ToolStripMenuItem.Text = "清除分析";
            this.清除分析ToolStripMenuItem.Click += new System.EventHandler(this.buttonItemClear_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FlyToMenu,
            this.LightMenu,
            this.AllLightMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            // 
            // FlyToMenu
            // 
            this.FlyToMenu.Name = "FlyToMenu";
            this.FlyToMenu.Size = new System.Drawing.Size(124, 22);
            this.FlyToMenu.Text = "定位";
            this.FlyToMenu.Click += new System.EventHandler(this.FlyToMenu_Click);
            // 
            // LightMenu
            // 
            this.LightMenu.Name = "LightMenu";
            this.LightMenu.Size = new System.Drawing.Size(124, 22);
            this.LightMenu.Text = "单个闪烁";
            this.LightMenu.Click += new System.EventHandler(this.LightMenu_Click);
            // 
            // AllLightMenuItem
            // 
            this.AllLightMenuItem.Name = "AllLightMenuItem";
            this.AllLightMenuItem.Size = new System.Drawing.Size(124, 22);
            this.AllLightMenuItem.Text = "全部闪烁";
            this.AllLightMenuItem.Visible = false;
            this.AllLightMenuItem.Click += new System.EventHandler(this.AllLightMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // layerNodeContexMenu
            // 
            this.layerNodeContexMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefreshLayerFeatureListMenuItem,
            this.MoveUp,
            this.MoveDown,
            this.RemoveLayer,
            this.FeatureAddLayerMenuItem,
            this.LayerSelectableMenuItem,
            this.LayerEditableMenuItem,
            this.导出CADToolStripMenuItem1,
            this.SaveLayerMenuItem,
            this.SaveAsLayerMenuItem,
            this.LayerOpaqueMenuItem,
            this.MenuItemObjectVisibleDist,
            this.MenuItemVisiblePixelSize,
            this.LayerFlyMenuItem});
            this.layerNodeContexMenu.Name = "layerNodeContexMenu";
            this.layerNodeContexMenu.Size = new System.Drawing.Size(149, 312);
            // 
            // RefreshLayerFeatureListMenuItem
            // 
            this.RefreshLayerFeatureListMenuItem.Name = "RefreshLayerFeatureListMenuItem";
            this.RefreshLayerFeatureListMenuItem.Size = new System.Drawing.Size(148, 22);
            this.RefreshLayerFeatureListMenuItem.Text = "刷新列表";
            this.RefreshLayerFeatureListMenuItem.Visible = false;
            // 
            // MoveUp
            // 
            this.MoveUp.Name = "MoveUp";
            this.MoveUp.Size = new System.Drawing.Size(148, 22);
            this.MoveUp.Text = "上移";
            this.MoveUp.Visible = false;
            // 
            // MoveDown
            // 
            this.MoveDown.Name = "MoveDown";
            this.MoveDown.Size = new System.Drawing.Size(148, 22);
            this.MoveDown.Text = "下移";
            this.MoveDown.Visible = false;
            // 
            // RemoveLayer
            // 
            this.RemoveLayer.Name = "RemoveLayer";
            this.RemoveLayer.Size = new System.Drawing.Size(148, 22);
            this.RemoveLayer.Text = "移除图层";
            this.RemoveLayer.Visible = false;
            // 
            // FeatureAddLayerMenuItem
            // 
            this.FeatureAddLayerMenuItem.Name = "FeatureAddLayerMenuItem";
            this.FeatureAddLayerMenuItem.Size = new System.Drawing.Size(148, 22);
            this.FeatureAddLayerMenuItem.Text = "目标图层";
            this.FeatureAddLayerMenuItem.Visible = false;
            this.FeatureAddLayerMenuItem.Click += new System.EventHandler(this.FeatureAddLayerMenuItem_Click);
            // 
            // LayerSelectableMenuItem
            // 
            this.LayerSelectableMenuItem.Name = "LayerSelectableMenuItem";
            this.LayerSelectableMenuItem.Size = new System.Drawing.Size(148, 22);
            this.LayerSelectableMenuItem.Text = "可选择";
            this.LayerSelectableMenuItem.Click += new System.EventHandler(this.LayerSelectableMenuItem_Click);
            // 
            // LayerEditableMenuItem
            // 
            this.LayerEditableMenuItem.Name = "LayerEditableMenuItem";
            this.LayerEditableMenuItem.Size = new System.Drawing.Size(148, 22);
            this.LayerEditableMenuItem.Text = "可编辑";
            this.LayerEditableMenuItem.Click += new System.EventHandler(this.LayerEditableMenuItem_Click);
            // 
            // 导出CADToolStripMenuItem1
            // 
            this.导出CADToolStripMenuItem1.Name = "导出CADToolStripMenuItem1";
            this.导出CADToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.导出CADToolStripMenuItem1.Text = "导出CAD";
            this.导出CADToolStripMenuItem1.Click += new System.EventHandler(this.导出CADToolStripMenuItem1_Click);
            // 
            // SaveLayerMenuItem
            // 
            this.SaveLayerMenuItem.Name = "SaveLayerMenuItem";
            this.SaveLayerMenuItem.Size = new System.Drawing.Size(148, 22);
            this.SaveLayerMenuItem.Text = "保存";
            this.SaveLayerMenuItem.Click += new System.EventHandler(this.SaveLayerMenuItem_Click);
            // 
            // SaveAsLayerMenuItem
            // 
            this.SaveAsLayerMenuItem.Name = "SaveAsLayerMenuItem";
            this.SaveAsLayerMenuItem.Size = new System.Drawing.Size(148, 22);
            this.SaveAsLayerMenuItem.Text = "另存为...";
            this.SaveAsLayerMenuItem.Visible = false;
            // 
            // LayerOpaqueMenuItem
            // 
            this.LayerOpaqueMenuItem.Name = "LayerOpaqueMenuItem";
            this.LayerOpaqueMenuItem.Size = new System.Drawing.Size(148, 22);
            this.LayerOpaqueMenuItem.Text = "图层透明度";
            this.LayerOpaqueMenuItem.Visible = false;
            // 
            // MenuItemObjectVisibleDist
            // 
            this.MenuItemObjectVisibleDist.Name = "MenuItemObjectVisibleDist";
            this.MenuItemObjectVisibleDist.Size = new System.Drawing.Size(148, 22);
            this.MenuItemObjectVisibleDist.Text = "对象可见距离";
            this.MenuItemObjectVisibleDist.Visible = false;
            // 
            // MenuItemVisiblePixelSize
            // 
            this.MenuItemVisiblePixelSize.Name = "MenuItemVisiblePixelSize";
            this.MenuItemVisiblePixelSize.Size = new System.Drawing.Size(148, 22);
            this.MenuItemVisiblePixelSize.Text = "对象可见像素";
            this.MenuItemVisiblePixelSize.Visible = false;
            // 
            // LayerFlyMenuItem
            // 
            this.LayerFlyMenuItem.Name = "LayerFlyMenuItem";
            this.LayerFlyMenuItem.Size = new System.Drawing.Size(148, 22);
            this.LayerFlyMenuItem.Text = "定位";
            this.LayerFlyMenuItem.Click += new System.EventHandler(this.定位ToolStripMenuItem_Click);
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = true;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            this.controlContainerItem4.Text = "controlContainerItem4";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "6";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "7";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "8";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "9";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "10";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "11";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "12";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "13";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "14";
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTooltip1.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // buttonItem16
            // 
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.Text = "挖方量分析";
            // 
            // buttonItem26
            // 
            this.buttonItem26.Name = "buttonItem26";
            this.buttonItem26.Text = "多边形挖坑";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.删除ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "cmsMarker";
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "刷新列表";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // 删除ToolStripMenuItem1
            // 
            this.删除ToolStripMenuItem1.Name = "删除ToolStripMenuItem1";
            this.删除ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.删除ToolStripMenuItem1.Text = "移除所有";
            this.删除ToolStripMenuItem1.Click += new System.EventHandler(this.删除ToolStripMenuItem1_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip3.Name = "cmsMarker";
            this.contextMenuStrip3.Size = new System.Drawing.Size(101, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItem2.Text = "删除";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // contextMenuStripDeleteLayerNode
            // 
            this.contextMenuStripDeleteLayerNode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除ToolStripMenuItem2,
            this.可编辑ToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.定位ToolStripMenuItem});
            this.contextMenuStripDeleteLayerNode.Name = "contextMenuStripDeleteLayerNode";
            this.contextMenuStripDeleteLayerNode.Size = new System.Drawing.Size(113, 92);
            // 
            // 删除ToolStripMenuItem2
            // 
            this.删除ToolStripMenuItem2.Name = "删除ToolStripMenuItem2";
            this.删除ToolStripMenuItem2.Size = new System.Drawing.Size(112, 22);
            this.删除ToolStripMenuItem2.Text = "删除";
            this.删除ToolStripMenuItem2.Click += new System.EventHandler(this.删除ToolStripMenuItem2_Click);
            // 
            // 可编辑ToolStripMenuItem
            // 
            this.可编辑ToolStripMenuItem.Name = "可编辑ToolStripMenuItem";
            this.可编辑ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.可编辑ToolStripMenuItem.Text = "可编辑";
            this.可编辑ToolStripMenuItem.Click += new System.EventHandler(this.可编辑ToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.保存ToolStripMenuItem.Text = "保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 定位ToolStripMenuItem
            // 
            this.定位ToolStripMenuItem.Name = "定位ToolStripMenuItem";
            this.定位ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.定位ToolStripMenuItem.Text = "定位";
            this.定位ToolStripMenuItem.Click += new System.EventHandler(this.定位ToolStripMenuItem_Click);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackColor = System.Drawing.SystemColors.Control;
            this.ribbonControl1.BackgroundStyle.Class = "";
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Controls.Add(this.ribbonPanel12);
            this.ribbonControl1.Controls.Add(this.ribbonPanel5);
            this.ribbonControl1.Controls.Add(this.ribbonPanel2);
            this.ribbonControl1.Controls.Add(this.ribbonPanel15);
            this.ribbonControl1.Controls.Add(this.ribbonPanel4);
            this.ribbonControl1.Controls.Add(this.ribbonPanel6);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem11,
            this.ribbonTabItem6,
            this.ribbonTabItem9,
            this.ribbonTabItem4,
            this.ribbonTabItem14,
            this.ribbonTabItem2});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(0, 82);
            this.ribbonControl1.MdiSystemItemVisible = false;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem19});
            this.ribbonControl1.Size = new System.Drawing.Size(1328, 97);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabGroups.AddRange(new DevComponents.DotNetBar.RibbonTabItemGroup[] {
            this.ribbonTabItemGroup1});
            this.ribbonControl1.TabIndex = 23;
            this.ribbonControl1.Text = "ribbonControl1";
            this.ribbonControl1.UseCustomizeDialog = false;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.AutoSize = true;
            this.ribbonPanel1.CanvasColor = System.Drawing.Color.Gray;
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.ribbonBar21);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel1.Style.Class = "";
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.Class = "";
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.Class = "";
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar21
            // 
            this.ribbonBar21.AutoOverflowEnabled = true;
            this.ribbonBar21.BackColor = System.Drawing.Color.White;
            this.ribbonBar21.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar21.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.BackgroundStyle.Class = "";
            this.ribbonBar21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.ContainerControlProcessDialogKey = true;
            this.ribbonBar21.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar21.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem87,
            this.buttonItem88,
            this.buttonItem27,
            this.sliderGroundTransSet1,
            this.buttonItem91,
            this.buttonItem1,
            this.btnlegendSet,
            this.buttonItem89,
            this.btnOutputJPG});
            this.ribbonBar21.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar21.Name = "ribbonBar21";
            this.ribbonBar21.Size = new System.Drawing.Size(649, 59);
            this.ribbonBar21.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar21.TabIndex = 2;
            this.ribbonBar21.Text = "浏览模式";
            this.ribbonBar21.TitleStyle.Class = "";
            this.ribbonBar21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.TitleStyleMouseOver.Class = "";
            this.ribbonBar21.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.TitleVisible = false;
            // 
            // buttonItem87
            // 
            this.buttonItem87.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem87.Image")));
            this.buttonItem87.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem87.Name = "buttonItem87";
            this.buttonItem87.SubItemsExpandWidth = 14;
            this.buttonItem87.Text = "地上模式";
            this.buttonItem87.Click += new System.EventHandler(this.buttonItem87_Click);
            // 
            // buttonItem88
            // 
            this.buttonItem88.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem88.Image")));
            this.buttonItem88.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem88.Name = "buttonItem88";
            this.buttonItem88.SubItemsExpandWidth = 14;
            this.buttonItem88.Text = "地下模式";
            this.buttonItem88.Click += new System.EventHandler(this.buttonItem88_Click);
            // 
            // buttonItem27
            // 
            this.buttonItem27.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem27.Image")));
            this.buttonItem27.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem27.Name = "buttonItem27";
            this.buttonItem27.SubItemsExpandWidth = 14;
            this.buttonItem27.Text = "行走模式";
            this.buttonItem27.Click += new System.EventHandler(this.buttonItem27_Click);
            // 
            // buttonItem91
            // 
            this.buttonItem91.ForeColor = System.Drawing.Color.Black;
            this.buttonItem91.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem91.Image")));
            this.buttonItem91.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem91.Name = "buttonItem91";
            this.buttonItem91.SubItemsExpandWidth = 14;
            this.buttonItem91.Text = "快速定位";
            this.buttonItem91.Click += new System.EventHandler(this.buttonItem91_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
            this.buttonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.SubItemsExpandWidth = 14;
            this.buttonItem1.Text = "图层管理";
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // btnlegendSet
            // 
            this.btnlegendSet.Image = ((System.Drawing.Image)(resources.GetObject("btnlegendSet.Image")));
            this.btnlegendSet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnlegendSet.Name = "btnlegendSet";
            this.btnlegendSet.SubItemsExpandWidth = 14;
            this.btnlegendSet.Text = "图例";
            this.btnlegendSet.Click += new System.EventHandler(this.btnlegendSet_Click);
            // 
            // buttonItem89
            // 
            this.buttonItem89.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem89.Image")));
            this.buttonItem89.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem89.Name = "buttonItem89";
            this.buttonItem89.SubItemsExpandWidth = 14;
            this.buttonItem89.Text = "全屏显示";
            this.buttonItem89.Click += new System.EventHandler(this.buttonItem89_Click);
            // 
            // btnOutputJPG
            // 
            this.btnOutputJPG.Image = ((System.Drawing.Image)(resources.GetObject("btnOutputJPG.Image")));
            this.btnOutputJPG.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnOutputJPG.Name = "btnOutputJPG";
            this.btnOutputJPG.SubItemsExpandWidth = 14;
            this.btnOutputJPG.Text = "导出图片";
            this.btnOutputJPG.Click += new System.EventHandler(this.btnOutputJPG_Click);
            // 
            // ribbonPanel12
            // 
            this.ribbonPanel12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel12.Controls.Add(this.ribbonBar18);
            this.ribbonPanel12.Controls.Add(this.ribbonBar13);
            this.ribbonPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel12.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel12.Name = "ribbonPanel12";
            this.ribbonPanel12.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel12.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel12.Style.Class = "";
            this.ribbonPanel12.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel12.StyleMouseDown.Class = "";
            this.ribbonPanel12.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel12.StyleMouseOver.Class = "";
            this.ribbonPanel12.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel12.TabIndex = 34;
            this.ribbonPanel12.Visible = false;
            // 
            // ribbonBar18
            // 
            this.ribbonBar18.AutoOverflowEnabled = true;
            this.ribbonBar18.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar18.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.BackgroundStyle.Class = "";
            this.ribbonBar18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.ContainerControlProcessDialogKey = true;
            this.ribbonBar18.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar18.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem133,
            this.buttonItem132});
            this.ribbonBar18.Location = new System.Drawing.Point(508, 0);
            this.ribbonBar18.Name = "ribbonBar18";
            this.ribbonBar18.Size = new System.Drawing.Size(171, 59);
            this.ribbonBar18.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar18.TabIndex = 1;
            this.ribbonBar18.TitleStyle.Class = "";
            this.ribbonBar18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.TitleStyleMouseOver.Class = "";
            this.ribbonBar18.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.TitleVisible = false;
            // 
            // buttonItem133
            // 
            this.buttonItem133.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem133.Image")));
            this.buttonItem133.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem133.Name = "buttonItem133";
            this.buttonItem133.SubItemsExpandWidth = 14;
            this.buttonItem133.Text = "审核入库";
            this.buttonItem133.Click += new System.EventHandler(this.buttonItem133_Click_1);
            // 
            // buttonItem132
            // 
            this.buttonItem132.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem132.Image")));
            this.buttonItem132.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem132.Name = "buttonItem132";
            this.buttonItem132.SubItemsExpandWidth = 14;
            this.buttonItem132.Text = "已审核的图层";
            this.buttonItem132.Visible = false;
            this.buttonItem132.Click += new System.EventHandler(this.buttonItem132_Click_1);
            // 
            // ribbonBar13
            // 
            this.ribbonBar13.AutoOverflowEnabled = true;
            this.ribbonBar13.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar13.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.BackgroundStyle.Class = "";
            this.ribbonBar13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.ContainerControlProcessDialogKey = true;
            this.ribbonBar13.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem127,
            this.buttonItem128,
            this.sliderItem1,
            this.buttonItem134,
            this.buttonItem130,
            this.btn_check_history});
            this.ribbonBar13.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Size = new System.Drawing.Size(505, 59);
            this.ribbonBar13.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar13.TabIndex = 0;
            this.ribbonBar13.TitleStyle.Class = "";
            this.ribbonBar13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.TitleStyleMouseOver.Class = "";
            this.ribbonBar13.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.TitleVisible = false;
            // 
            // buttonItem127
            // 
            this.buttonItem127.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem127.Image")));
            this.buttonItem127.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem127.Name = "buttonItem127";
            this.buttonItem127.SubItemsExpandWidth = 14;
            this.buttonItem127.Text = "打开数据";
            this.buttonItem127.Click += new System.EventHandler(this.buttonItem127_Click_2);
            // 
            // buttonItem128
            // 
            this.buttonItem128.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem128.Image")));
            this.buttonItem128.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem128.Name = "buttonItem128";
            this.buttonItem128.SubItemsExpandWidth = 14;
            this.buttonItem128.Text = "一键审核";
            this.buttonItem128.Click += new System.EventHandler(this.buttonItem128_Click);
            // 
            // sliderItem1
            // 
            this.sliderItem1.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderItem1.LabelWidth = 50;
            this.sliderItem1.Name = "sliderItem1";
            this.sliderItem1.Text = "地面透明度";
            this.sliderItem1.TextColor = System.Drawing.Color.Black;
            this.sliderItem1.Value = 0;
            this.sliderItem1.ValueChanged += new System.EventHandler(this.sliderItem1_ValueChanged);
            // 
            // buttonItem134
            // 
            this.buttonItem134.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem134.Image")));
            this.buttonItem134.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem134.Name = "buttonItem134";
            this.buttonItem134.SubItemsExpandWidth = 14;
            this.buttonItem134.Text = "模拟设计修改";
            this.buttonItem134.Click += new System.EventHandler(this.buttonItem134_Click_1);
            // 
            // buttonItem130
            // 
            this.buttonItem130.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem130.Image")));
            this.buttonItem130.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem130.Name = "buttonItem130";
            this.buttonItem130.SubItemsExpandWidth = 14;
            this.buttonItem130.Text = "导出审核图";
            this.buttonItem130.Click += new System.EventHandler(this.buttonItem130_Click_1);
            // 
            // btn_check_history
            // 
            this.btn_check_history.Image = ((System.Drawing.Image)(resources.GetObject("btn_check_history.Image")));
            this.btn_check_history.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_check_history.Name = "btn_check_history";
            this.btn_check_history.SubItemsExpandWidth = 14;
            this.btn_check_history.Text = "审核历史";
            this.btn_check_history.Click += new System.EventHandler(this.btn_check_history_Click);
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel5.Controls.Add(this.ribbonBar2);
            this.ribbonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel5.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel5.Name = "ribbonPanel5";
            this.ribbonPanel5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel5.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel5.Style.Class = "";
            this.ribbonPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel5.StyleMouseDown.Class = "";
            this.ribbonPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel5.StyleMouseOver.Class = "";
            this.ribbonPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel5.TabIndex = 37;
            this.ribbonPanel5.Visible = false;
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.Class = "";
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemHX1,
            this.buttonItemHX2,
            this.buttonItemDCTP,
            this.sliderItem3});
            this.ribbonBar2.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(350, 59);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar2.TabIndex = 0;
            this.ribbonBar2.TitleStyle.Class = "";
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.Class = "";
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleVisible = false;
            // 
            // buttonItemHX1
            // 
            this.buttonItemHX1.AutoExpandOnClick = true;
            this.buttonItemHX1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemHX1.Image")));
            this.buttonItemHX1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemHX1.Name = "buttonItemHX1";
            this.buttonItemHX1.SubItemsExpandWidth = 14;
            this.buttonItemHX1.Text = "导入红线";
            this.buttonItemHX1.Click += new System.EventHandler(this.buttonItemHX1_Click);
            // 
            // buttonItemHX2
            // 
            this.buttonItemHX2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemHX2.Image")));
            this.buttonItemHX2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemHX2.Name = "buttonItemHX2";
            this.buttonItemHX2.SubItemsExpandWidth = 14;
            this.buttonItemHX2.Text = "红线审核";
            this.buttonItemHX2.Click += new System.EventHandler(this.buttonItemHX2_Click);
            // 
            // buttonItemDCTP
            // 
            this.buttonItemDCTP.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemDCTP.Image")));
            this.buttonItemDCTP.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemDCTP.Name = "buttonItemDCTP";
            this.buttonItemDCTP.SubItemsExpandWidth = 14;
            this.buttonItemDCTP.Text = "导出图片";
            this.buttonItemDCTP.Click += new System.EventHandler(this.buttonItemDCTP_Click);
            // 
            // sliderItem3
            // 
            this.sliderItem3.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderItem3.LabelWidth = 50;
            this.sliderItem3.Name = "sliderItem3";
            this.sliderItem3.Text = "地面透明度";
            this.sliderItem3.TextColor = System.Drawing.Color.Black;
            this.sliderItem3.Value = 0;
            this.sliderItem3.ValueChanged += new System.EventHandler(this.sliderItem3_ValueChanged);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel2.Controls.Add(this.ribbonBar3);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel2.Style.Class = "";
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.Class = "";
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.Class = "";
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 39;
            this.ribbonPanel2.Visible = false;
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.Class = "";
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_user_info,
            this.btn_role_info,
            this.btn_resc_info,
            this.btn_role_resc,
            this.btn_user_role,
            this.btn_password_edit,
            this.buttonItemPasswordReset});
            this.ribbonBar3.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(551, 59);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 1;
            this.ribbonBar3.TitleStyle.Class = "";
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.Class = "";
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleVisible = false;
            // 
            // btn_user_info
            // 
            this.btn_user_info.Image = ((System.Drawing.Image)(resources.GetObject("btn_user_info.Image")));
            this.btn_user_info.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_user_info.Name = "btn_user_info";
            this.btn_user_info.SubItemsExpandWidth = 14;
            this.btn_user_info.Text = "用户管理";
            this.btn_user_info.Click += new System.EventHandler(this.btn_user_info_Click);
            // 
            // btn_role_info
            // 
            this.btn_role_info.Image = ((System.Drawing.Image)(resources.GetObject("btn_role_info.Image")));
            this.btn_role_info.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_role_info.Name = "btn_role_info";
            this.btn_role_info.SubItemsExpandWidth = 14;
            this.btn_role_info.Text = "角色管理";
            this.btn_role_info.Click += new System.EventHandler(this.btn_role_info_Click);
            // 
            // btn_resc_info
            // 
            this.btn_resc_info.Image = ((System.Drawing.Image)(resources.GetObject("btn_resc_info.Image")));
            this.btn_resc_info.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_resc_info.Name = "btn_resc_info";
            this.btn_resc_info.SubItemsExpandWidth = 14;
            this.btn_resc_info.Text = "资源管理";
            this.btn_resc_info.Visible = false;
            this.btn_resc_info.Click += new System.EventHandler(this.btn_resc_info_Click);
            // 
            // btn_role_resc
            // 
            this.btn_role_resc.Image = ((System.Drawing.Image)(resources.GetObject("btn_role_resc.Image")));
            this.btn_role_resc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_role_resc.Name = "btn_role_resc";
            this.btn_role_resc.SubItemsExpandWidth = 14;
            this.btn_role_resc.Text = "角色授权";
            this.btn_role_resc.Click += new System.EventHandler(this.btn_role_resc_Click);
            // 
            // btn_user_role
            // 
            this.btn_user_role.Image = ((System.Drawing.Image)(resources.GetObject("btn_user_role.Image")));
            this.btn_user_role.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_user_role.Name = "btn_user_role";
            this.btn_user_role.SubItemsExpandWidth = 14;
            this.btn_user_role.Text = "用户授权";
            this.btn_user_role.Click += new System.EventHandler(this.btn_user_role_Click);
            // 
            // btn_password_edit
            // 
            this.btn_password_edit.Image = ((System.Drawing.Image)(resources.GetObject("btn_password_edit.Image")));
            this.btn_password_edit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_password_edit.Name = "btn_password_edit";
            this.btn_password_edit.SubItemsExpandWidth = 14;
            this.btn_password_edit.Text = "密码修改";
            this.btn_password_edit.Click += new System.EventHandler(this.btn_password_edit_Click);
            // 
            // buttonItemPasswordReset
            // 
            this.buttonItemPasswordReset.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemPasswordReset.Image")));
            this.buttonItemPasswordReset.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemPasswordReset.Name = "buttonItemPasswordReset";
            this.buttonItemPasswordReset.SubItemsExpandWidth = 14;
            this.buttonItemPasswordReset.Text = "重置密码";
            this.buttonItemPasswordReset.Click += new System.EventHandler(this.buttonItemPasswordReset_Click);
            // 
            // ribbonPanel15
            // 
            this.ribbonPanel15.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel15.Controls.Add(this.ribbonBar20);
            this.ribbonPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel15.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel15.Name = "ribbonPanel15";
            this.ribbonPanel15.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel15.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel15.Style.Class = "";
            this.ribbonPanel15.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel15.StyleMouseDown.Class = "";
            this.ribbonPanel15.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel15.StyleMouseOver.Class = "";
            this.ribbonPanel15.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel15.TabIndex = 35;
            this.ribbonPanel15.Visible = false;
            // 
            // ribbonBar20
            // 
            this.ribbonBar20.AutoOverflowEnabled = true;
            this.ribbonBar20.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar20.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.BackgroundStyle.Class = "";
            this.ribbonBar20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.ContainerControlProcessDialogKey = true;
            this.ribbonBar20.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar20.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSH,
            this.buttonItemSJGL,
            this.buttonItemZTT,
            this.buttonItemXTGL,
            this.buttonItemClear,
            this.buttonItemTJ,
            this.buttonItemFX,
            this.buttonItemLS,
            this.buttonItemFXGJ,
            this.buttonItemBJ,
            this.buttonItemSearch,
            this.buttonItemBZ});
            this.ribbonBar20.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar20.Name = "ribbonBar20";
            this.ribbonBar20.Size = new System.Drawing.Size(814, 59);
            this.ribbonBar20.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar20.TabIndex = 0;
            this.ribbonBar20.TitleStyle.Class = "";
            this.ribbonBar20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.TitleStyleMouseOver.Class = "";
            this.ribbonBar20.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.TitleVisible = false;
            // 
            // buttonItemSH
            // 
            this.buttonItemSH.AutoExpandOnClick = true;
            this.buttonItemSH.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSH.Image")));
            this.buttonItemSH.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemSH.Name = "buttonItemSH";
            this.buttonItemSH.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem7,
            this.buttonItem2,
            this.buttonItemSH5,
            this.buttonItemSH1,
            this.buttonItemSH2,
            this.buttonItemSH3,
            this.buttonItemSH4,
            this.buttonItem4});
            this.buttonItemSH.SubItemsExpandWidth = 14;
            this.buttonItemSH.Text = "模拟规划";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem5.Image")));
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Text = "创建管段";
            this.buttonItem5.Click += new System.EventHandler(this.buttonItemBJ1_Click);
            // 
            // buttonItem6
            // 
            this.buttonItem6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem6.Image")));
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Text = "创建附属物";
            this.buttonItem6.Click += new System.EventHandler(this.buttonItemBJ2_Click);
            // 
            // buttonItem7
            // 
            this.buttonItem7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem7.Image")));
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "创建特征管点";
            this.buttonItem7.Click += new System.EventHandler(this.buttonItemBJ3_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "绘制城市七线";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItemBJ4_Click);
            // 
            // buttonItemSH5
            // 
            this.buttonItemSH5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSH5.Image")));
            this.buttonItemSH5.Name = "buttonItemSH5";
            this.buttonItemSH5.Text = "综合规划区域审查";
            this.buttonItemSH5.Click += new System.EventHandler(this.buttonItemSH5_Click);
            // 
            // buttonItemSH1
            // 
            this.buttonItemSH1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSH1.Image")));
            this.buttonItemSH1.Name = "buttonItemSH1";
            this.buttonItemSH1.Text = "碰撞审查";
            this.buttonItemSH1.Click += new System.EventHandler(this.buttonItemSH1_Click);
            // 
            // buttonItemSH2
            // 
            this.buttonItemSH2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSH2.Image")));
            this.buttonItemSH2.Name = "buttonItemSH2";
            this.buttonItemSH2.Text = "覆土审查";
            this.buttonItemSH2.Click += new System.EventHandler(this.buttonItemSH2_Click);
            // 
            // buttonItemSH3
            // 
            this.buttonItemSH3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSH3.Image")));
            this.buttonItemSH3.Name = "buttonItemSH3";
            this.buttonItemSH3.Text = "水平净距审查";
            this.buttonItemSH3.Click += new System.EventHandler(this.buttonItemSH3_Click);
            // 
            // buttonItemSH4
            // 
            this.buttonItemSH4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSH4.Image")));
            this.buttonItemSH4.Name = "buttonItemSH4";
            this.buttonItemSH4.Text = "垂直净距审查";
            this.buttonItemSH4.Click += new System.EventHandler(this.buttonItemSH4_Click);
            // 
            // buttonItem4
            // 
            this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "删除";
            this.buttonItem4.Click += new System.EventHandler(this.buttonItemBJ13_Click);
            // 
            // buttonItemSJGL
            // 
            this.buttonItemSJGL.AutoExpandOnClick = true;
            this.buttonItemSJGL.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL.Image")));
            this.buttonItemSJGL.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemSJGL.Name = "buttonItemSJGL";
            this.buttonItemSJGL.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSJGL1,
            this.buttonItemexp_CAD,
            this.buttonItemSJGL2,
            this.buttonItemSJGL3,
            this.buttonItemSJGL4,
            this.buttonItemSJGL5,
            this.buttonItemSJGL6,
            this.buttonItemSJGL7,
            this.buttonItemSJGL8,
            this.buttonItemSJGL9,
            this.buttonItem查看数据,
            this.buttonItemGHRK});
            this.buttonItemSJGL.SubItemsExpandWidth = 14;
            this.buttonItemSJGL.Text = "数据管理";
            // 
            // buttonItemSJGL1
            // 
            this.buttonItemSJGL1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL1.Image")));
            this.buttonItemSJGL1.Name = "buttonItemSJGL1";
            this.buttonItemSJGL1.Text = "导入文件";
            this.buttonItemSJGL1.Click += new System.EventHandler(this.buttonItemSJGL1_Click);
            // 
            // buttonItemexp_CAD
            // 
            this.buttonItemexp_CAD.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemexp_CAD.Image")));
            this.buttonItemexp_CAD.Name = "buttonItemexp_CAD";
            this.buttonItemexp_CAD.Text = "导入CAD";
            this.buttonItemexp_CAD.Click += new System.EventHandler(this.buttonItemexp_CAD_Click);
        }
	}
}
