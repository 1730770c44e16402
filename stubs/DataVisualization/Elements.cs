// Stand-in for the chart elements of System.Windows.Forms.DataVisualization.Charting (MS Chart):
// chart areas with their axes, series with their data points, as the program sets them.
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Column }

    public enum GradientStyle { None, TopBottom }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>Elements in order, also found by name; a name missing or given twice is an ArgumentException.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name)
                        return item;
                throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the '" + typeof(T).Name + "Collection'.");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            foreach (T other in this)
                if (other.Name == item.Name)
                    throw new ArgumentException("A chart element with the name '" + item.Name + "' already exists in the '" + typeof(T).Name + "Collection'.");
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        /// <summary>Rotation of the axis labels in degrees, negative rising to the right.</summary>
        public int Angle { get; set; }
        public bool Enabled { get; set; } = true;
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        /// <summary>Step between X labels in points; 0 is automatic.</summary>
        public double Interval { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; set; } = new LabelStyle();
        /// <summary>When true, X labels that do not fit their column are turned by 45 degrees, else by LabelStyle.Angle.</summary>
        public bool IsLabelAutoFit { get; set; } = true;
    }

    public class ChartArea : ChartNamedElement
    {
        public Color BackColor { get; set; } = Color.Empty;
        public GradientStyle BackGradientStyle { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public double[] YValues { get; set; }
        /// <summary>Text over the column; when empty the series' IsValueShownAsLabel decides.</summary>
        public string Label { get; set; } = "";
        public string AxisLabel { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Replaces the points by one per pair of x (axis label) and y value.</summary>
        public void DataBindXY(IEnumerable xValue, IEnumerable yValues)
        {
            Clear();
            IEnumerator y = yValues.GetEnumerator();
            foreach (object x in xValue)
            {
                if (!y.MoveNext())
                    throw new ArgumentException("The number of X and Y values differs.");
                Add(new DataPoint { AxisLabel = Convert.ToString(x), YValues = new[] { Convert.ToDouble(y.Current) } });
            }
        }
    }

    public class Series : ChartNamedElement
    {
        readonly Hashtable custom = new Hashtable();

        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public bool IsValueShownAsLabel { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        /// <summary>Custom drawing properties; "DrawingStyle" = "Cylinder" shades the columns round.</summary>
        public string this[string name]
        {
            get { return (string)custom[name]; }
            set { custom[name] = value; }
        }
    }
}
