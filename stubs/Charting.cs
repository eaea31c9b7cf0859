// Stand-in for System.Windows.Forms.DataVisualization.Charting on non-Windows builds: Mono's assembly
// throws NotImplementedException when a series or chart area is added. This chart binds its DataSource
// rows through each series' XValueMember / YValueMembers when it paints and draws them as a line with
// markers. Windows builds use the framework assembly instead.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum MarkerStyle
    {
        None,
        Square,
        Circle
    }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public string Name { get; set; }
        public string XValueMember { get; set; }
        public string YValueMembers { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color Color { get; set; } = Color.DeepSkyBlue;
        public List<PointF> Points { get; } = new List<PointF>();
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series this[string name] => this.First(s => s.Name == name);
    }

    public class Chart : Control
    {
        private object dataSource;

        public Chart()
        {
            DoubleBuffered = true;
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();

        public SeriesCollection Series { get; } = new SeriesCollection();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DataTable table = dataSource as DataTable;
            foreach (Series series in Series)
            {
                if (table != null && table.Columns.Contains(series.XValueMember ?? "") && table.Columns.Contains(series.YValueMembers ?? ""))
                {
                    series.Points.Clear();
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // X is the row index here; the XValueMember column is only checked to
                        // exist, whereas the framework chart plots that column's values on the X
                        // axis.
                        series.Points.Add(new PointF(i, (float)Convert.ToDouble(table.Rows[i][series.YValueMembers])));
                    }
                }
                DrawSeries(e.Graphics, series);
            }
        }

        private void DrawSeries(Graphics g, Series series)
        {
            if (series.Points.Count == 0)
            {
                return;
            }
            // The Y scale runs from 0 to the largest value (at least 1) with no axes, labels or
            // legend, and ChartAreas are never drawn, unlike the framework chart.
            float maxY = Math.Max(1f, series.Points.Max(p => p.Y));
            float stepX = (Width - 20f) / Math.Max(1, series.Points.Count - 1);
            PointF[] screen = series.Points.Select((p, i) => new PointF(10 + i * stepX, Height - 10 - p.Y / maxY * (Height - 20))).ToArray();
            using (Pen pen = new Pen(series.Color, 2))
            using (Brush brush = new SolidBrush(series.Color))
            {
                if (screen.Length > 1)
                {
                    g.DrawLines(pen, screen);
                }
                if (series.MarkerStyle != MarkerStyle.None)
                {
                    foreach (PointF p in screen)
                    {
                        g.FillEllipse(brush, p.X - series.MarkerSize, p.Y - series.MarkerSize, series.MarkerSize * 2, series.MarkerSize * 2);
                    }
                }
            }
        }
    }
}
