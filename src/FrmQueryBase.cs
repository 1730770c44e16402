/*
 * Links attribute-query forms to the main window through one SetTargets call: the globe, the
 * offered layer captions, the result grid, its panel and two status labels. Subclasses fill their
 * combo boxes with the helpers, resolve the chosen layer with GetSelectedLayer, build a query from
 * SelectFrom and hand the table to ShowResult. Closing the form runs ClearResult, so the main grid
 * never keeps a closed query's result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using GeoScene.Data;
using GeoScene.Engine;
using GeoScene.Globe;

namespace Zallavo
{
    /// <summary>
    /// What the attribute queries of the 查询 menu share (as FrmDiameterQuery does it): the layer captions
    /// offered, and the main window's result grid, result panel and status labels, which a query fills
    /// and closing the form empties again; buttonX2 closes.
    /// </summary>
    public class FrmQueryBase : Office2007Form
    {
        protected GSOGlobeControl globeControl1;
        /// <summary>
        /// Starts empty so AddLayerNames adds nothing before SetTargets, which swaps in the
        /// caller's list itself rather than a copy.
        /// </summary>
        protected List<string> layerNames = new List<string>();
        protected DataGridViewX dataGridView1;
        /// <summary>
        /// panel and both status labels may be null, and every use checks this; dataGridView1 is
        /// only checked on closing.
        /// </summary>
        protected PanelEx panel;
        protected ToolStripStatusLabel toolStripNumbers;
        protected ToolStripStatusLabel toolStripFeatureLength;

        /// <summary>
        /// Must run before any other member here, since they all read these fields; ShowSingle also
        /// needs globeControl1 to find the owner window.
        /// </summary>
        protected void SetTargets(GSOGlobeControl _ctl, List<string> _list, DataGridViewX _datagridview, PanelEx p, ToolStripStatusLabel t1, ToolStripStatusLabel t2)
        {
            globeControl1 = _ctl;
            layerNames = _list;
            dataGridView1 = _datagridview;
            panel = p;
            toolStripNumbers = t1;
            toolStripFeatureLength = t2;
        }

        /// <summary>
        /// 显示查询窗体，同时只有一个：frm 为空时新建（窗体关闭时把它置空），最小化时还原
        /// </summary>
        protected static void ShowSingle<T>(ref T frm, Func<T> create) where T : FrmQueryBase
        {
            // A form that is open and not minimized is left as it is.
            if (frm == null)
            {
                frm = create();
                frm.Show(frm.globeControl1.Parent);
            }
            else if (frm.WindowState == FormWindowState.Minimized)
            {
                frm.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 可查询的图层列入下拉框
        /// </summary>
        protected void AddLayerNames(ComboBox combo)
        {
            // Appends without clearing, so a second call lists every caption twice.
            foreach (string name in layerNames)
                combo.Items.Add(name);
        }

        /// <summary>
        /// 下拉框的选项换成 first（为 null 时不加）和 values，并选中第一项
        /// </summary>
        protected static void SetChoices(ComboBox combo, string first, IEnumerable<string> values)
        {
            combo.Items.Clear();
            if (first != null)
                combo.Items.Add(first);
            foreach (string value in values)
                combo.Items.Add(value);
            // Selecting index 0 raises SelectedIndexChanged; e.g. first "全部" with values A, B
            // gives 全部, A, B with 全部 selected. With null first and no values the box stays empty.
            if (combo.Items.Count > 0)
                combo.SelectedIndex = 0;
        }

        /// <summary>
        /// 选中图层；未选或不存在时提示并返回null
        /// </summary>
        protected GSOLayer GetSelectedLayer(ComboBox combo)
        {
            if (combo.SelectedIndex == -1)
            {
                MessageBox.Show("请选择查询图层！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // Looks up by the trimmed visible text, not the index.
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(combo.Text.Trim());
            if (layer == null)
                MessageBox.Show("图层不存在", "提示");
            return layer;
        }

        /// <summary>
        /// 图层的字段
        /// </summary>
        protected List<GSOFieldAttr> GetLayerFields(string caption)
        {
            List<GSOFieldAttr> fields = new List<GSOFieldAttr>();
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(caption);
            GSOFeatureDataset dataset = layer == null ? null : layer.Dataset as GSOFeatureDataset;
            if (dataset == null)
                return fields;
            // The dataset is opened before FieldCount is read; a missing layer or a non-feature
            // dataset gives an empty list.
            dataset.Open();
            for (int i = 0; i < dataset.FieldCount; i++)
                fields.Add(dataset.GetField(i));
            return fields;
        }

        /// <summary>
        /// 图层表中某字段的不同取值（不含空值）
        /// </summary>
        protected List<string> GetDistinctValues(string caption, string field)
        {
            List<string> values = new List<string>();
            GSOLayer layer = globeControl1.Globe.Layers.GetLayerByCaption(caption);
            // Queries the layer's Name, not its caption; a missing layer or null table gives an
            // empty list.
            DataTable dt = layer == null ? null : OledbHelper.ExecuteDataTable("select distinct " + field + " from " + layer.Name + " where " + field + " is not null order by " + field);
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    values.Add(row[0].ToString());
            return values;
        }

        /// <summary>
        /// select 图层字段 from 图层表
        /// </summary>
        protected string SelectFrom(GSOLayer layer)
        {
            // Columns come from GetpipeLineFields for the caption; callers append their own where
            // clause.
            return "select " + GetpipeLineFields.GetFields(layer.Caption, globeControl1) + " from " + layer.Name;
        }

        /// <summary>
        /// 结果显示到主窗口的表格
        /// </summary>
        protected void ShowResult(string caption, DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only a non-empty result changes MainFrm's current query layer; with 12 rows the
                // status reads " 共有：12条".
                MainFrm.m_CurrentQueryLayer = caption;
                dataGridView1.DataSource = dt;
                if (panel != null) panel.Visible = true;
                SetStatus(caption, " 共有：" + dt.Rows.Count + "条");
            }
            else
            {
                // A null table and an empty one are handled alike.
                MessageBox.Show("没有查到符合条件的数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearResult();
            }
        }

        private void ClearResult()
        {
            dataGridView1.DataSource = null;
            dataGridView1.Refresh();
            if (panel != null) panel.Visible = false;
            // Blanks the count label and resets the length label to its bare prefix.
            SetStatus("", " 管线里程：");
        }

        private void SetStatus(string numbers, string length)
        {
            if (toolStripNumbers != null) toolStripNumbers.Text = numbers;
            if (toolStripFeatureLength != null) toolStripFeatureLength.Text = length;
        }

        protected void buttonX2_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Runs after the FormClosing handlers, and clears even if one set e.Cancel;
            // dataGridView1 is null when SetTargets never ran.
            base.OnFormClosing(e);
            if (dataGridView1 != null)
                ClearResult();
        }
    }
}
