namespace Zallavo
{
    /// <summary>
    /// 入库参数: the target dataset and the field that names each feature, shared by the builders'
    /// parameter sets.
    /// </summary>
    public class BaseParam
    {
        public string layerName;
        public string uniqueIdFieldName;
    }
}
