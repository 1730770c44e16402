/*
 * Counts the features of a selected region by pipeline type and shows the counts as a column
 * chart. The constructor stores the region's feature list and the globe control. On Load,
 * FrmBSQDuoBianXingStatisFenLei first fills bsq1 from the first GSOFeatures in that list, and then
 * the Load handler binds bsq1 to the chart. The static pipeLists and typeLists are shared by every
 * instance: pipeLists keeps growing without duplicates, while typeLists is rebuilt on each
 * classification. Closing the form clears the globe's analysis and every feature in its memory
 * layer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    public class FrmBSQDuoBianXingStatis : Office2007Form
    {
        private GroupBox groupBox1;
        private Chart chart1;
        private IContainer components = null;

        /// <summary>
        /// The constructor replaces this with the caller's dictionary, and classification only
        /// scans its keys.
        /// </summary>
        Dictionary<String, Int32> bsq=new Dictionary<string, int>();
        /// <summary>
        /// Maps type to count and is filled by classification with positive counts only; it is the
        /// chart's only data source.
        /// </summary>
        Dictionary<String, Int32> bsq1 = new Dictionary<string, int>();
        //存放所有管线类型
        public static List<string> pipeLists = new List<string>();
        /// <summary>
        /// Rebuilt by every classification with one zero-count entry per pipeLists type.
        /// </summary>
        public static List<typeList> typeLists;
        //存放属性
        List<GSOFeatures> list = new List<GSOFeatures>();
        /// <summary>
        /// Each Split overwrites this array, so its initial length of 50 has no effect.
        /// </summary>
        string[] codeStr = new string[50];
        string[] nameStr = new string[30];
        //字符串 数量
        public class typeList
        {
            public int num;
            public string type;
            public typeList(Int32 _num, string _type)
            {
                num = _num;
                type = _type;
            }
        }

        //窗口实例
        static FrmBSQDuoBianXingStatis frm;

        //Globe控件变量
        GSOGlobeControl globeControl1;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="workWellLen"></param>
        public FrmBSQDuoBianXingStatis( Dictionary<string,int> workWellLen ,GSOGlobeControl glb, List<GSOFeatures> _list)
        {
            InitializeComponent();
            bsq = workWellLen;
            globeControl1 = glb;
            list = _list;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            this.groupBox1 = new GroupBox();
            this.chart1 = new Chart();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chart1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(592, 384);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "统计结果信息";
            // 
            // chart1
            // 
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.BackColor = Color.FromArgb(191, 219, 255);
            chartArea1.BackGradientStyle = GradientStyle.TopBottom;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Dock = DockStyle.Fill;
            this.chart1.Location = new Point(3, 17);
            this.chart1.Name = "chart1";
            this.chart1.Size = new Size(586, 364);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // FrmBSQDuoBianXingStatis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 384);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "FrmBSQDuoBianXingStatis";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "多边形区域统计";
            this.FormClosing += new FormClosingEventHandler(this.FrmBSQDuoBianXingStatis_FormClosing);
            this.Load += new EventHandler(this.FrmBSQDuoBianXingStatis_Load);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmBSQDuoBianXingStatis_Load(object sender, EventArgs e)
        {
            // Classification must run first because the binding below reads bsq1.
            FrmBSQDuoBianXingStatisFenLei();
            try
            {
                //添加标识器列
                chart1.Series.Add("标识器");
                chart1.ChartAreas["ChartArea1"].AxisX.Title = "标识器类型";
                chart1.ChartAreas["ChartArea1"].AxisY.Title = "标识器数量";
                chart1.ChartAreas["ChartArea1"].AxisX.Interval = 1;
                chart1.Series["标识器"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                chart1.Series["标识器"]["DrawingStyle"] = "Cylinder";
                // When bsq1 is empty the form closes from inside Load, after the message.
                chart1.Series["标识器"].Points.DataBindXY(bsq1.Keys, bsq1.Values);
                if (bsq1.Values.Count == 0)
                {
                    MessageBox.Show("该区域没有标识器信息", "提示");
                    this.Close();
                    return;
                }
                for (int i = 0; i < bsq1.Values.Count; i++)
                {
                    // bsq1 holds only counts above zero, so in practice every bar gets a label.
                    if (chart1.Series["标识器"].Points[i].YValues[0].ToString() != "0")
                    {
                        // Series[0] is the "标识器" series, because it is the only series added.
                        chart1.Series["标识器"].Points[i].Label = chart1.Series[0].Points[i].YValues[0].ToString();
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Removes the globe's analysis display and memory-layer features so they don't stay
        /// visible after the statistics window closes.
        /// </summary>
        private void FrmBSQDuoBianXingStatis_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
            //取消选择要素
            globeControl1.Globe.ClearAnalysis();
            globeControl1.Globe.MemoryLayer.RemoveAllFeature();
        }

        private void FrmBSQDuoBianXingStatisFenLei()
        {
            try
            {
                bool isExist = false;
                // pipeLists is static, so the duplicate check keeps repeated openings from adding
                // a type twice; the "标识器" type is skipped and its codes are never counted.
                for (int i = 0; i < Utility.listPipelineType.Count; i++)
                {
                    for (int j = 0; j < pipeLists.Count; j++)
                    {
                        if (pipeLists[j] == Utility.listPipelineType[i].type)
                        {
                            isExist = true;
                            break;
                        }
                    }
                    if (!isExist && Utility.listPipelineType[i].type != "标识器")
                    {
                        pipeLists.Add(Utility.listPipelineType[i].type);
                    }
                    // The flag must be reset for each outer type, or later new types would never
                    // be added.
                    isExist = false;
                }
                typeLists = new List<typeList>();
                typeList typeList;
                for (int k = 0; k < pipeLists.Count; k++)
                {
                    typeList = new typeList(0, pipeLists[k]);
                    typeLists.Add(typeList);
                }

                // Only the first feature set is counted. An empty list throws here, the catch
                // swallows it, and bsq1 stays empty, so Load shows the no-information message.
                GSOFeatures features = list[0];
                string itemKey = "标识器";
                foreach (var item in bsq.Keys)
                {
                    if (item.StartsWith(itemKey))
                    {
                        itemKey = item;
                        break;
                    }
                }
                if (features.Length > 0)
                {
                    for (int i = 0; i < features.Length; i++)
                    {
                        // Example: "A,B", where codes A and B both map to type X, adds 2 to X.
                        // Codes with no matching entry are ignored. An exception on any feature
                        // loses the whole count, because bsq1 is filled only afterwards.
                        string str = features[i].GetValue("对象名称").ToString();
                        codeStr = str.Split(',');
                        for (int a = 0; a < codeStr.Length; a++)
                        {
                            for (int j = 0; j < Utility.listPipelineType.Count; j++)
                            {
                                // Stops at the first entry whose code matches, so each code adds
                                // at most one count.
                                if (Utility.listPipelineType[j].code == codeStr[a])
                                {
                                    for (int k = 0; k < typeLists.Count; k++)
                                    {
                                        if (Utility.listPipelineType[j].type == typeLists[k].type)
                                        {
                                            typeLists[k].num++;
                                            break;
                                        }
                                    }
                                    break;
                                }

                            }
                        }
                    }
                }
                // Zero counts are dropped, and pipeLists holds each type only once, so Add never
                // meets a duplicate key.
                for (int i = 0; i < typeLists.Count; i++)
                {
                    if (typeLists[i].num > 0)
                        bsq1.Add(typeLists[i].type, typeLists[i].num);
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
