// Stand-in for the service UpDownFile.asmx: stores, renames, deletes and returns files and
// folders under the server's folder, with the return codes the program's callers test.
using System;
using System.IO;
using System.Linq;

namespace FileService
{
    public class UpDownFile
    {
        private readonly string root;

        public UpDownFile(string root) { this.root = root; }

        public string Call(SoapCall c)
        {
            switch (c.Method)
            {
                case "UploadFiles": return UploadFiles(c.Text("filePath"), c.Bytes("fileData")).ToString();
                case "UploadFilesDir": return UploadFilesDir(c.Text("filePath"), c.Bytes("fileData")).ToString();
                case "File_Handle": return File_Handle(c.Text("dir"), c.Text("NewName"), c.Int("n")).ToString();
                case "Folder_Handle": return Folder_Handle(c.Text("dir"), c.Text("NewName"), c.Int("n")).ToString();
                case "Down":
                    string p = Local(c.Text("filePath"));
                    if (!File.Exists(p)) throw new FileNotFoundException("no file " + c.Text("filePath"));
                    return Convert.ToBase64String(File.ReadAllBytes(p));
            }
            throw new ArgumentException("UpDownFile has no method " + c.Method);
        }

        /// <summary>A service path as a path under the root.</summary>
        private string Local(string path) { return Path.Combine(root, Path.Combine(Parts(path))); }

        /// <summary>
        /// The folder and file names of a service path ("upload\Dz\proj\a.doc", a drive or leading separator
        /// ignored); ".." is refused.
        /// </summary>
        internal static string[] Parts(string path)
        {
            string[] parts = path.Replace('\\', '/').Split('/').Where(p => p.Length > 0 && p != ".").ToArray();
            if (parts.Length > 0 && parts[0].EndsWith(":")) parts = parts.Skip(1).ToArray();
            if (parts.Length == 0 || parts.Contains("..")) throw new ArgumentException("bad path: " + path);
            return parts;
        }

        /// <summary>newName beside path, or null when it is no plain name.</summary>
        private static string Beside(string path, string newName)
        {
            newName = (newName ?? "").Trim();
            if (newName.Length == 0 || newName == "." || newName == ".." || newName.IndexOfAny(new[] { '/', '\\', ':' }) >= 0) return null;
            return Path.Combine(Path.GetDirectoryName(path), newName);
        }

        /// <summary>0 stored, 1 failed, 2 a file of that name is there (kept).</summary>
        private int UploadFiles(string filePath, byte[] data)
        {
            string p = Local(filePath);
            if (File.Exists(p)) return 2;
            return UploadFilesDir(filePath, data);
        }

        /// <summary>Stores, replacing: 0 stored, 1 failed.</summary>
        private int UploadFilesDir(string filePath, byte[] data)
        {
            try
            {
                string p = Local(filePath);
                Directory.CreateDirectory(Path.GetDirectoryName(p));
                File.WriteAllBytes(p, data);
                return 0;
            }
            catch (Exception) { return 1; }
        }

        /// <summary>n 1 renames the file to newName in its folder, 2 deletes it: 0 done, 1 refused.</summary>
        private int File_Handle(string dir, string newName, int n)
        {
            try
            {
                string p = Local(dir);
                if (!File.Exists(p)) return 1;
                if (n == 2) { File.Delete(p); return 0; }
                if (n != 1) return 1;
                string target = Beside(p, newName);
                if (target == null) return 1;
                if (target == p) return 0;
                if (File.Exists(target) || Directory.Exists(target)) return 1;
                File.Move(p, target);
                return 0;
            }
            catch (Exception) { return 1; }
        }

        /// <summary>n 0 creates the folder, 1 renames it to newName, 2 deletes it with its content: 0 done, 1 failed, 2 the name is taken.</summary>
        private int Folder_Handle(string dir, string newName, int n)
        {
            try
            {
                string p = Local(dir);
                switch (n)
                {
                    case 0:
                        if (Directory.Exists(p) || File.Exists(p)) return 2;
                        Directory.CreateDirectory(p);
                        return 0;
                    case 1:
                        if (!Directory.Exists(p)) return 1;
                        string target = Beside(p, newName);
                        if (target == null) return 1;
                        if (target == p) return 0;
                        if (Directory.Exists(target) || File.Exists(target)) return 2;
                        Directory.Move(p, target);
                        return 0;
                    case 2:
                        if (!Directory.Exists(p)) return 1;
                        Directory.Delete(p, true);
                        return 0;
                }
                return 1;
            }
            catch (Exception) { return 1; }
        }
    }
}
