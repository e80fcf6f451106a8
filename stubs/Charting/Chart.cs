// Stand-in for the chart control (System.Windows.Forms.DataVisualization.Charting.Chart): it
// paints each enabled series as a line with round markers, the legend's texts and the
// annotations, and finds the data point under the mouse.
using System;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// A series without a color gets one of these three in turn, whatever Palette is set to;
        /// the real Chart takes default colors from its Palette.
        /// </summary>
        private static readonly Color[] palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10) };
        private const int PlotMargin = 20;
        private const int LegendWidth = 80;

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>();
            Series = new SeriesCollection();
            Legends = new ChartElementCollection<Legend>();
            Annotations = new ChartElementCollection<RectangleAnnotation>();
            ChartAreas.Chart = this;
            Series.Chart = this;
            Legends.Chart = this;
            Annotations.Chart = this;
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public ChartElementCollection<Legend> Legends { get; private set; }
        public ChartElementCollection<RectangleAnnotation> Annotations { get; private set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private Rectangle PlotArea
        {
            get
            {
                int right = Legends.Count > 0 ? LegendWidth : 0;
                return new Rectangle(PlotMargin, PlotMargin / 2, Math.Max(1, Width - 2 * PlotMargin - right), Math.Max(1, Height - PlotMargin));
            }
        }

        private Color SeriesColor(int index)
        {
            Series series = Series[index];
            return series.Color.IsEmpty ? palette[index % palette.Length] : series.Color;
        }

        /// <summary>
        /// Where a point of an enabled series is drawn, scaled over all enabled series' points.
        /// </summary>
        private PointF Position(DataPoint point)
        {
            // The axis range is the raw data range plus a fixed margin, with no rounding to even
            // intervals as the real Chart's automatic axes do.
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            foreach (Series series in Series)
            {
                if (!series.Enabled)
                    continue;
                foreach (DataPoint p in series.Points)
                {
                    xMin = Math.Min(xMin, p.XValue);
                    xMax = Math.Max(xMax, p.XValue);
                    yMin = Math.Min(yMin, p.YValues[0]);
                    yMax = Math.Max(yMax, p.YValues[0]);
                }
            }
            Axis axisY = ChartAreas.Count > 0 ? ChartAreas[0].AxisY : new Axis();
            if (!double.IsNaN(axisY.Minimum))
                yMin = axisY.Minimum;
            else if (axisY.IsStartedFromZero)
                yMin = Math.Min(0, yMin);
            if (xMax <= xMin) { xMin -= 1; xMax += 1; }
            if (yMax <= yMin) yMax = yMin + 1;
            // A margin keeps the first and last values off the plot's edges.
            Axis axisX = ChartAreas.Count > 0 ? ChartAreas[0].AxisX : new Axis();
            double xPad = axisX.IsMarginVisible ? (xMax - xMin) / 20 : 0;
            double yPad = axisY.IsMarginVisible ? (yMax - yMin) / 10 : 0;
            xMin -= xPad;
            xMax += xPad;
            yMax += yPad;
            if (double.IsNaN(axisY.Minimum))
                yMin -= yPad;
            Rectangle area = PlotArea;
            float x = area.Left + (float)((point.XValue - xMin) / (xMax - xMin) * area.Width);
            float share = (float)((point.YValues[0] - yMin) / (yMax - yMin));
            float y = axisY.IsReversed ? area.Top + share * area.Height : area.Bottom - share * area.Height;
            return new PointF(x, y);
        }

        /// <summary>
        /// Reports only a data point of an enabled series, the plot area or nothing; the real Chart
        /// also reports legend items, axes, annotations and other elements.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            HitTestResult result = new HitTestResult();
            result.ChartElementType = PlotArea.Contains(x, y) ? ChartElementType.PlottingArea : ChartElementType.Nothing;
            foreach (Series series in Series)
            {
                if (!series.Enabled)
                    continue;
                for (int i = 0; i < series.Points.Count; i++)
                {
                    PointF p = Position(series.Points[i]);
                    float reach = series.MarkerSize / 2f + series.MarkerBorderWidth + 1;
                    if (Math.Abs(p.X - x) <= reach && Math.Abs(p.Y - y) <= reach)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Object = series.Points[i];
                        result.PointIndex = i;
                        result.Series = series;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Draws no axis lines, labels or gridlines, which the real Chart draws. Every enabled
        /// series is drawn as a line whatever its chart type.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = PlotArea;
            g.DrawRectangle(Pens.LightGray, area);
            for (int s = 0; s < Series.Count; s++)
            {
                Series series = Series[s];
                if (!series.Enabled || series.Points.Count == 0)
                    continue;
                PointF[] points = new PointF[series.Points.Count];
                for (int i = 0; i < points.Length; i++)
                    points[i] = Position(series.Points[i]);
                using (Pen line = new Pen(SeriesColor(s), Math.Max(1, series.BorderWidth)))
                {
                    if (points.Length > 1)
                        g.DrawLines(line, points);
                }
                for (int i = 0; i < points.Length; i++)
                {
                    if (series.MarkerStyle != MarkerStyle.Circle)
                        continue;
                    int border = series.Points[i].MarkerBorderWidth < 0 ? series.MarkerBorderWidth : series.Points[i].MarkerBorderWidth;
                    RectangleF marker = new RectangleF(points[i].X - series.MarkerSize / 2f, points[i].Y - series.MarkerSize / 2f, series.MarkerSize, series.MarkerSize);
                    using (Brush fill = new SolidBrush(series.MarkerColor.IsEmpty ? SeriesColor(s) : series.MarkerColor))
                        g.FillEllipse(fill, marker);
                    using (Pen pen = new Pen(series.MarkerBorderColor.IsEmpty ? SeriesColor(s) : series.MarkerBorderColor, Math.Max(1, border)))
                        g.DrawEllipse(pen, marker);
                }
            }
            if (Legends.Count > 0)
            {
                int top = area.Top;
                for (int s = 0; s < Series.Count; s++)
                {
                    using (Pen pen = new Pen(SeriesColor(s), 3))
                        g.DrawLine(pen, area.Right + 8, top + 7, area.Right + 20, top + 7);
                    g.DrawString(Series[s].LegendText ?? Series[s].Name, Font, Brushes.Black, area.Right + 24, top);
                    top += Font.Height + 4;
                }
            }
            foreach (RectangleAnnotation annotation in Annotations)
            {
                if (annotation.AnchorDataPoint == null || annotation.AnchorDataPoint.Series == null)
                    continue;
                PointF anchor = Position(annotation.AnchorDataPoint);
                Font font = annotation.Font ?? Font;
                SizeF size = g.MeasureString(annotation.Text, font);
                RectangleF box = new RectangleF(anchor.X + 8, anchor.Y - size.Height - 4, size.Width + 6, size.Height + 4);
                if (box.Right > Width) box.X = anchor.X - 8 - box.Width;
                if (box.Top < 0) box.Y = anchor.Y + 8;
                using (Brush back = new SolidBrush(annotation.BackColor))
                    g.FillRectangle(back, box);
                using (Pen pen = new Pen(Color.Black, Math.Max(1, annotation.LineWidth)))
                    g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                using (Brush text = new SolidBrush(annotation.ForeColor))
                    g.DrawString(annotation.Text, font, text, box.X + 3, box.Y + 2);
            }
        }
    }
}
