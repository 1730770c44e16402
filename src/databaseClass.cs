/*
 * Holds connection details in public string fields and has no behaviour beyond its two
 * constructors.
 */
#region 命名空间
using System.Data.OracleClient;
using System.Windows.Forms;
using GSGlobeDotNet;
#endregion

namespace Zallavo
{
    /// <summary>
    /// 数据库连接字符串
    /// </summary>
    // 这是一个类，用于存储数据库连接字符串的相关信息，如标题、IP地址、数据库名、用户名和密码。
    public class databaseClass
    {
        public string title;
        public string dbip;
        public string database;
        public string dbuser;
        public string dbpassword;
        // 创建实例时会调用的构造函数。
        public databaseClass()
        {
        }

        // 带参数的构造函数，可以根据参数创建类的新实例，并设置相应的属性值。
        public databaseClass(string _dbip, string _database, string _dbuser, string _dbpassword)
        {
            // This constructor leaves title unset, so it stays null until assigned directly.
            dbip = _dbip;
            database = _database;
            dbuser = _dbuser;
            dbpassword = _dbpassword;
        }
    }
}
