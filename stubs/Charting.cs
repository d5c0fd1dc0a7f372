// Stand-in for the chart control of the .NET Framework assembly System.Windows.Forms.DataVisualization
// (Chart, ChartArea, Axis, Series, DataPoint, HitTest), which under Mono is a shell that throws
// NotImplementedException. It has only the members that NORSAFEN_Chart and its example call: areas
// stacked one under the other, every series drawn in the first area as small markers, axes linear over
// each area's plot rectangle (Y growing upwards) with zoom and scroll of the view. Also ChartExtents,
// the empty class named by the ZoomChanged delegate.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartExtents
    {
    }

    public enum ChartElementType
    {
        Nothing,
        DataPoint
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
        public ChartArea ChartArea { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        // Distance in pixels, on each axis, within which HitTest finds a point; also the marker's half size.
        const int Raggio = 3;
        // Space in pixels between an area's bounds and its plot rectangle.
        const int Margine = 10;
        static readonly Color[] Colori = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection();
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Plot rectangle of an area: the areas share the client height equally.</summary>
        internal RectangleF PlotRectangle(ChartArea area)
        {
            float h = (float)ClientSize.Height / Math.Max(ChartAreas.Count, 1);
            return new RectangleF(Margine, ChartAreas.IndexOf(area) * h + Margine,
                Math.Max(ClientSize.Width - 2 * Margine, 1), Math.Max(h - 2 * Margine, 1));
        }

        /// <summary>Series drawn in an area: all of them in the first area, none in the others.</summary>
        internal IEnumerable<Series> SeriesOf(ChartArea area)
        {
            return ChartAreas.IndexOf(area) == 0 ? Series : (IEnumerable<Series>)new Series[0];
        }

        /// <summary>Each data point drawn within a few pixels of (x, y).</summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            var risultati = new List<HitTestResult>();
            if (requestedElement.Length > 0 && Array.IndexOf(requestedElement, ChartElementType.DataPoint) < 0)
                return risultati.ToArray();
            foreach (ChartArea area in ChartAreas)
                foreach (Series s in SeriesOf(area))
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        PointF p;
                        if (Posizione(area, s.Points[i], out p) && Math.Abs(p.X - x) <= Raggio && Math.Abs(p.Y - y) <= Raggio)
                            risultati.Add(new HitTestResult { ChartElementType = ChartElementType.DataPoint, Series = s, PointIndex = i, ChartArea = area });
                    }
            return risultati.ToArray();
        }

        /// <summary>Pixel position of a point; false when it falls outside the area's plot rectangle.</summary>
        bool Posizione(ChartArea area, DataPoint dp, out PointF p)
        {
            p = new PointF((float)area.AxisX.ValueToPixelPosition(dp.XValue), (float)area.AxisY.ValueToPixelPosition(dp.YValues[0]));
            RectangleF r = PlotRectangle(area);
            r.Inflate(0.5f, 0.5f);
            return r.Contains(p);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ChartArea area in ChartAreas)
            {
                RectangleF r = PlotRectangle(area);
                e.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
                int colore = 0;
                foreach (Series s in SeriesOf(area))
                {
                    using (var pennello = new SolidBrush(Colori[colore++ % Colori.Length]))
                        foreach (DataPoint dp in s.Points)
                        {
                            PointF p;
                            if (Posizione(area, dp, out p))
                                e.Graphics.FillRectangle(pennello, p.X - Raggio, p.Y - Raggio, 2 * Raggio + 1, 2 * Raggio + 1);
                        }
                }
            }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        readonly Chart _Chart;

        internal ChartAreaCollection(Chart chart)
        {
            _Chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = _Chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series FindByName(string name)
        {
            foreach (Series s in this)
                if (s.Name == name)
                    return s;
            return null;
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisX2 = new Axis(this, false);
            AxisY2 = new Axis(this, true);
        }

        internal Chart Chart { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
    }

    public class Cursor
    {
        public double SelectionStart { get; set; } = double.NaN;
        public bool AutoScroll { get; set; } = true;
        public double Interval { get; set; } = 1;
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
    }

    /// <summary>
    /// An axis of an area. Its scale is linear over the area's plot rectangle; on a logarithmic axis it is
    /// linear in the base-10 exponent, and PixelPositionToValue returns the exponent.
    /// </summary>
    public class Axis
    {
        readonly ChartArea _Area;
        readonly bool _Verticale;

        internal Axis(ChartArea area, bool verticale)
        {
            _Area = area;
            _Verticale = verticale;
            ScaleView = new AxisScaleView(this);
        }

        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public bool IsLogarithmic { get; set; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; }

        internal void Ridisegna()
        {
            if (_Area.Chart != null)
                _Area.Chart.Invalidate();
        }

        double Scala(double valore)
        {
            return IsLogarithmic ? Math.Log10(valore) : valore;
        }

        /// <summary>
        /// Unzoomed range: Minimum and Maximum where set, otherwise the points' range widened by a tenth
        /// of it on each side (by 1 when all points share one value; 0..1 with no points).
        /// </summary>
        internal void Intervallo(out double min, out double max)
        {
            min = double.MaxValue;
            max = double.MinValue;
            if (_Area.Chart != null)
                foreach (Series s in _Area.Chart.SeriesOf(_Area))
                    foreach (DataPoint dp in s.Points)
                    {
                        double v = Scala(_Verticale ? dp.YValues[0] : dp.XValue);
                        if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                        min = Math.Min(min, v);
                        max = Math.Max(max, v);
                    }
            if (min > max)
            {
                min = 0;
                max = 1;
            }
            double margine = max > min ? (max - min) / 10 : 1;
            min = double.IsNaN(Minimum) ? min - margine : Scala(Minimum);
            max = double.IsNaN(Maximum) ? max + margine : Scala(Maximum);
        }

        RectangleF Rettangolo()
        {
            return _Area.Chart != null ? _Area.Chart.PlotRectangle(_Area) : new RectangleF(0, 0, 1, 1);
        }

        public double ValueToPixelPosition(double axisValue)
        {
            double min, max;
            ScaleView.Vista(out min, out max);
            RectangleF r = Rettangolo();
            double frazione = (Scala(axisValue) - min) / (max - min);
            return _Verticale ? r.Bottom - frazione * r.Height : r.Left + frazione * r.Width;
        }

        public double PixelPositionToValue(double position)
        {
            double min, max;
            ScaleView.Vista(out min, out max);
            RectangleF r = Rettangolo();
            double frazione = _Verticale ? (r.Bottom - position) / r.Height : (position - r.Left) / r.Width;
            return min + frazione * (max - min);
        }
    }

    /// <summary>The part of an axis's range in view: the whole range until zoomed.</summary>
    public class AxisScaleView
    {
        readonly Axis _Axis;
        double _Minimo, _Massimo;

        internal AxisScaleView(Axis axis)
        {
            _Axis = axis;
        }

        public bool IsZoomed { get; private set; }

        /// <summary>Both ends of the view: the zoomed ones, or the axis's whole range.</summary>
        internal void Vista(out double min, out double max)
        {
            if (IsZoomed)
            {
                min = _Minimo;
                max = _Massimo;
            }
            else
            {
                _Axis.Intervallo(out min, out max);
            }
        }

        public double ViewMinimum
        {
            get { double min, max; Vista(out min, out max); return min; }
        }

        public double ViewMaximum
        {
            get { double min, max; Vista(out min, out max); return max; }
        }

        public double Position
        {
            get { return ViewMinimum; }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            _Minimo = viewStart;
            _Massimo = viewEnd;
            IsZoomed = true;
            _Axis.Ridisegna();
        }

        public void ZoomReset()
        {
            IsZoomed = false;
            _Axis.Ridisegna();
        }

        /// <summary>Moves a zoomed view to start at newPosition, keeping its size. An unzoomed view does not move.</summary>
        public void Scroll(double newPosition)
        {
            if (!IsZoomed) return;
            _Massimo = newPosition + (_Massimo - _Minimo);
            _Minimo = newPosition;
            _Axis.Ridisegna();
        }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection();
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }
        public DataPointCollection Points { get; }

        /// <summary>Text "Key=Value, Key2=Value2".</summary>
        public string CustomProperties { get; set; } = "";

        public string GetCustomProperty(string name)
        {
            return DataPoint.ProprietaDa(CustomProperties, name);
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public DataPoint() : this(0, 0)
        {
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }

        /// <summary>Text "Key=Value, Key2=Value2".</summary>
        public string CustomProperties { get; set; } = "";

        public void SetValueXY(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public void SetValueY(double yValue)
        {
            YValues = new[] { yValue };
        }

        public string GetCustomProperty(string name)
        {
            return ProprietaDa(CustomProperties, name);
        }

        /// <summary>The value of key name in a "Key=Value, Key2=Value2" text, or null.</summary>
        internal static string ProprietaDa(string testo, string name)
        {
            foreach (string coppia in (testo ?? "").Split(','))
            {
                int uguale = coppia.IndexOf('=');
                if (uguale > 0 && coppia.Substring(0, uguale).Trim() == name)
                    return coppia.Substring(uguale + 1).Trim();
            }
            return null;
        }
    }
}
