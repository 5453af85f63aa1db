// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's build throws
// NotImplementedException and no package serves it): a plain line chart with only the members the
// program calls. It draws the enabled series as lines over a grid with labelled axes.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line }

    public enum ChartDashStyle { Solid, Dash }

    public class Grid
    {
        public Color LineColor { get; set; } = Color.Gray;
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public bool IsStartedFromZero { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPointCollection : List<PointF>
    {
        internal Chart chart;

        public void AddXY(double xValue, double yValue)
        {
            Add(new PointF((float)xValue, (float)yValue));
            chart?.Invalidate();
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; }
        /// <summary>
        /// ChartType is stored but never read, so every enabled series is drawn as a line, whereas
        /// the library draws each series in its chosen chart type.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color Color { get; set; } = Color.Blue;
        public ChartDashStyle BorderDashStyle { get; set; }
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : List<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series this[string name] => this.First(s => s.Name == name);

        public int IndexOf(string name) => FindIndex(s => s.Name == name);

        public Series Add(string name)
        {
            Series series = new Series(name);
            series.Points.chart = chart;
            Add(series);
            return series;
        }

        public new void Clear()
        {
            base.Clear();
            chart.Invalidate();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public SeriesCollection Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (ChartAreas.Count == 0)
            {
                return;
            }
            // Only the first chart area is drawn, and every enabled series goes into it; the
            // library can show several areas and places each series in the area it names.
            ChartArea area = ChartAreas[0];
            Rectangle plot = new Rectangle(50, 10, Width - 70, Height - 40);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }

            List<PointF> points = Series.Where(s => s.Enabled).SelectMany(s => s.Points).ToList();
            // Only AxisX.Minimum is honoured here. AxisY.Minimum and AxisX.IsStartedFromZero are
            // never read, while the library applies them.
            double xMin = double.IsNaN(area.AxisX.Minimum) ? (points.Count > 0 ? points.Min(p => p.X) : 0) : area.AxisX.Minimum;
            double xMax = Math.Max(points.Count > 0 ? points.Max(p => p.X) : 0, xMin + 1);
            double yMin = points.Count > 0 ? points.Min(p => p.Y) : 0;
            double yMax = points.Count > 0 ? points.Max(p => p.Y) : 1;
            if (area.AxisY.IsStartedFromZero)
            {
                yMin = Math.Min(yMin, 0);
                yMax = Math.Max(yMax, 0);
            }
            if (yMax - yMin < 1e-6)
            {
                yMin -= 1;
                yMax += 1;
            }

            using (SolidBrush back = new SolidBrush(area.BackColor))
            using (Pen gridX = new Pen(area.AxisX.MajorGrid.LineColor))
            using (Pen gridY = new Pen(area.AxisY.MajorGrid.LineColor))
            using (SolidBrush labelX = new SolidBrush(area.AxisX.LabelStyle.ForeColor))
            using (SolidBrush labelY = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
            {
                g.FillRectangle(back, plot);
                for (int i = 0; i <= 4; i++)
                {
                    int x = plot.Left + plot.Width * i / 4;
                    int y = plot.Bottom - plot.Height * i / 4;
                    g.DrawLine(gridX, x, plot.Top, x, plot.Bottom);
                    g.DrawLine(gridY, plot.Left, y, plot.Right, y);
                    g.DrawString((xMin + (xMax - xMin) * i / 4).ToString("G4"), Font, labelX, x - 10, plot.Bottom + 4);
                    g.DrawString((yMin + (yMax - yMin) * i / 4).ToString("G4"), Font, labelY, 2, y - 7);
                }
            }
            using (Pen axisX = new Pen(area.AxisX.LineColor, 2))
            using (Pen axisY = new Pen(area.AxisY.LineColor, 2))
            {
                g.DrawLine(axisX, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                g.DrawLine(axisY, plot.Left, plot.Top, plot.Left, plot.Bottom);
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series series in Series.Where(s => s.Enabled && s.Points.Count > 1))
            {
                PointF[] line = series.Points.Select(p => new PointF(
                    (float)(plot.Left + (p.X - xMin) / (xMax - xMin) * plot.Width),
                    (float)(plot.Bottom - (p.Y - yMin) / (yMax - yMin) * plot.Height))).ToArray();
                using (Pen pen = new Pen(series.Color, series.BorderWidth))
                {
                    if (series.BorderDashStyle == ChartDashStyle.Dash)
                    {
                        pen.DashStyle = DashStyle.Dash;
                    }
                    g.DrawLines(pen, line);
                }
            }
        }
    }
}
