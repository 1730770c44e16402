/*
 * Sends a backup request for the current database to a remote backup service and reports the
 * outcome on the form. The constructor fills the address, database and directory boxes from
 * Utility settings, using Utility.DBBackUp when no backup path is set. Clicking backup checks the
 * service address and directory, then creates a service proxy, subscribes to its completion event
 * and starts the asynchronous call. The completion handler re-enables the button and shows either
 * the error or the returned result.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Zallavo.BackUpDB;

namespace Zallavo
{
    /// <summary>
    /// 数据备份：由备份服务（Utility.backupurl 的 GSOBackOracle）把主数据库导出到服务器上的备份目录
    /// （Utility.backuppath，未设时 Utility.DBBackUp），完成后显示备份文件。
    /// </summary>
    public partial class FrmBACKORACLE : Office2007Form
    {
        private GSOBackOracle service;

        public FrmBACKORACLE()
        {
            InitializeComponent();
            txtUrl.Text = Utility.backupurl;
            txtDatabase.Text = Utility.dbdatabase;
            txtPath.Text = string.IsNullOrEmpty(Utility.backuppath) ? Utility.DBBackUp : Utility.backuppath;
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Utility.backupurl))
            {
                lblMessage.Text = "未设置备份服务地址";
                return;
            }
            if (txtPath.Text.Trim() == "")
            {
                lblMessage.Text = "请输入备份目录";
                return;
            }
            // A fresh proxy is built on every click, so each completion subscription belongs to
            // its own proxy.
            service = new GSOBackOracle(Utility.backupurl);
            service.BackOracleCompleted += service_BackOracleCompleted;
            btnBackup.Enabled = false;
            lblMessage.Text = "正在备份数据库 " + Utility.dbdatabase + "……";
            // The address and database come from Utility, not from txtUrl or txtDatabase, so only
            // the trimmed directory box affects the request.
            service.BackOracleAsync(Utility.userID, Utility.DBPassword, Utility.dbdatabase, txtPath.Text.Trim());
        }

        private void service_BackOracleCompleted(object sender, BackOracleCompletedEventArgs e)
        {
            // The reply can arrive after the form has closed, and returning here keeps it away
            // from disposed controls.
            if (IsDisposed) return;
            btnBackup.Enabled = true;
            if (e.Error != null)
            {
                lblMessage.Text = "备份失败：" + e.Error.Message;
                return;
            }
            lblMessage.Text = "备份完成：" + e.Result;
            lstBackups.Items.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + e.Result);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
