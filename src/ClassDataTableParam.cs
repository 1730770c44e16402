/*
 * Holds one clearance-shortfall record as six public string fields, so numbers are formatted
 * before they are stored.
 */
namespace Zallavo
{
    /// <summary>
    /// 一键审核的一条净距不足记录：被审核管线（图层、名称）、与之比较的管线（图层、名称）、实测净距和规范净距（米，两位小数）
    /// </summary>
    public class ClassDataTableParam
    {
        public string selectedFeatureCaption;
        public string selectedFeatureName;
        public string targetFeatureCaption;
        public string targetFeatureName;
        public string resultDis;
        public string dis;
    }
}
