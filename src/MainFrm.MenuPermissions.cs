/*
 * Trims the main form's right-click menu and ribbon to what the current user may use, and sets the
 * form's starting layout. RigthMenuSet and MenuSet test Utility.userRole for permission names in
 * two levels. If a group's name is absent, the whole group is removed. If it is present, each
 * child entry is checked on its own. The context menu loses its items, while ribbon buttons are
 * only hidden. Nothing here adds an item back or shows it again, so a later change of role is not
 * reflected by calling these methods again. initLayout widens controls on wide screens, fills the
 * layer pickers from m_PipelineLayerNames and sets panel and slider start states.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;
using WHC.Pager.WinControl;
using DevComponents.DotNetBar;
using GSGlobeDotNet;
using GSToolTipDotNet;
using GSBalloonExDotNet;
using System.Xml.Linq;
using MySql.Data.MySqlClient;

namespace Zallavo
{
    public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Prunes toolRightMenu against Utility.userRole. An IndexOf result below zero means the
        /// permission name was not found. Each top-level group is tested first. When it is missing,
        /// the group item is taken out of toolRightMenu.Items, and its whole submenu goes with it.
        /// Only when the group stays are its DropDownItems checked one by one. A user may therefore
        /// keep a group whose submenu ends up with no entries, because the group itself is never
        /// removed for having no children.
        /// </summary>
        public void RigthMenuSet()
        {
            #region ***** 右键菜单 ***********
            // A standalone entry with no submenu, so only one check is needed.
            if (Utility.userRole.IndexOf("清除分析") < 0)
            {
                toolRightMenu.Items.Remove(清除分析ToolStripMenuItem);
            }
            if (Utility.userRole.IndexOf("区域分析") < 0)
            {
                toolRightMenu.Items.Remove(区域分析ToolStripMenuItem);
            }
            else
            {
                // These child checks run only inside the else branch. Once the parent has been
                // removed, its children are neither tested nor touched.
                if (Utility.userRole.IndexOf("缓冲区分析") < 0)
                {
                    区域分析ToolStripMenuItem.DropDownItems.Remove(缓冲区分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("附属物分析") < 0)
                {
                    区域分析ToolStripMenuItem.DropDownItems.Remove(附属物分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("无源淹没分析") < 0)
                {
                    区域分析ToolStripMenuItem.DropDownItems.Remove(无源淹没分析ToolStripMenuItem);
                }
            }
            // Same two-level pattern as the area group. The parent name gates the item in
            // toolRightMenu, and the child names gate entries in its DropDownItems.
            if (Utility.userRole.IndexOf("视域分析") < 0)
            {
                toolRightMenu.Items.Remove(视域分析ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("通视分析") < 0)
                {
                    视域分析ToolStripMenuItem.DropDownItems.Remove(通视分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("可视域分析") < 0)
                {
                    视域分析ToolStripMenuItem.DropDownItems.Remove(可视域分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("可视包络分析") < 0)
                {
                    视域分析ToolStripMenuItem.DropDownItems.Remove(可视包络分析ToolStripMenuItem);
                }
            }
            // This group has six children. The last three (create, hide and delete tunnel) are
            // gated separately, so a user can be given any mix of them.
            if (Utility.userRole.IndexOf("开挖分析") < 0)
            {
                toolRightMenu.Items.Remove(开挖分析ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("多边形开挖") < 0)
                {
                    开挖分析ToolStripMenuItem.DropDownItems.Remove(多边形开挖ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("挖方量分析") < 0)
                {
                    开挖分析ToolStripMenuItem.DropDownItems.Remove(挖方量分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("沿线开挖") < 0)
                {
                    开挖分析ToolStripMenuItem.DropDownItems.Remove(沿线开挖ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("创建隧道") < 0)
                {
                    开挖分析ToolStripMenuItem.DropDownItems.Remove(创建隧道ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("隐藏隧道") < 0)
                {
                    开挖分析ToolStripMenuItem.DropDownItems.Remove(隐藏隧道ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("删除隧道") < 0)
                {
                    开挖分析ToolStripMenuItem.DropDownItems.Remove(删除隧道ToolStripMenuItem);
                }
            }
            // The topology group holds seven analysis entries. Each child is removed from this
            // parent's DropDownItems, never from toolRightMenu itself.
            if (Utility.userRole.IndexOf("拓扑分析") < 0)
            {
                toolRightMenu.Items.Remove(拓扑分析ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("创建拓扑") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(创建拓扑ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("上游分析") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(上游分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("下游分析") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(下游分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("流向分析") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(流向分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("关阀分析") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(关阀分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("连通分析") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(连通分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("爆管分析") < 0)
                {
                    拓扑分析ToolStripMenuItem.DropDownItems.Remove(爆管分析ToolStripMenuItem);
                }
            }
            // The section-analysis group. Each of its four children has a permission name of its
            // own.
            if (Utility.userRole.IndexOf("断面分析") < 0)
            {
                toolRightMenu.Items.Remove(断面分析ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("横断面分析") < 0)
                {
                    断面分析ToolStripMenuItem.DropDownItems.Remove(横断面分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("纵断面分析") < 0)
                {
                    断面分析ToolStripMenuItem.DropDownItems.Remove(纵断面分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("道路断面分析") < 0)
                {
                    断面分析ToolStripMenuItem.DropDownItems.Remove(道路断面分析ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("基线剖面分析") < 0)
                {
                    断面分析ToolStripMenuItem.DropDownItems.Remove(基线剖面分析ToolStripMenuItem);
                }
            }
            // Both statistics groups have the same nine child kinds. Here the permission names
            // carry the group's own name as a prefix, for example 绘制区域管线长度统计. This keeps them
            // apart from the matching 全区域 names checked further down.
            if (Utility.userRole.IndexOf("绘制区域统计") < 0)
            {
                toolRightMenu.Items.Remove(绘制区域统计ToolStripMenuItem);
            }
            else
            {
                // The drawn-area statistics submenu uses the item fields ending in 1. The
                // unsuffixed fields with the same base names belong to the whole-area submenu
                // below, so the two sets must not be swapped.
                if (Utility.userRole.IndexOf("绘制区域管线长度统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(管线长度统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域阀门数量统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(阀门数量统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域井盖数量统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(井盖数量统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域管径分段统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(管径分段统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域埋深分段统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(埋深分段统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域管径分类统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(管径分类统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域材质分类统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(材质分类统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域附属物分类统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(附属物分类统计ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("绘制区域标识器分类统计") < 0)
                {
                    绘制区域统计ToolStripMenuItem.DropDownItems.Remove(标识器分类统计ToolStripMenuItem1);
                }
            }
            // The whole-area counterpart of the block above. It uses the 全区域 prefixed permission
            // names and the item fields without the 1 suffix.
            if (Utility.userRole.IndexOf("全区域统计") < 0)
            {
                toolRightMenu.Items.Remove(全区域统计ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("全区域管线长度统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(管线长度统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域阀门数量统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(阀门数量统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域井盖数量统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(井盖数量统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域管径分段统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(管径分段统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域埋深分段统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(埋深分段统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域管径分类统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(管径分类统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域材质分类统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(材质分类统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域附属物分类统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(附属物分类统计ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("全区域标识器分类统计") < 0)
                {
                    全区域统计ToolStripMenuItem.DropDownItems.Remove(标识器分类统计ToolStripMenuItem);
                }
            }
            // The query group. Its ten children are each gated by their own name, such as 空间查询 or
            // 编号查询.
            if (Utility.userRole.IndexOf("查询") < 0)
            {
                toolRightMenu.Items.Remove(查询ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("空间查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(空间查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("编号查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(编号查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("坐标查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(坐标查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("管径查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(管径查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("材质查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(材质查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("基本查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(基本查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("复合查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(复合查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("关联查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(关联查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("关键字查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(关键字查询ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("附属物查询") < 0)
                {
                    查询ToolStripMenuItem.DropDownItems.Remove(附属物查询ToolStripMenuItem);
                }
            }
            // The annotation group. It covers nine kinds of label plus the label-management entry,
            // and each is tested separately.
            if (Utility.userRole.IndexOf("标注") < 0)
            {
                toolRightMenu.Items.Remove(标注ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("标高标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(标高标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("管径标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(管径标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("埋深标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(埋深标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("坐标标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(坐标标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("距离标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(距离标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("自定义标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(自定义标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("扯旗标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(扯旗标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("坡度标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(坡度标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("属性标注") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(属性标注ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("标注管理") < 0)
                {
                    标注ToolStripMenuItem.DropDownItems.Remove(标注管理ToolStripMenuItem);
                }
            }
            // The fly-through group has four camera-flight entries, each with its own permission
            // name.
            if (Utility.userRole.IndexOf("飞行") < 0)
            {
                toolRightMenu.Items.Remove(飞行ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("自定义飞行") < 0)
                {
                    飞行ToolStripMenuItem.DropDownItems.Remove(自定义飞行ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("飞行到目标点") < 0)
                {
                    飞行ToolStripMenuItem.DropDownItems.Remove(飞行到目标点ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("绕中心点飞行") < 0)
                {
                    飞行ToolStripMenuItem.DropDownItems.Remove(绕中心点飞行ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("绕眼睛飞行") < 0)
                {
                    飞行ToolStripMenuItem.DropDownItems.Remove(绕眼睛飞行ToolStripMenuItem);
                }
            }
            // The edit group. Here the permission name and the item field do not always share a
            // base name, so the field in each block is the one that gets removed.
            if (Utility.userRole.IndexOf("编辑") < 0)
            {
                toolRightMenu.Items.Remove(编辑ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("平移对象") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(平移对象ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("升降对象") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(升降对象ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("旋转对象") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(旋转对象ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("连接管段") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(连接管段ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("导出文件") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(导出文件ToolStripMenuItem);
                }
                // A user lacking 前进 loses only the entry named 前进ToolStripMenuItem.
                if (Utility.userRole.IndexOf("前进") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(前进ToolStripMenuItem);
                }
                if (Utility.userRole.IndexOf("后退") < 0)
                {
                    编辑ToolStripMenuItem.DropDownItems.Remove(删除模型ToolStripMenuItem);
                }
            }
            // The measurement group. All seven of its child fields carry the 1 suffix, so these
            // are the instances placed under 量算ToolStripMenuItem.
            if (Utility.userRole.IndexOf("量算") < 0)
            {
                toolRightMenu.Items.Remove(量算ToolStripMenuItem);
            }
            else
            {
                if (Utility.userRole.IndexOf("水平距离") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(水平距离ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("垂直距离") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(垂直距离ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("空间距离") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(空间距离ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("地表距离") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(地表距离ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("高度量算") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(高度量算ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("水平面积") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(水平面积ToolStripMenuItem1);
                }
                if (Utility.userRole.IndexOf("地表面积") < 0)
                {
                    量算ToolStripMenuItem.DropDownItems.Remove(地表面积ToolStripMenuItem1);
                }

            }
            #endregion
        }
        /// <summary>
        /// Gates the ribbon the same way as the context menu. A missing tab permission removes the
        /// tab from ribbonControl1.Items. A missing child permission only sets that button's
        /// Visible to false, so the button stays in the tab's item collection.
        /// </summary>
        public void MenuSet()
        {
            #region******菜单栏******
            // The permission-management tab. Its six buttons (user, role, resource, role grant,
            // user grant, password change) are each hidden when their name is absent.
            if (Utility.userRole.IndexOf("权限管理") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem2);
            }
            else
            {
                // Buttons are hidden rather than removed, so code elsewhere that reaches these
                // fields still finds them in the ribbon.
                if (Utility.userRole.IndexOf("用户管理") < 0)
                {
                    btn_user_info.Visible = false;
                }
                if (Utility.userRole.IndexOf("角色管理") < 0)
                {
                    btn_role_info.Visible = false;
                }
                if (Utility.userRole.IndexOf("资源管理") < 0)
                {
                    btn_resc_info.Visible = false;
                }
                if (Utility.userRole.IndexOf("角色授权") < 0)
                {
                    btn_role_resc.Visible = false;
                }
                if (Utility.userRole.IndexOf("用户授权") < 0)
                {
                    btn_user_role.Visible = false;
                }
                if (Utility.userRole.IndexOf("密码修改") < 0)
                {
                    btn_password_edit.Visible = false;
                }
            }
            // The basic-tools tab. The three display-mode buttons, the transparency slider, quick
            // locate, layer and legend management, full screen and image export each have a
            // permission of their own.
            if (Utility.userRole.IndexOf("基础工具") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem1);
            }
            else
            {
                // buttonItem87 is also the button initLayout marks as checked. It keeps its
                // Checked state even when hidden here.
                if (Utility.userRole.IndexOf("地上模式") < 0)
                {
                    this.buttonItem87.Visible = false;
                }
                if (Utility.userRole.IndexOf("地下模式") < 0)
                {
                    this.buttonItem88.Visible = false;
                }
                if (Utility.userRole.IndexOf("行走模式") < 0)
                {
                    this.buttonItem27.Visible = false;
                }
                if (Utility.userRole.IndexOf("透明度设置") < 0)
                {
                    // initLayout still writes optiValue into this slider's Value after it has been
                    // hidden.
                    this.sliderGroundTransSet1.Visible = false;
                }
                if (Utility.userRole.IndexOf("快速定位") < 0)
                {
                    this.buttonItem91.Visible = false;
                }
                if (Utility.userRole.IndexOf("图层管理") < 0)
                {
                    this.buttonItem1.Visible = false;
                }
                if (Utility.userRole.IndexOf("图例管理") < 0)
                {
                    this.btnlegendSet.Visible = false;
                }
                if (Utility.userRole.IndexOf("全屏显示") < 0)
                {
                    this.buttonItem89.Visible = false;
                }
                if (Utility.userRole.IndexOf("导出图片") < 0)
                {
                    this.btnOutputJPG.Visible = false;
                }
            }
            // These three tabs have no child checks, so each is either kept whole or removed.
            if (Utility.userRole.IndexOf("一键审核") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem11);
            }
            if (Utility.userRole.IndexOf("红线审核") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem6);
            }
            if (Utility.userRole.IndexOf("双屏对比") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem9);
            }
            if (Utility.userRole.IndexOf("文档管理") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem4);
            }
            // The base-management tab. Only three of its buttons are gated individually, and any
            // other buttons on it stay visible whenever the tab is kept.
            if (Utility.userRole.IndexOf("基础管理") < 0)
            {
                ribbonControl1.Items.Remove(ribbonTabItem14);
            }
            else
            {
                // The ZTT*_2 buttons are the approval entries for thematic maps, printing and
                // copying.
                if (Utility.userRole.IndexOf("专题图审批") < 0)
                {
                    buttonItemZTT3_2.Visible = false;
                }
                if (Utility.userRole.IndexOf("打印审批") < 0)
                {
                    buttonItemZTT4_2.Visible = false;
                }
                if (Utility.userRole.IndexOf("拷贝审批") < 0)
                {
                    buttonItemZTT5_2.Visible = false;
                }
            }
            // Runs after all removals. If every tab has been taken out, the ribbon control itself
            // is hidden so an empty strip is not shown.
            if (ribbonControl1.Items.Count <= 0)
            {
                this.ribbonControl1.Visible = false;
            }
            #endregion

        }
        /// <summary>
        /// 初始化窗体布局
        /// </summary>
        private void initLayout()
        {
            // Reads only the primary screen's width. On a multi-monitor setup the form is sized
            // for that screen, whichever screen it actually opens on.
            int w = Screen.PrimaryScreen.Bounds.Width;//取得当前屏幕分辨率宽度            
            // The width is copied into a double so that the ratio below is computed in floating
            // point. With integer division, 1920 / 1440 would give 1 and nothing would widen.
            double wf = w;
            double wrate = 0;
            // Scaling only widens. At 1440 pixels or below, every control keeps its designed
            // width.
            if (w > 1440)
            {
                // Example: on a 2560-pixel screen the ratio is 2560 / 1440 ≈ 1.778. Each listed
                // control's current width is multiplied by it and cast to int, which truncates. A
                // 90-pixel button becomes (int)160.0 = 160, and a 100-pixel label becomes
                // (int)177.78 = 177.
                wrate = wf / 1440;
                // Each width is scaled from its current value, not a stored original. Running this
                // block a second time would compound the factor.
                this.buttonX1.Width = (int)(this.buttonX1.Width * wrate);
                this.buttonX2.Width = (int)(this.buttonX2.Width * wrate);
                this.buttonX4.Width = (int)(this.buttonX4.Width * wrate);
                this.buttonX5.Width = (int)(this.buttonX5.Width * wrate);
                this.buttonX6.Width = (int)(this.buttonX6.Width * wrate);
                this.buttonX7.Width = (int)(this.buttonX7.Width * wrate);
                this.buttonX8.Width = (int)(this.buttonX8.Width * wrate);
                this.buttonX9.Width = (int)(this.buttonX9.Width * wrate);
                this.buttonX12.Width = (int)(this.buttonX12.Width * wrate);
                this.buttonX14.Width = (int)(this.buttonX14.Width * wrate);
                this.buttonX15.Width = (int)(this.buttonX15.Width * wrate);
                this.buttonX16.Width = (int)(this.buttonX16.Width * wrate);
                this.buttonX17.Width = (int)(this.buttonX17.Width * wrate);
                // Only widths change. Heights, positions and font sizes stay as designed.
                this.labelX1.Width = (int)(this.labelX1.Width * wrate);
                this.labelX2.Width = (int)(this.labelX2.Width * wrate);
                this.labelX3.Width = (int)(this.labelX3.Width * wrate);
                this.labelX6.Width = (int)(this.labelX6.Width * wrate);
                this.labelX8.Width = (int)(this.labelX8.Width * wrate);
                this.labelX9.Width = (int)(this.labelX9.Width * wrate);
                this.labelX12.Width = (int)(this.labelX12.Width * wrate);
                this.labelX13.Width = (int)(this.labelX13.Width * wrate);
                this.labelX14.Width = (int)(this.labelX14.Width * wrate);
                this.labelX16.Width = (int)(this.labelX16.Width * wrate);
                this.labelX17.Width = (int)(this.labelX17.Width * wrate);
                this.labelX11.Width = (int)(this.labelX11.Width * wrate);
                this.labelX19.Width = (int)(this.labelX19.Width * wrate);
                this.labelX21.Width = (int)(this.labelX21.Width * wrate);
                this.labelX22.Width = (int)(this.labelX22.Width * wrate);
                this.labelX24.Width = (int)(this.labelX24.Width * wrate);
            }


            // The side bar starts hidden, with sideBarPanelItem3 set as its expanded panel.
            // Whether it is finally shown is decided further down from sideBarPanelItem4.
            sideBar1.Visible = false;
            sideBar1.ExpandedPanel = this.sideBarPanelItem3;
            // All five combo boxes are cleared before they are filled, so calling initLayout again
            // does not add duplicate layer names.
            comboBoxEx1.Items.Clear();
            comboBoxEx2.Items.Clear();
            comboBoxEx3.Items.Clear();
            comboBoxEx4.Items.Clear();
            comboBoxLayer.Items.Clear();
            // Every picker gets the same names, in the order of m_PipelineLayerNames. An index
            // chosen in any of them therefore points at the same position in that list. If the
            // list is empty, all five pickers are left empty.
            for (int i = 0; i < m_PipelineLayerNames.Count; i++)
            {
                comboBoxEx1.Items.Add(m_PipelineLayerNames[i]);
                comboBoxEx2.Items.Add(m_PipelineLayerNames[i]);
                comboBoxEx3.Items.Add(m_PipelineLayerNames[i]);
                comboBoxEx4.Items.Add(m_PipelineLayerNames[i]);
                comboBoxLayer.Items.Add(m_PipelineLayerNames[i]);
            }
            // Collapsing Panel2 gives the whole split container to Panel1 at startup.
            this.splitContainer1.Panel2Collapsed = true;

            // buttonItem87 starts as the checked option, as the current mode, even if MenuSet has
            // hidden it.
            this.buttonItem87.Checked = true;
            //主菜单选择
            this.ribbonTabItem1.Select();
            //编辑托管器
            this.sideBarPanelItem3.Visible = false;
            //图层树
            this.layerTree.Visible = false;
            // The layer tree and its container item are both hidden at startup.
            this.controlContainerItem3.Visible = false;
            //自制属性框
            if (sideBarPanelItem4.Visible)
            {
                // The side bar is shown only when sideBarPanelItem4 is visible, and its
                // controlContainerItem5 is shown with it.
                this.sideBar1.Visible = true;
                this.controlContainerItem5.Visible = true;
            }
            else
            {
                // Otherwise the side bar stays hidden, as it was set above.
                this.sideBar1.Visible = false;
            }
            // Repaints the form after the visibility and width changes and before the sliders are
            // set.
            this.Refresh();
            // All four sliders get the same optiValue, so they all start at one transparency
            // setting. That value must lie in each slider's allowed range.
            sliderGroundTransSet1.Value = optiValue; //获取透明度配置信息
            sliderItem1.Value = optiValue;
            sliderItem2.Value = optiValue;
            sliderItem3.Value = optiValue;
        }

    }
}
