/*
 * Counts, for each pipeline type, how many codes in the 对象名称 column of the 标识器 table belong to
 * that type, and shows the counts as a column chart. The constructor runs the count, so the
 * dictionary bsq is filled before the Load handler binds it to the chart. Type names come from
 * Utility.listPipelineType. The static pipeLists keeps them across instances, while typeLists is
 * rebuilt with zero counts on each construction. Errors in either step are caught and ignored,
 * which leaves an empty or partial chart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using System.Data.OracleClient;
using System.Windows.Forms.DataVisualization.Charting;


namespace Zallavo
{
    public partial class FrmBSQStatis : Office2007Form
    {
        /// <summary>
        /// Maps a type name to its code count. Only types with at least one matching code are
        /// added, so no zero bars are drawn.
        /// </summary>
        public Dictionary<string, int> bsq = new Dictionary<string, int>();
        private string[] codeStr = new string[50];
        private string[] nameStr = new string[30];
        private Chart chartStatis;
        /// <summary>
        /// Static, so names persist across instances. The existence check in BSQNumStatis keeps a
        /// name from being added twice.
        /// </summary>
        public static List<string> pipeLists = new List<string>();
        public static List<typeList> typeLists;
        private OracleConnection conn;
        private string connectString;

        /// <summary>
        /// Pairs a type name with a counter that is incremented in place while rows are read.
        /// </summary>
        public class typeList
        {
            public int num;
            public string type;
            public typeList(int _num, string _type)
            {
                num = _num;
                type = _type;
            }
        }
        public FrmBSQStatis()
        {
            InitializeComponent();
            BSQNumStatis();
        }

        private void BSQNumStatis()
        {
            bool isExist = false;
            int i;
            // Collects each distinct type name except "标识器" itself, in first-seen order.
            for (i = 0; i < Utility.listPipelineType.Count; i++)
            {
                for (int j = 0; j < pipeLists.Count; j++)
                {
                    if (pipeLists[j] == Utility.listPipelineType[i].type)
                    {
                        isExist = true;
                        break;
                    }
                }
                if (isExist == false && Utility.listPipelineType[i].type != "标识器")
                {
                    pipeLists.Add(Utility.listPipelineType[i].type);
                }
                isExist = false;
            }

            // One counter starting at zero for each name in pipeLists.
            typeLists = new List<typeList>();
            for (int ii = 0; ii < pipeLists.Count; ii++)
            {
                typeList tmp = new typeList(0, pipeLists[ii]);
                typeLists.Add(tmp);
            }
            try
            {
                conn = OledbHelper.sqlConnection();
                conn.Open();

                string sql = "select 对象名称 from 标识器";

                OracleCommand cmd = new OracleCommand(sql, conn);
                OracleDataReader sdr = cmd.ExecuteReader();
                bsq.Clear();
                while (sdr.Read())
                {
                    string codes = Convert.ToString(sdr["对象名称"]);
                    // A row may list several codes separated by commas. For example, "c1,c2" with
                    // both codes mapped to type X adds 2 to X.
                    codeStr = codes.Split(',');
                    for (int i3 = 0; i3 < codeStr.Length; i3++)
                    {
                        i = 0;
                        for (; i < Utility.listPipelineType.Count; i++)
                        {
                            // Only the first entry with a matching code counts. A code whose type
                            // is "标识器" finds no typeLists entry, and an unknown code is skipped.
                            if (Utility.listPipelineType[i].code == codeStr[i3])
                            {
                                for (int i2 = 0; i2 < typeLists.Count; i2++)
                                {
                                    if (Utility.listPipelineType[i].type == typeLists[i2].type)
                                    {
                                        typeLists[i2].num++;
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
                conn.Close();
                i = 0;
                for (; i < typeLists.Count; i++)
                {
                    if (typeLists[i].num > 0)
                        bsq.Add(typeLists[i].type, typeLists[i].num);
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void FrmBSQStatis_Load(object sender, EventArgs e)
        {
            try
            {
                chartStatis.Series.Add("标识器");
                chartStatis.ChartAreas["ChartArea1"].AxisX.Title = "标识器类型";
                chartStatis.ChartAreas["ChartArea1"].AxisY.Title = "标识器个数";
                // An interval of 1 gives every category its own axis label.
                chartStatis.ChartAreas["ChartArea1"].AxisX.Interval = 1;

                chartStatis.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column; // 设置图表类型

                chartStatis.Series[0]["DrawingStyle"] = "Cylinder";//设置柱体样式
                // Keys become the X categories and counts become the column heights.
                chartStatis.Series[0].Points.DataBindXY(bsq.Keys, bsq.Values);//绑定数据 
                for (int i = 0; i < bsq.Values.Count; i++)
                {
                    // Only nonzero heights are labelled. Since bsq holds only positive counts,
                    // every bar shows its value.
                    if (chartStatis.Series[0].Points[i].YValues[0].ToString().Trim() != "0")
                    {
                        chartStatis.Series[0].Points[i].Label = chartStatis.Series[0].Points[i].YValues[0].ToString();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
