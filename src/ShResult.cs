/*
 * Pairs a feature name with a problem text; both public fields are set only by the constructor,
 * unchecked.
 */
namespace Zallavo
{
    /// <summary>
    /// 一键审核的一个问题：审核图层中管线的编号（要素名称）和问题说明，由模拟设计修改列出
    /// </summary>
    public class ShResult
    {
        public string layerid;
        public string question;

        public ShResult(string _layerid, string _question)
        {
            layerid = _layerid;
            question = _question;
        }
    }
}
