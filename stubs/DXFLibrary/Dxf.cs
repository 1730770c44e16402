// Stand-in for DXFLibrary: a document of tables (LAYER entries) and LINE entities, written as a plain ASCII DXF (R12).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace DXFLibrary
{
    public class Document
    {
        internal Tables Tables;
        internal readonly List<Line> Lines = new List<Line>();

        public void SetTables(Tables tables) { Tables = tables; }
        public void add(Line line) { Lines.Add(line); }
    }

    public class Tables
    {
        internal readonly List<Table> List = new List<Table>();

        public void addTable(Table table) { List.Add(table); }
    }

    /// <summary>A symbol table, e.g. "LAYER".</summary>
    public class Table
    {
        internal readonly string Name;
        internal readonly List<Layer> Entries = new List<Layer>();

        public Table(string name) { Name = name; }
        public void AddTableEntry(Layer layer) { Entries.Add(layer); }
    }

    public class Layer
    {
        internal readonly string Name, LineType;
        internal readonly short Color;

        /// <summary>color is an AutoCAD color index (1-255).</summary>
        public Layer(string name, short color, string lineType) { Name = name; Color = color; LineType = lineType; }
    }

    /// <summary>A 2D line from (x1, y1) to (x2, y2) on a layer.</summary>
    public class Line
    {
        internal readonly string Layer;
        internal readonly double X1, Y1, X2, Y2;

        public Line(string layer, double x1, double y1, double x2, double y2) { Layer = layer; X1 = x1; Y1 = y1; X2 = x2; Y2 = y2; }
    }

    public class Writer
    {
        /// <summary>Writes HEADER (version, code page, extents), TABLES and ENTITIES; the stream stays open. Text is GBK (ANSI_936), for Chinese layer names.</summary>
        public static void Write(Document document, FileStream stream)
        {
            using (var w = new StreamWriter(stream, Encoding.GetEncoding(936), 4096, true) { NewLine = "\r\n" })
            {
                Action<int, object> pair = (code, value) =>
                {
                    w.WriteLine(code.ToString().PadLeft(3));
                    w.WriteLine(value is double ? ((double)value).ToString("0.0###############", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture));
                };
                var lines = document.Lines;
                pair(0, "SECTION"); pair(2, "HEADER");
                pair(9, "$ACADVER"); pair(1, "AC1009");
                pair(9, "$DWGCODEPAGE"); pair(3, "ANSI_936");
                if (lines.Count > 0)
                {
                    pair(9, "$EXTMIN"); pair(10, lines.Min(l => Math.Min(l.X1, l.X2))); pair(20, lines.Min(l => Math.Min(l.Y1, l.Y2))); pair(30, 0.0);
                    pair(9, "$EXTMAX"); pair(10, lines.Max(l => Math.Max(l.X1, l.X2))); pair(20, lines.Max(l => Math.Max(l.Y1, l.Y2))); pair(30, 0.0);
                }
                pair(0, "ENDSEC");
                pair(0, "SECTION"); pair(2, "TABLES");
                foreach (Table table in document.Tables == null ? new List<Table>() : document.Tables.List)
                {
                    pair(0, "TABLE"); pair(2, table.Name); pair(70, table.Entries.Count);
                    foreach (Layer layer in table.Entries)
                    {
                        pair(0, "LAYER"); pair(2, layer.Name); pair(70, 0); pair(62, layer.Color); pair(6, layer.LineType);
                    }
                    pair(0, "ENDTAB");
                }
                pair(0, "ENDSEC");
                pair(0, "SECTION"); pair(2, "ENTITIES");
                foreach (Line l in lines)
                {
                    pair(0, "LINE"); pair(8, l.Layer);
                    pair(10, l.X1); pair(20, l.Y1); pair(30, 0.0);
                    pair(11, l.X2); pair(21, l.Y2); pair(31, 0.0);
                }
                pair(0, "ENDSEC");
                pair(0, "EOF");
            }
        }
    }
}
