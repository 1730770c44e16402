using System;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using Zallavo.udfiles;

namespace Zallavo
{
    /// <summary>
    /// 文档管理: the node tables (raldeza_gkt1, raldeza_hfs, raldeza_patm_*: NODEID, NODEPID, NODENAME,
    /// NODEPATH, NODETYPE 0 file / 1 folder / 2 project, NODESIGN user) and their files on the file
    /// service. Every folder keeps its files under Utility.uploadpath\&lt;store&gt;\&lt;NODEPATH&gt;\, where
    /// a folder's NODEPATH is its own name and a file's NODEPATH that of its folder, as the upload
    /// dialogs (F_GKT1添加文件, Frm_HFSfiles, F_PATMFiles) store them.
    /// </summary>
    static class DocumentLibrary
    {
        /// <summary>The service path of a folder (name null) or of a file in it.</summary>
        public static string RemotePath(string store, string nodePath, string name)
        {
            return Utility.uploadpath + "\\" + store + "\\" + nodePath + (name == null ? "" : "\\" + name);
        }

        public static DataTable Query(string sql, params OracleParameter[] ps)
        {
            return OracleUtils.ExecuteDataset(OracleUtils.ConnectionString, CommandType.Text, sql, ps).Tables[0];
        }

        public static void Execute(string sql, params OracleParameter[] ps)
        {
            OracleUtils.ExecuteScalar(OracleUtils.ConnectionString, CommandType.Text, sql, ps);
        }

        /// <summary>Adds a node row and returns its NODEID.</summary>
        public static int AddNode(string table, int parentId, string name, string path, int type)
        {
            Execute("insert into " + table + " (NODEPID,NODENAME,NODEPATH,NODETYPE,NODESIGN) values(:pid,:name,:path,:type,:sign)",
                new OracleParameter("pid", parentId), new OracleParameter("name", name), new OracleParameter("path", path),
                new OracleParameter("type", type), new OracleParameter("sign", Utility.userName ?? ""));
            return NodeId(table, parentId, name);
        }

        /// <summary>
        /// The NODEID of the node named name under parentId, read back after its insert by its parent and name, so
        /// that a row another client adds meanwhile is not taken for it.
        /// </summary>
        public static int NodeId(string table, int parentId, string name)
        {
            return Convert.ToInt32(Query("select max(NODEID) from " + table + " where NODEPID=:pid and NODENAME=:name",
                new OracleParameter("pid", parentId), new OracleParameter("name", name)).Rows[0][0]);
        }

        /// <summary>
        /// What the project/folder dialogs (Frm_HFSProjedits, F_PATMProjedit) do on OK: mark 0 adds a project or a
        /// folder under node nodeId (on the service first, the row only when the folder could be made; nodeId is
        /// then the new NODEID), 1 renames and 2 deletes node nodeId at nodePath. Returns as FolderEdit.
        /// </summary>
        public static int EditFolder(UpDownFile udf, string table, string store, int mark, bool project, string name, ref string nodeId, string nodePath)
        {
            if (mark != 0)
                return FolderEdit(udf, table, store, int.Parse(nodeId), nodePath, name, mark == 1);
            int r = udf.Folder_Handle(RemotePath(store, name, null), "", name, 0);
            if (r == 0)
                nodeId = AddNode(table, project ? 0 : int.Parse(nodeId), name, name, project ? 2 : 1).ToString();
            return r;
        }

        /// <summary>
        /// A project or folder renamed (rename true) or deleted on the service and then in the table
        /// (a delete takes its files and subfolders along): 0 done, 1 failed, 2 the new name is taken.
        /// </summary>
        public static int FolderEdit(UpDownFile udf, string table, string store, int id, string path, string newName, bool rename)
        {
            int r = udf.Folder_Handle(RemotePath(store, path, null), "", newName, rename ? 1 : 2);
            if (r != 0) return r;
            if (rename)
            {
                Execute("update " + table + " set NODENAME=:name,NODEPATH=:name2 where NODEID=:id",
                    new OracleParameter("name", newName), new OracleParameter("name2", newName), new OracleParameter("id", id));
                Execute("update " + table + " set NODEPATH=:name where NODEPATH=:old and NODETYPE=0",
                    new OracleParameter("name", newName), new OracleParameter("old", path));
            }
            else
            {
                foreach (DataRow row in Query("select NODEID,NODEPATH from " + table + " where NODEPID=:id and NODETYPE<>0", new OracleParameter("id", id)).Rows)
                    FolderEdit(udf, table, store, Convert.ToInt32(row[0]), row[1].ToString(), "", false);
                Execute("delete from " + table + " where NODEID=:id or (NODEPATH=:path and NODETYPE=0)",
                    new OracleParameter("id", id), new OracleParameter("path", path));
            }
            return 0;
        }

        /// <summary>
        /// Uploads the local folder localDir with its files and subfolders as a new folder under node
        /// parentId; returns the new folder's NODEID, or -1 when a folder of that name is already
        /// stored (nothing is written then; a subfolder whose name is taken is left out).
        /// </summary>
        public static int ImportFolder(UpDownFile udf, string table, string store, string localDir, int parentId)
        {
            string name = new DirectoryInfo(localDir).Name;
            if (udf.Folder_Handle(RemotePath(store, name, null), "", name, 0) != 0) return -1;
            int id = AddNode(table, parentId, name, name, 1);
            foreach (string f in Directory.GetFiles(localDir))
            {
                string fileName = Path.GetFileName(f);
                if (udf.UploadFilesDir(RemotePath(store, name, fileName), File.ReadAllBytes(f)) == 0)
                    AddNode(table, id, fileName, name, 0);
            }
            foreach (string d in Directory.GetDirectories(localDir))
                ImportFolder(udf, table, store, d, id);
            return id;
        }

        /// <summary>Writes folder node id with its files and subfolders as localDir\&lt;folder name&gt;.</summary>
        public static void ExportFolder(UpDownFile udf, string table, string store, int id, string localDir)
        {
            string target = Path.Combine(localDir, Query("select NODENAME from " + table + " where NODEID=:id", new OracleParameter("id", id)).Rows[0][0].ToString());
            Directory.CreateDirectory(target);
            foreach (DataRow row in Query("select NODEID,NODENAME,NODEPATH,NODETYPE from " + table + " where NODEPID=:id", new OracleParameter("id", id)).Rows)
            {
                if (Convert.ToInt32(row[3]) == 0)
                    File.WriteAllBytes(Path.Combine(target, row[1].ToString()), udf.Down(RemotePath(store, row[2].ToString(), row[1].ToString())));
                else
                    ExportFolder(udf, table, store, Convert.ToInt32(row[0]), target);
            }
        }
    }
}
