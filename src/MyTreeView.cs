/*
 * A TreeView that answers left-button double-click messages with a zero result instead of passing
 * them to the base control, so double-clicks never get default tree handling.
 */
using System;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// 屏蔽双击的树控件
    /// </summary>
    public class MyTreeView : TreeView
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_LBUTTONDBLCLK)
            {
                m.Result = IntPtr.Zero;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
