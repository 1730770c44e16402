// Stand-in for WHC.Pager.WinControl.WinGridViewPager: a DataGridView with page buttons and a record count.
// The owning form loads one page into DataSource; the pager raises OnPageChanged when the user turns the page.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WHC.Pager.Entity;

namespace WHC.Pager.WinControl
{
    /// <summary>
    /// Shows one page of rows that the owning form puts into DataSource, and turns pages through
    /// the attached PagerInfo. The page buttons and the refresh menu item clamp the target to
    /// 1..PageCount; when the page changes, or on refresh, they set CurrenetPageIndex and raise
    /// OnPageChanged so the form can load that page. PagerInfo's setters call ShowInfo through
    /// Changed, which pulls an out-of-range page back into range before updating the label.
    /// DisplayColumns and the aliases set which columns are visible, their order and their headers,
    /// for the grid, the export and the print alike. Export takes AllToExport if OnStartExport
    /// filled it, else the current page, and writes tab-separated UTF-8 text.
    /// </summary>
    public class WinGridViewPager : UserControl
    {
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Label lblInfo = new Label { AutoSize = true, Margin = new Padding(8, 8, 3, 3) };
        private readonly TextBox txtPage = new TextBox { Width = 40, Margin = new Padding(3, 4, 3, 3) };
        private PagerInfo pagerInfo;
        private string displayColumns = "";
        private int printRow;

        public event EventHandler OnPageChanged, OnAddNew, OnEditSelected, OnDeleteSelected, OnStartExport, OnEndExport;

        public DataGridView dataGridView1 { get; set; }
        /// <summary>All records for "导出全部"; the form fills it in its OnStartExport handler.</summary>
        public DataTable AllToExport { get; set; }
        public string PrintTitle { get; set; }
        /// <summary>Its items are moved to the end of the grid's context menu.</summary>
        public ContextMenuStrip AppendedMenu { get; set; }

        public WinGridViewPager()
        {
            dataGridView1 = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, BackgroundColor = Color.White
            };
            dataGridView1.DataBindingComplete += (s, e) => ApplyColumns();
            // A right click selects the row under the mouse, so the menu acts on that row.
            dataGridView1.CellMouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                {
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[e.RowIndex].Selected = true;
                }
            };
            // The forms address these items by index: 1 add, 2 edit, 3 delete, 4-7 hidden or relabelled.
            var menu = new ContextMenuStrip();
            menu.Items.Add("刷新", null, (s, e) => ChangePage(PagerInfo.CurrenetPageIndex, true));
            menu.Items.Add("新建", null, (s, e) => OnAddNew?.Invoke(dataGridView1, e));
            menu.Items.Add("编辑选定项", null, (s, e) => OnEditSelected?.Invoke(dataGridView1, e));
            menu.Items.Add("删除选定项", null, (s, e) => OnDeleteSelected?.Invoke(dataGridView1, e));
            menu.Items.Add("导出全部", null, (s, e) => ExportAll());
            menu.Items.Add("打印", null, (s, e) => Print());
            menu.Items.Add("复制", null, (s, e) => { var d = dataGridView1.GetClipboardContent(); if (d != null) Clipboard.SetDataObject(d); });
            menu.Items.Add("全选", null, (s, e) => dataGridView1.SelectAll());
            menu.Opening += (s, e) => AppendMenu(menu);
            dataGridView1.ContextMenuStrip = menu;

            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, WrapContents = false };
            AddButton(bar, "首页", () => 1);
            AddButton(bar, "上一页", () => PagerInfo.CurrenetPageIndex - 1);
            AddButton(bar, "下一页", () => PagerInfo.CurrenetPageIndex + 1);
            AddButton(bar, "末页", () => PagerInfo.PageCount);
            bar.Controls.Add(txtPage);
            AddButton(bar, "跳转", () => { int p; return int.TryParse(txtPage.Text, out p) ? p : PagerInfo.CurrenetPageIndex; });
            bar.Controls.Add(lblInfo);
            Controls.Add(dataGridView1);
            Controls.Add(bar);
            PagerInfo = new PagerInfo();
        }

        public PagerInfo PagerInfo
        {
            get { return pagerInfo; }
            set
            {
                if (pagerInfo != null) pagerInfo.Changed = null;
                pagerInfo = value ?? new PagerInfo();
                pagerInfo.Changed = ShowInfo;
                ShowInfo();
            }
        }

        /// <summary>The current page's rows (a DataView or DataTable).</summary>
        public object DataSource
        {
            get { return dataGridView1.DataSource; }
            set { dataGridView1.DataSource = value; ApplyColumns(); ShowInfo(); }
        }

        /// <summary>Comma list of the columns to show, in this order; empty shows all.</summary>
        public string DisplayColumns
        {
            get { return displayColumns; }
            set { displayColumns = value ?? ""; ApplyColumns(); }
        }

        /// <summary>Header text for a column of the data source.</summary>
        public void AddColumnAlias(string key, string alias)
        {
            aliases[key] = alias;
            ApplyColumns();
        }

        private void AddButton(FlowLayoutPanel bar, string text, Func<int> page)
        {
            var b = new Button { Text = text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            b.Click += (s, e) => ChangePage(page(), false);
            bar.Controls.Add(b);
        }

        private void ChangePage(int page, bool always)
        {
            page = Math.Max(1, Math.Min(page, PagerInfo.PageCount));
            if (page == PagerInfo.CurrenetPageIndex && !always) return;
            PagerInfo.CurrenetPageIndex = page;
            OnPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ShowInfo()
        {
            if (pagerInfo.CurrenetPageIndex > pagerInfo.PageCount || pagerInfo.CurrenetPageIndex < 1)
            {
                pagerInfo.CurrenetPageIndex = Math.Max(1, Math.Min(pagerInfo.CurrenetPageIndex, pagerInfo.PageCount));
                return;
            }
            txtPage.Text = pagerInfo.CurrenetPageIndex.ToString();
            lblInfo.Text = string.Format("共 {0} 条记录，每页 {1} 条，第 {2}/{3} 页", pagerInfo.RecordCount, pagerInfo.PageSize, pagerInfo.CurrenetPageIndex, pagerInfo.PageCount);
        }

        private List<string> Shown()
        {
            return displayColumns.Split(',').Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
        }

        private string Header(string column)
        {
            string alias;
            return aliases.TryGetValue(column, out alias) ? alias : column;
        }

        private void ApplyColumns()
        {
            var shown = Shown();
            foreach (DataGridViewColumn c in dataGridView1.Columns)
            {
                c.HeaderText = Header(c.Name);
                c.Visible = shown.Count == 0 || shown.Contains(c.Name, StringComparer.OrdinalIgnoreCase);
            }
            int index = 0;
            foreach (string name in shown)
                if (dataGridView1.Columns.Contains(name)) dataGridView1.Columns[name].DisplayIndex = index++;
        }

        private void AppendMenu(ContextMenuStrip menu)
        {
            if (AppendedMenu == null || AppendedMenu == menu || AppendedMenu.Items.Count == 0) return;
            menu.Items.Add(new ToolStripSeparator());
            // taken out of their menu first: under Mono an item moved straight across keeps its old menu as parent and is not shown
            foreach (ToolStripItem item in AppendedMenu.Items.Cast<ToolStripItem>().ToList()) { AppendedMenu.Items.Remove(item); menu.Items.Add(item); }
        }

        /// <summary>Asks the form for all records (OnStartExport fills AllToExport) and writes them as tab-separated text.</summary>
        private void ExportAll()
        {
            using (var dlg = new SaveFileDialog { Filter = "Excel files (*.xls)|*.xls", Title = "导出全部", FileName = PrintTitle })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                AllToExport = null;
                OnStartExport?.Invoke(this, EventArgs.Empty);
                DataTable table = AllToExport ?? (DataSource as DataTable) ?? (DataSource as DataView)?.ToTable();
                if (table == null) { MessageBox.Show("没有可导出的数据", "提示"); return; }
                var shown = Shown();
                var cols = table.Columns.Cast<DataColumn>().Where(c => shown.Count == 0 || shown.Contains(c.ColumnName, StringComparer.OrdinalIgnoreCase))
                    .OrderBy(c => shown.Count == 0 ? c.Ordinal : shown.FindIndex(n => string.Equals(n, c.ColumnName, StringComparison.OrdinalIgnoreCase))).ToList();
                var sb = new StringBuilder();
                sb.AppendLine(string.Join("\t", cols.Select(c => Header(c.ColumnName))));
                foreach (DataRow r in table.Rows)
                    sb.AppendLine(string.Join("\t", cols.Select(c => Convert.ToString(r[c]).Replace('\t', ' ').Replace("\r", "").Replace('\n', ' '))));
                File.WriteAllText(dlg.FileName, sb.ToString(), Encoding.UTF8);
                OnEndExport?.Invoke(this, EventArgs.Empty);
                MessageBox.Show("导出成功：" + dlg.FileName, "提示");
            }
        }

        /// <summary>Prints the shown columns of the current page under PrintTitle, one grid row a line.</summary>
        private void Print()
        {
            var doc = new PrintDocument { DocumentName = PrintTitle };
            doc.BeginPrint += (s, e) => printRow = 0;
            doc.PrintPage += (s, e) =>
            {
                var cols = dataGridView1.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                float x = e.MarginBounds.Left, y = e.MarginBounds.Top, w = e.MarginBounds.Width / (float)Math.Max(1, cols.Count);
                float h = Font.GetHeight(e.Graphics) + 4;
                if (!string.IsNullOrEmpty(PrintTitle)) { e.Graphics.DrawString(PrintTitle, new Font(Font.FontFamily, Font.Size + 4, FontStyle.Bold), Brushes.Black, x, y); y += 2 * h; }
                for (int i = 0; i < cols.Count; i++) e.Graphics.DrawString(cols[i].HeaderText, Font, Brushes.Black, new RectangleF(x + i * w, y, w, h));
                y += h;
                for (; printRow < dataGridView1.Rows.Count && y + h <= e.MarginBounds.Bottom; printRow++, y += h)
                    for (int i = 0; i < cols.Count; i++)
                        e.Graphics.DrawString(Convert.ToString(dataGridView1.Rows[printRow].Cells[cols[i].Index].Value), Font, Brushes.Black, new RectangleF(x + i * w, y, w, h));
                e.HasMorePages = printRow < dataGridView1.Rows.Count;
            };
            try
            {
                using (var dlg = new PrintPreviewDialog { Document = doc }) dlg.ShowDialog(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败：" + ex.Message, "提示");
            }
        }
    }
}
