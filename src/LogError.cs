using System;

namespace Zallavo
{
    /// <summary>
    /// 错误日志: the error and alarm logs that PatrolLog writes (log.txt and 日志管理, alarmlog.txt).
    /// </summary>
    public static class LogError
    {
        public static void PublishError(Exception e)
        {
            PatrolLog.PublishError(e);
        }

        public static void PublishAlarmMessage(string sensorType, string eqtId, string alarmValue, string collectTime)
        {
            PatrolLog.PublishAlarmMessage(sensorType, eqtId, alarmValue, collectTime);
        }
    }
}
