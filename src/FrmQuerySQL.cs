/*
 * Runs a one-field query on a globe layer and hands the resulting DataTable to the main window's
 * grid. ShowForm goes through ShowSingle with the static frm field, and FormClosing sets that
 * field back to null. The controls are filled in order: Load lists the layers, choosing a layer
 * lists its fields, and choosing an operator shows or hides the second value. The query button
 * checks the input, turns the operator into one of three ResultDataTable call shapes, and passes
 * the table to ShowResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 复合查询: rows of a layer where a chosen field is greater than, less than, equal to, between two
    /// values of, or contains what the user types; the result goes to the main window's grid.
    /// </summary>
    public partial class FrmQuerySQL : FrmQueryBase
    {
        /// <summary>
        /// Passed by reference to ShowSingle. It is cleared only in FrmQuerySQL_FormClosing.
        /// </summary>
        private static FrmQuerySQL frm;

        /// <summary>
        /// 显示复合查询窗体（同时只有一个）；结果显示在表格所在的面板
        /// </summary>
        public static void ShowForm(GSOGlobeControl _ctl, DataGridViewX _datagridview, string user, List<string> _list)
        {
            ShowSingle(ref frm, () => new FrmQuerySQL(_ctl, _datagridview, _list));
        }

        public FrmQuerySQL(GSOGlobeControl _ctl, DataGridViewX _datagridview, List<string> _list)
        {
            InitializeComponent();
            // The result panel is the grid's parent cast with as, so it is null when that parent
            // is not a PanelEx.
            SetTargets(_ctl, _list, _datagridview, _datagridview.Parent as PanelEx, null, null);
        }

        private void FrmQuerySQL_Load(object sender, EventArgs e)
        {
            AddLayerNames(comboBoxEx1);
            // Selects the first operator, so the switch in buttonX1_Click has an operator text
            // before the first query.
            comboBoxEx3.SelectedIndex = 0;
        }

        /// <summary>
        /// 选择图层后列出其字段
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Replaces the field choices with the field names of the layer whose caption is in
            // comboBoxEx1.Text.
            SetChoices(comboBoxEx2, null, GetLayerFields(comboBoxEx1.Text).Select(field => field.Name));
        }

        /// <summary>
        /// 区间时显示第二个值
        /// </summary>
        private void comboBoxEx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label and the second box are shown together for 区间 and hidden for every other
            // operator.
            labelX5.Visible = textBoxX2.Visible = comboBoxEx3.Text == "区间";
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
                MessageBox.Show("请选择字段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only trimmed text is checked. The second value is required only for 区间.
            if (textBoxX1.Text.Trim() == "" || (comboBoxEx3.Text == "区间" && textBoxX2.Text.Trim() == ""))
            {
                MessageBox.Show("请输入查询值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DataTable dt;
            string field = comboBoxEx2.Text;
            switch (comboBoxEx3.Text)
            {
                case "包含":
                    ClassSearchAnalysis.ResultDataTable(out dt, globeControl1, layer.Caption, field, textBoxX1.Text.Trim());
                    break;
                case "区间":
                    ClassSearchAnalysis.ResultDataTable(out dt, globeControl1, layer.Caption, field, "区间", textBoxX1.Text.Trim(), textBoxX2.Text.Trim());
                    break;
                default:
                    // 大于 maps to ">" and 小于 maps to "<". Any other operator text falls through to
                    // "=".
                    string mathT = comboBoxEx3.Text == "大于" ? ">" : comboBoxEx3.Text == "小于" ? "<" : "=";
                    // Uses the same argument shape as the 区间 call, with the first value left empty
                    // and the typed value in the second slot.
                    ClassSearchAnalysis.ResultDataTable(out dt, globeControl1, layer.Caption, field, mathT, "", textBoxX1.Text.Trim());
                    break;
            }
            ShowResult(layer.Caption, dt);
        }

        private void FrmQuerySQL_FormClosing(object sender, FormClosingEventArgs e)
        {
            frm = null;
        }
    }
}
