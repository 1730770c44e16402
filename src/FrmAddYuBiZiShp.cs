/*
 * Reads a point shapefile through the base form, maps its columns to point parameters, and hands
 * them to a PointBuilder over the data source. LoadFile opens the file and preselects each field
 * combo box by its usual column names. btnOK_Click validates the choices, collects them into a
 * PointParam and calls Store. buildMode sets both the captions and which column feeds the z value,
 * and the opened file stays held until FormClosing calls CloseFile.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;
using Zallavo.Forms;

namespace Zallavo
{
    /// <summary>
    /// 特征管点入库: takes a point file (.shp of fittings, rain grates, wells) into a dataset of the
    /// connected database as models through PointBuilder. EnumBuildMode.Depth reads burial depths,
    /// Alititude absolute elevations (特征管点入库-高程).
    /// </summary>
    public partial class FrmAddYuBiZiShp : FrmShpImportBase
    {
        public FrmAddYuBiZiShp(GSOGlobeControl _globeControl1, GSODataSource _ds)
            : this(_globeControl1, _ds, EnumBuildMode.Depth)
        {
        }

        public FrmAddYuBiZiShp(GSOGlobeControl _globeControl1, GSODataSource _ds, EnumBuildMode mode)
        {
            globeControl1 = _globeControl1;
            ds = _ds;
            buildMode = mode;
            InitializeComponent();
        }

        private void FrmAddYuBiZiShp_Load(object sender, EventArgs e)
        {
            Text = buildMode == EnumBuildMode.Depth ? "特征管点入库" : "特征管点入库-高程";
            labelZ.Text = buildMode == EnumBuildMode.Depth ? "埋深字段：" : "高程字段：";
            // Without a preselected mode SelectedIndex would be -1, and btnOK_Click would pass
            // false to Store.
            cmbMode.SelectedIndex = 0;
        }

        protected override void LoadFile(string path)
        {
            // If OpenFile returns false, no field is preselected.
            if (!OpenFile(path, "FuShuWu", typeof(GSOGeoPoint3D), new ComboBox[] { cmbId, cmbCode, cmbName, cmbGround, cmbZ, cmbWellDepth }, txtFile, txtLayerName, lblMessage))
                return;
            Pick(cmbId, "编号");
            Pick(cmbCode, "管点编码", "附属物编码");
            Pick(cmbName, "附属物名称");
            Pick(cmbGround, "地面高程");
            // Only the z field's candidate names change with buildMode: 埋深 for Depth, 高程 or 管点高程
            // for the elevation mode.
            Pick(cmbZ, buildMode == EnumBuildMode.Depth ? new[] { "埋深" } : new[] { "高程", "管点高程" });
            Pick(cmbWellDepth, "井深");
        }

        private static string Field(ComboBox c)
        {
            // No selection maps to null, so any optional field left unchosen reaches PointParam as
            // null.
            return c.SelectedItem == null ? null : c.SelectedItem.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string layerName = txtLayerName.Text.Trim();
            double upGround = 0;
            // The chain stops at the first problem: a non-null NameError result comes first, then
            // a missing id field, then a 高出地面 value that does not parse. An empty string means
            // every check passed, and because of the short-circuit TryParse runs only when the
            // first two checks pass.
            string error = NameError(layerName, "请选择管点文件！")
                ?? (cmbId.SelectedItem == null ? "请选择编号字段！"
                : !double.TryParse(txtUpGround.Text.Trim(), out upGround) ? "高出地面必须为数值！"
                : "");
            if (error != "")
            {
                lblMessage.Text = error;
                return;
            }
            PointParam param = new PointParam();
            param.layerName = layerName;
            param.uniqueIdFieldName = Field(cmbId);
            param.pointEncodingFieldName = Field(cmbCode);
            param.attachNameFieldName = Field(cmbName);
            param.altitudeFieldName = Field(cmbGround);
            param.z = Field(cmbZ);
            param.wellDepthFiledName = Field(cmbWellDepth);
            param.upGround = upGround;
            // Only cmbMode's second item turns on the flag passed to Store.
            Store(new PointBuilder(ds), cmbMode.SelectedIndex == 1, param, lblMessage);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmAddYuBiZiShp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel and the window's close box, so the opened file
            // is released either way.
            CloseFile();
        }
    }
}
