/*
 * Opens the shared application list in read-only reviewed mode, without the review buttons.
 */
namespace Zallavo
{
    /// <summary>
    /// 已审核申请：一类（专题图/打印/拷贝）已通过或未通过的申请，及审核人和审核时间（FrmAPPFORASK 的只读列表）。
    /// </summary>
    public class FrmAPPregion : FrmAPPFORASK
    {
        public FrmAPPregion(string title)
            : base(title, true)
        {
        }
    }
}
