/*
 * Drives the document library's dialogs and main screen end to end, against the main database and
 * a separate file service process. FileServiceFixture starts that service once for the whole test
 * class, on a free local port over an empty temporary folder, and at the end kills it and deletes
 * the folder. Each test sets the static Utility settings, fills the static Redact_* fields the
 * dialogs read, and runs a dialog's private OK handler through reflection. It then checks the rows
 * signed with the tag and the files under the service's upload folder. Dispose removes the signed
 * rows from all five node tables.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using Zallavo.DZ_Forms;
using Zallavo.GKT1_logicfile;
using Zallavo.HFS_Forms;
using Zallavo.HFS_logicfile;
using Zallavo.PATM_Forms;
using Zallavo.PATM_logicfile;

namespace Zallavo.Tests
{
    /// <summary>The file service stand-in (stubs/FileService) on a free port, over its own temporary folder.</summary>
    public class FileServiceFixture : IDisposable
    {
        /// <summary>
        /// The folder the service stores into; Stored() builds the expected paths below it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "zallavo-files-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        public readonly string Url;
        private readonly Process server;

        public FileServiceFixture()
        {
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so that the service can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/UpDownFile.asmx";
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FileService.exe");
            // The service runs under mono, with the storage folder and the full endpoint URL as
            // its arguments. Standard output is redirected so the next read blocks until the
            // service reports that it listens; without that wait, a test could call it too early.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Root + "\" " + Url) { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine(); // "FileService: <prefix> -> <folder>" once it listens
        }

        public void Dispose()
        {
            // Kill is only called while the process is still running.
            if (!server.HasExited) server.Kill();
            if (Directory.Exists(Root)) Directory.Delete(Root, true);
        }
    }

    /// <summary>
    /// The document library (文档管理): its project and in/out dialogs and its main screen, on the
    /// node tables of the main database and the file service. Rows are signed with the test's own
    /// user name and removed afterwards.
    /// </summary>
    public class DocumentLibraryTests : IClassFixture<FileServiceFixture>, IDisposable
    {
        private readonly FileServiceFixture service;
        /// <summary>
        /// This value also becomes Utility.userName, which the dialogs write as NODESIGN, so Rows
        /// and Dispose see only this test's rows.
        /// </summary>
        private readonly string tag = "doc" + Guid.NewGuid().ToString("N").Substring(0, 10);
        private readonly string local = Path.Combine(Path.GetTempPath(), "zallavo-doc-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        public DocumentLibraryTests(FileServiceFixture service)
        {
            this.service = service;
            Utility.DBServer = "127.0.0.1";
            Utility.dbdatabase = "zallavo";
            Utility.userID = "zallavo";
            Utility.DBPassword = "zallavo";
            // Uploads go to the fixture's service. An uploadpath of "upload" matches the folder
            // Stored() looks in.
            Utility.udserviceurl = service.Url;
            Utility.uploadpath = "upload";
            Utility.userName = tag;
            Directory.CreateDirectory(local);
        }

        public void Dispose()
        {
            // Cleanup covers every node table the tests use, even ones the current test did not
            // touch. The tag is bound as :sign.
            foreach (string table in new[] { "raldeza_gkt1", "raldeza_hfs", "raldeza_patm_route", "raldeza_patm_fittings", "raldeza_patm_statistic" })
                DocumentLibrary.Execute("delete from " + table + " where NODESIGN=:sign", new System.Data.OracleClient.OracleParameter("sign", tag));
            Directory.Delete(local, true);
        }

        private string Stored(params string[] parts)
        {
            // Example: Stored("HFS", "p" + tag) gives <Root>/upload/HFS/p<tag>, where the service
            // keeps that project's folder.
            return Path.Combine(new[] { service.Root, "upload" }.Concat(parts).ToArray());
        }

        private DataTable Rows(string table)
        {
            // Ordered by NODEID so that row indexes follow insertion order; the tests index rows
            // by that order, with index 0 the first node added.
            return DocumentLibrary.Query("select NODEID,NODEPID,NODENAME,NODEPATH,NODETYPE from " + table + " where NODESIGN=:sign order by NODEID",
                new System.Data.OracleClient.OracleParameter("sign", tag));
        }

        private static void Call(Form form, string handler)
        {
            // Handlers are private, so they are looked up by name with NonPublic binding and
            // called with a null sender, as a click would. A wrong name makes GetMethod return
            // null, and the Invoke call then throws.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Shows the dialog with its mode in Tag, fills its text box and presses OK.</summary>
        private static DialogResult Run(Form form, int mark, string box, string text)
        {
            using (form)
            {
                // The mode goes into Tag before Show. Show is non-modal, so it returns and the
                // test can fill the box and press OK itself.
                form.Tag = mark;
                form.Show();
                if (box != null) Field<TextBox>(form, box).Text = text;
                Call(form, "OK_Click");
                // The OK handler sets DialogResult, and it is read here before the using block
                // disposes the form.
                return form.DialogResult;
            }
        }

        /// <summary>A local folder sample\a.txt, sample\sub\b.txt.</summary>
        private string Sample()
        {
            // Names carry the tag because all tests in the class share one service folder, and the
            // service stores folders by their own names.
            string dir = Path.Combine(local, "sample" + tag);
            Directory.CreateDirectory(Path.Combine(dir, "sub" + tag));
            File.WriteAllText(Path.Combine(dir, "a.txt"), "A");
            File.WriteAllText(Path.Combine(dir, "sub" + tag, "b.txt"), "B");
            return dir;
        }

        [Fact]
        public void HfsProjectDialogAddsThenRenamesAProject()
        {
            // Redact_T is set before the dialog runs. Mode 0 adds a project with NODETYPE 2 and
            // writes its new NODEID into Redact_M.
            HFS_Affair.Redact_T = "T";
            Assert.Equal(DialogResult.OK, Run(new Frm_HFSProjedits(), 0, "TB_名称", "p" + tag));
            DataRow row = Rows("raldeza_hfs").Rows[0];
            Assert.Equal(2, Convert.ToInt32(row["NODETYPE"]));
            Assert.Equal(row["NODEID"].ToString(), HFS_Affair.Redact_M);
            Assert.True(Directory.Exists(Stored("HFS", "p" + tag)));

            // Mode 1 renames: Redact_N and Redact_D hold the current name. Afterwards NODENAME,
            // NODEPATH, Redact_N and the stored folder all carry the new name, and the old folder
            // is gone.
            HFS_Affair.Redact_N = HFS_Affair.Redact_D = "p" + tag;
            Assert.Equal(DialogResult.OK, Run(new Frm_HFSProjedits(), 1, "TB_名称", "q" + tag));
            row = Rows("raldeza_hfs").Rows[0];
            Assert.Equal("q" + tag, row["NODENAME"]);
            Assert.Equal("q" + tag, row["NODEPATH"]);
            Assert.Equal("q" + tag, HFS_Affair.Redact_N);
            Assert.True(Directory.Exists(Stored("HFS", "q" + tag)));
            Assert.False(Directory.Exists(Stored("HFS", "p" + tag)));
        }

        [Fact]
        public void PatmProjectDialogDeletesAProjectWithItsFolders()
        {
            // Table_name("Fittings") is called first; everything after it reads
            // raldeza_patm_fittings.
            new PATM_Affair().Table_name("Fittings");
            PATM_Affair.Redact_T = "T";
            Assert.Equal(DialogResult.OK, Run(new F_PATMProjedit(), 0, "TB_名称", "p" + tag));
            int project = int.Parse(PATM_Affair.Redact_M);
            // The arguments are client, table, storage folder, local folder and parent id, so this
            // places the sample under the new project.
            DocumentLibrary.ImportFolder(new udfiles.UpDownFile(Utility.udserviceurl), "raldeza_patm_fittings", "raldeza_patm_fittings", Sample(), project);
            // Five rows: the project, the sample folder, a.txt, the sub folder and b.txt.
            Assert.Equal(5, Rows("raldeza_patm_fittings").Rows.Count);

            PATM_Affair.Redact_D = PATM_Affair.Redact_N = "p" + tag;
            // Mode 2 deletes the project. It needs no text, and it also removes the project's
            // descendants and their stored folders.
            Assert.Equal(DialogResult.OK, Run(new F_PATMProjedit(), 2, null, null));
            Assert.Equal(0, Rows("raldeza_patm_fittings").Rows.Count);
            Assert.False(Directory.Exists(Stored("raldeza_patm_fittings", "p" + tag)));
            // Subfolders are stored directly under the storage folder rather than nested, so each
            // stored folder is checked at its own path.
            Assert.False(Directory.Exists(Stored("raldeza_patm_fittings", "sample" + tag)));
            Assert.False(Directory.Exists(Stored("raldeza_patm_fittings", "sub" + tag)));
        }

        [Fact]
        public void Gkt1InoutDialogImportsALocalFolder()
        {
            GKT1_Affair.Redact_T = "T";
            // This dialog leaves the new project's id in Redact_M, and the import dialog then uses
            // that id as the parent.
            Assert.Equal(DialogResult.OK, Run(new F_GKT1添加项目(), 0, "TB_项目名称", "p" + tag));
            string project = GKT1_Affair.Redact_M;

            // Mode 0 imports the folder typed into textBox1. Afterwards Redact_M and Redact_N name
            // the imported folder.
            Assert.Equal(DialogResult.OK, Run(new F_GKT1数据输入输出(), 0, "textBox1", Sample()));
            Assert.Equal("sample" + tag, GKT1_Affair.Redact_N);
            DataTable rows = Rows("raldeza_gkt1");
            // NODEID order shows the import order, depth first: a folder's files come before its
            // subfolders.
            Assert.Equal(new[] { "p" + tag, "sample" + tag, "a.txt", "sub" + tag, "b.txt" }, rows.Rows.Cast<DataRow>().Select(r => r["NODENAME"].ToString()));
            Assert.Equal(project, rows.Rows[1]["NODEPID"].ToString());
            Assert.Equal(GKT1_Affair.Redact_M, rows.Rows[1]["NODEID"].ToString());
            // A file's NODEPATH is the name of the folder that holds it.
            Assert.Equal("sample" + tag, rows.Rows[2]["NODEPATH"]);
            // raldeza_gkt1 stores under Dz, with sub<tag> beside sample<tag> rather than inside
            // it.
            Assert.Equal("A", File.ReadAllText(Stored("Dz", "sample" + tag, "a.txt")));
            Assert.Equal("B", File.ReadAllText(Stored("Dz", "sub" + tag, "b.txt")));
        }

        [Fact]
        public void Gkt1InoutDialogExportsAFolderAndDownloadsAFile()
        {
            // Parent 0 imports at the top level, and the return value is the new folder's NODEID.
            int folder = DocumentLibrary.ImportFolder(new udfiles.UpDownFile(Utility.udserviceurl), "raldeza_gkt1", "Dz", Sample(), 0);
            string output = Path.Combine(local, "out");
            Directory.CreateDirectory(output);

            GKT1_Affair.Redact_M = folder.ToString();
            // Mode 1 exports the folder named in Redact_M into the chosen folder. It rebuilds the
            // nesting locally even though storage is flat.
            Assert.Equal(DialogResult.OK, Run(new F_GKT1数据输入输出(), 1, "textBox1", output));
            Assert.Equal("A", File.ReadAllText(Path.Combine(output, "sample" + tag, "a.txt")));
            Assert.Equal("B", File.ReadAllText(Path.Combine(output, "sample" + tag, "sub" + tag, "b.txt")));

            // Mode 2 downloads a single file: Redact_D names the stored folder and Redact_N the
            // file. The file lands directly in the chosen folder.
            GKT1_Affair.Redact_D = "sub" + tag;
            GKT1_Affair.Redact_N = "b.txt";
            Assert.Equal(DialogResult.OK, Run(new F_GKT1数据输入输出(), 2, "textBox1", output));
            Assert.Equal("B", File.ReadAllText(Path.Combine(output, "b.txt")));
        }

        [Fact]
        public void HfsInoutDialogDownloadsTheChosenFile()
        {
            DocumentLibrary.ImportFolder(new udfiles.UpDownFile(Utility.udserviceurl), "raldeza_hfs", "HFS", Sample(), 0);
            // Unlike the GKT1 dialog, this dialog takes Redact_D as the file's full stored path,
            // written with backslashes.
            HFS_Affair.Redact_D = "upload\\HFS\\sample" + tag + "\\a.txt";
            HFS_Affair.Redact_N = "a.txt";
            Assert.Equal(DialogResult.OK, Run(new Frm_HFSinout(), 2, "textBox1", local));
            Assert.Equal("A", File.ReadAllText(Path.Combine(local, "a.txt")));
        }

        [Fact]
        public void HfsFileDialogUploadsThenRenamesAFile()
        {
            // Only the sub folder is imported, so its rows are sub<tag> at index 0 and b.txt at
            // index 1, and the uploaded file becomes index 2.
            int folder = DocumentLibrary.ImportFolder(new udfiles.UpDownFile(Utility.udserviceurl), "raldeza_hfs", "HFS", Path.Combine(Sample(), "sub" + tag), 0);
            string file = Path.Combine(local, "c.txt");
            File.WriteAllText(file, "C");
            HFS_Affair.Redact_M = folder.ToString();
            using (Frm_HFSfiles form = new Frm_HFSfiles())
            {
                form.Tag = 0;
                form.Show();
                Field<ListView>(form, "listView_Dir").Items.Add(file); // as Mono's file dialog gives it
                // Mode 0 uploads each path in listView_Dir into the folder whose id is in
                // Redact_M.
                Call(form, "BT_OK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            DataRow row = Rows("raldeza_hfs").Rows[2];
            Assert.Equal("c.txt", row["NODENAME"]);
            Assert.Equal(folder.ToString(), row["NODEPID"].ToString());
            // The file is stored inside its parent folder's stored folder.
            Assert.Equal("C", File.ReadAllText(Stored("HFS", "sub" + tag, "c.txt")));

            // Mode 1 renames the file whose id is in Redact_M from Redact_N to the text in TB_名称.
            // The rename applies to both the table and the stored file.
            HFS_Affair.Redact_M = row["NODEID"].ToString();
            HFS_Affair.Redact_N = "c.txt";
            using (Frm_HFSfiles form = new Frm_HFSfiles())
            {
                form.Tag = 1;
                form.Show();
                Field<TextBox>(form, "TB_名称").Text = "d.txt";
                Call(form, "BT_OK_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal("d.txt", Rows("raldeza_hfs").Rows[2]["NODENAME"]);
            Assert.Equal("C", File.ReadAllText(Stored("HFS", "sub" + tag, "d.txt")));
            Assert.False(File.Exists(Stored("HFS", "sub" + tag, "c.txt")));
        }

        [Fact]
        public void ImportingAFolderWhoseNameIsStoredWritesNothing()
        {
            udfiles.UpDownFile udf = new udfiles.UpDownFile(Utility.udserviceurl);
            string dir = Sample();
            // The first import returns a positive folder id.
            Assert.True(DocumentLibrary.ImportFolder(udf, "raldeza_hfs", "HFS", dir, 0) > 0);
            // The folder name is already stored, so the second import returns -1 and adds nothing.
            // Only the four rows from the first import remain: sample, a.txt, sub and b.txt.
            Assert.Equal(-1, DocumentLibrary.ImportFolder(udf, "raldeza_hfs", "HFS", dir, 0));
            Assert.Equal(4, Rows("raldeza_hfs").Rows.Count);
        }

        [Fact]
        public void DocumentManagerListsProjectsAndShowsAFoldersFiles()
        {
            // AddNode takes table, parent, name, path and type, and returns the new id. Type 2 is
            // what the project dialog writes for a project.
            int project = DocumentLibrary.AddNode("raldeza_gkt1", 0, "p" + tag, "p" + tag, 2);
            int folder = DocumentLibrary.AddNode("raldeza_gkt1", project, "f" + tag, "f" + tag, 1);
            DocumentLibrary.AddNode("raldeza_gkt1", folder, "x.txt", "f" + tag, 0);
            int raised = 0;
            using (FormDocumentManager form = new FormDocumentManager())
            {
                // Counts raised events, to check that showing the form raises changeCursor exactly
                // once.
                form.changeCursor += () => raised++;
                form.Show();
                // IS_OPEN is static: it is true while a manager form is shown and false after
                // Close.
                Assert.True(FormDocumentManager.IS_OPEN);
                Assert.Equal(1, raised);
                TabPage page = Field<TabPage>(form, "tabPageGKT1");
                // Find with searchAllChildren set to true also looks through nested containers;
                // [0] takes the first match.
                ListView projects = (ListView)page.Controls.Find("lv_项目", true)[0];
                TreeView tree = (TreeView)page.Controls.Find("tv_目录", true)[0];
                ListView files = (ListView)page.Controls.Find("lv_文件", true)[0];
                ListViewItem item = projects.Items.Cast<ListViewItem>().Single(i => i.Text == "p" + tag);

                // Opening the selected project fills the tree with the project as root and its
                // folders as children, and lists those folders in lv_文件.
                item.Selected = true;
                ((Button)page.Controls.Find("bt_打开项目", true)[0]).PerformClick();
                Assert.True(tree.Visible);
                Assert.Equal("p" + tag, tree.Nodes[0].Text);
                Assert.Equal(new[] { "f" + tag }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "f" + tag }, files.Items.Cast<ListViewItem>().Select(i => i.Text));

                // Selecting a folder node switches the file list to that folder's own files.
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                Assert.Equal(new[] { "x.txt" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));
                form.Close();
            }
            Assert.False(FormDocumentManager.IS_OPEN);
        }

        [Fact]
        public void DocumentManagerFindsFilesByName()
        {
            int folder = DocumentLibrary.AddNode("raldeza_patm_route", 0, "f" + tag, "f" + tag, 2);
            DocumentLibrary.AddNode("raldeza_patm_route", folder, "plan" + tag + ".dwg", "f" + tag, 0);
            using (FormDocumentManager form = new FormDocumentManager())
            {
                form.Show();
                TabPage page = Field<TabPage>(form, "tabPagePATM");
                // The PATM tab is made current before searching.
                Field<TabControl>(form, "tabControl1").SelectedTab = page;
                page.Controls.Find("tb_查找", true)[0].Text = "plan" + tag;
                ((Button)page.Controls.Find("bt_查找", true)[0]).PerformClick();
                TreeView tree = (TreeView)page.Controls.Find("tv_目录", true)[0];
                // Results are grouped under top-level tree nodes. SelectMany flattens the groups
                // so that only the matching file names are compared.
                Assert.Equal(new[] { "plan" + tag + ".dwg" }, tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => n.Text));
                form.Close();
            }
        }
    }
}
