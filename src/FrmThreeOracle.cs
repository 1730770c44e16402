/*
 * Lets the user pick one of three Oracle databases, opens it, and lists its dataset names. OK then
 * adds the chosen dataset to the globe as a layer.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 查看数据: lists the datasets of the main, planning and review databases (Config.xml) and puts
    /// the chosen one on the globe as rukuLayer.
    /// </summary>
    public partial class FrmThreeOracle : Office2007Form
    {
        GSOGlobeControl globeControl1;
        /// <summary>
        /// The source opened by the latest selection. btnOK_Click reads the chosen dataset from it,
        /// so it must match the list contents.
        /// </summary>
        GSODataSource source = null;
        /// <summary>
        /// The layer of the chosen dataset; set only when the dialog ends with OK.
        /// </summary>
        public GSOLayer rukuLayer = null;

        public FrmThreeOracle(GSOGlobeControl _globeControl1)
        {
            globeControl1 = _globeControl1;
            InitializeComponent();
        }

        private void cmbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstDatasets.Items.Clear();
            // Index 0 is the main database and 1 the planning database; any other index selects
            // the review database.
            string[] s = cmbSource.SelectedIndex == 0 ? new[] { Utility.DBServer, Utility.dbdatabase, Utility.userID, Utility.DBPassword }
                : cmbSource.SelectedIndex == 1 ? new[] { Utility.ghdbip, Utility.ghdbname, Utility.ghdbuser, Utility.ghdbpwd }
                : new[] { Utility.sgdbip, Utility.sgdbname, Utility.sgdbuser, Utility.sgdbpwd };
            // Reset before connecting so a failed attempt cannot leave the previous database's
            // source behind.
            source = null;
            try
            {
                // The connection string is server/database.
                source = globeControl1.Globe.DataManager.OpenOracleDataSource(s[0] + "/" + s[1], "", "", s[2], s[3]);
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
            }
            if (source == null)
            {
                lblMessage.Text = "数据库连接失败！";
                return;
            }
            // Dataset names are listed in the source's own order.
            for (int i = 0; i < source.DatasetCount; i++)
            {
                lstDatasets.Items.Add(source.GetDatasetAt(i).Name);
            }
            lblMessage.Text = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lstDatasets.SelectedItem == null)
            {
                lblMessage.Text = "请选择数据集！";
                return;
            }
            // The list is filled only after a successful open, so a selected item implies source
            // is non-null here.
            rukuLayer = globeControl1.Globe.Layers.Add(source.GetDatasetByName(lstDatasets.SelectedItem.ToString()));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
