using System.Drawing;

namespace Zallavo
{
    /// <summary>
    /// 管线入库参数 (LineBuilder): field names of the source file and the pipe look. channelHeight ""
    /// builds round pipes; otherwise channelWidth/channelHeight name the section fields (mm).
    /// </summary>
    public class LineParam : BaseParam
    {
        public string diameterFieldName;
        public string channelWidth = "";
        public string channelHeight = "";
        public string startDepthFieldName;
        public string endDepthFieldName;
        public int transparency = 255;
        public Color lineColor = Color.Blue;
        public int sliceNum = 16;
        public double cornerSliceAngle = 10;
        public bool isRevert;
        public int relativeMode;
    }
}
