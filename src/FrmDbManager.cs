/*
 * Keeps a list of database connection entries in an XML file in the application's startup folder
 * and lets the user view, add, edit and delete them. On load, readXML parses each `<dbc>` child of
 * the `<Database>` root into a databaseClass and shows its title in the list box. Add and Edit
 * unlock the text boxes and set addStatus or editStatus. Save reads those flags to pick
 * insertXMLNode or modifyXMLNode, then re-reads the file into the list. After each save or delete,
 * ReLoadDatabaseList rebuilds the shared Utility.listDb from the file named by
 * Utility.filenameDbconfig.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
namespace Zallavo
{
    public partial class FrmDbManager : DevComponents.DotNetBar.Office2007Form
    {
        public FrmDbManager()
        {
            InitializeComponent();
        }

        //数据库list
        List<databaseClass> dblist = null;
        /// <summary>
        /// Holds the titles in the same order as dblist; it is filled only during Load.
        /// </summary>
        string[] dbnames = null;

        /// <summary>
        /// Set by the Add button and cleared after a successful save; btnSave_Click uses it to
        /// choose the insert path.
        /// </summary>
        bool addStatus = false;
        /// <summary>
        /// Set by the Edit button; btnSave_Click checks it before addStatus, and a successful edit
        /// clears both flags, so one click never runs both paths.
        /// </summary>
        bool editStatus = false;

        //配置文件路径
        string strFileName = System.Windows.Forms.Application.StartupPath + "/databaseConfig.xml";
        /// <summary>
        /// Read by ReLoadDatabaseList instead of strFileName, so the shared list is rebuilt from
        /// this path rather than from the file this form edits.
        /// </summary>
        string filenameDbconfig = Utility.filenameDbconfig;
        private void FrmDbManager_Load(object sender, EventArgs e)
        {
            //读取配置文件
            dblist = readXML();
            // Sized after readXML returns, so a missing or unreadable file gives an empty array
            // and an empty list box.
            dbnames = new string[dblist.Count];
            for (int i = 0; i < dblist.Count; i++)
            {
                dbLists.Items.Add(dblist[i].title);
                dbnames[i] = dblist[i].title;
            }
        }


        /// <summary>
        /// 读取XML文件
        /// </summary>
        public List<databaseClass> readXML()
        {
            List<databaseClass> listD = new List<databaseClass>();
            // A missing file skips parsing and returns an empty list, not null.
            if (System.IO.File.Exists(@strFileName))
            {
                // Any parse error is swallowed, and the entries added before the failure are still
                // returned. For example, if the third `<dbc>` has only two children, Item(2) is
                // null, the read throws, and two entries come back.
                try
                {
                    //创建并加载XML文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(@strFileName);

                    XmlNode root = xmlDoc.SelectSingleNode("Database");

                    //获取所有的XML一级子节点
                    XmlNodeList list = root.ChildNodes;
                    foreach (XmlNode xmlNode in list)
                    {
                       databaseClass db = new databaseClass();
                        XmlElement xmlElement = (XmlElement)xmlNode;
                        db.title = xmlElement.GetAttribute("title");
                        //再次遍历子节点
                        XmlNodeList xmlList = xmlElement.ChildNodes;
                        // Fields are read by child position, not by element name, so the order
                        // must stay dbip, dbname, dbuser, dbpassword, the order insertXMLNode
                        // writes.
                        db.dbip = xmlList.Item(0).InnerText;
                        db.database = xmlList.Item(1).InnerText;
                        db.dbuser = xmlList.Item(2).InnerText;
                        db.dbpassword = xmlList.Item(3).InnerText;
                        listD.Add(db);        
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return listD;
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Starts a new entry by blanking every field and unlocking all five boxes, including
            // the title, which stays locked when editing.
            dbTxt.Text = "";
            dbIpTxt.Text = "";
            dbNmTxt.Text = "";
            dbUserTxt.Text = "";
            dbUsrPwdTxt.Text = "";

            dbTxt.Enabled = true;
            dbIpTxt.Enabled = true;
            dbNmTxt.Enabled = true;
            dbUserTxt.Enabled = true;
            dbUsrPwdTxt.Enabled = true;

            // Only Save stays usable until the save completes, so Edit and Delete cannot run in
            // the middle of an add.
            btnAdd.Enabled = false;
            btnEdit.Enabled = false;
            btnSave.Enabled = true;
            btnDelete.Enabled = false;
            addStatus = true;
            editStatus = false;
        }

        private void dbLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list raises this event with no selection; the early return handles that
            // case.
            if (this.dbLists.SelectedItem == null)
            {
                return;
            }
            string title = this.dbLists.SelectedItem.ToString();
            // The loop has no break, so if two entries share a title, the last one fills the
            // boxes.
            for (int i = 0; i < dblist.Count;i++ )
            {
                if (title == dblist[i].title)
                {
                    dbTxt.Text = dblist[i].title;
                    dbIpTxt.Text = dblist[i].dbip;
                    dbNmTxt.Text = dblist[i].database;
                    dbUserTxt.Text = dblist[i].dbuser;
                    dbUsrPwdTxt.Text = dblist[i].dbpassword;
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The title box stays disabled because modifyXMLNode finds the element by its title; a
            // changed title would match nothing, and the file would be saved unchanged.
            dbIpTxt.Enabled = true;
            dbNmTxt.Enabled = true;
            dbUserTxt.Enabled = true;
            dbUsrPwdTxt.Enabled = true;

            btnSave.Enabled = true;
            btnEdit.Enabled = false;
            editStatus = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Only an index of 0 or above reaches deleteXMLNode. No selection (-1) shows the
            // prompt instead.
            if (dbLists.SelectedIndex >= 0)
            {
                // The selected title is trimmed before it is compared with the title attribute in
                // the file.
                deleteXMLNode(@strFileName, dbLists.SelectedItem.ToString().Trim());
                ReLoadDatabaseList();//更新数据
            }
            else
            {
                MessageBox.Show("请选择一个要删除的数据库连接");
                return;
            }
            // This runs whenever an item was selected, whether or not deleteXMLNode found a
            // matching element.
            MessageBox.Show("删除成功");
            dblist = readXML();
            dbLists.Items.Clear();
            for (int i = 0; i < dblist.Count; i++)
            {
                dbLists.Items.Add(dblist[i].title);
            }
            dbTxt.Text = "";
            dbIpTxt.Text = "";
            dbNmTxt.Text = "";
            dbUserTxt.Text = "";
            dbUsrPwdTxt.Text = "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (editStatus)
            {
                // If validation fails, the method returns with the boxes still enabled and the
                // flags unchanged, so the user can correct the input and press Save again.
                if (!IPCheck(this.dbIpTxt.Text))
                {
                    MessageBox.Show("请输入正确的ip地址");
                    return;
                }
                // IsChinese is true only when the whole string is Chinese characters, so mixed
                // text such as "ab中" and the empty string both pass this check.
                if (IsChinese(dbUserTxt.Text))
                {
                    MessageBox.Show("用户名应该为英文或数字");
                    return;
                }
                if (IsChinese(dbUsrPwdTxt.Text))
                {
                    MessageBox.Show("密码应该为英文或数字");
                    return;
                }
                modifyXMLNode(@strFileName, dbTxt.Text, dbIpTxt.Text, dbNmTxt.Text, dbUserTxt.Text, dbUsrPwdTxt.Text);
                MessageBox.Show("保存成功");
                btnAdd.Enabled = true;
                btnEdit.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Enabled = true;
                addStatus = false;
                editStatus = false;
            }

            // After a successful edit, addStatus is already false here, so this block runs only
            // after the Add button.
            if (addStatus)
            {
                if (!IPCheck(this.dbIpTxt.Text))
                {
                    MessageBox.Show("请输入正确的ip地址");
                    return;
                }
                if (IsChinese(dbUserTxt.Text))
                {
                    MessageBox.Show("用户名应该为英文或数字");
                    return;
                }
                if (IsChinese(dbUsrPwdTxt.Text))
                {
                    MessageBox.Show("密码应该为英文或数字");
                    return;
                }
                // insertXMLNode always returns true when it returns; a load or save error throws
                // out of this handler instead of returning false.
                if (insertXMLNode(@strFileName, dbTxt.Text, dbIpTxt.Text, dbNmTxt.Text, dbUserTxt.Text, dbUsrPwdTxt.Text))
                { 
                    MessageBox.Show("保存成功");
                }
                btnAdd.Enabled = true;
                btnEdit.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Enabled = true;
                addStatus = false;
                editStatus = false;
            }

            // This runs after either path, or after neither if no flag was set, and locks the
            // boxes again.
            dbTxt.Enabled = false;
            dbIpTxt.Enabled = false;
            dbNmTxt.Enabled = false;
            dbUserTxt.Enabled = false;
            dbUsrPwdTxt.Enabled = false;

            dblist = readXML();
            dbLists.Items.Clear();
            for (int i = 0; i < dblist.Count; i++)
            {
                dbLists.Items.Add(dblist[i].title);
            }
           // Called after the list box is refilled, so both this form's list and the shared
           // Utility.listDb reflect the saved file.
           ReLoadDatabaseList();
        }



        /// <summary>
        /// 在XML文件中添加数据
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="db"></param>
        /// <param name="dbip"></param>
        /// <param name="dbname"></param>
        /// <param name="dbuser"></param>
        /// <param name="dbpwd"></param>
        /// <returns></returns>
        public bool insertXMLNode(string strFileName, string db, string dbip,
            string dbname, string dbuser,string dbpwd)
        {
            //创建并加载XML文件
            XmlDocument xmlDoc = new XmlDocument();
            // A missing file is started as an empty `<Database>` root, so the first save creates
            // the file.
            if (System.IO.File.Exists(@strFileName))
            {
                xmlDoc.Load(@strFileName);
            }
            else
            {
                xmlDoc.AppendChild(xmlDoc.CreateElement("Database"));
            }

            //插入数据
            XmlNode root = xmlDoc.SelectSingleNode("Database");  //被插入节点的父节点
            //第0步创建数据库连接节点
            XmlElement xe0 = xmlDoc.CreateElement("dbc");  //创建一个<dbc>节点
            // The title is written without checking for an existing entry with the same title, so
            // duplicates can be stored.
            xe0.SetAttribute("title", @db);

            //第一步创建数据库IP节点
            XmlElement xe1 = xmlDoc.CreateElement("dbip");
            // The children are appended in the positional order that readXML and
            // ReLoadDatabaseList depend on.
            xe1.InnerText = @dbip;                        //设置该节点文本
            xe0.AppendChild(xe1);                            //添加到<dbc>节点中

            XmlElement xe2 = xmlDoc.CreateElement("dbname");
            xe2.InnerText = @dbname;
            xe0.AppendChild(xe2);

            XmlElement xe3 = xmlDoc.CreateElement("dbuser");
            xe3.InnerText = @dbuser;
            xe0.AppendChild(xe3);

            XmlElement xe4 = xmlDoc.CreateElement("dbpassword");
            xe4.InnerText = @dbpwd;
            xe0.AppendChild(xe4);

            root.AppendChild(xe0);                           //添加到<Database>节点中

            xmlDoc.Save(@strFileName);

            return true;
        }

        /// <summary>
        /// 在XML文件中修改数据
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="title"></param>
        /// <param name="dbip"></param>
        /// <param name="dbname"></param>
        /// <param name="dbuser"></param>
        /// <param name="dbpwd"></param>
        public void modifyXMLNode(string strFileName, string title ,string dbip,string dbname,string dbuser,string dbpwd)
        {

            //创建并加载XML文件
            XmlDocument xmlDoc = new XmlDocument();
            // Unlike readXML, this has no try block, so a missing or malformed file throws to
            // btnSave_Click.
            xmlDoc.Load(@strFileName);

            XmlNode root = xmlDoc.SelectSingleNode("Database");
            //获取所有的XML一级子节点
            XmlNodeList list = root.ChildNodes;
            foreach (XmlNode xmlNode in list)
            {
                XmlElement xmlElement = (XmlElement)xmlNode;
                if (xmlElement.GetAttribute("title") == title)
                {
                    // This writes back the same title that matched, so the attribute value does
                    // not change.
                    xmlElement.SetAttribute("title", @title);
                    XmlNodeList xnl0 = xmlElement.ChildNodes;
                    // Each of the four loops sets one child by element name, so these updates do
                    // not depend on child order, unlike the reads.
                    foreach (XmlNode xmlNode0 in xnl0)
                    {
                        XmlElement xe11 = (XmlElement)xmlNode0;
                        if (xe11.Name == "dbip")
                        {
                            xe11.InnerText = dbip;
                            
                        }
                    }
                    foreach (XmlNode xmlNode0 in xnl0)
                    {
                        XmlElement xe22 = (XmlElement)xmlNode0;
                        if (xe22.Name == "dbname")
                        {
                            xe22.InnerText = dbname;

                        }
                    }
                    foreach (XmlNode xmlNode0 in xnl0)
                    {
                        XmlElement xe33 = (XmlElement)xmlNode0;
                        if (xe33.Name == "dbuser")
                        {
                            xe33.InnerText = dbuser;

                        }
                    }
                    foreach (XmlNode xmlNode0 in xnl0)
                    {
                        XmlElement xe44 = (XmlElement)xmlNode0;
                        if (xe44.Name == "dbpassword")
                        {
                            xe44.InnerText = dbpwd;

                        }
                    }

                    // Only the first entry with a matching title is updated.
                    break;
                }
            }
            xmlDoc.Save(@strFileName);
        }

        /// <summary>
        /// 在XML中删除数据
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="db"></param>
        public void deleteXMLNode(string strFileName, string db)
        {
            //创建并加载XML文件
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(@strFileName);

            //遍历所有子节点
            XmlNode root = xmlDoc.SelectSingleNode("Database");
            XmlNodeList list = root.ChildNodes;
            foreach (XmlNode xmlNode in list)
            {
                XmlElement xmlElement = (XmlElement)xmlNode;
                // Entries are matched by exact string equality on the title attribute.
                if (xmlElement.GetAttribute("title") == db)
                {
                    xmlNode.ParentNode.RemoveChild(xmlNode);
                }
            }
            xmlDoc.Save(@strFileName);
        }

        /// <summary>
        /// IP正则表达式
        /// </summary>
        /// <param name="IP"></param>
        /// <returns></returns>
        public bool IPCheck(string IP)
        {
            string num = "(25[0-5]|2[0-4]\\d|[0-1]\\d{2}|[1-9]?\\d)";
            return Regex.IsMatch(IP, ("^" + num + "\\." + num + "\\." + num + "\\." + num + "$"));
        }

        /// <summary>
        /// 判断是否输入的有中文
        /// </summary>
        /// <param name="str_chinese"></param>
        /// <returns></returns>
        public bool IsChinese(string str_chinese)
        {
            // The {1,} quantifier means the empty string returns false.
            return Regex.IsMatch(str_chinese, @"^[\u4e00-\u9fa5]{1,}$");
        }

        /// <summary>
        /// 判断是否输入的是字母
        /// </summary>
        /// <param name="str_Letter"></param>
        /// <returns></returns>
        public bool IsLetter(string str_Letter)
        {
            // Returns true only for one or more ASCII letters; digits, spaces and the empty string
            // give false.
            return Regex.IsMatch(str_Letter, @"^[A-Za-z]+$");
        }

        /******
         *重新加载数据库设置
         * 
         */
        private void ReLoadDatabaseList()
        {
            // The list is cleared before the file is read, so a missing file or a parse error
            // leaves it empty or partly filled rather than holding stale entries.
            Utility.listDb.Clear();//要先清空数组列表
            if (System.IO.File.Exists(@filenameDbconfig))
            {
                try
                {

                    //创建并加载XML文件
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(@filenameDbconfig);

                    //读取        
                    XmlNode root = xmlDoc.SelectSingleNode("Database");
                    //获取所有的XML一级子节点
                    XmlNodeList list = root.ChildNodes;

                    foreach (XmlNode xmlNode in list)
                    {
                        databaseClass db = new databaseClass();

                        XmlElement xmlElement = (XmlElement)xmlNode;
                        db.title = xmlElement.GetAttribute("title");

                        XmlNodeList xmlList = xmlElement.ChildNodes;
                        // Like readXML, this reads children by position; an entry with fewer than
                        // four children throws, and the error is logged.
                        db.dbip = xmlList.Item(0).InnerText;
                        db.database = xmlList.Item(1).InnerText;
                        db.dbuser = xmlList.Item(2).InnerText;
                        db.dbpassword = xmlList.Item(3).InnerText;
                        Utility.listDb.Add(db);
                    }
                }
                catch (System.Exception e)
                {
                    // Errors are logged rather than shown, and the entries added before the
                    // failure stay in Utility.listDb.
                    LogError.PublishError(e);
                }
            }
            else
            {
                // A missing shared config file shows a message box, unlike readXML, which quietly
                // returns an empty list.
                System.Windows.Forms.MessageBox.Show("配置文件" + filenameDbconfig + "不存在！", "提示");
            }

        }
    }
}
