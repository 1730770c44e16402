/*
 * Holds one row of a feature statistic: a label, the attribute value that defines the group, how
 * many features fell into it and their summed length or area.
 */
namespace Zallavo
{
    /// <summary>
    /// 要素统计功能中进行要素归类的统计结果类
    /// </summary>
    class FeaturesClassfyResult
    {
        /// <summary>
        /// 图层名称，作统计用
        /// </summary>
        public string layerName;
        /// <summary>
        /// 归类的属性值
        /// </summary>
        public string groupFieldValue;
        /// <summary>
        /// 总数
        /// </summary>
        public int ncount;
        /// <summary>
        /// 长度或者面积的统计
        /// </summary>
        public double sum;

        public FeaturesClassfyResult(string layerName, string groupFieldValue, int ncount, double sum)
        {
            this.layerName = layerName;
            this.groupFieldValue = groupFieldValue;
            this.ncount = ncount;
            this.sum = sum;
        }
        /// <summary>
        /// The parameterless form lets callers set the public fields one by one, as the statistics
        /// service does.
        /// </summary>
        public FeaturesClassfyResult() { }
    }
}
