namespace Zallavo
{
    /// <summary>
    /// 管点入库参数 (PointBuilder): field names of the source file, and the height above ground of
    /// attached structures.
    /// </summary>
    public class PointParam : BaseParam
    {
        public string z;
        public string altitudeFieldName;
        public string wellDepthFiledName;
        public string attachNameFieldName;
        public string pointEncodingFieldName;
        public double upGround;
    }
}
