/*
 * Lets the user pick a configured database connection or type one in, opens it through the globe's
 * data manager and, only on success, stores the result in the static ds and closes with OK.
 * Loading the form fills the combo from Utility.listDb in list order, so a combo index is also a
 * listDb index. Choosing an entry copies its server, database, user and password into the text
 * boxes, which the OK button reads.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 链接数据库: opens a spatial database, one of the entries of databaseConfig.xml (Utility.listDb)
    /// or one typed in, and leaves it in the static ds, which the caller reads after OK.
    /// </summary>
    public partial class FrmDatabaseParaSetting : Office2007Form
    {
        /// <summary>
        /// Supplies the DataManager that opens the connection.
        /// </summary>
        GSOGlobeControl globeControl1;
        /// <summary>
        /// The data source opened last.
        /// </summary>
        public static GSODataSource ds = null;

        public FrmDatabaseParaSetting(GSOGlobeControl _globeControl1)
        {
            globeControl1 = _globeControl1;
            InitializeComponent();
        }

        private void FrmDatabaseParaSetting_Load(object sender, EventArgs e)
        {
            if (Utility.listDb != null)
            {
                foreach (databaseClass db in Utility.listDb) cmbDb.Items.Add(db.title);
            }
            // Selecting the first entry fires cmbDb_SelectedIndexChanged, so the boxes start
            // filled; with no entries they stay empty.
            if (cmbDb.Items.Count > 0) cmbDb.SelectedIndex = 0;
        }

        private void cmbDb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDb.SelectedIndex < 0) return;
            databaseClass db = Utility.listDb[cmbDb.SelectedIndex];
            txtIp.Text = db.dbip;
            txtName.Text = db.database;
            txtUser.Text = db.dbuser;
            txtPassword.Text = db.dbpassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtIp.Text.Trim() == "" || txtName.Text.Trim() == "" || txtUser.Text.Trim() == "")
            {
                lblMessage.Text = "服务器、数据库名和用户名不能为空！";
                return;
            }
            GSODataSource source = null;
            try
            {
                // The server and database name are joined with a slash, e.g. host and db give
                // "host/db"; the password is passed untrimmed.
                source = globeControl1.Globe.DataManager.OpenOracleDataSource(txtIp.Text.Trim() + "/" + txtName.Text.Trim(), "", "", txtUser.Text.Trim(), txtPassword.Text);
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
            }
            // A thrown exception and a null return both end here, leaving ds as it was.
            if (source == null)
            {
                lblMessage.Text = "数据库连接失败！";
                return;
            }
            ds = source;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
