/*
 * Shows a single-instance window with a cylinder column chart of pipeline length per pipeline
 * type, and lets a click on a column list that type's features in a grid owned by the calling
 * window. ShowForm creates the one instance and hands it the length dictionary, a list of feature
 * sets kept in step with it, and the caller's grid, status labels, globe control and result panel.
 * Load binds the dictionary to the chart. A click maps the column index back to its feature set
 * and layer, queries the layer's table for those features by 编号 and writes the result into the
 * caller's controls. Closing clears the static instance and resets the caller's grid, panel,
 * highlights and memory layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using GeoScene.Data;
using GeoScene.Geometry;
using GeoScene.Globe;
using DevComponents.DotNetBar;

namespace Zallavo
{
    public class FrmAllPipelineStatis : Office2007Form
    {
        #region Private Variables
        private DataGridView dataGridViewX1;
        private ToolStripStatusLabel toolStripNumbers;
        private GSOGlobeControl globeControl1;
        private ToolStripStatusLabel toolStripFeatureLength;
        private PanelEx panel;
        /// <summary>
        /// Keys are pipeline type names that Load expects to contain 管线, and values are their
        /// lengths in metres; the dictionary's enumeration order sets the column order on the
        /// chart.
        /// </summary>
        Dictionary<string, double> pipelineLengthAndType = new Dictionary<string, double>();
        /// <summary>
        /// Feature sets in step with the dictionary's entries: the click handler reads list[i] for
        /// the i-th column, so both collections must have the same order and count.
        /// </summary>
        List<GSOFeatures> list = new List<GSOFeatures>();
        /// <summary>
        /// 0 titles the window as a distance statistic and any other value as a spatial query; only
        /// the title depends on it.
        /// </summary>
        private int type;
        /// <summary>
        /// The one open instance: ShowForm reuses it while it is non-null, and FormClosing sets it
        /// back to null.
        /// </summary>
        private static FrmAllPipelineStatis frm;
        private System.ComponentModel.IContainer components = null;
        private Chart chartAllAreaPipeline;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 导出统计专题图ToolStripMenuItem;
        #endregion

        /// <summary>
        /// When a window is already open, the new arguments are ignored and the window is only
        /// restored if it is minimized, so its chart keeps the data it was created with. A new
        /// window is owned by the globe control's parent.
        /// </summary>
        public static void ShowForm(int _type,Dictionary<string, double> pipeLen, List<GSOFeatures> _list, DataGridView dataGridViewX11, ToolStripStatusLabel toolStripNumbers1, ToolStripStatusLabel toolStripFeatureLength1, GSOGlobeControl ctl, PanelEx p)
        {
            if (frm == null)
            {
                frm = new FrmAllPipelineStatis(_type ,pipeLen, _list, dataGridViewX11, toolStripNumbers1, toolStripFeatureLength1, ctl, p);
                frm.Show(ctl.Parent);
            }
            else
                if (frm.WindowState == FormWindowState.Minimized)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
        }
        /// <summary>
        /// Only stores the references; the grid, labels, panel and globe control stay owned by the
        /// caller and are written to by the click and closing handlers.
        /// </summary>
        public FrmAllPipelineStatis(int _type,Dictionary<string, double> pipeLen, List<GSOFeatures> _list, DataGridView dataGridViewX11, ToolStripStatusLabel toolStripNumbers1, ToolStripStatusLabel toolStripFeatureLength1, GSOGlobeControl ctl, PanelEx p)
        {
            InitializeComponent();
            this.type = _type;
            this.pipelineLengthAndType = pipeLen;
            this.list = _list;
            this.dataGridViewX1 = dataGridViewX11;
            this.toolStripNumbers = toolStripNumbers1;
            this.toolStripFeatureLength = toolStripFeatureLength1;
            this.globeControl1 = ctl;
            this.panel = p;
        }
     
        /// <summary>
        /// Any exception ends the remaining setup through the empty catch below, leaving the chart
        /// as far as it got.
        /// </summary>
        private void FrmAllPipelineStatis_Load(object sender, EventArgs e)
        {
            try
            {
                if (type == 0)
                {
                    this.Text = "管线距离统计";
                }
                else
                {
                    this.Text = "空间查询";
                }
                // The designer creates no series, so this is the only one and Series[0] below
                // refers to the same series.
                chartAllAreaPipeline.Series.Add("管线");
                chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisX.Title = "管线类型";
                chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisY.Title = "管线长度(米)";
                chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisX.Interval = 1d;
                LabelStyle labelStyle = new LabelStyle();
                labelStyle.Angle = -45;
                labelStyle.Enabled = true;
                chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisX.LabelStyle = labelStyle;
                chartAllAreaPipeline.Series["管线"].ChartType = SeriesChartType.Column;  //绘制样式柱状图
                chartAllAreaPipeline.Series["管线"]["DrawingStyle"] = "Cylinder";
                // Binds keys to X and values to Y in dictionary order, so point i matches entry i
                // and also list[i].
                chartAllAreaPipeline.Series["管线"].Points.DataBindXY(pipelineLengthAndType.Keys, pipelineLengthAndType.Values);
                for (int i = 0; i < pipelineLengthAndType.Values.Count; i++)
                {
                    // Zero-length types still get a column but no value label; the test compares
                    // the string form, so only a value printing exactly as 0 is skipped.
                    if (chartAllAreaPipeline.Series["管线"].Points[i].YValues[0].ToString() != "0")
                    {
                        chartAllAreaPipeline.Series["管线"].Points[i].Label = chartAllAreaPipeline.Series[0].Points[i].YValues[0].ToString();
                    }
                    string str = chartAllAreaPipeline.Series["管线"].Points[i].AxisLabel;//改变标签
                    // Keeps the text before the first 管线, so a key X管线Y is labelled X. For a key
                    // without 管线, IndexOf returns -1 and Substring throws, and the catch then ends
                    // labelling for that point and every later one.
                    chartAllAreaPipeline.Series["管线"].Points[i].AxisLabel = str.Substring(0, str.IndexOf("管线"));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// A hit on a data point gives a non-negative PointIndex; clicks on the axes or on empty
        /// space give -1 and do nothing.
        /// </summary>
        private void chartAllAreaPipeline_MouseClick(object sender, MouseEventArgs e)
        {
            HitTestResult result = chartAllAreaPipeline.HitTest(e.X, e.Y, true);
            int _iIndex = result.PointIndex;
            if (_iIndex >= 0)
            {
                GSOFeatures _currentFeatures = list[_iIndex];
                string strSql = "";
                string strKey = chartAllAreaPipeline.Series["管线"].Points[_iIndex].AxisLabel;
                
                // The axis label was shortened in Load, so the full key is recovered as the first
                // key that starts with it; with keys X管线 and XY管线, label X matches whichever comes
                // first. If no key matches, strKey stays the short label.
                foreach (string item in this.pipelineLengthAndType.Keys)
                {
                    if (item.StartsWith(strKey))
                    {
                        strKey = item;
                        break;
                    }
                }

                MainFrm.m_CurrentQueryLayer = strKey;

                // The full key is used as a layer caption; if no such layer exists the click stops
                // here, with m_CurrentQueryLayer already changed.
                GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(strKey);
                if (layer == null) return;
                if(_currentFeatures.Length>0)
                {
                   // Builds the query from the field list that GetpipeLineFields gives for this
                   // caption and the layer's Name as the table. Each feature adds an 编号 condition
                   // joined with or, with single quotes doubled inside the value.
                   strSql = "select " + GetpipeLineFields.GetFields(strKey, globeControl1) + " from " + layer.Name;

                    strSql = strSql + " where ";
                    for (int i = 0; i < _currentFeatures.Length; i++)
                    {
                        if (i == 0)
                        {   //应判断存在再添加
                            if (_currentFeatures[i].GetFieldDefn("编号") != null)
                            {
                                strSql = strSql + " 编号='" + _currentFeatures[i].GetValue("编号").ToString().Replace("'", "''") + "'";                               
                            }
                        }
                        else
                        {
                            if (_currentFeatures[i].GetFieldDefn("编号") != null)
                            {
                                strSql = strSql + " or 编号 = '" + _currentFeatures[i].GetValue("编号").ToString().Replace("'", "''") + "'";                               
                            }
                        }
                    }
                    // The grid and labels change only when rows come back; a null or empty result
                    // leaves the previous contents shown.
                    DataTable dt = OledbHelper.QueryTable(strSql);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        dataGridViewX1.DataSource = dt;
                        panel.Visible = true;
                        toolStripNumbers.Text = MainFrm.m_CurrentQueryLayer;
                        // The length is the chart value of the clicked column in two decimals,
                        // e.g. 1234.5 shows as 1234.50, and is not a sum over the returned rows.
                        toolStripFeatureLength.Text = "共有：" + Convert.ToString(dt.Rows.Count) + "条记录 管线里程：" + chartAllAreaPipeline.Series["管线"].Points[_iIndex].YValues[0].ToString("0.00") + " 米";
                    }
                }
                
            }
        }

        /// <summary>
        /// Shows a hand cursor only over data points, the same hits that MouseClick reacts to.
        /// </summary>
        private void chartAllAreaPipeline_MouseMove(object sender, MouseEventArgs e)
        {
            HitTestResult result = chartAllAreaPipeline.HitTest(e.X, e.Y, true);
            if (result.PointIndex >=0)
            {
                this.Cursor = Cursors.Hand; 
            }
            else 
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clearing frm first lets the next ShowForm build a fresh window. Every feature in every
        /// feature layer is then unhighlighted, not only this chart's, and the caller's grid, panel
        /// and memory layer are reset.
        /// </summary>
        private void FrmAllPipelineStatis_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
           globeControl1.Globe.ClearAnalysis(); 
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers[i]; 
                if (layer is GSOFeatureLayer)
                {
                    GSOFeatures features = layer.GetAllFeatures();
                    for (int j = 0; j < features.Length; j++)
                    {
                        GSOFeature feature = features[j];
                        feature.HighLight = false; 
                    }
                }
            }
           dataGridViewX1.DataSource = null;
           dataGridViewX1.Refresh();
            panel.Visible =false;
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
        }

        /// <summary>
        /// Opens the title form in mode S with this window's chart.
        /// </summary>
        private void 导出统计专题图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zallavo.PATM_Forms.F_PATMTitle F_PATMTitle = new Zallavo.PATM_Forms.F_PATMTitle("S", this.chartAllAreaPipeline);
            F_PATMTitle.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Defines the chart area named ChartArea1, which Load looks up by name, and the context
        /// menu whose single item opens the export.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.chartAllAreaPipeline = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导出统计专题图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.chartAllAreaPipeline)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartAllAreaPipeline
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            chartArea1.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            chartArea1.Name = "ChartArea1";
            this.chartAllAreaPipeline.ChartAreas.Add(chartArea1);
            this.chartAllAreaPipeline.ContextMenuStrip = this.contextMenuStrip1;
            this.chartAllAreaPipeline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartAllAreaPipeline.Location = new System.Drawing.Point(0, 0);
            this.chartAllAreaPipeline.Margin = new System.Windows.Forms.Padding(4);
            this.chartAllAreaPipeline.Name = "chartAllAreaPipeline";
            this.chartAllAreaPipeline.Size = new System.Drawing.Size(729, 479);
            this.chartAllAreaPipeline.TabIndex = 1;
            this.chartAllAreaPipeline.Text = "chart1";
            this.chartAllAreaPipeline.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartAllAreaPipeline_MouseClick);
            this.chartAllAreaPipeline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartAllAreaPipeline_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出统计专题图ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 28);
            // 
            // 导出统计专题图ToolStripMenuItem
            // 
            this.导出统计专题图ToolStripMenuItem.Name = "导出统计专题图ToolStripMenuItem";
            this.导出统计专题图ToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.导出统计专题图ToolStripMenuItem.Text = "导出统计专题图";
            this.导出统计专题图ToolStripMenuItem.Click += new System.EventHandler(this.导出统计专题图ToolStripMenuItem_Click);
            // 
            // FrmAllPipelineStatis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 479);
            this.Controls.Add(this.chartAllAreaPipeline);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmAllPipelineStatis";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "空间查询";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAllPipelineStatis_FormClosing);
            this.Load += new System.EventHandler(this.FrmAllPipelineStatis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartAllAreaPipeline)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
