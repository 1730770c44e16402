/*
 * Searches one pipeline layer for a keyword and passes the resulting table to the shared result
 * display. The layer combo fills on load, and changing it refills the field combo. Querying either
 * calls ClassSearchAnalysis for a single field or builds a SELECT with a LIKE test on every text
 * field. Only one window exists at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// 关键字查询 (and 基本查询): rows of a pipeline layer whose chosen field, or any text field, contains the
    /// keyword; an empty keyword lists the whole layer.
    /// </summary>
    public partial class FrmKeywordQuery : FrmQueryBase
    {
        /// <summary>
        /// This entry in the field combo means "search all text fields" and is detected by
        /// comparing the combo text.
        /// </summary>
        private const string allFields = "全部字段";
        /// <summary>
        /// Cleared on FormClosing so the next ShowForm builds a fresh window.
        /// </summary>
        private static FrmKeywordQuery frm;

        /// <summary>
        /// 显示关键字查询窗体（同时只有一个）
        /// </summary>
        public static void ShowForm(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            // The lambda captures the arguments so a newly built window gets the same globe, list,
            // grid, panel and status labels.
            ShowSingle(ref frm, () => new FrmKeywordQuery(_ctl, _list, _datagridview, p, t1, t2));
        }

        public FrmKeywordQuery(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            InitializeComponent();
            SetTargets(_ctl, _list, _datagridview, p, t1, t2);
        }

        private void FrmKeywordQuery_Load(object sender, EventArgs e)
        {
            AddLayerNames(comboBoxEx1);
        }

        /// <summary>
        /// 选择图层后列出其字段
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilled on every layer change so the field choices always belong to the selected
            // layer.
            SetChoices(comboBoxEx2, allFields, GetLayerFields(comboBoxEx1.Text).Select(field => field.Name));
        }

        /// <summary>
        /// 查询按钮点击
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            GSOLayer layer = GetSelectedLayer(comboBoxEx1);
            // Nothing happens when no layer is selected.
            if (layer == null)
                return;
            string keyword = textBoxX1.Text.Trim();
            DataTable dt;
            if (comboBoxEx2.Text != allFields)
            {
                ClassSearchAnalysis.ResultDataTable(out dt, globeControl1, layer.Caption, comboBoxEx2.Text, keyword);
            }
            else
            {
                // any text field containing the keyword
                string where = "";
                if (keyword != "")
                {
                    // ORs one LIKE test per text or string field, all sharing one bind parameter;
                    // fields NAME and ROAD give " where NAME like :keyword or ROAD like :keyword".
                    foreach (GSOFieldAttr field in GetLayerFields(layer.Caption))
                        if (field.Type == EnumFieldType.Text || field.Type == EnumFieldType.String)
                            where += (where == "" ? " where " : " or ") + field.Name + " like :keyword";
                }
                // The keyword is wrapped as %keyword% for a contains-match. An empty keyword has
                // no WHERE and lists the whole layer, and a keyword with no text fields gives a
                // null table.
                dt = keyword != "" && where == "" ? null
                    : OledbHelper.ExecuteDataTable(SelectFrom(layer) + where, new OracleParameter("keyword", "%" + keyword + "%"));
            }
            ShowResult(layer.Caption, dt);
        }

        private void FrmKeywordQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the static reference as the window closes.
            frm = null;
        }
    }
}
