// Stand-in for System.Windows.Forms.DataVisualization.Charting.Chart (MS Chart), a placeholder that throws
// under Mono: a control that draws its series as columns in its chart area, with value labels, axis labels
// and titles, saves that picture, and finds the column under a point.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// This stub holds only PointIndex; the library's HitTestResult also reports the element type,
    /// series and object under the point.
    /// </summary>
    public class HitTestResult
    {
        /// <summary>Index of the data point under the point asked about, -1 when there is none.</summary>
        public int PointIndex { get; internal set; } = -1;
    }

    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10) };

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public SeriesCollection Series { get; } = new SeriesCollection();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        /// <summary>
        /// ignoreTransparent is ignored here, unlike the library, which uses it to skip transparent
        /// elements; only column rectangles count as hits.
        /// </summary>
        public HitTestResult HitTest(int x, int y, bool ignoreTransparent)
        {
            // lays the chart out again on a scratch surface, so the answer matches what is on screen now
            List<KeyValuePair<RectangleF, int>> columns = new List<KeyValuePair<RectangleF, int>>();
            using (Bitmap scratch = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(scratch))
                Render(g, ClientSize, columns);
            HitTestResult result = new HitTestResult();
            foreach (KeyValuePair<RectangleF, int> column in columns)
                if (column.Key.Contains(x, y))
                    result.PointIndex = column.Value;
            return result;
        }

        public void SaveImage(string imageFileName, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Render(g, bitmap.Size, null);
                bitmap.Save(imageFileName, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics, ClientSize, null);
        }

        /// <summary>Draws the chart into size; fills columns (when given) with each column's rectangle and point index.</summary>
        void Render(Graphics g, Size size, List<KeyValuePair<RectangleF, int>> columns)
        {
            g.Clear(BackColor);
            if (ChartAreas.Count == 0 || size.Width < 20 || size.Height < 20)
                return;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            // This stub draws only the first chart area and puts every series into it, where the
            // library draws each area with the series assigned to it.
            ChartArea area = ChartAreas[0];
            Axis axisX = area.AxisX, axisY = area.AxisY;
            Font font = Font;
            float fh = font.GetHeight(g);
            RectangleF plot = new RectangleF(6, 6 + fh / 2, size.Width - 16, size.Height - 12 - fh / 2);

            // the Y range, in round steps from 0 (or below) to above the highest value
            int count = 0;
            double min = 0, max = 0;
            foreach (Series s in Series)
            {
                count = Math.Max(count, s.Points.Count);
                foreach (DataPoint p in s.Points)
                {
                    max = Math.Max(max, p.YValues[0]);
                    min = Math.Min(min, p.YValues[0]);
                }
            }
            double raw = Math.Max(max - min, 1) / 5, magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw))), r = raw / magnitude;
            double step = (r <= 1 ? 1 : r <= 2 ? 2 : r <= 5 ? 5 : 10) * magnitude;
            min = Math.Floor(min / step) * step;
            max = (Math.Floor(max / step) + 1) * step;

            // room for the Y axis' labels and title
            float left = 0;
            for (double v = min; v <= max + step / 2; v += step)
                left = Math.Max(left, g.MeasureString(v.ToString(), font).Width);
            left += 8 + (string.IsNullOrEmpty(axisY.Title) ? 0 : fh + 6);
            plot.X += left;
            plot.Width -= left;

            // the X axis' labels, one per point, turned when they do not fit their slot
            float slot = count == 0 ? plot.Width : plot.Width / count, labelWidth = 0;
            string[] labels = new string[count];
            for (int i = 0; i < count; i++)
            {
                foreach (Series s in Series)
                    if (i < s.Points.Count && string.IsNullOrEmpty(labels[i]))
                        labels[i] = s.Points[i].AxisLabel;
                labelWidth = Math.Max(labelWidth, g.MeasureString(labels[i] ?? "", font).Width);
            }
            // Auto-fit here only chooses between level labels and a -45 degree turn; the library
            // can also shrink the font and stagger or wrap labels.
            int angle = !axisX.IsLabelAutoFit ? axisX.LabelStyle.Angle : labelWidth > slot ? -45 : 0;
            int interval = axisX.Interval >= 1 ? (int)axisX.Interval : Math.Max(1, (int)Math.Ceiling((angle == 0 ? labelWidth : fh) / slot));
            double rad = Math.Abs(angle) * Math.PI / 180;
            float labelHeight = !axisX.LabelStyle.Enabled || count == 0 ? 0 : (float)(labelWidth * Math.Sin(rad) + fh * Math.Cos(rad)) + 4;
            plot.Height -= labelHeight + (string.IsNullOrEmpty(axisX.Title) ? 0 : fh + 4) + 4;
            if (plot.Width < 10 || plot.Height < 10)
                return;

            // the plot area, its grid, axes and titles
            if (!area.BackColor.IsEmpty && area.BackColor != Color.Transparent)
            {
                // Only TopBottom gets a gradient in this stub, and it always fades to white; the
                // library fades to BackSecondaryColor and draws its other gradient styles too.
                Color second = area.BackGradientStyle == GradientStyle.TopBottom ? Color.White : area.BackColor;
                using (LinearGradientBrush back = new LinearGradientBrush(plot, area.BackColor, second, LinearGradientMode.Vertical))
                    g.FillRectangle(back, plot);
            }
            using (Pen grid = new Pen(Color.FromArgb(160, 160, 160)))
            {
                for (double v = min; v <= max + step / 2; v += step)
                {
                    float y = ToY(plot, v, min, max);
                    if (axisY.MajorGrid.Enabled)
                        g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    DrawText(g, v.ToString(), font, new PointF(plot.Left - 4, y), 0, StringAlignment.Far);
                }
                if (axisX.MajorGrid.Enabled)
                    for (int i = 0; i < count; i++)
                        g.DrawLine(grid, plot.Left + slot * (i + 0.5f), plot.Top, plot.Left + slot * (i + 0.5f), plot.Bottom);
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (!string.IsNullOrEmpty(axisX.Title))
                DrawText(g, axisX.Title, font, new PointF(plot.Left + plot.Width / 2, plot.Bottom + labelHeight + 4 + fh / 2), 0, StringAlignment.Center);
            if (!string.IsNullOrEmpty(axisY.Title))
                DrawText(g, axisY.Title, font, new PointF(plot.Left - left + 6 + fh / 2, plot.Top + plot.Height / 2), -90, StringAlignment.Center);
            if (axisX.LabelStyle.Enabled)
                for (int i = 0; i < count; i += interval)
                    DrawText(g, labels[i] ?? "", font, new PointF(plot.Left + slot * (i + 0.5f), plot.Bottom + 4 + fh / 2), angle,
                        angle < 0 ? StringAlignment.Far : angle > 0 ? StringAlignment.Near : StringAlignment.Center);

            // the columns, side by side in each point's slot, with their value labels over them
            float width = slot * 0.8f / Math.Max(1, Series.Count);
            // Every series is drawn as columns whatever its chart type, unlike the library, which
            // draws each series by its own ChartType.
            for (int k = 0; k < Series.Count; k++)
            {
                Series s = Series[k];
                for (int i = 0; i < s.Points.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    float x = plot.Left + slot * (i + 0.1f) + width * k;
                    float top = ToY(plot, p.YValues[0], min, max), zero = ToY(plot, 0, min, max);
                    RectangleF column = new RectangleF(x, Math.Min(top, zero), width, Math.Abs(zero - top));
                    if (column.Height >= 1 && column.Width >= 1)
                    {
                        columns?.Add(new KeyValuePair<RectangleF, int>(column, i));
                        // Only the Cylinder drawing style is shaded here; other DrawingStyle
                        // values, such as Emboss or Wedge, give flat columns.
                        FillColumn(g, column, Palette[k % Palette.Length], s["DrawingStyle"] == "Cylinder");
                    }
                    string text = !string.IsNullOrEmpty(p.Label) ? p.Label : s.IsValueShownAsLabel ? p.YValues[0].ToString() : null;
                    if (text != null)
                        DrawText(g, text, font, new PointF(x + width / 2, column.Top - fh / 2 - 1), 0, StringAlignment.Center);
                }
            }
        }

        static float ToY(RectangleF plot, double v, double min, double max)
        {
            return (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
        }

        static void FillColumn(Graphics g, RectangleF column, Color color, bool cylinder)
        {
            if (!cylinder)
            {
                using (SolidBrush brush = new SolidBrush(color))
                    g.FillRectangle(brush, column);
                return;
            }
            // shaded light in the middle and dark at the sides, as a round column
            RectangleF across = new RectangleF(column.X - 1, column.Y, column.Width + 2, column.Height);
            using (LinearGradientBrush brush = new LinearGradientBrush(across, ControlPaint.Dark(color, 0.1f), ControlPaint.LightLight(color), LinearGradientMode.Horizontal))
            {
                brush.SetBlendTriangularShape(0.35f);
                g.FillRectangle(brush, column);
            }
        }

        /// <summary>Draws text turned by angle degrees about at; align says which end of the text (or its middle) lies at at.</summary>
        static void DrawText(Graphics g, string text, Font font, PointF at, int angle, StringAlignment align)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(at.X, at.Y);
            g.RotateTransform(angle);
            using (StringFormat format = new StringFormat { Alignment = align, LineAlignment = StringAlignment.Center })
                g.DrawString(text, font, Brushes.Black, 0, 0, format);
            g.Restore(state);
        }
    }
}
