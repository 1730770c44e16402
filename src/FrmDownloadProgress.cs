/*
 * Downloads a file from a URL passed to the constructor into the fixed folder C:\ZallaVo, showing
 * progress, then removes an installed product and runs the downloaded file. Loading the form
 * starts an asynchronous WebClient download. The progress handler updates the bar and label. The
 * completion handler either deletes the partial file on error or cancel, or calls unstall and then
 * launches the file. unstall finds an MSI product code in the registry Uninstall key and runs
 * msiexec on it. The static localPath carries the target file path from updateVersion to the
 * completion handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Net;
using DevComponents.DotNetBar;
using Microsoft.Win32;

namespace Zallavo
{
    public class FrmDownloadProgress : Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        public DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        public DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.LabelX labelX2;
        private string programUrl = "";
        /// <summary>
        /// Static, so it is shared by every instance of this form. It is written by updateVersion
        /// and read by the completion handler.
        /// </summary>
        private static string localPath = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // progressBarX1
            // 
            // 
            // 
            // 
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarX1.Location = new System.Drawing.Point(0, 107);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(385, 23);
            this.progressBarX1.TabIndex = 0;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(120, 64);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(166, 23);
            this.labelX1.TabIndex = 1;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(100, 39);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(177, 23);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "太湖新城智慧管网规划分析系统";
            // 
            // FrmDownloadProgress
            // 
            this.ClientSize = new System.Drawing.Size(385, 130);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.progressBarX1);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.Name = "FrmDownloadProgress";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "正在下载...";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDownloadProgress_FormClosing);
            this.Load += new System.EventHandler(this.FrmDownloadProgress_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only stores the URL; nothing is downloaded until the Load event runs.
        /// </summary>
        public FrmDownloadProgress(string url)
        {
            InitializeComponent();
            programUrl = url;
        }

       

        private void FrmDownloadProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
          
        }

        private void FrmDownloadProgress_Load(object sender, EventArgs e)
        {
            updateVersion(programUrl);
        }
        private void updateVersion(string programUrl)
        {

            try
            {

                string clientDir = @"C:\ZallaVo";
                if (!File.Exists(clientDir))
                {
                    Directory.CreateDirectory(clientDir);
                }
                // The local name is the URL's last path segment, so a URL ending in /setup.exe
                // gives C:\ZallaVo\setup.exe.
                localPath = clientDir + "\\" + Path.GetFileName(programUrl);
                // Removes any earlier copy with the same name before the new download writes to
                // that path.
                delOldVersion(localPath);
                WebClient wc = new WebClient( );
                wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(myWebClient_DownloadProgressChanged);
                wc.DownloadFileCompleted += new AsyncCompletedEventHandler(myWebClient_DownloadFileCompleted);
                
                // DownloadFileAsync returns at once, so the catch below only sees errors raised
                // before the transfer starts, such as a malformed Uri. Transfer failures arrive in
                // the completion handler instead.
                wc.DownloadFileAsync(new Uri(programUrl), localPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
               

            }
        }
        private void createFolder(string folerName)
        {
            if (!Directory.Exists(folerName))
            {
                //如果不存在则创建  
                Directory.CreateDirectory(folerName);
            }
        }
        private void delOldVersion(string fileName)
        {
          
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }
        void myWebClient_DownloadFileCompleted(Object sender, AsyncCompletedEventArgs e)
        {
            // Nothing is installed on cancel or error, and the partial file is removed. A cancel
            // shows no message.
            if (e.Cancelled || e.Error != null)
            {
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                }
                delOldVersion(localPath);
                return;
            }
            // The old product is uninstalled before the new file is launched. Both calls block
            // through WaitForExit.
            unstall();
            if (File.Exists(localPath))
            {
                System.Diagnostics.Process.Start(localPath).WaitForExit();
            }
            
        }

        void myWebClient_DownloadProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {
            float progress = 0;
            try
            {
                progressBarX1.Maximum = 100;
                // Clamps the reported percentage into the bar's 0 to 100 range.
                progressBarX1.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
                progress = ((float)e.BytesReceived / (float)e.TotalBytesToReceive) * 100;
            }
            catch
            {
                throw;
            }

            // Dividing by 1048576 turns bytes into megabytes, so 5242880 bytes shows as 5.0M.
            double totalLength = e.TotalBytesToReceive/1048576.00;
            double CurrentFileLenth =(double) e.BytesReceived /1048576.00;
            labelX1.Text = "已下载"+ e.ProgressPercentage  +"%(" + Math.Round(CurrentFileLenth, 1) + "M/" + Math.Round(totalLength, 1) + "M)";

            if (progress == 100)
            {
            }
        }
        private void unstall()
        {
            try
            {
                // An empty code means no matching installed product, so msiexec is not run.
                string pCode = getProductCode("Zallavo");
                
                if (pCode == "") return;
                // The /x switch uninstalls the product whose code is given in braces, and /qr uses
                // reduced UI.
                string para = @"/x {" + getProductCode("Zallavo") + "} /qr";
                string path = System.Environment.SystemDirectory;
                Process.Start(path + "\\msiexec.exe ", para).WaitForExit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("旧版本卸载失败！" + ex.Message);

            }
        }

        /// <summary>
        /// Scans each subkey of HKLM's Uninstall key and stops at the first whose DisplayName
        /// equals programName exactly. It returns the text between the first pair of braces in that
        /// subkey's UninstallString, or "" if nothing matches.
        /// </summary>
        private string getProductCode(string programName)
        {
            string strKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            string productCode = "";
            RegistryKey rlmKey = Registry.LocalMachine;
            RegistryKey rl = rlmKey.OpenSubKey(strKey, false);
            string[] keyArray = rl.GetSubKeyNames();

            foreach (string s in keyArray)
            {
                RegistryKey skey = rl.OpenSubKey(s);
                // A subkey without DisplayName or UninstallString throws when ToString is called
                // on the null value. The empty catch skips that subkey and moves to the next.
                try
                {
                    string ss = skey.GetValue("DisplayName").ToString();
                    if (ss == programName)
                    {
                        string str = skey.GetValue("UninstallString").ToString();
                        //ss正确 str格式：msiexec.exe /i {3F324177-E111-40EB-A53B-F8598513D00E}
                        string[] tar = str.Split(new Char[] { '{', '}' });
                        // Splitting "msiexec.exe /i {ABC}" on the brace characters gives
                        // "msiexec.exe /i ", "ABC" and "", so element 1 is the code.
                        productCode = tar[1];
                        return productCode;
                    }

                }
                catch { }
            }
            return productCode;
        }
     
    }
}
