/*
 * A query form for accessory layers that builds an Oracle select filtered by accessory kind and
 * code. Load fills the layer combo, and picking a layer fills the kind combo with that layer's
 * distinct 附属物名称 values plus the 全部 entry. The query button turns both choices into a
 * parameterised where clause and passes the resulting table to ShowResult. The static frm field
 * holds the open instance and is reset on closing.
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
    /// 附属物查询 (配件查询): rows of an accessory layer (&lt;X&gt;管线附属物) of one 附属物名称 or all, whose 编号
    /// contains the text given (none: any).
    /// </summary>
    public partial class FrmFittingQuery : FrmQueryBase
    {
        /// <summary>
        /// The choice that means no filter on 附属物名称.
        /// </summary>
        private const string allKinds = "全部";
        private static FrmFittingQuery frm;

        /// <summary>
        /// 显示附属物查询窗体（同时只有一个）
        /// </summary>
        public static void ShowForm(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            ShowSingle(ref frm, () => new FrmFittingQuery(_ctl, _list, _datagridview, p, t1, t2));
        }

        public FrmFittingQuery(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            InitializeComponent();
            SetTargets(_ctl, _list, _datagridview, p, t1, t2);
        }

        private void FrmFittingQuery_Load(object sender, EventArgs e)
        {
            AddLayerNames(comboBoxEx1);
        }

        /// <summary>
        /// 选择图层后列出其附属物名称
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetChoices(comboBoxEx2, allKinds, GetDistinctValues(comboBoxEx1.Text, "附属物名称"));
        }

        /// <summary>
        /// 查询按钮点击
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            GSOLayer layer = GetSelectedLayer(comboBoxEx1);
            if (layer == null)
                return;
            // For example, kind 阀门 and text A1 give " where 附属物名称 = :kind and 编号 like :code" with
            // code %A1%. Kind 全部 with empty text gives no where clause, so every row of the layer
            // is returned.
            string where = "";
            List<OracleParameter> ops = new List<OracleParameter>();
            if (comboBoxEx2.Text != allKinds)
            {
                where = " where 附属物名称 = :kind";
                ops.Add(new OracleParameter("kind", comboBoxEx2.Text));
            }
            if (textBoxX1.Text.Trim() != "")
            {
                where += (where == "" ? " where " : " and ") + "编号 like :code";
                // The % on both sides matches the text anywhere in 编号.
                ops.Add(new OracleParameter("code", "%" + textBoxX1.Text.Trim() + "%"));
            }
            DataTable dt = OledbHelper.ExecuteDataTable(SelectFrom(layer) + where, ops.ToArray());
            ShowResult(layer.Caption, dt);
        }

        private void FrmFittingQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the static reference so it no longer points at a closed form.
            frm = null;
        }
    }
}
