/*
 * Startup compares the assembly version with a versioncode element in a remote config, whose
 * location comes from Config.xml. It may then run an updater, and otherwise shows the login and
 * then the main form. getProgramUrl and getVersionCode each scan an XML file for the first element
 * with a given name and return its text. On a read failure the first returns an empty string and
 * the second returns the local version, so an unreachable config never triggers the update prompt.
 * When the user accepts the update, remoteUpDate stages the updater in a temp folder before it is
 * started.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Zallavo
{
    static class Program
    {
        /// <summary>
        /// Staging folder under the user's temp path, shared by Main and remoteUpDate.
        /// </summary>
        static private string ent = Path.Combine(Path.GetTempPath(), "ZallaVo");
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The local Config.xml supplies both configurl and programurl.
            string url = Application.StartupPath + "/Config.xml";
            string localVersionCode = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
            string localProduceCode = fvi.FileVersion;
            #region UpdateApp
            string configPath = getProgramUrl(url, "configurl");
            // An empty or unreadable configurl skips the whole update check.
            if (configPath != "")
            {
                string remoteVersionCode = getVersionCode(configPath, localVersionCode);
                // The versions are compared as plain strings, so any difference, higher or lower,
                // counts as a new version.
                if (remoteVersionCode != localVersionCode)
                {
                    if (MessageBox.Show("检测到新版本，是否立即更新？", "智慧管网太湖新城规划分析系统", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The updater, its config and pdb, and Config.xml are copied to
                        // ZallaVo in the temp folder. The updater is run from there, and Main waits for it and
                        // then returns without showing the login.
                        bool copied = true;
                        try
                        {
                            remoteUpDate();
                        }
                        catch (Exception)
                        {
                            // Any copy failure, such as a missing updater file, is swallowed here
                            // and only blocks the launch.
                            copied = false;
                        }
                        string tmpurl = getProgramUrl(url, "programurl");
                        // If programurl is missing, or the files could not be copied, nothing is
                        // launched and startup goes on to the login.
                        if (tmpurl != "" && copied)
                        {
                            System.Diagnostics.Process process = System.Diagnostics.Process.Start(ent+"/UpDateProgress.exe");
                            // Main blocks until the updater exits, then returns, so the program
                            // ends without a login.
                            process.WaitForExit();
                            return;
                        }
                    }
                    else
                    { 
                        
                    }
                }                
            }
            #endregion
                        
            // Visual styles are set only after the update branch and before the first form is
            // shown.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmLogin loginfrm = new FrmLogin();//登录界面
            // The main form runs only after the login ends with OK and Utility.userRole is
            // non-null; otherwise the program ends after a message.
            if (loginfrm.ShowDialog() == DialogResult.OK)
            {
                if (Utility.userRole != null)//判断用户是否已经授权
                {
                    Application.Run(new MainFrm());
                }
                else
                {
                    MessageBox.Show("该用户没有分配任何角色！");
                }
            }
        }
        private static void remoteUpDate()
        {
            if (!File.Exists(ent))
            {
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(ent);
            }
            string updatePath = ent + "\\UpDateProgress.exe";
            string updateConfigPath = ent + "\\UpDateProgress.exe.config";
            string programPdbPath = ent + "\\UpDateProgress.pdb";
            string configPath = ent + "\\Config.xml";
            string localUpdatePath = Application.StartupPath + "\\UpDateProgress.exe";
            string localUpdateConfigPath = Application.StartupPath + "\\UpDateProgress.exe.config";
            string localProgramPdbPath = Application.StartupPath + "\\UpDateProgress.pdb";
            string localconfigPath = Application.StartupPath + "\\Config.xml";
            // Each copy overwrites the staged file. The updater, its config and Config.xml must
            // exist in the program folder or File.Copy throws, and Main catches that; the pdb is
            // optional.
            File.Copy(localUpdatePath, updatePath, true);
            File.Copy(localUpdateConfigPath, updateConfigPath, true);
            if (File.Exists(localProgramPdbPath))
            {
                File.Copy(localProgramPdbPath, programPdbPath, true);
            }
            File.Copy(localconfigPath, configPath, true);
        }
        private static void createFolder(string folerName)
        {
            // Creates the folder only when it is missing.
            if (!Directory.Exists(folerName))
            {
                Directory.CreateDirectory(folerName);
            }
        }
        private static void delOldVersion(string fileName)
        {
            // Deletes the file only when it exists.
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
        }
        private static string getProgramUrl(string fileName, string nodeName)
        {
            string url = "";
            try
            {
                // The reader accepts a local path or a URI. DTD processing is prohibited, so a
                // document with a DTD throws and lands in the catch.
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName);
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                while (reader.Read())
                {
                    // The first node with the given name wins, so <programurl>x</programurl>
                    // returns "x"; if none is found the result stays empty.
                    if (reader.Name == nodeName)
                    {
                        url = reader.ReadElementContentAsString();
                        break;
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // Any read or parse error gives an empty string, which callers treat as "not
                // configured".
                url = "";
            }
            return url;
        }
        private static string getVersionCode(string fileName,string currentVersionCode)
        {
            string versionCode = "";
            try
            { 
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(fileName);
                reader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                while (reader.Read())
                {
                    // A missing versioncode element leaves the result empty, which differs from
                    // any local version.
                    if (reader.Name=="versioncode")
                    {
                        versionCode = reader.ReadElementContentAsString();
                        break;
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // An error returns the current version, so the caller sees no change and does not
                // offer an update.
                versionCode = currentVersionCode;
                return versionCode;
            }
            return versionCode;
        }
    }
}
