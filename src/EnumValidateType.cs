namespace Zallavo
{
    /// <summary>
    /// Each kind has an explicit value from 0 to 6, so integer conversions stay fixed if members
    /// move.
    /// </summary>
    public enum EnumValidateType
    {
        /// <summary>
        /// 压力管线
        /// </summary>
        PipeLinePress=0,
        /// <summary>
        /// 无压管线
        /// </summary>
        PipeLineNoPress=1,
        /// <summary>
        /// 防护沟
        /// </summary>
        FangGou=2,
        /// <summary>
        /// 附属物
        /// </summary>
        Attach=3,
        /// <summary>
        /// 体征
        /// </summary>
        Charac=4,
        /// <summary>
        /// 标识器
        /// </summary>
        Marker=5,
        /// <summary>
        /// 阀门
        /// </summary>
        Valve=6
    }

}
