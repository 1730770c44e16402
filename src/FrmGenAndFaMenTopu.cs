/*
 * Builds a network dataset from a chosen pipeline layer and an optional valve layer, then
 * summarises what it contains. The form receives candidate layer names and lists only those whose
 * layer is present on the globe. The 无 entry at the top of the valve list means no valve layer.
 * Picking a pipeline preselects the valve layer with the matching prefix. The create button checks
 * that the pipeline layer is a feature dataset with a data source, asks that source to create the
 * network, then counts polyline features and the valve ids stored on network nodes for the label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 创建拓扑: builds the network dataset "&lt;pipe dataset&gt;Network" of a pipeline layer and (optionally) its valve
    /// layer in the pipes' data source, which the upstream/downstream, connectivity and valve analyses look up, and
    /// reports its size (pipes, junctions, valves on the network).
    /// </summary>
    public partial class FrmGenAndFaMenTopu : Office2007Form
    {
        private GSOGlobeControl globeControl;
        /// <summary>
        /// These names are matched against layer captions, not dataset names.
        /// </summary>
        private List<string> pipeLayerNames;
        private List<string> valveLayerNames;

        public FrmGenAndFaMenTopu(GSOGlobeControl _ctl, List<string> _pipeLayerNames, List<string> _valveLayerNames)
        {
            InitializeComponent();
            globeControl = _ctl;
            pipeLayerNames = _pipeLayerNames;
            valveLayerNames = _valveLayerNames;
        }

        private void FrmGenAndFaMenTopu_Load(object sender, EventArgs e)
        {
            foreach (string name in pipeLayerNames)
            {
                if (globeControl.Globe.Layers.GetLayerByCaption(name) != null)
                    comboBoxEx1.Items.Add(name);
            }
            // Index 0 is reserved for this entry; the click handler treats only an index above 0
            // as a real valve layer.
            comboBoxEx2.Items.Add("无");
            foreach (string name in valveLayerNames)
            {
                if (globeControl.Globe.Layers.GetLayerByCaption(name) != null)
                    comboBoxEx2.Items.Add(name);
            }
            // Selecting index 0 raises the selection handler, which preselects the matching valve
            // layer; with no pipeline layers nothing is selected in either list.
            if (comboBoxEx1.Items.Count > 0)
                comboBoxEx1.SelectedIndex = 0;
        }

        /// <summary>
        /// 管线图层改变时，默认选中与之同名的阀门图层（如 给水管线 → 给水阀门）
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string pipe = comboBoxEx1.SelectedItem == null ? "" : comboBoxEx1.SelectedItem.ToString();
            int index = pipe.IndexOf("管线");
            // For example, 给水管线 has 管线 at index 2, so 给水阀门 is searched for; a name without 管线, or
            // with no matching valve entry, falls back to 无.
            int valve = index < 0 ? -1 : comboBoxEx2.Items.IndexOf(pipe.Substring(0, index) + "阀门");
            comboBoxEx2.SelectedIndex = valve < 0 ? 0 : valve;
        }

        /// <summary>
        /// 创建拓扑
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // The caption is looked up again at click time, so a layer removed after loading
            // yields null and the selection prompt.
            GSOLayer pipeLayer = comboBoxEx1.SelectedItem == null ? null : globeControl.Globe.Layers.GetLayerByCaption(comboBoxEx1.SelectedItem.ToString());
            if (pipeLayer == null)
            {
                MessageBox.Show("请选择管线图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GSOFeatureDataset pipes = pipeLayer.Dataset as GSOFeatureDataset;
            // Without a DataSource there is nowhere to create the network, so creation is refused.
            if (pipes == null || pipes.DataSource == null)
            {
                MessageBox.Show("所选管线图层不是数据库图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GSOLayer valveLayer = comboBoxEx2.SelectedIndex > 0 ? globeControl.Globe.Layers.GetLayerByCaption(comboBoxEx2.SelectedItem.ToString()) : null;
            GSOFeatureDataset valves = valveLayer == null ? null : valveLayer.Dataset as GSOFeatureDataset;
            // The network's name is the pipe dataset's name with Network appended, so dataset GS
            // gives GSNetwork. valves is null when 无 is chosen or when the valve layer is not a
            // feature dataset.
            GSONetworkDataset network = pipes.DataSource.CreateNetworkDataset(pipes.Name + "Network", pipes, valves);
            if (network == null)
            {
                MessageBox.Show("创建拓扑失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int pipeCount = 0;
            GSOFeatures feats = pipes.GetAllFeatures();
            for (int i = 0; i < feats.Length; i++)
            {
                // Only 3D polylines count as pipes; points or other geometries in the same dataset
                // are ignored.
                if (feats[i].Geometry is GSOGeoPolyline3D)
                    pipeCount++;
            }
            int valveCount = 0;
            GSOFeatures nodes = network.GetAllFeatures();
            for (int i = 0; i < nodes.Length; i++)
            {
                // Each network feature's 阀门 field holds comma-separated ids, so "12,15" adds 2 and
                // an empty string adds nothing.
                string ids = nodes[i].GetFieldAsString("阀门");
                if (ids != "")
                    valveCount += ids.Split(',').Length;
            }
            // The node figure is the number of features in the network dataset.
            labelX3.Text = "拓扑 " + network.Name + " 创建完成：管线" + pipeCount + "条，节点" + nodes.Length + "个，阀门" + valveCount + "个";
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
