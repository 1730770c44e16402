using System;
using System.Data;
using System.Data.OracleClient;

namespace Zallavo
{
    /// <summary>
    /// 操作日志: one raldeza_loginfo row per command, with LOGOPER pointing at the command's
    /// raldeza_funclist row (added the first time the command is used), as FrmLogOper reads them.
    /// </summary>
    public static class LogManager
    {
        public static void saveLog(string user, string operation)
        {
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into raldeza_funclist(\"OPERNAME\") select :opername from dual where not exists (select 1 from raldeza_funclist where \"OPERNAME\"=:opername)",
                    new OracleParameter("opername", operation));
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text,
                    "insert into raldeza_loginfo(\"LOGDATE\",\"LOGUSERNAME\",\"LOGOPER\") select sysdate,:username,\"OPERID\" from raldeza_funclist where \"OPERNAME\"=:opername",
                    new OracleParameter("username", user), new OracleParameter("opername", operation));
            }
            catch (Exception ex)
            {
                // A lost log row must not stop the command that is being logged.
                try { LogHelper.Error("操作日志写入失败:" + ex.Message); } catch (Exception) { }
            }
        }
    }
}
