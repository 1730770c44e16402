/*
 * Declares the main form's parameterless delegate type and a plain string record of layer name,
 * layer code, line length and hxName. The nested ShResultDisplay shows its result form, closes the
 * main form's wait form and checks a ribbon tab. It then clears the globe's current action,
 * collapses the second split panel, hides the table panel and both legends, and hides the layer
 * captioned 红线 if one exists.
 */
using System;
using System.Windows.Forms;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using GeoScene.Data;
using GeoScene.Data.Collections;
using GeoScene.Common.GPData.Geometry;
using DevComponents.DotNetBar;
using GeoScene.Globe;
using ZedGraph;
using Zallavo.Forms;
using System.Drawing.Drawing2D;
using System.Data.OracleClient;
using GeoScene.Production.Globe;
using Zallavo.HFS_Forms;

namespace Zallavo
{
    /// <summary>
    /// 主界面类
    /// </summary>
    public partial class MainFrm : DevComponents.DotNetBar.Office2007Form
    {
        #region 声明
        private delegate void LoadDataForGlobalControl();

        /// <summary>
        /// Each field is a string, including the line length, so any numeric use needs parsing.
        /// </summary>
        public struct LineStruct
        {
            /// <summary>
            /// 图层名
            /// </summary>
            public string layerName;
            /// <summary>
            /// 图层编码
            /// </summary>
            public string layerCode;
            /// <summary>
            /// 图层长度
            /// </summary>
            public string lineLength;
            public string hxName;
        }
        #endregion

        #region 显示结果窗体并隐藏相关面板与图层
        private sealed partial class ShResultDisplay
        {
            /// <summary>
            /// The first three steps run outside the try block, so an exception from them is not
            /// reported by the error box below.
            /// </summary>
            public void ShowResult(object sender, System.EventArgs e)
            {
                this.frmShResult.Show();
                this.mainFrm.frmWait.Close();
                this.mainFrm.ribbonTabItem11.Checked = true;
                try
                {
                    this.mainFrm.globeControl1.Globe.Action = EnumAction3D.ActionNull;
                    this.mainFrm.splitContainer1.Panel2Collapsed = true;

                    //设置表格面板及图例的可见性
                    this.mainFrm.panelOfTable.Visible = false;
                    this.mainFrm.legendSC.Visible = false;
                    this.mainFrm.legendSG.Visible = false;

                    // A missing 红线 layer is not an error; the method just skips hiding it.
                    GSOLayer layer = mainFrm.globeControl1.Globe.Layers.GetLayerByCaption("红线");
                    if (layer != null)
                    {
                        layer.Visible = false;
                    }
                }
                catch (Exception expt)
                {
                    // Any failure during the panel and layer changes is shown to the user with its
                    // full exception text instead of being thrown.
                    MessageBox.Show("系统运行错误:" + expt.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion
    }
}
