/*
 * Copies a chosen line layer, with its field definitions and features, into a new feature dataset
 * in the review database, named "SH_" plus the entered name. Loading lists the line layers that
 * are backed by feature datasets and preselects ClassYJSHModel.shLayer when it is listed. Picking
 * a layer puts its caption in the editable name box. The OK handler checks everything before
 * copying and reports every outcome in lbl_message.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo.Forms
{
    /// <summary>
    /// 审核入库：把审核过（并可能经模拟设计修改）的管线图层连同字段存进审核库（sgdb*），数据集名为 SH_ 加名称，
    /// 审核历史列出的就是这些数据集
    /// </summary>
    public partial class FrmShRK : Office2007Form
    {
        private GSOGlobeControl globeControl1;

        public FrmShRK(GSOGlobeControl _globeControl1)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
        }

        private void FrmShRK_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers[i];
                if (layer.Dataset is GSOFeatureDataset && FrmYJSHTC.IsLineLayer(layer))
                    cmb_layer.Items.Add(layer);
            }
            // Contains guards against a shLayer that is not a listed line layer; in that case the
            // list is left with no selection.
            if (ClassYJSHModel.shLayer != null && cmb_layer.Items.Contains(ClassYJSHModel.shLayer))
                cmb_layer.SelectedItem = ClassYJSHModel.shLayer;
        }

        private void cmb_layer_Format(object sender, ListControlConvertEventArgs e)
        {
            // Shows the layer caption in the list, while the item itself stays the GSOLayer object
            // that the other handlers read back.
            GSOLayer layer = e.ListItem as GSOLayer;
            if (layer != null)
                e.Value = layer.Caption;
        }

        private void cmb_layer_SelectedIndexChanged(object sender, EventArgs e)
        {
            GSOLayer layer = cmb_layer.SelectedItem as GSOLayer;
            if (layer != null)
                txt_name.Text = layer.Caption;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            GSOLayer layer = cmb_layer.SelectedItem as GSOLayer;
            // Leading and trailing spaces are dropped before the prefix is added, so " pipes "
            // becomes "SH_pipes".
            string name = "SH_" + txt_name.Text.Trim();
            GSODataSource ds = null;
            // The checks run in order and stop at the first failure. The database is opened only
            // after a layer and a name are given, and Exists runs only with a non-null ds. An
            // empty string means every check passed.
            string error = layer == null ? "请选择要入库的审核图层！"
                : txt_name.Text.Trim() == "" ? "请输入数据集名称！"
                : (ds = globeControl1.Globe.DataManager.OpenOracleDataSource(Utility.sgdbip + "/" + Utility.sgdbname, "", "", Utility.sgdbuser, Utility.sgdbpwd)) == null ? "审核数据库连接失败！"
                : Exists(ds, name) ? "审核库中已有数据集" + name + "！"
                : "";
            if (error != "")
            {
                lbl_message.Text = error;
                return;
            }
            try
            {
                GSOFeatureDataset src = (GSOFeatureDataset)layer.Dataset;
                GSOFeatureDataset fds = ds.CreateFeatureDataset(name);
                if (fds == null)
                {
                    lbl_message.Text = "数据集名称" + name + "不可用！";
                    return;
                }
                for (int i = 0; i < src.FieldCount; i++)
                    fds.AddField(src.GetField(i));
                GSOFeatures features = layer.GetAllFeatures(true);
                for (int i = 0; i < features.Length; i++)
                {
                    GSOFeature feature = fds.CreateFeature();
                    feature.Name = features[i].Name;
                    feature.Geometry = features[i].Geometry.Clone();
                    // Values are copied by name over the target's fields, which were all taken
                    // from the source dataset, so every name exists on both sides.
                    for (int j = 0; j < fds.FieldCount; j++)
                    {
                        string field = fds.GetField(j).Name;
                        feature.SetValue(field, features[i].GetValue(field));
                    }
                    fds.AddFeature(feature);
                }
                // Saved once, after all features are added; an exception before this point is
                // logged and shown as a failure message.
                fds.Save();
                lbl_message.Text = "已入库：" + name + "，共" + features.Length + "条管线";
            }
            catch (Exception ex)
            {
                LogError.PublishError(ex);
                lbl_message.Text = "入库失败：" + ex.Message;
            }
        }

        /// <summary>
        /// 库中已有同名数据集（MariaDB 的表名不分大小写）
        /// </summary>
        private static bool Exists(GSODataSource ds, string name)
        {
            for (int i = 0; i < ds.DatasetCount; i++)
                if (string.Equals(ds.GetDatasetAt(i).Name, name, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
