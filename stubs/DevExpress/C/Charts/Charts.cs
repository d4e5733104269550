// Stand-in for DevExpress ChartControl: holds the data source and the diagram objects the program sets and reads;
// draws the first two numeric columns of a table source as plain bars (a chart renderer is not rebuilt).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum DashStyle { Empty, Solid, Dash, Dot, DashDot, DashDotDot }

    public class Series
    {
        public Series() { }
        public Series(string name) { Name = name; }
        public string Name { get; set; }
    }

    public delegate void BoundDataChangedEventHandler(object sender, EventArgs e);
    public class AxisRangeChangedEventArgs : EventArgs { }
    public delegate void CustomPaintEventHandler(object sender, CustomPaintEventArgs e);
    public class CustomPaintEventArgs : EventArgs
    {
        public CustomPaintEventArgs(Graphics graphics, Rectangle bounds) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    public class DXCustomPaintEventArgs : CustomPaintEventArgs
    {
        public DXCustomPaintEventArgs(Graphics graphics, Rectangle bounds) : base(graphics, bounds) { Cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics); }
        public DevExpress.Utils.Drawing.GraphicsCache Cache { get; }
    }

    public class LineStyle
    {
        public DashStyle DashStyle { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class ConstantLine
    {
        public ConstantLine() { }
        public ConstantLine(string name) { Name = name; }
        public ConstantLine(string name, object axisValue) { Name = name; AxisValue = axisValue; }
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public bool ShowInLegend { get; set; } = true;
        public Color Color { get; set; } = Color.Red;
        public LineStyle LineStyle { get; } = new LineStyle();
    }

    public class ConstantLineCollection : Collection<ConstantLine>
    {
        public void AddRange(ConstantLine[] lines) { foreach (var l in lines) Add(l); }
    }

    public class VisualRange
    {
        public object MinValue { get; set; } = 0.0;
        public object MaxValue { get; set; } = 1.0;
        /// <summary>
        /// Only stores the bounds: nothing repaints the chart or raises AxisVisualRangeChanged
        /// here, unlike a DevExpress range change, which redraws the chart. A new range appears
        /// only after the control repaints for another reason.
        /// </summary>
        public void SetMinMaxValues(object min, object max) { MinValue = min; MaxValue = max; }
        internal double Min => Convert.ToDouble(MinValue);
        internal double Max => Convert.ToDouble(MaxValue);
    }

    public class Axis
    {
        public VisualRange VisualRange { get; } = new VisualRange();
        public VisualRange WholeRange { get; } = new VisualRange();
        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
    }

    public class DiagramCoordinates
    {
        internal DiagramCoordinates(double argument, double value) { NumericalArgument = argument; NumericalValue = value; }
        public double NumericalArgument { get; }
        public double NumericalValue { get; }
        public bool IsEmpty => double.IsNaN(NumericalArgument);
    }

    public class ControlCoordinates
    {
        internal ControlCoordinates(Point p) { Point = p; }
        public Point Point { get; }
    }

    public class Diagram { internal ChartControl Chart; }

    /// <summary>Two-axis diagram: maps between axis values and control points over the chart's plot area.</summary>
    public class XYDiagram : Diagram
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();

        Rectangle Plot => Chart?.PlotArea ?? new Rectangle(0, 0, 100, 100);

        /// <summary>
        /// Extrapolates linearly from the plot rectangle, so a point outside the plot still gives
        /// numbers and is not marked empty. The DevExpress diagram returns empty coordinates
        /// (IsEmpty true) for points outside the diagram.
        /// </summary>
        public DiagramCoordinates PointToDiagram(Point p)
        {
            var r = Plot;
            double x = AxisX.VisualRange.Min + (p.X - r.Left) * (AxisX.VisualRange.Max - AxisX.VisualRange.Min) / Math.Max(1, r.Width);
            double y = AxisY.VisualRange.Min + (r.Bottom - p.Y) * (AxisY.VisualRange.Max - AxisY.VisualRange.Min) / Math.Max(1, r.Height);
            return new DiagramCoordinates(x, y);
        }

        public ControlCoordinates DiagramToPoint(double argument, double value)
        {
            var r = Plot;
            double sx = (AxisX.VisualRange.Max - AxisX.VisualRange.Min), sy = (AxisY.VisualRange.Max - AxisY.VisualRange.Min);
            int x = r.Left + (int)((argument - AxisX.VisualRange.Min) * r.Width / (sx == 0 ? 1 : sx));
            int y = r.Bottom - (int)((value - AxisY.VisualRange.Min) * r.Height / (sy == 0 ? 1 : sy));
            return new ControlCoordinates(new Point(x, y));
        }
    }

    public class RangeControlOptions
    {
        public DevExpress.XtraEditors.RangeControlViewType ViewType { get; set; }
    }

    public class XYDiagram2DSeriesViewBase
    {
        public RangeControlOptions RangeControlOptions { get; } = new RangeControlOptions();
    }

    public class ChartControl : Control, ISupportInitialize
    {
        object dataSource;

        public ChartControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Diagram = new XYDiagram { Chart = this };
        }

        public Diagram Diagram { get; }
        /// <summary>
        /// Series stored here are neither bound nor drawn, whereas DevExpress series supply the
        /// chart's data and views.
        /// </summary>
        public Series[] SeriesSerializable { get; set; } = new Series[0];

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                var xy = (XYDiagram)Diagram;
                var pts = Points();
                if (pts.Count > 0)
                {
                    xy.AxisX.WholeRange.SetMinMaxValues(pts.Min(p => p.X), pts.Max(p => p.X));
                    xy.AxisY.WholeRange.SetMinMaxValues(0.0, Math.Max(1, pts.Max(p => p.Y)));
                    xy.AxisX.VisualRange.SetMinMaxValues(xy.AxisX.WholeRange.MinValue, xy.AxisX.WholeRange.MaxValue);
                    xy.AxisY.VisualRange.SetMinMaxValues(xy.AxisY.WholeRange.MinValue, xy.AxisY.WholeRange.MaxValue);
                    AxisWholeRangeChanged?.Invoke(this, new AxisRangeChangedEventArgs());
                    AxisVisualRangeChanged?.Invoke(this, new AxisRangeChangedEventArgs());
                }
                Invalidate();
                BoundDataChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event BoundDataChangedEventHandler BoundDataChanged;
        public event EventHandler<AxisRangeChangedEventArgs> AxisWholeRangeChanged;
        public event EventHandler<AxisRangeChangedEventArgs> AxisVisualRangeChanged;
        public event CustomPaintEventHandler CustomPaint;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Fixed margins (40 left, 10 top, 10 right, 30 bottom), where DevExpress sizes the plot
        /// from its measured axis labels, titles and legend.
        /// </summary>
        internal Rectangle PlotArea => new Rectangle(40, 10, Math.Max(1, Width - 50), Math.Max(1, Height - 40));

        List<PointF> Points()
        {
            var result = new List<PointF>();
            if (!(DevExpress.XtraGrid.DataAccess.GetList(dataSource) is DataView dv)) return result;
            var numeric = dv.Table.Columns.Cast<DataColumn>().Where(c => c.DataType.IsPrimitive || c.DataType == typeof(decimal)).Take(2).ToList();
            if (numeric.Count < 2) return result;
            foreach (DataRowView r in dv)
                if (!(r[numeric[0].ColumnName] is DBNull) && !(r[numeric[1].ColumnName] is DBNull))
                    result.Add(new PointF(Convert.ToSingle(r[numeric[0].ColumnName]), Convert.ToSingle(r[numeric[1].ColumnName])));
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var xy = (XYDiagram)Diagram;
            var plot = PlotArea;
            e.Graphics.DrawRectangle(Pens.Gray, plot);
            var pts = Points();
            e.Graphics.SetClip(plot);
            if (pts.Count > 0)
            {
                int w = Math.Max(1, plot.Width / Math.Max(1, pts.Count) - 1);
                using (var b = new SolidBrush(Color.SteelBlue))
                    foreach (var p in pts)
                    {
                        var top = xy.DiagramToPoint(p.X, p.Y).Point;
                        var bottom = xy.DiagramToPoint(p.X, xy.AxisY.VisualRange.Min).Point;
                        if (top.X < plot.Left || top.X > plot.Right) continue;
                        e.Graphics.FillRectangle(b, top.X, Math.Min(top.Y, bottom.Y), w, Math.Abs(bottom.Y - top.Y));
                    }
            }
            foreach (var line in xy.AxisX.ConstantLines)
            {
                if (line.AxisValue == null) continue;
                int x = xy.DiagramToPoint(Convert.ToDouble(line.AxisValue), 0).Point.X;
                // Only Dash gives a dashed pen, so Dot, DashDot and DashDotDot are drawn solid.
                // DevExpress draws each of these dash styles.
                using (var pen = new Pen(line.Color, line.LineStyle.Thickness) { DashStyle = line.LineStyle.DashStyle == DashStyle.Dash ? System.Drawing.Drawing2D.DashStyle.Dash : System.Drawing.Drawing2D.DashStyle.Solid })
                    e.Graphics.DrawLine(pen, x, plot.Top, x, plot.Bottom);
            }
            e.Graphics.ResetClip();
            CustomPaint?.Invoke(this, new DXCustomPaintEventArgs(e.Graphics, ClientRectangle));
        }
    }
}
