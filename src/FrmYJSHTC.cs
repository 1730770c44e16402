/*
 * Lets the user choose the line layer to audit, either from layers already hung on the layer tree
 * or by loading a pipe file onto the globe, and hands it back in rukuLayer. On load the tree is
 * walked recursively and each distinct line layer is listed. The layer chosen last time
 * (ClassYJSHModel.shLayer) is preselected when it is still listed. Opening a file adds it to the
 * globe, keeps it only if it passes IsLineLayer, and selects it. OK makes the chosen layer
 * visible, records it as shLayer and closes with DialogResult.OK; cancel closes with rukuLayer
 * still null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 一键审核：选择要审核的设计管线图层（图层树中已加载的线图层，或打开一个管线文件），确定后为 rukuLayer，
    /// 也记为 ClassYJSHModel.shLayer（审核入库用）
    /// </summary>
    public partial class FrmYJSHTC : Office2007Form
    {
        private GSOGlobeControl globeControl1;
        private MyTreeView layerTree;
        public GSOLayer rukuLayer = null;

        public FrmYJSHTC(GSOGlobeControl _globeControl1, GSOGlobeControl _globeControl2, MyTreeView _layerTree)
        {
            InitializeComponent();
            globeControl1 = _globeControl1;
            layerTree = _layerTree;
        }

        private void FrmYJSHTC_Load(object sender, EventArgs e)
        {
            if (layerTree != null)
                foreach (TreeNode node in layerTree.Nodes)
                    AddLayers(node);
            // The saved layer is restored only if it is among the listed items; otherwise the
            // first item is taken. With an empty list nothing is selected, and OK then shows the
            // prompt.
            if (ClassYJSHModel.shLayer != null && cmb_layer.Items.Contains(ClassYJSHModel.shLayer))
                cmb_layer.SelectedItem = ClassYJSHModel.shLayer;
            else if (cmb_layer.Items.Count > 0)
                cmb_layer.SelectedIndex = 0;
        }

        /// <summary>
        /// 图层树中挂着线图层的节点（含子节点）
        /// </summary>
        private void AddLayers(TreeNode node)
        {
            GSOLayer layer = node.Tag as GSOLayer;
            // The Contains check keeps a layer listed once even when several nodes carry it.
            if (layer != null && IsLineLayer(layer) && !cmb_layer.Items.Contains(layer))
                cmb_layer.Items.Add(layer);
            foreach (TreeNode child in node.Nodes)
                AddLayers(child);
        }

        /// <summary>
        /// 线图层：第一个要素是线（审核入库也按此挑图层）
        /// </summary>
        internal static bool IsLineLayer(GSOLayer layer)
        {
            // An empty layer never counts as a line layer, and a mixed layer is judged by its
            // first feature alone.
            GSOFeatures features = layer.GetAllFeatures(true);
            return features.Length > 0 && features[0].Geometry is GSOGeoPolyline3D;
        }

        private void cmb_layer_Format(object sender, ListControlConvertEventArgs e)
        {
            // The combo holds GSOLayer objects, so this shows each layer's Caption in place of the
            // object's default text.
            GSOLayer layer = e.ListItem as GSOLayer;
            if (layer != null)
                e.Value = layer.Caption;
        }

        private void btn_open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "管线数据(*.shp;*.lgd;*.dxf)|*.shp;*.lgd;*.dxf";
            if (dlg.ShowDialog(this) == DialogResult.OK)
                OpenFile(dlg.FileName);
        }

        /// <summary>
        /// 管线文件作为图层加到球上并选中；不是线数据的文件不加
        /// </summary>
        private void OpenFile(string path)
        {
            // The file is first added to the globe so its features can be checked; a rejected
            // layer is removed again, so no stray layer stays behind (for example, a.dxf gives
            // "a.dxf不是管线数据！").
            GSOLayer layer = globeControl1.Globe.Layers.Add(path);
            if (layer == null || !IsLineLayer(layer))
            {
                if (layer != null)
                    globeControl1.Globe.Layers.Remove(layer);
                lbl_message.Text = Path.GetFileName(path) + "不是管线数据！";
                return;
            }
            cmb_layer.Items.Add(layer);
            cmb_layer.SelectedItem = layer;
            lbl_message.Text = "";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            rukuLayer = cmb_layer.SelectedItem as GSOLayer;
            if (rukuLayer == null)
            {
                lbl_message.Text = "请选择要审核的图层！";
                return;
            }
            // The layer is made visible before it is recorded, so an audited layer that was hidden
            // in the tree shows on the globe.
            rukuLayer.Visible = true;
            ClassYJSHModel.shLayer = rukuLayer;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
