using DevComponents.DotNetBar.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallavo
{
    partial class MainFrm
    {

        #region Windows 窗体设计器生成的代码

        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            // 
            // buttonItemSJGL2
            // 
            this.buttonItemSJGL2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL2.Image")));
            this.buttonItemSJGL2.Name = "buttonItemSJGL2";
            this.buttonItemSJGL2.Text = "数据质量检查";
            this.buttonItemSJGL2.Click += new System.EventHandler(this.buttonItemSJGL2_Click);
            // 
            // buttonItemSJGL3
            // 
            this.buttonItemSJGL3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL3.Image")));
            this.buttonItemSJGL3.Name = "buttonItemSJGL3";
            this.buttonItemSJGL3.Text = "数据预处理";
            this.buttonItemSJGL3.Click += new System.EventHandler(this.buttonItemSJGL3_Click);
            // 
            // buttonItemSJGL4
            // 
            this.buttonItemSJGL4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL4.Image")));
            this.buttonItemSJGL4.Name = "buttonItemSJGL4";
            this.buttonItemSJGL4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSJGL4_1,
            this.buttonItemSJGL4_2,
            this.buttonItem9,
            this.buttonItemSJGL4_3,
            this.buttonItemSJGL4_4,
            this.buttonItem10,
            this.buttonItem11,
            this.buttonItem12});
            this.buttonItemSJGL4.Text = "数据批量入库";
            // 
            // buttonItemSJGL4_1
            // 
            this.buttonItemSJGL4_1.Name = "buttonItemSJGL4_1";
            this.buttonItemSJGL4_1.Text = "链接数据库";
            this.buttonItemSJGL4_1.Click += new System.EventHandler(this.buttonItemSJGL4_1_Click);
            // 
            // buttonItemSJGL4_2
            // 
            this.buttonItemSJGL4_2.Name = "buttonItemSJGL4_2";
            this.buttonItemSJGL4_2.Text = "管线入库";
            this.buttonItemSJGL4_2.Click += new System.EventHandler(this.buttonItemSJGL4_2_Click);
            // 
            // buttonItem9
            // 
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "多孔入库";
            this.buttonItem9.Click += new System.EventHandler(this.buttonItem9_Click);
            // 
            // buttonItemSJGL4_3
            // 
            this.buttonItemSJGL4_3.Name = "buttonItemSJGL4_3";
            this.buttonItemSJGL4_3.Text = "附属物入库";
            this.buttonItemSJGL4_3.Click += new System.EventHandler(this.buttonItemSJGL4_3_Click);
            // 
            // buttonItemSJGL4_4
            // 
            this.buttonItemSJGL4_4.Name = "buttonItemSJGL4_4";
            this.buttonItemSJGL4_4.Text = "特征管点入库";
            this.buttonItemSJGL4_4.Click += new System.EventHandler(this.buttonItemSJGL4_4_Click);
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "管线入库-高程";
            this.buttonItem10.Visible = false;
            this.buttonItem10.Click += new System.EventHandler(this.buttonItem10_Click);
            // 
            // buttonItem11
            // 
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Text = "附属物入库-高程";
            this.buttonItem11.Visible = false;
            this.buttonItem11.Click += new System.EventHandler(this.buttonItem11_Click);
            // 
            // buttonItem12
            // 
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Text = "特征管点入库-高程";
            this.buttonItem12.Visible = false;
            this.buttonItem12.Click += new System.EventHandler(this.buttonItem12_Click);
            // 
            // buttonItemSJGL5
            // 
            this.buttonItemSJGL5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL5.Image")));
            this.buttonItemSJGL5.Name = "buttonItemSJGL5";
            this.buttonItemSJGL5.Text = "坐标转换";
            this.buttonItemSJGL5.Click += new System.EventHandler(this.buttonItemSJGL5_Click);
            // 
            // buttonItemSJGL6
            // 
            this.buttonItemSJGL6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL6.Image")));
            this.buttonItemSJGL6.Name = "buttonItemSJGL6";
            this.buttonItemSJGL6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSJGL6_1,
            this.buttonItemSJGL6_2});
            this.buttonItemSJGL6.Text = "元数据管理";
            // 
            // buttonItemSJGL6_1
            // 
            this.buttonItemSJGL6_1.Name = "buttonItemSJGL6_1";
            this.buttonItemSJGL6_1.Text = "元数据基本管理";
            this.buttonItemSJGL6_1.Click += new System.EventHandler(this.buttonItemSJGL6_1_Click);
            // 
            // buttonItemSJGL6_2
            // 
            this.buttonItemSJGL6_2.Name = "buttonItemSJGL6_2";
            this.buttonItemSJGL6_2.Text = "元数据查询管理";
            this.buttonItemSJGL6_2.Click += new System.EventHandler(this.buttonItemSJGL6_2_Click);
            // 
            // buttonItemSJGL7
            // 
            this.buttonItemSJGL7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL7.Image")));
            this.buttonItemSJGL7.Name = "buttonItemSJGL7";
            this.buttonItemSJGL7.Text = "操作日志管理";
            this.buttonItemSJGL7.Click += new System.EventHandler(this.buttonItemSJGL7_Click);
            // 
            // buttonItemSJGL8
            // 
            this.buttonItemSJGL8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL8.Image")));
            this.buttonItemSJGL8.Name = "buttonItemSJGL8";
            this.buttonItemSJGL8.Text = "数据字典管理";
            this.buttonItemSJGL8.Click += new System.EventHandler(this.buttonItemSJGL8_Click);
            // 
            // buttonItemSJGL9
            // 
            this.buttonItemSJGL9.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSJGL9.Image")));
            this.buttonItemSJGL9.Name = "buttonItemSJGL9";
            this.buttonItemSJGL9.Text = "数据备份";
            this.buttonItemSJGL9.Click += new System.EventHandler(this.buttonItemSJGL9_Click);
            // 
            // buttonItem查看数据
            // 
            this.buttonItem查看数据.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem查看数据.Image")));
            this.buttonItem查看数据.Name = "buttonItem查看数据";
            this.buttonItem查看数据.Text = "查看数据";
            this.buttonItem查看数据.Click += new System.EventHandler(this.buttonItem查看数据_Click);
            // 
            // buttonItemGHRK
            // 
            this.buttonItemGHRK.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemGHRK.Image")));
            this.buttonItemGHRK.Name = "buttonItemGHRK";
            this.buttonItemGHRK.Text = "规划数据入库";
            this.buttonItemGHRK.Click += new System.EventHandler(this.buttonItemGHRK_Click);
            // 
            // buttonItemZTT
            // 
            this.buttonItemZTT.AutoExpandOnClick = true;
            this.buttonItemZTT.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemZTT.Image")));
            this.buttonItemZTT.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemZTT.Name = "buttonItemZTT";
            this.buttonItemZTT.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZTT1,
            this.buttonItemZTT2,
            this.buttonItemZTT3,
            this.buttonItemZTT4,
            this.buttonItemZTT5});
            this.buttonItemZTT.SubItemsExpandWidth = 14;
            this.buttonItemZTT.Text = "专题图管理";
            // 
            // buttonItemZTT1
            // 
            this.buttonItemZTT1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemZTT1.Image")));
            this.buttonItemZTT1.Name = "buttonItemZTT1";
            this.buttonItemZTT1.Text = "统计数据";
            this.buttonItemZTT1.Visible = false;
            this.buttonItemZTT1.Click += new System.EventHandler(this.buttonItemZTT1_Click);
            // 
            // buttonItemZTT2
            // 
            this.buttonItemZTT2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemZTT2.Image")));
            this.buttonItemZTT2.Name = "buttonItemZTT2";
            this.buttonItemZTT2.Text = "热点功能统计";
            this.buttonItemZTT2.Click += new System.EventHandler(this.buttonItemZTT2_Click);
            // 
            // buttonItemZTT3
            // 
            this.buttonItemZTT3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemZTT3.Image")));
            this.buttonItemZTT3.Name = "buttonItemZTT3";
            this.buttonItemZTT3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZTT3_1,
            this.buttonItemZTT3_2,
            this.buttonItemZTT3_3});
            this.buttonItemZTT3.Text = "专题图申请";
            // 
            // buttonItemZTT3_1
            // 
            this.buttonItemZTT3_1.Name = "buttonItemZTT3_1";
            this.buttonItemZTT3_1.Text = "专题图申请";
            this.buttonItemZTT3_1.Click += new System.EventHandler(this.buttonItemZTT3_1_Click);
            // 
            // buttonItemZTT3_2
            // 
            this.buttonItemZTT3_2.Name = "buttonItemZTT3_2";
            this.buttonItemZTT3_2.Text = "待审核申请";
            this.buttonItemZTT3_2.Click += new System.EventHandler(this.buttonItemZTT3_2_Click);
            // 
            // buttonItemZTT3_3
            // 
            this.buttonItemZTT3_3.Name = "buttonItemZTT3_3";
            this.buttonItemZTT3_3.Text = "已审核申请";
            this.buttonItemZTT3_3.Click += new System.EventHandler(this.buttonItemZTT3_3_Click);
            // 
            // buttonItemZTT4
            // 
            this.buttonItemZTT4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemZTT4.Image")));
            this.buttonItemZTT4.Name = "buttonItemZTT4";
            this.buttonItemZTT4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZTT4_1,
            this.buttonItemZTT4_2,
            this.buttonItemZTT4_3});
            this.buttonItemZTT4.Text = "打印申请";
            // 
            // buttonItemZTT4_1
            // 
            this.buttonItemZTT4_1.Name = "buttonItemZTT4_1";
            this.buttonItemZTT4_1.Text = "打印申请";
            this.buttonItemZTT4_1.Click += new System.EventHandler(this.buttonItemZTT4_1_Click);
            // 
            // buttonItemZTT4_2
            // 
            this.buttonItemZTT4_2.Name = "buttonItemZTT4_2";
            this.buttonItemZTT4_2.Text = "待审核申请";
            this.buttonItemZTT4_2.Click += new System.EventHandler(this.buttonItemZTT4_2_Click);
            // 
            // buttonItemZTT4_3
            // 
            this.buttonItemZTT4_3.Name = "buttonItemZTT4_3";
            this.buttonItemZTT4_3.Text = "已审核申请";
            this.buttonItemZTT4_3.Click += new System.EventHandler(this.buttonItemZTT4_3_Click);
            // 
            // buttonItemZTT5
            // 
            this.buttonItemZTT5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemZTT5.Image")));
            this.buttonItemZTT5.Name = "buttonItemZTT5";
            this.buttonItemZTT5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemZTT5_1,
            this.buttonItemZTT5_2,
            this.buttonItemZTT5_3});
            this.buttonItemZTT5.Text = "拷贝申请";
            // 
            // buttonItemZTT5_1
            // 
            this.buttonItemZTT5_1.Name = "buttonItemZTT5_1";
            this.buttonItemZTT5_1.Text = "拷贝申请";
            this.buttonItemZTT5_1.Click += new System.EventHandler(this.buttonItemZTT5_1_Click);
            // 
            // buttonItemZTT5_2
            // 
            this.buttonItemZTT5_2.Name = "buttonItemZTT5_2";
            this.buttonItemZTT5_2.Text = "待审核申请";
            this.buttonItemZTT5_2.Click += new System.EventHandler(this.buttonItemZTT5_2_Click);
            // 
            // buttonItemZTT5_3
            // 
            this.buttonItemZTT5_3.Name = "buttonItemZTT5_3";
            this.buttonItemZTT5_3.Text = "已审核申请";
            this.buttonItemZTT5_3.Click += new System.EventHandler(this.buttonItemZTT5_3_Click);
            // 
            // buttonItemXTGL
            // 
            this.buttonItemXTGL.AutoExpandOnClick = true;
            this.buttonItemXTGL.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemXTGL.Image")));
            this.buttonItemXTGL.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemXTGL.Name = "buttonItemXTGL";
            this.buttonItemXTGL.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemXT1,
            this.buttonItemXT2,
            this.buttonItemXT3,
            this.buttonItemXT4});
            this.buttonItemXTGL.SubItemsExpandWidth = 14;
            this.buttonItemXTGL.Text = "系统管理";
            // 
            // buttonItemXT1
            // 
            this.buttonItemXT1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemXT1.Image")));
            this.buttonItemXT1.Name = "buttonItemXT1";
            this.buttonItemXT1.Text = "权限管理";
            this.buttonItemXT1.Visible = false;
            this.buttonItemXT1.Click += new System.EventHandler(this.buttonItemXT1_Click);
            // 
            // buttonItemXT2
            // 
            this.buttonItemXT2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemXT2.Image")));
            this.buttonItemXT2.Name = "buttonItemXT2";
            this.buttonItemXT2.Text = "数据库管理";
            this.buttonItemXT2.Click += new System.EventHandler(this.buttonItemXT2_Click);
            // 
            // buttonItemXT3
            // 
            this.buttonItemXT3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemXT3.Image")));
            this.buttonItemXT3.Name = "buttonItemXT3";
            this.buttonItemXT3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemXT3_1,
            this.buttonItemXT3_2});
            this.buttonItemXT3.Text = "用户管理";
            this.buttonItemXT3.Visible = false;
            // 
            // buttonItemXT3_1
            // 
            this.buttonItemXT3_1.Name = "buttonItemXT3_1";
            this.buttonItemXT3_1.Text = "用户列表";
            this.buttonItemXT3_1.Click += new System.EventHandler(this.buttonItemXT3_1_Click);
            // 
            // buttonItemXT3_2
            // 
            this.buttonItemXT3_2.Name = "buttonItemXT3_2";
            this.buttonItemXT3_2.Text = "创建新用户";
            this.buttonItemXT3_2.Click += new System.EventHandler(this.buttonItemXT3_2_Click);
            // 
            // buttonItemXT4
            // 
            this.buttonItemXT4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemXT4.Image")));
            this.buttonItemXT4.Name = "buttonItemXT4";
            this.buttonItemXT4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemXT4_1,
            this.buttonItemXT4_2});
            this.buttonItemXT4.Text = "APP人员管理";
            // 
            // buttonItemXT4_1
            // 
            this.buttonItemXT4_1.Name = "buttonItemXT4_1";
            this.buttonItemXT4_1.Text = "增加人员";
            this.buttonItemXT4_1.Click += new System.EventHandler(this.buttonItemXT4_1_Click);
            // 
            // buttonItemXT4_2
            // 
            this.buttonItemXT4_2.Name = "buttonItemXT4_2";
            this.buttonItemXT4_2.Text = "人员修改";
            this.buttonItemXT4_2.Click += new System.EventHandler(this.buttonItemXT4_2_Click);
            // 
            // buttonItemClear
            // 
            this.buttonItemClear.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemClear.Image")));
            this.buttonItemClear.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemClear.Name = "buttonItemClear";
            this.buttonItemClear.SubItemsExpandWidth = 14;
            this.buttonItemClear.Text = "清除分析";
            this.buttonItemClear.Visible = false;
            this.buttonItemClear.Click += new System.EventHandler(this.buttonItemClear_Click);
            // 
            // buttonItemTJ
            // 
            this.buttonItemTJ.AutoExpandOnClick = true;
            this.buttonItemTJ.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ.Image")));
            this.buttonItemTJ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemTJ.Name = "buttonItemTJ";
            this.buttonItemTJ.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ1,
            this.buttonItemTJ2,
            this.buttonItemTJ3,
            this.buttonItemTJ4,
            this.buttonItemTJ5,
            this.buttonItemTJ6,
            this.buttonItemTJ7,
            this.buttonItemTJ8});
            this.buttonItemTJ.SubItemsExpandWidth = 14;
            this.buttonItemTJ.Text = "统计工具";
            this.buttonItemTJ.Visible = false;
            // 
            // buttonItemTJ1
            // 
            this.buttonItemTJ1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ1.Image")));
            this.buttonItemTJ1.Name = "buttonItemTJ1";
            this.buttonItemTJ1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ1_ALL,
            this.buttonItemTJ1_DRAW});
            this.buttonItemTJ1.Text = "管线长度统计";
            // 
            // buttonItemTJ1_ALL
            // 
            this.buttonItemTJ1_ALL.Name = "buttonItemTJ1_ALL";
            this.buttonItemTJ1_ALL.Text = "全区域";
            this.buttonItemTJ1_ALL.Click += new System.EventHandler(this.buttonItemTJ1_ALL_Click);
            // 
            // buttonItemTJ1_DRAW
            // 
            this.buttonItemTJ1_DRAW.Name = "buttonItemTJ1_DRAW";
            this.buttonItemTJ1_DRAW.Text = "绘制区域";
            this.buttonItemTJ1_DRAW.Click += new System.EventHandler(this.buttonItemTJ1_DRAW_Click);
            // 
            // buttonItemTJ2
            // 
            this.buttonItemTJ2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ2.Image")));
            this.buttonItemTJ2.Name = "buttonItemTJ2";
            this.buttonItemTJ2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ2_ALL,
            this.buttonItemTJ2_DRAW});
            this.buttonItemTJ2.Text = "阀门数量统计";
            // 
            // buttonItemTJ2_ALL
            // 
            this.buttonItemTJ2_ALL.Name = "buttonItemTJ2_ALL";
            this.buttonItemTJ2_ALL.Text = "全区域";
            this.buttonItemTJ2_ALL.Click += new System.EventHandler(this.buttonItemTJ2_ALL_Click);
            // 
            // buttonItemTJ2_DRAW
            // 
            this.buttonItemTJ2_DRAW.Name = "buttonItemTJ2_DRAW";
            this.buttonItemTJ2_DRAW.Text = "绘制区域";
            this.buttonItemTJ2_DRAW.Click += new System.EventHandler(this.buttonItemTJ2_DRAW_Click);
            // 
            // buttonItemTJ3
            // 
            this.buttonItemTJ3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ3.Image")));
            this.buttonItemTJ3.Name = "buttonItemTJ3";
            this.buttonItemTJ3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ3_ALL,
            this.buttonItemTJ3_DRAW});
            this.buttonItemTJ3.Text = "井盖数量统计";
            // 
            // buttonItemTJ3_ALL
            // 
            this.buttonItemTJ3_ALL.Name = "buttonItemTJ3_ALL";
            this.buttonItemTJ3_ALL.Text = "全区域";
            this.buttonItemTJ3_ALL.Click += new System.EventHandler(this.buttonItemTJ3_ALL_Click);
            // 
            // buttonItemTJ3_DRAW
            // 
            this.buttonItemTJ3_DRAW.Name = "buttonItemTJ3_DRAW";
            this.buttonItemTJ3_DRAW.Text = "绘制区域";
            this.buttonItemTJ3_DRAW.Click += new System.EventHandler(this.buttonItemTJ3_DRAW_Click);
            // 
            // buttonItemTJ4
            // 
            this.buttonItemTJ4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ4.Image")));
            this.buttonItemTJ4.Name = "buttonItemTJ4";
            this.buttonItemTJ4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ4_ALL,
            this.buttonItemTJ4_DRAW});
            this.buttonItemTJ4.Text = "管径分段统计";
            // 
            // buttonItemTJ4_ALL
            // 
            this.buttonItemTJ4_ALL.Name = "buttonItemTJ4_ALL";
            this.buttonItemTJ4_ALL.Text = "全区域";
            this.buttonItemTJ4_ALL.Click += new System.EventHandler(this.buttonItemTJ4_ALL_Click);
            // 
            // buttonItemTJ4_DRAW
            // 
            this.buttonItemTJ4_DRAW.Name = "buttonItemTJ4_DRAW";
            this.buttonItemTJ4_DRAW.Text = "绘制区域";
            this.buttonItemTJ4_DRAW.Click += new System.EventHandler(this.buttonItemTJ4_DRAW_Click);
            // 
            // buttonItemTJ5
            // 
            this.buttonItemTJ5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ5.Image")));
            this.buttonItemTJ5.Name = "buttonItemTJ5";
            this.buttonItemTJ5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ5_ALL,
            this.buttonItemTJ5_DRAW});
            this.buttonItemTJ5.Text = "埋深分段统计";
            // 
            // buttonItemTJ5_ALL
            // 
            this.buttonItemTJ5_ALL.Name = "buttonItemTJ5_ALL";
            this.buttonItemTJ5_ALL.Text = "全区域";
            this.buttonItemTJ5_ALL.Click += new System.EventHandler(this.buttonItemTJ5_ALL_Click);
            // 
            // buttonItemTJ5_DRAW
            // 
            this.buttonItemTJ5_DRAW.Name = "buttonItemTJ5_DRAW";
            this.buttonItemTJ5_DRAW.Text = "绘制区域";
            this.buttonItemTJ5_DRAW.Click += new System.EventHandler(this.buttonItemTJ5_DRAW_Click);
            // 
            // buttonItemTJ6
            // 
            this.buttonItemTJ6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ6.Image")));
            this.buttonItemTJ6.Name = "buttonItemTJ6";
            this.buttonItemTJ6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ6_ALL,
            this.buttonItemTJ6_DRAW});
            this.buttonItemTJ6.Text = "管径分类统计";
            // 
            // buttonItemTJ6_ALL
            // 
            this.buttonItemTJ6_ALL.Name = "buttonItemTJ6_ALL";
            this.buttonItemTJ6_ALL.Text = "全区域";
            this.buttonItemTJ6_ALL.Click += new System.EventHandler(this.buttonItemTJ6_ALL_Click);
            // 
            // buttonItemTJ6_DRAW
            // 
            this.buttonItemTJ6_DRAW.Name = "buttonItemTJ6_DRAW";
            this.buttonItemTJ6_DRAW.Text = "绘制区域";
            this.buttonItemTJ6_DRAW.Click += new System.EventHandler(this.buttonItemTJ6_DRAW_Click);
            // 
            // buttonItemTJ7
            // 
            this.buttonItemTJ7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ7.Image")));
            this.buttonItemTJ7.Name = "buttonItemTJ7";
            this.buttonItemTJ7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ7_ALL,
            this.buttonItemTJ7_DRAW});
            this.buttonItemTJ7.Text = "材质分类统计";
            // 
            // buttonItemTJ7_ALL
            // 
            this.buttonItemTJ7_ALL.Name = "buttonItemTJ7_ALL";
            this.buttonItemTJ7_ALL.Text = "全区域";
            this.buttonItemTJ7_ALL.Click += new System.EventHandler(this.buttonItemTJ7_ALL_Click);
            // 
            // buttonItemTJ7_DRAW
            // 
            this.buttonItemTJ7_DRAW.Name = "buttonItemTJ7_DRAW";
            this.buttonItemTJ7_DRAW.Text = "绘制区域";
            this.buttonItemTJ7_DRAW.Click += new System.EventHandler(this.buttonItemTJ7_DRAW_Click);
            // 
            // buttonItemTJ8
            // 
            this.buttonItemTJ8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemTJ8.Image")));
            this.buttonItemTJ8.Name = "buttonItemTJ8";
            this.buttonItemTJ8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemTJ8_ALL,
            this.buttonItemTJ8_DRAW});
            this.buttonItemTJ8.Text = "附属物分类统计";
            // 
            // buttonItemTJ8_ALL
            // 
            this.buttonItemTJ8_ALL.Name = "buttonItemTJ8_ALL";
            this.buttonItemTJ8_ALL.Text = "全区域";
            this.buttonItemTJ8_ALL.Click += new System.EventHandler(this.buttonItemTJ8_ALL_Click);
            // 
            // buttonItemTJ8_DRAW
            // 
            this.buttonItemTJ8_DRAW.Name = "buttonItemTJ8_DRAW";
            this.buttonItemTJ8_DRAW.Text = "绘制区域";
            this.buttonItemTJ8_DRAW.Click += new System.EventHandler(this.buttonItemTJ8_DRAW_Click);
            // 
            // buttonItemFX
            // 
            this.buttonItemFX.AutoExpandOnClick = true;
            this.buttonItemFX.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX.Image")));
            this.buttonItemFX.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemFX.Name = "buttonItemFX";
            this.buttonItemFX.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX1,
            this.buttonItemFX2,
            this.buttonItemFX3,
            this.buttonItemFX4,
            this.buttonItemFX5,
            this.buttonItemFX6});
            this.buttonItemFX.SubItemsExpandWidth = 14;
            this.buttonItemFX.Text = "分析工具";
            this.buttonItemFX.Visible = false;
            // 
            // buttonItemFX1
            // 
            this.buttonItemFX1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX1.Image")));
            this.buttonItemFX1.Name = "buttonItemFX1";
            this.buttonItemFX1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX1_1,
            this.buttonItemFX1_2,
            this.buttonItemFX1_3,
            this.buttonItemFX1_4,
            this.buttonItemFX1_5});
            this.buttonItemFX1.Text = "净距分析";
            // 
            // buttonItemFX1_1
            // 
            this.buttonItemFX1_1.Name = "buttonItemFX1_1";
            this.buttonItemFX1_1.Text = "碰撞分析";
            this.buttonItemFX1_1.Click += new System.EventHandler(this.buttonItemFX1_1_Click);
            // 
            // buttonItemFX1_2
            // 
            this.buttonItemFX1_2.Name = "buttonItemFX1_2";
            this.buttonItemFX1_2.Text = "覆土分析";
            this.buttonItemFX1_2.Click += new System.EventHandler(this.buttonItemFX1_2_Click);
            // 
            // buttonItemFX1_3
            // 
            this.buttonItemFX1_3.Name = "buttonItemFX1_3";
            this.buttonItemFX1_3.Text = "间距分析";
            this.buttonItemFX1_3.Click += new System.EventHandler(this.buttonItemFX1_3_Click);
            // 
            // buttonItemFX1_4
            // 
            this.buttonItemFX1_4.Name = "buttonItemFX1_4";
            this.buttonItemFX1_4.Text = "垂直净距分析";
            this.buttonItemFX1_4.Click += new System.EventHandler(this.buttonItemFX1_4_Click);
            // 
            // buttonItemFX1_5
            // 
            this.buttonItemFX1_5.Name = "buttonItemFX1_5";
            this.buttonItemFX1_5.Text = "水平净距分析";
            this.buttonItemFX1_5.Click += new System.EventHandler(this.buttonItemFX1_5_Click);
            // 
            // buttonItemFX2
            // 
            this.buttonItemFX2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX2.Image")));
            this.buttonItemFX2.Name = "buttonItemFX2";
            this.buttonItemFX2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX2_1,
            this.buttonItemFX2_2,
            this.buttonItemFX2_3,
            this.buttonItemFX2_4});
            this.buttonItemFX2.Text = "断面分析";
            // 
            // buttonItemFX2_1
            // 
            this.buttonItemFX2_1.Name = "buttonItemFX2_1";
            this.buttonItemFX2_1.Text = "横断面分析";
            this.buttonItemFX2_1.Click += new System.EventHandler(this.buttonItemFX2_1_Click);
            // 
            // buttonItemFX2_2
            // 
            this.buttonItemFX2_2.Name = "buttonItemFX2_2";
            this.buttonItemFX2_2.Text = "纵断面分析";
            this.buttonItemFX2_2.Click += new System.EventHandler(this.buttonItemFX2_2_Click);
            // 
            // buttonItemFX2_3
            // 
            this.buttonItemFX2_3.Name = "buttonItemFX2_3";
            this.buttonItemFX2_3.Text = "道路断面分析";
            this.buttonItemFX2_3.Click += new System.EventHandler(this.buttonItemFX2_3_Click);
            // 
            // buttonItemFX2_4
            // 
            this.buttonItemFX2_4.Name = "buttonItemFX2_4";
            this.buttonItemFX2_4.Text = "基线剖面分析";
            this.buttonItemFX2_4.Click += new System.EventHandler(this.buttonItemFX2_4_Click);
            // 
            // buttonItemFX3
            // 
            this.buttonItemFX3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX3.Image")));
            this.buttonItemFX3.Name = "buttonItemFX3";
            this.buttonItemFX3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX3_1,
            this.buttonItemFX3_2,
            this.buttonItemFX3_3,
            this.buttonItemFX3_4,
            this.buttonItemFX3_5,
            this.buttonItemFX3_6,
            this.buttonItemFX3_7});
            this.buttonItemFX3.Text = "拓扑分析";
            // 
            // buttonItemFX3_1
            // 
            this.buttonItemFX3_1.Name = "buttonItemFX3_1";
            this.buttonItemFX3_1.Text = "创建拓扑";
            this.buttonItemFX3_1.Click += new System.EventHandler(this.buttonItemFX3_1_Click);
            // 
            // buttonItemFX3_2
            // 
            this.buttonItemFX3_2.Name = "buttonItemFX3_2";
            this.buttonItemFX3_2.Text = "上游分析";
            this.buttonItemFX3_2.Click += new System.EventHandler(this.buttonItemFX3_2_Click);
            // 
            // buttonItemFX3_3
            // 
            this.buttonItemFX3_3.Name = "buttonItemFX3_3";
            this.buttonItemFX3_3.Text = "下游分析";
            this.buttonItemFX3_3.Click += new System.EventHandler(this.buttonItemFX3_3_Click);
            // 
            // buttonItemFX3_4
            // 
            this.buttonItemFX3_4.Name = "buttonItemFX3_4";
            this.buttonItemFX3_4.Text = "流向分析";
            this.buttonItemFX3_4.Click += new System.EventHandler(this.buttonItemFX3_4_Click);
            // 
            // buttonItemFX3_5
            // 
            this.buttonItemFX3_5.Name = "buttonItemFX3_5";
            this.buttonItemFX3_5.Text = "关阀分析";
            this.buttonItemFX3_5.Click += new System.EventHandler(this.buttonItemFX3_5_Click);
            // 
            // buttonItemFX3_6
            // 
            this.buttonItemFX3_6.Name = "buttonItemFX3_6";
            this.buttonItemFX3_6.Text = "连通分析";
            this.buttonItemFX3_6.Click += new System.EventHandler(this.buttonItemFX3_6_Click);
            // 
            // buttonItemFX3_7
            // 
            this.buttonItemFX3_7.Name = "buttonItemFX3_7";
            this.buttonItemFX3_7.Text = "爆管分析";
            this.buttonItemFX3_7.Click += new System.EventHandler(this.buttonItemFX3_7_Click);
            // 
            // buttonItemFX4
            // 
            this.buttonItemFX4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX4.Image")));
            this.buttonItemFX4.Name = "buttonItemFX4";
            this.buttonItemFX4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX4_1,
            this.buttonItemFX4_2,
            this.buttonItemFX4_3,
            this.buttonItemFX4_4,
            this.buttonItemFX4_5,
            this.buttonItemFX4_6});
            this.buttonItemFX4.Text = "开挖分析";
            // 
            // buttonItemFX4_1
            // 
            this.buttonItemFX4_1.Name = "buttonItemFX4_1";
            this.buttonItemFX4_1.Text = "多边形开挖";
            this.buttonItemFX4_1.Click += new System.EventHandler(this.buttonItemFX4_1_Click);
            // 
            // buttonItemFX4_2
            // 
            this.buttonItemFX4_2.Name = "buttonItemFX4_2";
            this.buttonItemFX4_2.Text = "挖方量分析";
            this.buttonItemFX4_2.Click += new System.EventHandler(this.buttonItemFX4_2_Click);
            // 
            // buttonItemFX4_3
            // 
            this.buttonItemFX4_3.Name = "buttonItemFX4_3";
            this.buttonItemFX4_3.Text = "沿线开挖";
            this.buttonItemFX4_3.Click += new System.EventHandler(this.buttonItemFX4_3_Click);
            // 
            // buttonItemFX4_4
            // 
            this.buttonItemFX4_4.Name = "buttonItemFX4_4";
            this.buttonItemFX4_4.Text = "创建隧道";
            this.buttonItemFX4_4.Click += new System.EventHandler(this.buttonItemFX4_4_Click);
            // 
            // buttonItemFX4_5
            // 
            this.buttonItemFX4_5.Name = "buttonItemFX4_5";
            this.buttonItemFX4_5.Text = "隐藏隧道";
            this.buttonItemFX4_5.Click += new System.EventHandler(this.buttonItemFX4_5_Click);
            // 
            // buttonItemFX4_6
            // 
            this.buttonItemFX4_6.Name = "buttonItemFX4_6";
            this.buttonItemFX4_6.Text = "删除隧道";
            this.buttonItemFX4_6.Click += new System.EventHandler(this.buttonItemFX4_6_Click);
            // 
            // buttonItemFX5
            // 
            this.buttonItemFX5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX5.Image")));
            this.buttonItemFX5.Name = "buttonItemFX5";
            this.buttonItemFX5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX5_1,
            this.buttonItemFX5_2,
            this.buttonItemFX5_3});
            this.buttonItemFX5.Text = "视域分析";
            // 
            // buttonItemFX5_1
            // 
            this.buttonItemFX5_1.Name = "buttonItemFX5_1";
            this.buttonItemFX5_1.Text = "通视分析";
            this.buttonItemFX5_1.Click += new System.EventHandler(this.buttonItemFX5_1_Click);
            // 
            // buttonItemFX5_2
            // 
            this.buttonItemFX5_2.Name = "buttonItemFX5_2";
            this.buttonItemFX5_2.Text = "可视域分析";
            this.buttonItemFX5_2.Click += new System.EventHandler(this.buttonItemFX5_2_Click);
            // 
            // buttonItemFX5_3
            // 
            this.buttonItemFX5_3.Name = "buttonItemFX5_3";
            this.buttonItemFX5_3.Text = "可视包络分析";
            this.buttonItemFX5_3.Click += new System.EventHandler(this.buttonItemFX5_3_Click);
            // 
            // buttonItemFX6
            // 
            this.buttonItemFX6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFX6.Image")));
            this.buttonItemFX6.Name = "buttonItemFX6";
            this.buttonItemFX6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFX6_1,
            this.buttonItemFX6_2,
            this.buttonItemFX6_3});
            this.buttonItemFX6.Text = "区域分析";
            // 
            // buttonItemFX6_1
            // 
            this.buttonItemFX6_1.Name = "buttonItemFX6_1";
            this.buttonItemFX6_1.Text = "缓冲区分析";
            this.buttonItemFX6_1.Click += new System.EventHandler(this.buttonItemFX6_1_Click);
            // 
            // buttonItemFX6_2
            // 
            this.buttonItemFX6_2.Name = "buttonItemFX6_2";
            this.buttonItemFX6_2.Text = "附属物分析";
            this.buttonItemFX6_2.Click += new System.EventHandler(this.buttonItemFX6_2_Click);
            // 
            // buttonItemFX6_3
            // 
            this.buttonItemFX6_3.Name = "buttonItemFX6_3";
            this.buttonItemFX6_3.Text = "无源淹没分析";
            this.buttonItemFX6_3.Click += new System.EventHandler(this.buttonItemFX6_3_Click);
            // 
            // buttonItemLS
            // 
            this.buttonItemLS.AutoExpandOnClick = true;
            this.buttonItemLS.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS.Image")));
            this.buttonItemLS.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemLS.Name = "buttonItemLS";
            this.buttonItemLS.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemLS1,
            this.buttonItemLS2,
            this.buttonItemLS3,
            this.buttonItemLS4,
            this.buttonItemLS5,
            this.buttonItemLS6,
            this.buttonItemLS7});
            this.buttonItemLS.SubItemsExpandWidth = 14;
            this.buttonItemLS.Text = "量算工具";
            this.buttonItemLS.Visible = false;
            // 
            // buttonItemLS1
            // 
            this.buttonItemLS1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS1.Image")));
            this.buttonItemLS1.Name = "buttonItemLS1";
            this.buttonItemLS1.Text = "水平距离";
            this.buttonItemLS1.Click += new System.EventHandler(this.buttonItemLS1_Click);
            // 
            // buttonItemLS2
            // 
            this.buttonItemLS2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS2.Image")));
            this.buttonItemLS2.Name = "buttonItemLS2";
            this.buttonItemLS2.Text = "垂直距离";
            this.buttonItemLS2.Click += new System.EventHandler(this.buttonItemLS2_Click);
            // 
            // buttonItemLS3
            // 
            this.buttonItemLS3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS3.Image")));
            this.buttonItemLS3.Name = "buttonItemLS3";
            this.buttonItemLS3.Text = "空间距离";
            this.buttonItemLS3.Click += new System.EventHandler(this.buttonItemLS3_Click);
            // 
            // buttonItemLS4
            // 
            this.buttonItemLS4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS4.Image")));
            this.buttonItemLS4.Name = "buttonItemLS4";
            this.buttonItemLS4.Text = "地表距离";
            this.buttonItemLS4.Click += new System.EventHandler(this.buttonItemLS4_Click);
            // 
            // buttonItemLS5
            // 
            this.buttonItemLS5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS5.Image")));
            this.buttonItemLS5.Name = "buttonItemLS5";
            this.buttonItemLS5.Text = "高度量算";
            this.buttonItemLS5.Click += new System.EventHandler(this.buttonItemLS5_Click);
            // 
            // buttonItemLS6
            // 
            this.buttonItemLS6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS6.Image")));
            this.buttonItemLS6.Name = "buttonItemLS6";
            this.buttonItemLS6.Text = "水平面积";
            this.buttonItemLS6.Click += new System.EventHandler(this.buttonItemLS6_Click);
            // 
            // buttonItemLS7
            // 
            this.buttonItemLS7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLS7.Image")));
            this.buttonItemLS7.Name = "buttonItemLS7";
            this.buttonItemLS7.Text = "地表面积";
            this.buttonItemLS7.Click += new System.EventHandler(this.buttonItemLS7_Click);
            // 
            // buttonItemFXGJ
            // 
            this.buttonItemFXGJ.AutoExpandOnClick = true;
            this.buttonItemFXGJ.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFXGJ.Image")));
            this.buttonItemFXGJ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemFXGJ.Name = "buttonItemFXGJ";
            this.buttonItemFXGJ.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFXGJ1,
            this.buttonItemFXGJ2,
            this.buttonItemFXGJ3,
            this.buttonItemFXGJ4});
            this.buttonItemFXGJ.SubItemsExpandWidth = 14;
            this.buttonItemFXGJ.Text = "飞行工具";
            this.buttonItemFXGJ.Visible = false;
            // 
            // buttonItemFXGJ1
            // 
            this.buttonItemFXGJ1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFXGJ1.Image")));
            this.buttonItemFXGJ1.Name = "buttonItemFXGJ1";
            this.buttonItemFXGJ1.Text = "飞行到目标点";
            this.buttonItemFXGJ1.Click += new System.EventHandler(this.buttonItemFXGJ1_Click);
            // 
            // buttonItemFXGJ2
            // 
            this.buttonItemFXGJ2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFXGJ2.Image")));
            this.buttonItemFXGJ2.Name = "buttonItemFXGJ2";
            this.buttonItemFXGJ2.Text = "自定义飞行";
            this.buttonItemFXGJ2.Click += new System.EventHandler(this.buttonItemFXGJ2_Click);
            // 
            // buttonItemFXGJ3
            // 
            this.buttonItemFXGJ3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFXGJ3.Image")));
            this.buttonItemFXGJ3.Name = "buttonItemFXGJ3";
            this.buttonItemFXGJ3.Text = "绕中心点飞行";
            this.buttonItemFXGJ3.Click += new System.EventHandler(this.buttonItemFXGJ3_Click);
            // 
            // buttonItemFXGJ4
            // 
            this.buttonItemFXGJ4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemFXGJ4.Image")));
            this.buttonItemFXGJ4.Name = "buttonItemFXGJ4";
            this.buttonItemFXGJ4.Text = "绕眼睛飞行";
            this.buttonItemFXGJ4.Click += new System.EventHandler(this.buttonItemFXGJ4_Click);
            // 
            // buttonItemBJ
            // 
            this.buttonItemBJ.AutoExpandOnClick = true;
            this.buttonItemBJ.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ.Image")));
            this.buttonItemBJ.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemBJ.Name = "buttonItemBJ";
            this.buttonItemBJ.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBJ1,
            this.buttonItemBJ2,
            this.buttonItemBJ3,
            this.buttonItemBJ4,
            this.buttonItemBJ5,
            this.buttonItemBJ6,
            this.buttonItemBJ7,
            this.buttonItemBJ8,
            this.buttonItemBJ9,
            this.buttonItemBJ10,
            this.buttonItemBJ11,
            this.buttonItemBJ12,
            this.buttonItemBJ13});
            this.buttonItemBJ.SubItemsExpandWidth = 14;
            this.buttonItemBJ.Text = "编辑工具";
            this.buttonItemBJ.Visible = false;
            // 
            // buttonItemBJ1
            // 
            this.buttonItemBJ1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ1.Image")));
            this.buttonItemBJ1.Name = "buttonItemBJ1";
            this.buttonItemBJ1.Text = "创建管段";
            this.buttonItemBJ1.Click += new System.EventHandler(this.buttonItemBJ1_Click);
            // 
            // buttonItemBJ2
            // 
            this.buttonItemBJ2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ2.Image")));
            this.buttonItemBJ2.Name = "buttonItemBJ2";
            this.buttonItemBJ2.Text = "创建附属物";
            this.buttonItemBJ2.Click += new System.EventHandler(this.buttonItemBJ2_Click);
            // 
            // buttonItemBJ3
            // 
            this.buttonItemBJ3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ3.Image")));
            this.buttonItemBJ3.Name = "buttonItemBJ3";
            this.buttonItemBJ3.Text = "创建特征管点";
            this.buttonItemBJ3.Click += new System.EventHandler(this.buttonItemBJ3_Click);
            // 
            // buttonItemBJ4
            // 
            this.buttonItemBJ4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ4.Image")));
            this.buttonItemBJ4.Name = "buttonItemBJ4";
            this.buttonItemBJ4.Text = "绘制城市七线";
            this.buttonItemBJ4.Click += new System.EventHandler(this.buttonItemBJ4_Click);
            // 
            // buttonItemBJ5
            // 
            this.buttonItemBJ5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ5.Image")));
            this.buttonItemBJ5.Name = "buttonItemBJ5";
            this.buttonItemBJ5.Text = "选中对象";
            this.buttonItemBJ5.Click += new System.EventHandler(this.buttonItemBJ5_Click);
            // 
            // buttonItemBJ6
            // 
            this.buttonItemBJ6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ6.Image")));
            this.buttonItemBJ6.Name = "buttonItemBJ6";
            this.buttonItemBJ6.Text = "平移对象";
            this.buttonItemBJ6.Click += new System.EventHandler(this.buttonItemBJ6_Click);
            // 
            // buttonItemBJ7
            // 
            this.buttonItemBJ7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ7.Image")));
            this.buttonItemBJ7.Name = "buttonItemBJ7";
            this.buttonItemBJ7.Text = "升降对象";
            this.buttonItemBJ7.Click += new System.EventHandler(this.buttonItemBJ7_Click);
            // 
            // buttonItemBJ8
            // 
            this.buttonItemBJ8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ8.Image")));
            this.buttonItemBJ8.Name = "buttonItemBJ8";
            this.buttonItemBJ8.Text = "旋转对象";
            this.buttonItemBJ8.Click += new System.EventHandler(this.buttonItemBJ8_Click);
            // 
            // buttonItemBJ9
            // 
            this.buttonItemBJ9.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ9.Image")));
            this.buttonItemBJ9.Name = "buttonItemBJ9";
            this.buttonItemBJ9.Text = "连接管段";
            this.buttonItemBJ9.Click += new System.EventHandler(this.buttonItemBJ9_Click);
            // 
            // buttonItemBJ10
            // 
            this.buttonItemBJ10.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ10.Image")));
            this.buttonItemBJ10.Name = "buttonItemBJ10";
            this.buttonItemBJ10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBJ10_1,
            this.buttonItemBJ10_2});
            this.buttonItemBJ10.Text = "导出文件";
            // 
            // buttonItemBJ10_1
            // 
            this.buttonItemBJ10_1.Name = "buttonItemBJ10_1";
            this.buttonItemBJ10_1.Text = "导出CAD";
            this.buttonItemBJ10_1.Click += new System.EventHandler(this.buttonItemBJ10_1_Click);
            // 
            // buttonItemBJ10_2
            // 
            this.buttonItemBJ10_2.Name = "buttonItemBJ10_2";
            this.buttonItemBJ10_2.Text = "导出矢量";
            this.buttonItemBJ10_2.Click += new System.EventHandler(this.buttonItemBJ10_2_Click);
            // 
            // buttonItemBJ11
            // 
            this.buttonItemBJ11.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ11.Image")));
            this.buttonItemBJ11.Name = "buttonItemBJ11";
            this.buttonItemBJ11.Text = "后退";
            this.buttonItemBJ11.Click += new System.EventHandler(this.buttonItemBJ11_Click);
            // 
            // buttonItemBJ12
            // 
            this.buttonItemBJ12.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ12.Image")));
            this.buttonItemBJ12.Name = "buttonItemBJ12";
            this.buttonItemBJ12.Text = "前进";
            this.buttonItemBJ12.Click += new System.EventHandler(this.buttonItemBJ12_Click);
            // 
            // buttonItemBJ13
            // 
            this.buttonItemBJ13.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemBJ13.Image")));
            this.buttonItemBJ13.Name = "buttonItemBJ13";
            this.buttonItemBJ13.Text = "删除模型";
            this.buttonItemBJ13.Click += new System.EventHandler(this.buttonItemBJ13_Click);
            // 
            // buttonItemSearch
            // 
            this.buttonItemSearch.AutoExpandOnClick = true;
            this.buttonItemSearch.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch.Image")));
            this.buttonItemSearch.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItemSearch.Name = "buttonItemSearch";
            this.buttonItemSearch.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSearch1,
            this.buttonItemSearch2,
            this.buttonItemSearch3,
            this.buttonItemSearch4,
            this.buttonItemSearch5,
            this.buttonItemSearch6,
            this.buttonItemSearch7,
            this.buttonItemSearch8,
            this.buttonItemSearch9,
            this.buttonItemSearch10});
            this.buttonItemSearch.SubItemsExpandWidth = 14;
            this.buttonItemSearch.Text = "查询工具";
            this.buttonItemSearch.Visible = false;
            // 
            // buttonItemSearch1
            // 
            this.buttonItemSearch1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch1.Image")));
            this.buttonItemSearch1.Name = "buttonItemSearch1";
            this.buttonItemSearch1.Text = "空间查询";
            this.buttonItemSearch1.Click += new System.EventHandler(this.buttonItemSearch1_Click);
            // 
            // buttonItemSearch2
            // 
            this.buttonItemSearch2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch2.Image")));
            this.buttonItemSearch2.Name = "buttonItemSearch2";
            this.buttonItemSearch2.Text = "编号查询";
            this.buttonItemSearch2.Click += new System.EventHandler(this.buttonItemSearch2_Click);
            // 
            // buttonItemSearch3
            // 
            this.buttonItemSearch3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch3.Image")));
            this.buttonItemSearch3.Name = "buttonItemSearch3";
            this.buttonItemSearch3.Text = "坐标查询";
            this.buttonItemSearch3.Click += new System.EventHandler(this.buttonItemSearch3_Click);
            // 
            // buttonItemSearch4
            // 
            this.buttonItemSearch4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSearch4.Image")));
            this.buttonItemSearch4.Name = "buttonItemSearch4";
            this.buttonItemSearch4.Text = "管径查询";
            this.buttonItemSearch4.Click += new System.EventHandler(this.buttonItemSearch4_Click);
        }

        #endregion
    }
}
