/*
 * Runs a material query on one pipeline layer from a form that is only open once at a time.
 * Loading the form lists the layers. Picking a layer fills the second list with that layer's
 * distinct 材质 values. The query button then selects the layer's rows with the chosen value and
 * shows them under the layer's caption. The static frm field links ShowForm to the closing
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 材质查询: rows of a pipeline layer of one 材质, chosen among the materials the layer holds.
    /// </summary>
    public partial class FrmMaterialSel : FrmQueryBase
    {
        /// <summary>
        /// Passed by ref to ShowSingle and set to null on closing, so a later ShowForm builds a new
        /// form.
        /// </summary>
        private static FrmMaterialSel frm;

        /// <summary>
        /// 显示材质查询窗体（同时只有一个）
        /// </summary>
        public static void ShowForm(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            ShowSingle(ref frm, () => new FrmMaterialSel(_ctl, _list, _datagridview, p, t1, t2));
        }

        public FrmMaterialSel(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            InitializeComponent();
            SetTargets(_ctl, _list, _datagridview, p, t1, t2);
        }

        private void FrmMaterialSel_Load(object sender, EventArgs e)
        {
            AddLayerNames(comboBoxEx1);
        }

        /// <summary>
        /// 选择图层后列出其材质
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetChoices(comboBoxEx2, null, GetDistinctValues(comboBoxEx1.Text, "材质"));
        }

        /// <summary>
        /// 查询按钮点击
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            GSOLayer layer = GetSelectedLayer(comboBoxEx1);
            if (layer == null)
                return;
            if (comboBoxEx2.SelectedIndex == -1)
            {
                MessageBox.Show("请选择材质！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The material is bound as a parameter, not pasted into the SQL text, so a value that
            // contains quotes still matches.
            DataTable dt = OledbHelper.ExecuteDataTable(SelectFrom(layer) + " where 材质 = :material", new OracleParameter("material", comboBoxEx2.Text));
            ShowResult(layer.Caption, dt);
        }

        private void FrmMaterialSel_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }
    }
}
