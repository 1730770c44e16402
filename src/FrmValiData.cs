/*
 * Checks the fields of one feature layer on the globe. The list holds the globe's feature-dataset
 * layers plus any shapefiles opened here, which are tracked in fileLayers and filePaths and
 * removed on close. A check loads the rule config, builds a validator for the chosen data type,
 * runs it on the layer and takes the text it added to log.txt as the errors. On failure those
 * errors are shown in a new error window, with the file path or caption.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 数据质量检查：对所选图层（或打开的 shp 文件）按 FieldValidate.xml 中该类数据的规则检查字段的完整性、唯一性、
    /// 顺序和空值/精度；检查器把问题写入 log.txt，未通过时把这次写入的内容在 FrmValiDataShowErrorMessage 中列出。
    /// </summary>
    public partial class FrmValiData : Office2007Form
    {
        private GSOGlobeControl globeControl1;
        // 本窗口为检查而打开的文件图层，关闭时从球上移去
        private List<GSOLayer> fileLayers = new List<GSOLayer>();
        // 图层标题 → 文件路径（打开的文件）
        private Dictionary<string, string> filePaths = new Dictionary<string, string>();
        private FrmValiDataShowErrorMessage errorForm;

        public FrmValiData(GSOGlobeControl globeControl)
        {
            InitializeComponent();
            globeControl1 = globeControl;
            for (int i = 0; i < globeControl1.Globe.Layers.Count; i++)
            {
                GSOLayer layer = globeControl1.Globe.Layers[i];
                if (layer.Dataset is GeoScene.Engine.GSOFeatureDataset) cmbLayer.Items.Add(layer.Caption);
            }
            if (cmbLayer.Items.Count > 0) cmbLayer.SelectedIndex = 0;
            // The type index is cast straight to EnumValidateType in btnCheck_Click, so the order
            // of cmbType's items must follow that enum.
            cmbType.SelectedIndex = 0;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Shapefile(*.shp)|*.shp";
            if (dlg.ShowDialog() == DialogResult.OK) OpenFile(dlg.FileName);
        }

        /// <summary>
        /// 把文件作为图层加到球上，并选中它
        /// </summary>
        private void OpenFile(string path)
        {
            GSOLayer layer = globeControl1.Globe.Layers.Add(path);
            if (layer == null)
            {
                lblResult.Text = "无法打开文件：" + path;
                return;
            }
            fileLayers.Add(layer);
            // Captions key the path map, so a second file with the same caption replaces the
            // stored path and adds no new combo item.
            filePaths[layer.Caption] = path;
            if (!cmbLayer.Items.Contains(layer.Caption)) cmbLayer.Items.Add(layer.Caption);
            cmbLayer.SelectedItem = layer.Caption;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            GSOLayer layer = cmbLayer.SelectedItem == null ? null : globeControl1.Globe.Layers.GetLayerByCaption(cmbLayer.SelectedItem.ToString());
            if (layer == null)
            {
                lblResult.Text = "请选择要检查的图层或文件";
                return;
            }
            string source = filePaths.ContainsKey(layer.Caption) ? filePaths[layer.Caption] : layer.Caption;
            string log = Application.StartupPath + "/log.txt";
            // The log is read before the run so that only what the validator appends is shown.
            string before = File.Exists(log) ? File.ReadAllText(log) : "";
            string errors;
            bool ok;
            try
            {
                ValidateInfo info = ValidateConfig.LoadConfig();
                FieldValidate validater = FieldValidateFactory.Create(info, (EnumValidateType)cmbType.SelectedIndex);
                ok = validater.Validate(layer);
                string after = File.Exists(log) ? File.ReadAllText(log) : "";
                // If the log grew by appending, for example from "A" to "AB", the errors are "B";
                // if it no longer starts with the old text, all of it is used.
                errors = after.StartsWith(before) ? after.Substring(before.Length) : after;
            }
            catch (Exception ex)
            {
                // A thrown exception counts as a failed check, and its message becomes the error
                // text.
                ok = false;
                errors = "检查出错：" + ex.Message;
            }
            if (ok)
            {
                lblResult.Text = layer.Caption + "：数据检查通过";
                return;
            }
            lblResult.Text = layer.Caption + "：数据检查未通过";
            if (errorForm != null && !errorForm.IsDisposed) errorForm.Close();
            errorForm = new FrmValiDataShowErrorMessage(source, errors.Trim());
            errorForm.Show(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmValiData_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only layers opened here are removed; the layers listed from the globe at
            // construction stay.
            foreach (GSOLayer layer in fileLayers) globeControl1.Globe.Layers.Remove(layer);
        }
    }
}
