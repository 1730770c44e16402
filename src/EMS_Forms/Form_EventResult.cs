/*
 * Edits the RESULT text of the one ACCIDENT row whose DBID is eventId. The constructor takes that
 * id and the current text. Saving rejects empty or whitespace-only input and writes the trimmed
 * text through a parameterised update. It then raises refresh, sets DialogResult.OK and closes. If
 * the update fails, the error is shown and the dialog stays open; Cancel closes without writing.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Zallavo.EMS_Forms
{
    /// <summary>
    /// 事件处理结果：写 ACCIDENT.RESULT（非空即为已处理），保存后触发 refresh 并关闭。
    /// </summary>
    public partial class Form_EventResult : Office2007Form
    {
        public delegate void Handle();
        public event Handle refresh;
        private int eventId;

        public Form_EventResult(int eventId, string currentResult)
        {
            InitializeComponent();
            this.eventId = eventId;
            Text = "事件处理结果 - " + eventId;
            txt_result.Text = currentResult;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            bool ok = txt_result.Text.Trim() != "";
            // Passing an empty string on valid input clears a warning left from an earlier failed
            // attempt.
            errorProvider1.SetError(txt_result, ok ? "" : "请填写处理结果");
            if (!ok)
                return;
            try
            {
                OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, "update ACCIDENT set RESULT=:result where DBID=:id",
                    new OracleParameter("result", txt_result.Text.Trim()), new OracleParameter("id", eventId));
            }
            catch (Exception ex)
            {
                MessageBox.Show("处理结果保存失败:" + ex.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Subscribers are told only after the update has succeeded, and the event is skipped
            // when nobody has subscribed.
            if (refresh != null)
                refresh();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
