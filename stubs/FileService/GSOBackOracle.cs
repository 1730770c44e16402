// Stand-in for the service GSOBackOracle.asmx, the backup server behind the program's proxy
// Zallavo.BackUpDB.GSOBackOracle: BackOracle dumps the named database of the MariaDB server on this
// machine with mysqldump into a folder under the server's folder and answers the dump's path there.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace FileService
{
    public class GSOBackOracle
    {
        private readonly string root;

        public GSOBackOracle(string root) { this.root = root; }

        public string Call(SoapCall c)
        {
            switch (c.Method)
            {
                case "BackOracle": return BackOracle(c.Text("dbUser"), c.Text("dbPassword"), c.Text("dbName"), c.Text("backPath"));
                case "HelloWorld": return "Hello World";
            }
            throw new ArgumentException("GSOBackOracle has no method " + c.Method);
        }

        /// <summary>Writes &lt;db&gt;_&lt;time&gt;.sql into backPath (a service path as UpDownFile takes them); answers backPath\name.</summary>
        private string BackOracle(string user, string password, string db, string backPath)
        {
            if (!Regex.IsMatch(db, @"^\w+$") || !Regex.IsMatch(user, @"^\w+$")) throw new ArgumentException("bad database or user name");
            string[] parts = UpDownFile.Parts(backPath);
            string folder = Path.Combine(root, Path.Combine(parts));
            Directory.CreateDirectory(folder);
            string name = db + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".sql";
            string file = Path.Combine(folder, name);

            ProcessStartInfo psi = new ProcessStartInfo("mysqldump",
                "-h 127.0.0.1 -u " + user + " --single-transaction --routines --result-file=\"" + file + "\" " + db)
            { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            psi.EnvironmentVariables["MYSQL_PWD"] = password;
            using (Process p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    if (File.Exists(file)) File.Delete(file);
                    throw new InvalidOperationException("mysqldump: " + err.Trim());
                }
            }
            return string.Join("\\", parts) + "\\" + name;
        }
    }
}
