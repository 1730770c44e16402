/*
 * Draws a column chart of pipeline lengths per pipeline type from a dictionary handed to the
 * constructor. The constructor keeps the dictionary, and the Load handler styles the chart and
 * binds its keys as X labels and its values as column heights.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Windows.Forms.DataVisualization.Charting;
namespace Zallavo
{
    public partial class FrmFWPipeLineStatis : Office2007Form
    {
        Dictionary<string, double> pipelineLengthAndType = new Dictionary<string, double>();

        /// <summary>
        /// The caller's dictionary must be filled before the form loads, because it is only read in
        /// the Load handler.
        /// </summary>
        public FrmFWPipeLineStatis(Dictionary<string, double> pipeLen)
        {
            InitializeComponent();
            pipelineLengthAndType = pipeLen;
        }

        /// <summary>
        /// The names "ChartArea1" and "管线" must match those given in InitializeComponent. For a
        /// dictionary holding one type with 120.5, the chart shows one cylinder column labelled
        /// 120.5.
        /// </summary>
        private void FrmFWPipeLineStatis_Load(object sender, EventArgs e)
        { 
            try
            { 
                    //设置X轴标题
                    chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisX.Title = "管线类型";
                    //设置X轴单位间距为1
                    chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisX.Interval = 1;
                    //设置Y轴标题
                    chartAllAreaPipeline.ChartAreas["ChartArea1"].AxisY.Title = "管线长度(米)";
                    //定义存储和显示点的类型
                    chartAllAreaPipeline.Series["管线"].ChartType = SeriesChartType.Column;
                    //设置线条样式
                    chartAllAreaPipeline.Series["管线"]["DrawingStyle"] = "Cylinder";
                    //设置chart的Y轴显示数值
                    chartAllAreaPipeline.Series["管线"].IsValueShownAsLabel = true;           
                    //把dictionary中的数据加入到chart的Y数据集合中
                    chartAllAreaPipeline.Series["管线"].Points.DataBindXY(pipelineLengthAndType.Keys, pipelineLengthAndType.Values); 
            }
            catch (System.Exception)
            {

            }
        }
    }
}
