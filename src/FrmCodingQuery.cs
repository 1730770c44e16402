/*
 * Runs a 编号 lookup on a chosen pipeline layer. ShowForm allows one window at a time through
 * ShowSingle and the static frm, and closing resets frm so the next call builds a fresh window.
 * Load fills the layer combo box. The query button runs either an exact or a containing match and
 * hands the rows, with the layer caption, to ShowResult.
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
    /// 编号查询: rows of a pipeline layer by 编号, exact or (模糊查询) containing the text.
    /// </summary>
    public partial class FrmCodingQuery : FrmQueryBase
    {
        private static FrmCodingQuery frm;

        /// <summary>
        /// 显示编号查询窗体（同时只有一个）
        /// </summary>
        public static void ShowForm(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            ShowSingle(ref frm, () => new FrmCodingQuery(_ctl, _list, _datagridview, p, t1, t2));
        }

        public FrmCodingQuery(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            InitializeComponent();
            SetTargets(_ctl, _list, _datagridview, p, t1, t2);
        }

        private void FrmCodingQuery_Load(object sender, EventArgs e)
        {
            AddLayerNames(comboBoxEx1);
        }

        /// <summary>
        /// 查询按钮点击
        /// </summary>
        private void buttonX1_Click(object sender, EventArgs e)
        {
            GSOLayer layer = GetSelectedLayer(comboBoxEx1);
            // With no layer selected, nothing is queried.
            if (layer == null)
                return;
            string code = textBoxX1.Text.Trim();
            // The text is trimmed first, so input that is only spaces counts as empty.
            if (code == "")
            {
                MessageBox.Show("请输入编号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The code is bound as the :code parameter. In fuzzy mode it is wrapped in %, so "J12"
            // becomes "%J12%" and matches any 编号 containing it, and any % or _ the user types
            // keeps its LIKE meaning. In exact mode it is compared literally with =.
            DataTable dt = checkBoxX1.Checked
                ? OledbHelper.ExecuteDataTable(SelectFrom(layer) + " where 编号 like :code", new OracleParameter("code", "%" + code + "%"))
                : OledbHelper.ExecuteDataTable(SelectFrom(layer) + " where 编号 = :code", new OracleParameter("code", code));
            ShowResult(layer.Caption, dt);
        }

        private void FrmCodingQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing frm lets ShowForm create a new window next time.
            frm = null;
        }
    }
}
