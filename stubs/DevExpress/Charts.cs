// Part of the DevExpress stand-in (see Utils.cs): DevExpress.XtraCharts, drawn by hand (Mono's
// DataVisualization chart is not implemented). Each series draws its DataSource's rows, the
// argument from ArgumentDataMember and the value from the first of ValueDataMembers.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraCharts
{
    public enum ScaleType { Auto, Qualitative, Numerical, DateTime }
    public enum ViewType { Bar, Line, Point, Area, Pie, Spline }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class ValueDataMemberCollection : List<string>
    {
        public void AddRange(params string[] members)
        {
            base.AddRange(members);
        }
    }

    public class Series
    {
        private object _dataSource;
        private string _argumentDataMember;

        public Series()
        {
        }

        public Series(string name, ViewType viewType)
        {
            Name = name;
            ViewType = viewType;
        }

        public string Name { get; set; }
        public ViewType ViewType { get; set; }
        /// <summary>
        /// The scale types are only stored. Arguments are always placed as separate texts in the
        /// order they are first met, whereas DevExpress spaces Numerical and DateTime arguments by
        /// their value.
        /// </summary>
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        /// <summary>
        /// Only stored: this stub draws no crosshair, while in DevExpress this pattern formats the
        /// crosshair label.
        /// </summary>
        public string CrosshairLabelPattern { get; set; }
        public ValueDataMemberCollection ValueDataMembers { get; } = new ValueDataMemberCollection();
        internal ChartControl Chart { get; set; }

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Chart?.Draw(); }
        }

        public string ArgumentDataMember
        {
            get { return _argumentDataMember; }
            set { _argumentDataMember = value; Chart?.Draw(); }
        }
    }

    public class SeriesCollection : List<Series>
    {
        private readonly ChartControl _chart;

        internal SeriesCollection(ChartControl chart)
        {
            _chart = chart;
        }

        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);

        public new void Add(Series series)
        {
            series.Chart = _chart;
            base.Add(series);
            _chart.Draw();
        }

        public new void Clear()
        {
            base.Clear();
            _chart.Draw();
        }
    }

    /// <summary>
    /// Draws its series itself: bars side by side per argument, or lines, on a value axis from 0,
    /// with the arguments under the plot and a legend of the series.
    /// </summary>
    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] Farver = { Color.FromArgb(68, 114, 196), Color.FromArgb(237, 125, 49), Color.FromArgb(112, 173, 71), Color.FromArgb(255, 192, 0), Color.FromArgb(91, 155, 213) };

        public ChartControl()
        {
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; }
        public Legend Legend { get; } = new Legend();
        public Series[] SeriesSerializable { get; set; }
        public object DataSource { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void Draw()
        {
            Invalidate();
        }

        /// <summary>
        /// The points of a series: argument text and value of each row of its DataSource.
        /// </summary>
        private static List<KeyValuePair<string, double>> Points(Series series)
        {
            var points = new List<KeyValuePair<string, double>>();
            if (!(series.DataSource is IEnumerable rows) || series.ValueDataMembers.Count == 0)
                return points;
            foreach (var row in rows)
            {
                var properties = TypeDescriptor.GetProperties(row);
                var argument = series.ArgumentDataMember == null ? "" : properties[series.ArgumentDataMember]?.GetValue(row);
                var value = properties[series.ValueDataMembers[0]]?.GetValue(row);
                points.Add(new KeyValuePair<string, double>(System.Convert.ToString(argument), System.Convert.ToDouble(value ?? 0)));
            }
            return points;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            var data = Series.Select(s => new { Series = s, Points = Points(s) }).ToList();
            var arguments = data.SelectMany(d => d.Points.Select(p => p.Key)).Distinct().ToList();
            if (arguments.Count == 0)
                return;
            var max = Math.Max(1, data.SelectMany(d => d.Points.Select(p => p.Value)).DefaultIfEmpty(0).Max());
            var min = Math.Min(0, data.SelectMany(d => d.Points.Select(p => p.Value)).DefaultIfEmpty(0).Min());
            var plot = new Rectangle(60, 10, Math.Max(10, Width - 70), Math.Max(10, Height - 60));
            Func<double, float> y = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
            for (var i = 0; i <= 4; i++)
            {
                var v = min + (max - min) * i / 4;
                g.DrawLine(Pens.Gainsboro, plot.Left, y(v), plot.Right, y(v));
                g.DrawString(v.ToString("N0"), Font, Brushes.Gray, 2, y(v) - 7);
            }
            var slot = (float)plot.Width / arguments.Count;
            for (var a = 0; a < arguments.Count; a++)
                g.DrawString(arguments[a], Font, Brushes.Black, plot.Left + a * slot + 2, plot.Bottom + 4);
            // Every view type other than Line is drawn as a bar here, including Point, Area, Pie
            // and Spline. DevExpress instead draws each view type in its own way.
            var bars = data.Where(d => d.Series.ViewType != ViewType.Line).ToList();
            for (var s = 0; s < data.Count; s++)
            {
                var color = Farver[s % Farver.Length];
                var points = data[s].Points;
                if (data[s].Series.ViewType == ViewType.Line)
                {
                    var line = points.Select(p => new PointF(plot.Left + arguments.IndexOf(p.Key) * slot + slot / 2, y(p.Value))).ToArray();
                    if (line.Length > 1)
                        using (var pen = new Pen(color, 3))
                            g.DrawLines(pen, line);
                }
                else
                {
                    var width = slot * 0.8f / Math.Max(1, bars.Count);
                    var index = bars.IndexOf(data[s]);
                    using (var brush = new SolidBrush(color))
                        foreach (var p in points)
                        {
                            var top = Math.Min(y(p.Value), y(0));
                            g.FillRectangle(brush, plot.Left + arguments.IndexOf(p.Key) * slot + slot * 0.1f + index * width, top, width, Math.Abs(y(p.Value) - y(0)));
                        }
                }
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, plot.Left + s * 140, Height - 22, 12, 12);
                    g.DrawString(data[s].Series.Name, Font, Brushes.Black, plot.Left + s * 140 + 16, Height - 23);
                }
            }
            g.DrawRectangle(Pens.Gray, plot);
        }
    }
}
