/*
 * Shows a fixed marquee progress box with no close button, whose label text comes from the
 * constructor.
 */
using DevComponents.DotNetBar;

namespace Zallavo
{
    /// <summary>
    /// 等待提示：一键审核进行时显示，审核结果窗口打开时关闭（FrmShResult）
    /// </summary>
    public partial class FrmWait : Office2007Form
    {
        public FrmWait(string text)
        {
            InitializeComponent();
            labelX1.Text = text;
        }
    }
}
