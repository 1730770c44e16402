/*
 * Lists the SH_ datasets of the review data source in a grid, one row per dataset, and drives
 * globe layers from the grid's first column. No visibility is stored apart from the globe: LayerOf
 * finds the layer whose Dataset is the same object, so rows reflect layers that already existed at
 * load time. A dataset gets a layer only on its first check, and later clicks only toggle Visible.
 * The static isOpen flag is set on load and cleared on close.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 审核历史 / 已审核的图层：审核库（sgdb*）中审核入库存下的数据集（名称以 SH_ 开头），
    /// 勾选即加到球上显示（第一次加载时经 addNode 挂到图层树），取消勾选即隐藏
    /// </summary>
    public partial class FrmCheckHistory : Office2007Form
    {
        /// <summary>
        /// Static, so it is shared by every instance; it is true from Load until FormClosed.
        /// </summary>
        public static bool isOpen = false;
        public event AddNodeToLayerManagerNode addNode;
        private GSOGlobeControl globeControl1;
        private GSODataSource ds;

        /// <summary>
        /// Opens the data source before InitializeComponent runs and passes it to the other
        /// constructor; Load treats a null result as a failed connection.
        /// </summary>
        public FrmCheckHistory(GSOGlobeControl _globeControl1, GSOGlobeControl _globeControl2)
            : this(_globeControl1, _globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.sgdbip + "/" + Utility.sgdbname, "", "", Utility.sgdbuser, Utility.sgdbpwd))
        {
        }

        public FrmCheckHistory(GSOGlobeControl _globeControl1, GSODataSource _ds)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
            ds = _ds;
        }

        private void FrmCheckHistory_Load(object sender, EventArgs e)
        {
            isOpen = true;
            if (ds == null)
            {
                lbl_message.Text = "审核数据库连接失败！";
                return;
            }
            for (int i = 0; i < ds.DatasetCount; i++)
            {
                GSOFeatureDataset dataset = ds.GetDatasetAt(i) as GSOFeatureDataset;
                // MariaDB keeps table names in lower case, so a stored review may come back as sh_
                if (dataset == null || !dataset.Name.StartsWith("SH_", StringComparison.OrdinalIgnoreCase))
                    continue;
                GSOLayer layer = LayerOf(dataset);
                // The checkbox starts true only when a layer for this dataset already exists and
                // is visible; the name cell is later used to look the dataset up again.
                dataGridViewX1.Rows.Add(layer != null && layer.Visible, dataset.Name, dataset.GetAllFeatures().Length);
            }
            lbl_message.Text = dataGridViewX1.Rows.Count == 0 ? "没有已审核入库的图层" : "";
        }

        /// <summary>
        /// Compares by reference and returns the first match, or null when no layer holds the
        /// dataset.
        /// </summary>
        private GSOLayer LayerOf(GSODataset dataset)
        {
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
                if (globeControl1.Globe.Layers[i].Dataset == dataset)
                    return globeControl1.Globe.Layers[i];
            return null;
        }

        private void dataGridViewX1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a row index of -1, and only column 0 holds the checkbox.
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
                return;
            DataGridViewRow row = dataGridViewX1.Rows[e.RowIndex];
            // The value is flipped here; a null or non-bool value counts as unchecked, so the
            // first click shows the layer.
            bool shown = !(row.Cells[0].Value is bool && (bool)row.Cells[0].Value);
            row.Cells[0].Value = shown;
            GSODataset dataset = ds.GetDatasetByName(row.Cells[1].Value.ToString());
            if (dataset == null)
                return;
            GSOLayer layer = LayerOf(dataset);
            // A layer is created only when checking a dataset that has none; unchecking with no
            // layer only clears the box.
            if (layer == null && shown)
            {
                dataset.Caption = dataset.Name;
                layer = globeControl1.Globe.Layers.Add(dataset);
                if (addNode != null)
                    addNode(layer);
                GSOFeatures features = layer.GetAllFeatures();
                if (features.Length > 0)
                    globeControl1.Globe.FlyToFeature(features[0]);
            }
            // Covers both new and existing layers, so a just-added layer is set visible
            // explicitly.
            if (layer != null)
                layer.Visible = shown;
            globeControl1.Refresh();
        }

        private void FrmCheckHistory_FormClosed(object sender, FormClosedEventArgs e)
        {
            isOpen = false;
        }
    }
}
