/*
 * Sets up ribbon buttons, tabs and the main form, then ends initialization and resumes layout.
 */
namespace Zallavo
{
    partial class MainFrm
    {
        /// <summary>
        /// Every control field used here must already hold an instance, or these assignments throw.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.buttonItemSearch5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch5.Image")));
            this.buttonItemSearch5.Name = "buttonItemSearch5";
            this.buttonItemSearch5.Text = "材质查询";
            this.buttonItemSearch5.Click += new System.EventHandler(this.buttonItemSearch5_Click);
            // 
            // buttonItemSearch6
            // 
            this.buttonItemSearch6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch6.Image")));
            this.buttonItemSearch6.Name = "buttonItemSearch6";
            this.buttonItemSearch6.Text = "基本查询";
            this.buttonItemSearch6.Click += new System.EventHandler(this.buttonItemSearch6_Click);
            // 
            // buttonItemSearch7
            // 
            this.buttonItemSearch7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch7.Image")));
            this.buttonItemSearch7.Name = "buttonItemSearch7";
            this.buttonItemSearch7.Text = "复合查询";
            this.buttonItemSearch7.Click += new System.EventHandler(this.buttonItemSearch7_Click);
            // 
            // buttonItemSearch8
            // 
            this.buttonItemSearch8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch8.Image")));
            this.buttonItemSearch8.Name = "buttonItemSearch8";
            this.buttonItemSearch8.Text = "关联查询";
            this.buttonItemSearch8.Click += new System.EventHandler(this.buttonItemSearch8_Click);
            // 
            // buttonItemSearch9
            // 
            this.buttonItemSearch9.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch9.Image")));
            this.buttonItemSearch9.Name = "buttonItemSearch9";
            this.buttonItemSearch9.Text = "关键字查询";
            this.buttonItemSearch9.Click += new System.EventHandler(this.buttonItemSearch9_Click);
            // 
            // buttonItemSearch10
            // 
            this.buttonItemSearch10.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch10.Image")));
            this.buttonItemSearch10.Name = "buttonItemSearch10";
            this.buttonItemSearch10.Text = "附属物查询";
            this.buttonItemSearch10.Click += new System.EventHandler(this.buttonItemSearch10_Click);
            // 
            // buttonItemBZ
            // 
            this.buttonItemBZ.AutoExpandOnClick = true;
            this.buttonItemBZ.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ.Image")));
            this.buttonItemBZ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemBZ.Name = "buttonItemBZ";
            this.buttonItemBZ.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSZ1,
            this.buttonItemBZ2,
            this.buttonItemBZ3,
            this.buttonItemBZ4,
            this.buttonItemBZ5,
            this.buttonItemBZ6,
            this.buttonItemBZ7,
            this.buttonItemBZ8,
            this.buttonItemBZ9,
            this.buttonItemBZ10,
            this.buttonItemBZ11});
            this.buttonItemBZ.SubItemsExpandWidth = 14;
            this.buttonItemBZ.Text = "标注工具";
            this.buttonItemBZ.Visible = false;
            // 
            // buttonItemSZ1
            // 
            this.buttonItemSZ1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSZ1.Image")));
            this.buttonItemSZ1.Name = "buttonItemSZ1";
            this.buttonItemSZ1.Text = "标高标注";
            this.buttonItemSZ1.Click += new System.EventHandler(this.buttonItemSZ1_Click);
            // 
            // buttonItemBZ2
            // 
            this.buttonItemBZ2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ2.Image")));
            this.buttonItemBZ2.Name = "buttonItemBZ2";
            this.buttonItemBZ2.Text = "管径标注";
            this.buttonItemBZ2.Click += new System.EventHandler(this.buttonItemBZ2_Click);
            // 
            // buttonItemBZ3
            // 
            this.buttonItemBZ3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ3.Image")));
            this.buttonItemBZ3.Name = "buttonItemBZ3";
            this.buttonItemBZ3.Text = "埋深标注";
            this.buttonItemBZ3.Click += new System.EventHandler(this.buttonItemBZ3_Click);
            // 
            // buttonItemBZ4
            // 
            this.buttonItemBZ4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ4.Image")));
            this.buttonItemBZ4.Name = "buttonItemBZ4";
            this.buttonItemBZ4.Text = "坐标标注";
            this.buttonItemBZ4.Click += new System.EventHandler(this.buttonItemBZ4_Click);
            // 
            // buttonItemBZ5
            // 
            this.buttonItemBZ5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ5.Image")));
            this.buttonItemBZ5.Name = "buttonItemBZ5";
            this.buttonItemBZ5.Text = "距离标注";
            this.buttonItemBZ5.Click += new System.EventHandler(this.buttonItemBZ5_Click);
            // 
            // buttonItemBZ6
            // 
            this.buttonItemBZ6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ6.Image")));
            this.buttonItemBZ6.Name = "buttonItemBZ6";
            this.buttonItemBZ6.Text = "自定义标注";
            this.buttonItemBZ6.Click += new System.EventHandler(this.buttonItemBZ6_Click);
            // 
            // buttonItemBZ7
            // 
            this.buttonItemBZ7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ7.Image")));
            this.buttonItemBZ7.Name = "buttonItemBZ7";
            this.buttonItemBZ7.Text = "扯旗标注";
            this.buttonItemBZ7.Click += new System.EventHandler(this.buttonItemBZ7_Click);
            // 
            // buttonItemBZ8
            // 
            this.buttonItemBZ8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ8.Image")));
            this.buttonItemBZ8.Name = "buttonItemBZ8";
            this.buttonItemBZ8.Text = "坡度标注";
            this.buttonItemBZ8.Click += new System.EventHandler(this.buttonItemBZ8_Click);
            // 
            // buttonItemBZ9
            // 
            this.buttonItemBZ9.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ9.Image")));
            this.buttonItemBZ9.Name = "buttonItemBZ9";
            this.buttonItemBZ9.Text = "属性标注";
            this.buttonItemBZ9.Click += new System.EventHandler(this.buttonItemBZ9_Click);
            // 
            // buttonItemBZ10
            // 
            this.buttonItemBZ10.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ10.Image")));
            this.buttonItemBZ10.Name = "buttonItemBZ10";
            this.buttonItemBZ10.Text = "红线工具";
            this.buttonItemBZ10.Click += new System.EventHandler(this.buttonItemBZ10_Click);
            // 
            // buttonItemBZ11
            // 
            this.buttonItemBZ11.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBZ11.Image")));
            this.buttonItemBZ11.Name = "buttonItemBZ11";
            this.buttonItemBZ11.Text = "标注管理";
            this.buttonItemBZ11.Click += new System.EventHandler(this.buttonItemBZ11_Click);
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel4.Controls.Add(this.ribbonBar1);
            this.ribbonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel4.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel4.Name = "ribbonPanel4";
            this.ribbonPanel4.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel4.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel4.Style.Class = "";
            this.ribbonPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.StyleMouseDown.Class = "";
            this.ribbonPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.StyleMouseOver.Class = "";
            this.ribbonPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.TabIndex = 36;
            this.ribbonPanel4.Visible = false;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.Class = "";
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btn_document_info});
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(88, 59);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar1.TabIndex = 0;
            this.ribbonBar1.TitleStyle.Class = "";
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.Class = "";
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // btn_document_info
            // 
            this.btn_document_info.Image = ((System.Drawing.Image)(resources.GetObject("btn_document_info.Image")));
            this.btn_document_info.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btn_document_info.Name = "btn_document_info";
            this.btn_document_info.SubItemsExpandWidth = 14;
            this.btn_document_info.Text = "文档管理";
            this.btn_document_info.Click += new System.EventHandler(this.btn_document_info_Click);
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel6.Controls.Add(this.ribbonBar6);
            this.ribbonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel6.Location = new System.Drawing.Point(0, 33);
            this.ribbonPanel6.Name = "ribbonPanel6";
            this.ribbonPanel6.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel6.Size = new System.Drawing.Size(1328, 62);
            this.ribbonPanel6.Style.Class = "";
            this.ribbonPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.StyleMouseDown.Class = "";
            this.ribbonPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.StyleMouseOver.Class = "";
            this.ribbonPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.TabIndex = 38;
            this.ribbonPanel6.Visible = false;
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.BackgroundStyle.Class = "";
            this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.ContainerControlProcessDialogKey = true;
            this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSPSZ,
            this.buttonItem8,
            this.buttonItemLocation,
            this.sliderItem2,
            this.buttonItemGBJC});
            this.ribbonBar6.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Size = new System.Drawing.Size(427, 59);
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar6.TabIndex = 0;
            this.ribbonBar6.TitleStyle.Class = "";
            this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.TitleStyleMouseOver.Class = "";
            this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.TitleVisible = false;
            // 
            // buttonItemSPSZ
            // 
            this.buttonItemSPSZ.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSPSZ.Image")));
            this.buttonItemSPSZ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemSPSZ.Name = "buttonItemSPSZ";
            this.buttonItemSPSZ.SubItemsExpandWidth = 14;
            this.buttonItemSPSZ.Text = "双屏设置";
            this.buttonItemSPSZ.Click += new System.EventHandler(this.buttonItemSPSZ_Click);
            // 
            // buttonItem8
            // 
            this.buttonItem8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem8.Image")));
            this.buttonItem8.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.SubItemsExpandWidth = 14;
            this.buttonItem8.Text = "双屏分析";
            this.buttonItem8.Click += new System.EventHandler(this.buttonItem8_Click);
            // 
            // buttonItemLocation
            // 
            this.buttonItemLocation.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLocation.Image")));
            this.buttonItemLocation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemLocation.Name = "buttonItemLocation";
            this.buttonItemLocation.SubItemsExpandWidth = 14;
            this.buttonItemLocation.Text = "快速定位";
            this.buttonItemLocation.Click += new System.EventHandler(this.buttonItemLocation_Click);
            // 
            // sliderItem2
            // 
            this.sliderItem2.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Left;
            this.sliderItem2.LabelWidth = 50;
            this.sliderItem2.Name = "sliderItem2";
            this.sliderItem2.Text = "地面透明度";
            this.sliderItem2.TextColor = System.Drawing.Color.Black;
            this.sliderItem2.Value = 0;
            this.sliderItem2.ValueChanged += new System.EventHandler(this.sliderItem2_ValueChanged);
            // 
            // buttonItemGBJC
            // 
            this.buttonItemGBJC.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemGBJC.Image")));
            this.buttonItemGBJC.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemGBJC.Name = "buttonItemGBJC";
            this.buttonItemGBJC.SubItemsExpandWidth = 14;
            this.buttonItemGBJC.Text = "国标检测";
            this.buttonItemGBJC.Click += new System.EventHandler(this.buttonItemGBJC_Click);
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem1.HoverImage")));
            this.ribbonTabItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem1.Image")));
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "基础工具";
            this.ribbonTabItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem1_MouseDown);
            // 
            // ribbonTabItem11
            // 
            this.ribbonTabItem11.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem11.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem11.HoverImage")));
            this.ribbonTabItem11.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem11.Image")));
            this.ribbonTabItem11.Name = "ribbonTabItem11";
            this.ribbonTabItem11.Panel = this.ribbonPanel12;
            this.ribbonTabItem11.Text = "一键审核";
            this.ribbonTabItem11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem11_MouseDown);
            // 
            // ribbonTabItem6
            // 
            this.ribbonTabItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem6.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem6.HoverImage")));
            this.ribbonTabItem6.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem6.Image")));
            this.ribbonTabItem6.Name = "ribbonTabItem6";
            this.ribbonTabItem6.Panel = this.ribbonPanel5;
            this.ribbonTabItem6.Text = "红线审核";
            this.ribbonTabItem6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem6_MouseDown);
            // 
            // ribbonTabItem9
            // 
            this.ribbonTabItem9.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem9.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem9.HoverImage")));
            this.ribbonTabItem9.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem9.Image")));
            this.ribbonTabItem9.Name = "ribbonTabItem9";
            this.ribbonTabItem9.Panel = this.ribbonPanel6;
            this.ribbonTabItem9.Text = "双屏对比";
            this.ribbonTabItem9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem9_MouseDown);
            // 
            // ribbonTabItem4
            // 
            this.ribbonTabItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem4.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem4.HoverImage")));
            this.ribbonTabItem4.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem4.Image")));
            this.ribbonTabItem4.Name = "ribbonTabItem4";
            this.ribbonTabItem4.Panel = this.ribbonPanel4;
            this.ribbonTabItem4.Text = "文档管理";
            this.ribbonTabItem4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem4_MouseDown);
            // 
            // ribbonTabItem14
            // 
            this.ribbonTabItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem14.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem14.HoverImage")));
            this.ribbonTabItem14.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem14.Image")));
            this.ribbonTabItem14.Name = "ribbonTabItem14";
            this.ribbonTabItem14.Panel = this.ribbonPanel15;
            this.ribbonTabItem14.Text = "基础管理";
            this.ribbonTabItem14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem14_MouseDown);
            // 
            // ribbonTabItem2
            // 
            this.ribbonTabItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem2.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem2.HoverImage")));
            this.ribbonTabItem2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem2.Image")));
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "权限管理";
            this.ribbonTabItem2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ribbonTabItem2_MouseDown);
            // 
            // buttonItem19
            // 
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.Text = "buttonItem1";
            // 
            // buttonItem101
            // 
            this.buttonItem101.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem101.Image")));
            this.buttonItem101.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem101.Name = "buttonItem101";
            this.buttonItem101.SubItemsExpandWidth = 14;
            this.buttonItem101.Text = "空间查询";
            // 
            // buttonItem90
            // 
            this.buttonItem90.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem90.Image")));
            this.buttonItem90.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem90.Name = "buttonItem90";
            this.buttonItem90.SubItemsExpandWidth = 14;
            this.buttonItem90.Text = "关键字查询";
            // 
            // buttonItem149
            // 
            this.buttonItem149.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem149.Image")));
            this.buttonItem149.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem149.Name = "buttonItem149";
            this.buttonItem149.SubItemsExpandWidth = 14;
            this.buttonItem149.Text = "编号查询";
            // 
            // buttonItem102
            // 
            this.buttonItem102.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem102.Image")));
            this.buttonItem102.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem102.Name = "buttonItem102";
            this.buttonItem102.SubItemsExpandWidth = 14;
            this.buttonItem102.Text = "坐标查询";
            // 
            // buttonItem103
            // 
            this.buttonItem103.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem103.Image")));
            this.buttonItem103.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem103.Name = "buttonItem103";
            this.buttonItem103.SubItemsExpandWidth = 14;
            this.buttonItem103.Text = "附属物查询";
            // 
            // buttonItem104
            // 
            this.buttonItem104.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem104.Image")));
            this.buttonItem104.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem104.Name = "buttonItem104";
            this.buttonItem104.SubItemsExpandWidth = 14;
            this.buttonItem104.Text = "管径查询";
            // 
            // buttonItem105
            // 
            this.buttonItem105.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem105.Image")));
            this.buttonItem105.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem105.Name = "buttonItem105";
            this.buttonItem105.SubItemsExpandWidth = 14;
            this.buttonItem105.Text = "材质查询";
            // 
            // buttonItem106
            // 
            this.buttonItem106.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem106.Image")));
            this.buttonItem106.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem106.Name = "buttonItem106";
            this.buttonItem106.SubItemsExpandWidth = 14;
            this.buttonItem106.Text = "基本查询";
            // 
            // buttonItem107
            // 
            this.buttonItem107.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem107.Image")));
            this.buttonItem107.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem107.Name = "buttonItem107";
            this.buttonItem107.SubItemsExpandWidth = 14;
            this.buttonItem107.Text = "复合查询";
            this.buttonItem107.Click += new System.EventHandler(this.buttonItem107_Click);
            // 
            // 关联查询buttonItem140
            // 
            this.关联查询buttonItem140.Image = ((System.Drawing.Image)(resources.GetObject("关联查询buttonItem140.Image")));
            this.关联查询buttonItem140.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.关联查询buttonItem140.Name = "关联查询buttonItem140";
            this.关联查询buttonItem140.SubItemsExpandWidth = 14;
            this.关联查询buttonItem140.Text = "关联查询";
            // 
            // buttonItem31
            // 
            this.buttonItem31.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem31.Image")));
            this.buttonItem31.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem31.Name = "buttonItem31";
            this.buttonItem31.SubItemsExpandWidth = 14;
            this.buttonItem31.Text = "清除结果";
            this.buttonItem31.Click += new System.EventHandler(this.buttonItem47_Click);
            // 
            // buttonItem58
            // 
            this.buttonItem58.AutoExpandOnClick = true;
            this.buttonItem58.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem58.Name = "buttonItem58";
            this.buttonItem58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem60,
            this.buttonItem61});
            this.buttonItem58.SubItemsExpandWidth = 14;
            this.buttonItem58.Text = "人员管理";
            // 
            // buttonItem60
            // 
            this.buttonItem60.Name = "buttonItem60";
            this.buttonItem60.Text = "人员修改";
            // 
            // buttonItem61
            // 
            this.buttonItem61.Name = "buttonItem61";
            this.buttonItem61.Text = "增加人员";
            // 
            // buttonItem65
            // 
            this.buttonItem65.AutoExpandOnClick = true;
            this.buttonItem65.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem65.Name = "buttonItem65";
            this.buttonItem65.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem66,
            this.buttonItem67});
            this.buttonItem65.SubItemsExpandWidth = 14;
            this.buttonItem65.Text = "专题图申请";
            // 
            // buttonItem66
            // 
            this.buttonItem66.Name = "buttonItem66";
            this.buttonItem66.Text = "待审核申请";
            // 
            // buttonItem67
            // 
            this.buttonItem67.Name = "buttonItem67";
            this.buttonItem67.Text = "已审核申请";
            // 
            // buttonItem71
            // 
            this.buttonItem71.AutoExpandOnClick = true;
            this.buttonItem71.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem71.Name = "buttonItem71";
            this.buttonItem71.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem79,
            this.buttonItem80});
            this.buttonItem71.SubItemsExpandWidth = 14;
            this.buttonItem71.Text = "打印申请";
            // 
            // buttonItem79
            // 
            this.buttonItem79.Name = "buttonItem79";
            this.buttonItem79.Text = "待审核申请";
            // 
            // buttonItem80
            // 
            this.buttonItem80.Name = "buttonItem80";
            this.buttonItem80.Text = "已审核申请";
            // 
            // buttonItem86
            // 
            this.buttonItem86.AutoExpandOnClick = true;
            this.buttonItem86.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem86.Name = "buttonItem86";
            this.buttonItem86.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem94,
            this.buttonItem95});
            this.buttonItem86.SubItemsExpandWidth = 14;
            this.buttonItem86.Text = "拷贝申请";
            // 
            // buttonItem94
            // 
            this.buttonItem94.Name = "buttonItem94";
            this.buttonItem94.Text = "待审核申请";
            // 
            // buttonItem95
            // 
            this.buttonItem95.Name = "buttonItem95";
            this.buttonItem95.Text = "已审核申请";
            // 
            // buttonItem51
            // 
            this.buttonItem51.Name = "buttonItem51";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::Zallavo.Properties.Resources.title1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1328, 82);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // buttonItem112
            // 
            this.buttonItem112.AutoExpandOnClick = true;
            this.buttonItem112.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem112.Image")));
            this.buttonItem112.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem112.Name = "buttonItem112";
            this.buttonItem112.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem113,
            this.buttonItem114});
            this.buttonItem112.SubItemsExpandWidth = 14;
            this.buttonItem112.Text = "打印申请";
            // 
            // buttonItem113
            // 
            this.buttonItem113.Name = "buttonItem113";
            this.buttonItem113.Text = "待审核申请";
            // 
            // buttonItem114
            // 
            this.buttonItem114.Name = "buttonItem114";
            this.buttonItem114.Text = "已审核申请";
            // 
            // ribbonTabItem3
            // 
            this.ribbonTabItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.ribbonTabItem3.Checked = true;
            this.ribbonTabItem3.HoverImage = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem3.HoverImage")));
            this.ribbonTabItem3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonTabItem3.Image")));
            this.ribbonTabItem3.Name = "ribbonTabItem3";
            this.ribbonTabItem3.Text = "统计";
            // 
            // shu
            // 
            this.shu.Image = ((System.Drawing.Image)(resources.GetObject("shu.Image")));
            this.shu.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.shu.Name = "shu";
            this.shu.SubItemsExpandWidth = 14;
            this.shu.Text = "属性标注";
            // 
            // buttonItem36
            // 
            this.buttonItem36.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem36.Image")));
            this.buttonItem36.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem36.Name = "buttonItem36";
            this.buttonItem36.SubItemsExpandWidth = 14;
            this.buttonItem36.Text = "红线工具";
            this.buttonItem36.Visible = false;
            // 
            // buttonItem77
            // 
            this.buttonItem77.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem77.Image")));
            this.buttonItem77.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem77.Name = "buttonItem77";
            this.buttonItem77.SubItemsExpandWidth = 14;
            this.buttonItem77.Text = "标注管理";
            // 
            // buttonItem137
            // 
            this.buttonItem137.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem137.Image")));
            this.buttonItem137.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem137.Name = "buttonItem137";
            this.buttonItem137.SubItemsExpandWidth = 14;
            this.buttonItem137.Text = "清除标注";
            // 
            // buttonItem81
            // 
            this.buttonItem81.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem81.Image")));
            this.buttonItem81.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem81.Name = "buttonItem81";
            this.buttonItem81.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.扯旗标注buttonItem140});
            this.buttonItem81.SubItemsExpandWidth = 14;
            this.buttonItem81.Text = "坡度标注";
            // 
            // 扯旗标注buttonItem140
            // 
            this.扯旗标注buttonItem140.Image = ((System.Drawing.Image)(resources.GetObject("扯旗标注buttonItem140.Image")));
            this.扯旗标注buttonItem140.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.扯旗标注buttonItem140.Name = "扯旗标注buttonItem140";
            this.扯旗标注buttonItem140.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem84});
            this.扯旗标注buttonItem140.SubItemsExpandWidth = 14;
            this.扯旗标注buttonItem140.Text = "扯旗标注";
            // 
            // buttonItem84
            // 
            this.buttonItem84.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem84.Image")));
            this.buttonItem84.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem84.Name = "buttonItem84";
            this.buttonItem84.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem75});
            this.buttonItem84.SubItemsExpandWidth = 14;
            this.buttonItem84.Text = "自定义标注";
            // 
            // buttonItem75
            // 
            this.buttonItem75.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem75.Image")));
            this.buttonItem75.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem75.Name = "buttonItem75";
            this.buttonItem75.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem76});
            this.buttonItem75.SubItemsExpandWidth = 14;
            this.buttonItem75.Text = "距离标注";
            // 
            // buttonItem76
            // 
            this.buttonItem76.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem76.Image")));
            this.buttonItem76.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem76.Name = "buttonItem76";
            this.buttonItem76.SubItemsExpandWidth = 14;
            this.buttonItem76.Text = "坐标标注";
            // 
            // buttonItemGZSC
            // 
            this.buttonItemGZSC.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemGZSC.Image")));
            this.buttonItemGZSC.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemGZSC.Name = "buttonItemGZSC";
            this.buttonItemGZSC.SubItemsExpandWidth = 14;
            this.buttonItemGZSC.Text = "管纵审查";
            // 
            // MainFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(205)))), ((int)(((byte)(214)))));
            this.ClientSize = new System.Drawing.Size(1328, 707);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.sideBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "智慧太湖新城管网规划分析系统6.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFrm_KeyDown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.sideBar1.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX5)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX7)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX9)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelSpacingAnalysis.ResumeLayout(false);
            this.panelSpacingAnalysis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLineList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAnalysisResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX3)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelOfTable.ResumeLayout(false);
            this.panelOfTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.RightScreenToolMenu.ResumeLayout(false);
            this.toolRightMenu.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.layerNodeContexMenu.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStripDeleteLayerNode.ResumeLayout(false);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel12.ResumeLayout(false);
            this.ribbonPanel5.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel15.ResumeLayout(false);
            this.ribbonPanel4.ResumeLayout(false);
            this.ribbonPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
