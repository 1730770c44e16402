using System;
using System.Text;
using System.Windows.Forms;

namespace Zallavo
{
    /// <summary>
    /// 文本日志: appends one line to log.txt beside the program, the file PatrolLog writes its
    /// errors to.
    /// </summary>
    public static class LogHelper
    {
        public static void Error(string message)
        {
            PatrolLog.PublishStream(Application.StartupPath + "/log.txt", new StringBuilder("\r\n" + DateTime.Now + " " + message + "\r\n"));
        }
    }
}
