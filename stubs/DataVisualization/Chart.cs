// Stand-in for the chart control of System.Windows.Forms.DataVisualization. Mono's assembly of that
// name is unfinished (BeginInit, EndInit, AddXY and Points.Clear throw NotImplementedException) and
// no package serves one for .NET Framework 4.8. It holds only the members that MainForm calls: it
// keeps the series' points and the axis settings, and paints them as a point chart (axes over
// Minimum..Maximum, grid lines, axis titles, each point as a dot in its own colour, a legend),
// repainting when points or ranges change.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point }

    public enum ChartDashStyle { NotSet, Solid, Dash }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    public enum ChartValueType { Auto, Double }

    public class Chart : Control, ISupportInitialize
    {
        private const int LegendWidth = 90;

        public Chart()
        {
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Legends = new ChartElementCollection<Legend>(this);
            Series = new ChartElementCollection<Series>(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
        public ChartElementCollection<Legend> Legends { get; private set; }
        public ChartElementCollection<Series> Series { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0)
                return;

            ChartArea area = ChartAreas[0];
            int legend = Legends.Count > 0 ? LegendWidth : 0;
            Rectangle plot = new Rectangle(60, 15, Width - 80 - legend, Height - 60);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;

            Graphics g = e.Graphics;
            area.AxisX.Paint(g, plot, Font, true);
            area.AxisY.Paint(g, plot, Font, false);
            g.DrawRectangle(Pens.Black, plot);

            // Every series is drawn as dots in the first chart area. This stub ignores a series'
            // ChartArea, Legend, ChartType and XValueType, which the library honours.
            for (int i = 0; i < Series.Count; i++)
            {
                foreach (DataPoint point in Series[i].Points)
                {
                    if (!area.AxisX.Holds(point.XValue) || !area.AxisY.Holds(point.YValue))
                        continue;
                    float x = area.AxisX.ToPixel(point.XValue, plot, true);
                    float y = area.AxisY.ToPixel(point.YValue, plot, false);
                    using (Brush brush = new SolidBrush(point.Color))
                        g.FillEllipse(brush, x - 3, y - 3, 7, 7);
                }

                if (legend > 0)
                {
                    int top = plot.Top + 5 + i * 20;
                    // The legend dot is always SteelBlue here, whatever colour the points have;
                    // the library shows the series' own colour.
                    g.FillEllipse(Brushes.SteelBlue, plot.Right + 12, top + 4, 7, 7);
                    g.DrawString(Series[i].Name, Font, Brushes.Black, plot.Right + 24, top);
                }
            }
        }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    public abstract class ChartElement
    {
        internal Chart Chart;

        public string Name { get; set; }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class Legend : ChartElement
    {
    }

    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    public class Axis
    {
        private readonly ChartArea area;
        /// <summary>
        /// Minimum and Maximum start at 0 and 100 in this stub. In the library they start as NaN
        /// and the axis fits itself to the data.
        /// </summary>
        private double minimum = 0;
        private double maximum = 100;
        private double interval = 0;

        internal Axis(ChartArea area)
        {
            this.area = area;
            Title = "";
            MajorGrid = new Grid();
            LabelStyle = new LabelStyle();
        }

        public string Title { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public Grid MajorGrid { get; private set; }
        public LabelStyle LabelStyle { get; private set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }

        public double Minimum
        {
            get { return minimum; }
            set { minimum = value; area.Changed(); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { maximum = value; area.Changed(); }
        }

        /// <summary>
        /// The distance between grid lines; 0 divides the axis in five.
        /// </summary>
        public double Interval
        {
            get { return interval; }
            set { interval = value; area.Changed(); }
        }

        internal bool Holds(double value)
        {
            return value >= minimum && value <= maximum;
        }

        internal float ToPixel(double value, Rectangle plot, bool horizontal)
        {
            double share = (value - minimum) / (maximum - minimum);
            return horizontal ? plot.Left + (float)(share * plot.Width) : plot.Bottom - (float)(share * plot.Height);
        }

        internal void Paint(Graphics g, Rectangle plot, Font font, bool horizontal)
        {
            if (!(maximum > minimum))
                return;

            // An Interval of 0 always gives five equal steps here, and IntervalAutoMode is
            // ignored, while the library works out its own interval.
            double step = interval > 0 ? interval : (maximum - minimum) / 5;
            using (Pen pen = new Pen(MajorGrid.LineColor))
            {
                if (MajorGrid.LineDashStyle == ChartDashStyle.Dash)
                    pen.DashStyle = DashStyle.Dash;

                for (int i = 0; i <= 100 && minimum + i * step <= maximum + step / 1000; i++)
                {
                    double value = minimum + i * step;
                    float at = ToPixel(value, plot, horizontal);
                    string label = LabelStyle.ToText(value);
                    if (horizontal)
                    {
                        g.DrawLine(pen, at, plot.Top, at, plot.Bottom);
                        SizeF size = g.MeasureString(label, font);
                        g.DrawString(label, font, Brushes.Black, at - size.Width / 2, plot.Bottom + 3);
                    }
                    else
                    {
                        g.DrawLine(pen, plot.Left, at, plot.Right, at);
                        SizeF size = g.MeasureString(label, font);
                        g.DrawString(label, font, Brushes.Black, plot.Left - size.Width - 3, at - size.Height / 2);
                    }
                }
            }

            using (StringFormat format = new StringFormat())
            {
                format.Alignment = TitleAlignment;
                if (horizontal)
                {
                    g.DrawString(Title, font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 22, plot.Width, 20), format);
                }
                else
                {
                    // Turned a quarter left, so Far is the top of the axis.
                    g.TranslateTransform(plot.Left - 58, plot.Bottom);
                    g.RotateTransform(-90);
                    g.DrawString(Title, font, Brushes.Black, new RectangleF(0, 0, plot.Height, 20), format);
                    g.ResetTransform();
                }
            }
        }
    }

    public class Grid
    {
        public Grid()
        {
            LineColor = Color.Black;
        }

        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class LabelStyle
    {
        public LabelStyle()
        {
            Format = "";
        }

        /// <summary>
        /// A numeric format string, bare or in braces, e.g. "0.0" or "{0.0}".
        /// </summary>
        public string Format { get; set; }

        internal string ToText(double value)
        {
            string format = Format.Trim('{', '}');
            return format == "" ? value.ToString("G4") : value.ToString(format);
        }
    }

    public class Series : ChartElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartValueType XValueType { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Changed();
        }
    }

    public class DataPoint
    {
        internal DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValue = yValue;
            // Points start as SteelBlue here. In the library a point's colour stays empty until it
            // is set, so the point takes its series' colour.
            Color = Color.SteelBlue;
        }

        internal double XValue { get; private set; }
        internal double YValue { get; private set; }

        public Color Color { get; set; }
    }
}
