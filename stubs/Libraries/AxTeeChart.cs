// Stand-in for the TeeChart ActiveX chart control (AxTeeChart.AxTChart, the Windows Forms wrapper of
// the TeeChart OCX, with its TeeChart enums), which no registry serves. It is a stand-in, not the
// vendor's renderer: a plain control that keeps the series, axes, header and tools the code gives it
// and draws the series as plain lines or bars. Only the members this suite's code calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TeeChart
{
    public enum ESeriesClass { scLine, scBar }

    public enum EToolClass { tcCursor, tcRectangle }
}

namespace AxTeeChart
{
    using TeeChart;

    /// <summary>
    /// The event carries only the mouse position here, while TeeChart's own cursor-change event
    /// also passes the tool, the snapped X and Y values, the series and the point index.
    /// </summary>
    public class ITChartEvents_OnCursorToolChangeEvent
    {
        public int x;
        public int y;

        public ITChartEvents_OnCursorToolChangeEvent(int x, int y) { this.x = x; this.y = y; }
    }

    public delegate void ITChartEvents_OnCursorToolChangeEventHandler(object sender, ITChartEvents_OnCursorToolChangeEvent e);

    public class ValueList
    {
        internal readonly List<double> Values = new List<double>();

        public double this[int index] => Values[index];

        public int Count => Values.Count;

        /// <summary>Index of the first value equal to value, or -1.</summary>
        public int Locate(double value) => Values.IndexOf(value);
    }

    public class Series
    {
        private readonly AxTChart chart;
        internal readonly ESeriesClass Kind;
        internal readonly List<uint> PointColors = new List<uint>();

        internal Series(AxTChart chart, ESeriesClass kind, uint color)
        {
            this.chart = chart;
            Kind = kind;
            Color = color;
        }

        public string LegendTitle { get; set; } = "";
        public uint Color { get; set; }   // OLE colour
        public bool Active { get; set; } = true;
        public ValueList XValues { get; } = new ValueList();
        public ValueList YValues { get; } = new ValueList();
        public int Count => XValues.Count;

        /// <summary>
        /// The label argument is dropped in this stub, unlike TeeChart, which keeps it with the
        /// point and can show it on the bottom axis.
        /// </summary>
        public int AddXY(double x, double y, string label, uint color)
        {
            XValues.Values.Add(x);
            YValues.Values.Add(y);
            PointColors.Add(color);
            chart.Invalidate();
            return XValues.Count - 1;
        }

        public void Clear()
        {
            XValues.Values.Clear();
            YValues.Values.Clear();
            PointColors.Clear();
            chart.Invalidate();
        }

        public int CalcXPos(int index) => chart.Axis.Bottom.ToPixel(XValues[index]);
        public int CalcYPos(int index) => chart.Axis.Left.ToPixel(YValues[index]);
    }

    public class AxisTitle
    {
        public string Caption { get; set; } = "";
    }

    public class ChartAxis
    {
        private readonly AxTChart chart;
        private readonly bool horizontal;
        private double minimum, maximum;

        internal ChartAxis(AxTChart chart, bool horizontal)
        {
            this.chart = chart;
            this.horizontal = horizontal;
        }

        public AxisTitle Title { get; } = new AxisTitle();
        public bool AutomaticMinimum { get; set; } = true;
        public bool AutomaticMaximum { get; set; } = true;

        public bool Automatic
        {
            get => AutomaticMinimum && AutomaticMaximum;
            set { AutomaticMinimum = value; AutomaticMaximum = value; }
        }

        // An automatic end follows the data of the active series; setting an end fixes it.
        public double Minimum
        {
            get => AutomaticMinimum ? DataRange().Item1 : minimum;
            set { minimum = value; AutomaticMinimum = false; }
        }

        public double Maximum
        {
            get => AutomaticMaximum ? DataRange().Item2 : maximum;
            set { maximum = value; AutomaticMaximum = false; }
        }

        private Tuple<double, double> DataRange()
        {
            var shown = chart.AllSeries.Where(s => s.Active && s.Count > 0).ToList();
            if (shown.Count == 0) return Tuple.Create(0.0, 1.0);
            var values = shown.SelectMany(s => (horizontal ? s.XValues : s.YValues).Values).ToList();
            double lo = values.Min(), hi = values.Max();
            if (!horizontal && shown.Any(s => s.Kind == ESeriesClass.scBar)) { lo = Math.Min(lo, 0); hi = Math.Max(hi, 0); }
            if (horizontal && shown.Any(s => s.Kind == ESeriesClass.scBar) && shown[0].Count > 1)
            {
                double step = (hi - lo) / (shown[0].Count - 1);
                lo -= step / 2; hi += step / 2;   // room for the outer bars
            }
            if (hi <= lo) hi = lo + 1;
            return Tuple.Create(lo, hi);
        }

        internal int ToPixel(double value)
        {
            Rectangle plot = chart.PlotArea;
            double lo = Minimum, hi = Maximum;
            double span = hi > lo ? hi - lo : 1;
            double f = (value - lo) / span;
            return horizontal ? plot.Left + (int)Math.Round(f * plot.Width) : plot.Bottom - (int)Math.Round(f * plot.Height);
        }

        internal double FromPixel(int pixel)
        {
            Rectangle plot = chart.PlotArea;
            double lo = Minimum, hi = Maximum;
            return horizontal ? lo + (pixel - plot.Left) * (hi - lo) / Math.Max(1, plot.Width)
                              : lo + (plot.Bottom - pixel) * (hi - lo) / Math.Max(1, plot.Height);
        }
    }

    public class ChartAxes
    {
        internal ChartAxes(AxTChart chart)
        {
            Bottom = new ChartAxis(chart, true);
            Left = new ChartAxis(chart, false);
        }

        public ChartAxis Bottom { get; }
        public ChartAxis Left { get; }
    }

    public class HeaderText
    {
        internal readonly List<string> Lines = new List<string>();
        private readonly Control chart;

        internal HeaderText(Control chart) { this.chart = chart; }

        public void Clear() { Lines.Clear(); chart.Invalidate(); }
        public void Add(string line) { Lines.Add(line); chart.Invalidate(); }
    }

    public class ChartHeader
    {
        internal ChartHeader(Control chart) { Text = new HeaderText(chart); }

        public HeaderText Text { get; }
        public void Clear() => Text.Clear();
    }

    public class CursorTool
    {
        public double XVal { get; set; }
        public double YVal { get; set; }
    }

    public class ShapeFont
    {
        public uint Color { get; set; }   // OLE colour
    }

    public class RectangleShape
    {
        public ShapeFont Font { get; } = new ShapeFont();
        public int RoundSize { get; set; }
    }

    public class RectangleTool
    {
        public string Text { get; set; } = "";
        public int Left { get; set; }
        public int Top { get; set; }
        public RectangleShape Shape { get; } = new RectangleShape();
    }

    public class ChartTool
    {
        internal ChartTool(EToolClass kind) { Kind = kind; }

        internal readonly EToolClass Kind;
        public bool Active { get; set; } = true;
        public CursorTool asTeeCursor { get; } = new CursorTool();
        public RectangleTool asRectangle { get; } = new RectangleTool();
    }

    public class ChartTools
    {
        internal readonly List<ChartTool> List = new List<ChartTool>();
        private readonly Control chart;

        internal ChartTools(Control chart) { this.chart = chart; }

        public ChartTool this[int index] => List[index];
        public int Count => List.Count;

        public int Add(EToolClass kind)
        {
            List.Add(new ChartTool(kind));
            chart.Invalidate();
            return List.Count - 1;
        }
    }

    /// <summary>The chart control: series drawn as lines or bars over two axes, with header and tools.</summary>
    public class AxTChart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.Red, Color.Green, Color.Yellow, Color.Blue, Color.White, Color.Gray, Color.Fuchsia, Color.Teal };
        private readonly List<Series> series = new List<Series>();

        public AxTChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Axis = new ChartAxes(this);
            Header = new ChartHeader(this);
            Tools = new ChartTools(this);
        }

        // The designer's chart state; this stand-in keeps it but reads nothing from it.
        public AxHost.State OcxState { get; set; }

        public ChartAxes Axis { get; }
        public ChartHeader Header { get; }
        public ChartTools Tools { get; }
        public int SeriesCount => series.Count;
        internal IEnumerable<Series> AllSeries => series;

        public event ITChartEvents_OnCursorToolChangeEventHandler OnCursorToolChange;

        /// <summary>
        /// Both methods are empty here, whereas the real wrapper derives from AxHost, whose
        /// BeginInit and EndInit take part in creating the ActiveX control from its designer state.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public int AddSeries(ESeriesClass kind)
        {
            series.Add(new Series(this, kind, (uint)ColorTranslator.ToOle(Palette[series.Count % Palette.Length])));
            Invalidate();
            return series.Count - 1;
        }

        // The designer's series are kept in OcxState, which holds none here, so a series asked for
        // by index is made as a line series.
        public Series Series(int index)
        {
            if (index < 0) throw new ArgumentOutOfRangeException(nameof(index));
            while (series.Count <= index) AddSeries(ESeriesClass.scLine);
            return series[index];
        }

        public void Repaint() => Invalidate();

        internal Rectangle PlotArea
        {
            get
            {
                int top = 8 + 16 * (Header.Text.Lines.Count + (series.Any(s => s.LegendTitle != "") ? 1 : 0));
                return Rectangle.FromLTRB(60, top, Math.Max(61, Width - 15), Math.Max(top + 1, Height - 36));
            }
        }

        private static Color FromOle(uint color) => ColorTranslator.FromOle((int)color);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle plot = PlotArea;
            using (var text = new SolidBrush(ForeColor == Color.Empty ? Color.Black : ForeColor))
            using (var grid = new Pen(Color.LightGray))
            {
                float y = 4;
                foreach (string line in Header.Text.Lines)
                {
                    SizeF size = g.MeasureString(line, Font);
                    g.DrawString(line, Font, text, (Width - size.Width) / 2, y);
                    y += 16;
                }
                float x = plot.Left;
                foreach (Series s in series.Where(s => s.Active && s.LegendTitle != ""))
                {
                    using (var b = new SolidBrush(FromOle(s.Color))) g.FillRectangle(b, x, y + 3, 10, 10);
                    g.DrawString(s.LegendTitle, Font, text, x + 12, y);
                    x += 16 + g.MeasureString(s.LegendTitle, Font).Width;
                }

                // Axes with five divisions each, labelled at the ends of each division.
                for (int i = 0; i <= 5; i++)
                {
                    int px = plot.Left + plot.Width * i / 5, py = plot.Bottom - plot.Height * i / 5;
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    string bx = Axis.Bottom.FromPixel(px).ToString("G4"), ly = Axis.Left.FromPixel(py).ToString("G4");
                    g.DrawString(bx, Font, text, px - g.MeasureString(bx, Font).Width / 2, plot.Bottom + 2);
                    g.DrawString(ly, Font, text, plot.Left - 4 - g.MeasureString(ly, Font).Width, py - 7);
                }
                g.DrawRectangle(Pens.Black, plot);
                SizeF cap = g.MeasureString(Axis.Bottom.Title.Caption, Font);
                g.DrawString(Axis.Bottom.Title.Caption, Font, text, plot.Left + (plot.Width - cap.Width) / 2, plot.Bottom + 18);
                g.DrawString(Axis.Left.Title.Caption, Font, text, 2, plot.Top - 14);
            }

            g.SetClip(Rectangle.Inflate(plot, 1, 1));
            foreach (Series s in series.Where(s => s.Active && s.Count > 0))
            {
                if (s.Kind == ESeriesClass.scBar)
                {
                    int width = s.Count > 1 ? Math.Max(1, Math.Abs(s.CalcXPos(1) - s.CalcXPos(0)) * 7 / 10) : plot.Width / 10;
                    int zero = Axis.Left.ToPixel(0);
                    for (int i = 0; i < s.Count; i++)
                    {
                        int px = s.CalcXPos(i), py = s.CalcYPos(i);
                        using (var b = new SolidBrush(FromOle(s.PointColors[i])))
                            g.FillRectangle(b, px - width / 2, Math.Min(py, zero), width, Math.Abs(zero - py));
                        g.DrawRectangle(Pens.Black, px - width / 2, Math.Min(py, zero), width, Math.Abs(zero - py));
                    }
                }
                else
                {
                    Point[] points = Enumerable.Range(0, s.Count).Select(i => new Point(s.CalcXPos(i), s.CalcYPos(i))).ToArray();
                    using (var pen = new Pen(FromOle(s.Color), 1.5f))
                    {
                        if (points.Length > 1) g.DrawLines(pen, points);
                        else g.DrawRectangle(pen, points[0].X - 1, points[0].Y - 1, 2, 2);
                    }
                }
            }
            g.ResetClip();

            foreach (ChartTool tool in Tools.List.Where(t => t.Active))
            {
                if (tool.Kind == EToolClass.tcCursor)
                {
                    int px = Axis.Bottom.ToPixel(tool.asTeeCursor.XVal), py = Axis.Left.ToPixel(tool.asTeeCursor.YVal);
                    if (plot.Contains(px, py))
                    {
                        g.DrawLine(Pens.DimGray, px, plot.Top, px, plot.Bottom);
                        g.DrawLine(Pens.DimGray, plot.Left, py, plot.Right, py);
                    }
                }
                else if (tool.asRectangle.Text != "")
                {
                    RectangleTool r = tool.asRectangle;
                    SizeF size = g.MeasureString(r.Text, Font);
                    var box = new RectangleF(r.Left, r.Top, size.Width + 6, size.Height + 4);
                    g.FillRectangle(Brushes.WhiteSmoke, box);
                    g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
                    using (var b = new SolidBrush(FromOle(r.Shape.Font.Color))) g.DrawString(r.Text, Font, b, r.Left + 3, r.Top + 2);
                }
            }
        }

        // An active cursor tool follows the mouse, snapping to the nearest point of the first active
        // series, and each move to another point raises OnCursorToolChange.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ChartTool cursor = Tools.List.FirstOrDefault(t => t.Kind == EToolClass.tcCursor && t.Active);
            if (cursor == null || !PlotArea.Contains(e.Location)) return;
            double xval = Axis.Bottom.FromPixel(e.X), yval = Axis.Left.FromPixel(e.Y);
            Series first = series.FirstOrDefault(s => s.Active && s.Count > 0);
            if (first != null)
            {
                int best = 0;
                for (int i = 1; i < first.Count; i++)
                    if (Math.Abs(first.XValues[i] - xval) < Math.Abs(first.XValues[best] - xval)) best = i;
                xval = first.XValues[best];
                yval = first.YValues[best];
            }
            if (xval == cursor.asTeeCursor.XVal && yval == cursor.asTeeCursor.YVal) return;
            cursor.asTeeCursor.XVal = xval;
            cursor.asTeeCursor.YVal = yval;
            OnCursorToolChange?.Invoke(this, new ITChartEvents_OnCursorToolChangeEvent(e.X, e.Y));
            Invalidate();
        }
    }
}
