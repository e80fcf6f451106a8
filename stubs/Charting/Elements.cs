// Stand-in for the chart control's elements (System.Windows.Forms.DataVisualization.Charting):
// only what the rank checker's position and links graphs use.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The enums keep only the members the graphs use, so many of their numeric values differ from
    /// the library's: there MarkerStyle.Circle is 2 rather than 1, ChartDashStyle.Solid comes after
    /// four dash styles, and DateTimeIntervalType runs Auto, Number, Years, Months, Weeks, Days,
    /// the reverse of the order here.
    /// </summary>
    public enum ChartColorPalette { None, BrightPastel }
    public enum SeriesChartType { Line }
    public enum MarkerStyle { None, Circle }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Solid }
    public enum DateTimeIntervalType { Auto, Number, Days, Weeks, Months, Years }
    public enum ChartElementType { Nothing, PlottingArea, DataPoint }

    /// <summary>
    /// A list of chart elements that repaints its chart when it changes.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Chart;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged(item);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged(default(T));
        }

        protected virtual void OnChanged(T item)
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        public Series this[string name]
        {
            get
            {
                foreach (Series series in this)
                    if (series.Name == name)
                        return series;
                throw new ArgumentException("No series named " + name);
            }
        }

        protected override void OnChanged(Series item)
        {
            if (item != null)
                item.Chart = Chart;
            base.OnChanged(item);
        }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
        public double Interval { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            LabelStyle = new LabelStyle();
            IsStartedFromZero = true;
            Minimum = double.NaN;
        }

        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public bool IsStartedFromZero { get; set; }
        public bool IsMarginVisible { get; set; }
        public bool IsReversed { get; set; }
        /// <summary>
        /// The lowest value shown; NaN lets the data decide.
        /// </summary>
        public double Minimum { get; set; }
        public LabelStyle LabelStyle { get; set; }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisX2 = new Axis();
            AxisY = new Axis();
        }

        public string Name { get; set; }
        public Axis AxisX { get; set; }
        public Axis AxisX2 { get; set; }
        public Axis AxisY { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public string DockedToChartArea { get; set; }
        public bool IsDockedInsideChartArea { get; set; }
    }

    public class DataPointCustomProperties
    {
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public Color MarkerBorderColor { get; set; }
    }

    public class DataPoint
    {
        internal Series Series;

        public DataPoint()
        {
            // A new point reads -1 here, whereas the library's DataPoint, until its own width is
            // set, reads back its series' MarkerBorderWidth (1 by default).
            MarkerBorderWidth = -1;
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        /// <summary>
        /// Width of this point's marker border; below 0 the series' width is used.
        /// </summary>
        public int MarkerBorderWidth { get; set; }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal Series Series;

        /// <summary>
        /// Adds a point: x a DateTime or a number, each y a number or a numeric string.
        /// </summary>
        public DataPoint AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.XValue = xValue is DateTime ? ((DateTime)xValue).ToOADate() : Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            point.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
                point.YValues[i] = Convert.ToDouble(yValue[i], CultureInfo.InvariantCulture);
            Add(point);
            return point;
        }

        protected override void OnChanged(DataPoint item)
        {
            if (item != null)
                item.Series = Series;
            base.OnChanged(item);
        }
    }

    public class Series
    {
        private Chart chart;
        private bool enabled = true;

        public Series()
        {
            Points = new DataPointCollection();
            Points.Series = this;
            EmptyPointStyle = new DataPointCustomProperties();
            MarkerSize = 5;
            MarkerBorderWidth = 1;
            BorderWidth = 1;
        }

        internal Chart Chart
        {
            get { return chart; }
            set { chart = value; Points.Chart = value; }
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public int LabelBorderWidth { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; }
        public Color MarkerColor { get; set; }
        public Color MarkerBorderColor { get; set; }
        public int MarkerBorderWidth { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public AxisType XAxisType { get; set; }
        public DataPointCustomProperties EmptyPointStyle { get; set; }
        public DataPointCollection Points { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                if (chart != null)
                    chart.Invalidate();
            }
        }
    }

    public class RectangleAnnotation
    {
        public DataPoint AnchorDataPoint { get; set; }
        public string Text { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public int LineWidth { get; set; }
        public Color BackColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public object Object { get; internal set; }
        public int PointIndex { get; internal set; }
        public Series Series { get; internal set; }
    }
}
