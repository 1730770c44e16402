// Stand-in for the Excel host program (Microsoft.Office.Interop.Excel Application, Workbook, Worksheet): the sheets keep
// the cells the program writes, and SaveAs writes them to the named file as tab-separated text, one row a line.
// Compiled into the program, because the interfaces it implements (Workbooks, Sheets, Range) are the program's own.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// A placeholder process stands for the Excel process behind the application. Like Excel's, it
        /// outlives Quit and ends only when it is killed through its window (see stubs/user32).
        /// </summary>
        public Application()
        {
            Workbooks = new WorkbookList();
            Hwnd = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sleep", "infinity") { UseShellExecute = false }).Id;
        }

        public bool Visible { get; set; }
        /// <summary>The window of the placeholder process, numbered by its process id.</summary>
        public int Hwnd { get; set; }
        public Workbooks Workbooks { get; private set; }
        public void Quit() { Workbooks.Close(); }
    }

    public class Workbook
    {
        internal Workbook()
        {
            Worksheets = new SheetList(this);
            ActiveSheet = Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public Sheets Worksheets { get; private set; }
        public object ActiveSheet { get; internal set; }

        /// <summary>The program closes without saving; the cells stay in memory until the workbook is dropped.</summary>
        public void Close(bool SaveChanges, object Filename, object RouteWorkbook) { }

        /// <summary>Writes every sheet that has cells; with more than one, each block starts with the sheet's name and ends with an empty line.</summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, System.Reflection.Missing TextVisualLayout, System.Reflection.Missing Local)
        {
            var sheets = Worksheets.Cast<Worksheet>().Where(s => s.Cells_.Count > 0).ToList();
            var sb = new StringBuilder();
            foreach (Worksheet sheet in sheets)
            {
                if (sheets.Count > 1) sb.AppendLine(sheet.Name);
                sheet.WriteTo(sb);
                if (sheets.Count > 1) sb.AppendLine();
            }
            File.WriteAllText(Filename, sb.ToString(), Encoding.UTF8);
        }
    }

    public class Worksheet
    {
        private readonly Workbook book;
        internal readonly Dictionary<Tuple<int, int>, object> Cells_ = new Dictionary<Tuple<int, int>, object>();

        internal Worksheet(Workbook book, string name)
        {
            this.book = book;
            Name = name;
            Cells = new CellRange(this, 1, 1, int.MaxValue, int.MaxValue);
        }

        public string Name { get; set; }
        /// <summary>All cells; Cells[row, column] (1-based) is one cell.</summary>
        public Range Cells { get; private set; }

        /// <summary>The rectangle between two cells.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            var a = (CellRange)Cell1;
            var b = Cell2 as CellRange ?? a;
            return new CellRange(this, Math.Min(a.Row1, b.Row1), Math.Min(a.Col1, b.Col1), Math.Max(a.Row2, b.Row2), Math.Max(a.Col2, b.Col2));
        }

        /// <summary>As in Excel, saving from a sheet saves its workbook.</summary>
        public void SaveAs(string Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage)
        {
            book.SaveAs(Filename, FileFormat, Password, WriteResPassword, ReadOnlyRecommended, CreateBackup, AccessMode, ConflictResolution, AddToMru, TextCodepage,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value);
        }

        internal void WriteTo(StringBuilder sb)
        {
            int rows = Cells_.Keys.Max(k => k.Item1), cols = Cells_.Keys.Max(k => k.Item2);
            for (int r = 1; r <= rows; r++)
            {
                var line = new string[cols];
                for (int c = 1; c <= cols; c++)
                {
                    object v;
                    line[c - 1] = Cells_.TryGetValue(Tuple.Create(r, c), out v) ? Convert.ToString(v).Replace('\t', ' ').Replace("\r", "").Replace('\n', ' ') : "";
                }
                sb.AppendLine(string.Join("\t", line));
            }
        }
    }

    internal class WorkbookList : Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add(object Template)
        {
            var book = new Workbook();
            books.Add(book);
            return book;
        }

        public void Close() { books.Clear(); }
        public IEnumerator GetEnumerator() { return books.GetEnumerator(); }
    }

    internal class SheetList : Sheets
    {
        private readonly Workbook book;
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private int made;

        public SheetList(Workbook book) { this.book = book; }

        public int Count { get { return sheets.Count; } }
        /// <summary>1-based, as in Excel.</summary>
        public object this[object Index] { get { return sheets[Convert.ToInt32(Index) - 1]; } }
        public IEnumerator GetEnumerator() { return sheets.GetEnumerator(); }

        /// <summary>Adds one sheet before Before, after After, or else before the active sheet; the new sheet becomes active.</summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            var sheet = new Worksheet(book, "Sheet" + ++made);
            int at = After is Worksheet ? sheets.IndexOf((Worksheet)After) + 1
                : Before is Worksheet ? sheets.IndexOf((Worksheet)Before)
                : Math.Max(0, sheets.IndexOf(book.ActiveSheet as Worksheet));
            sheets.Insert(at, sheet);
            book.ActiveSheet = sheet;
            return sheet;
        }
    }

    /// <summary>A rectangle of cells (1-based, inclusive) on one sheet.</summary>
    internal class CellRange : Range
    {
        private readonly Worksheet sheet;
        internal readonly int Row1, Col1, Row2, Col2;

        public CellRange(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            Row1 = row1; Col1 = col1; Row2 = row2; Col2 = col2;
        }

        /// <summary>The cell at row, column counted from this range's top left cell; setting it writes the cell.</summary>
        object Range.this[object RowIndex, object ColumnIndex]
        {
            get { var k = Cell(RowIndex, ColumnIndex); return new CellRange(sheet, k.Item1, k.Item2, k.Item1, k.Item2); }
            set { sheet.Cells_[Cell(RowIndex, ColumnIndex)] = value; }
        }

        public object HorizontalAlignment { get; set; }
        /// <summary>Plain text has no column widths.</summary>
        public object AutoFit() { return true; }
        public Range EntireColumn { get { return new CellRange(sheet, 1, Col1, int.MaxValue, Col2); } }

        private Tuple<int, int> Cell(object row, object column)
        {
            return Tuple.Create(Row1 + Convert.ToInt32(row) - 1, Col1 + Convert.ToInt32(column) - 1);
        }
    }
}
