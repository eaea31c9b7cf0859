using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 半圆仪表盘：指针在MinValue与MaxValue之间指示ChangeValue（甲烷浓度）
    /// </summary>
    public class HalfDashboardUc : DialUc
    {
        public float MinValue { get; set; } = 0;
        public float MaxValue { get; set; } = 100;
        public float ChangeValue { get; set; } = 0;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = Math.Min(Width / 2f - 6, Height - 10);
            PointF c = new PointF(Width / 2f, Height - 4);
            float ratio = MaxValue > MinValue ? Math.Max(0, Math.Min(1, (ChangeValue - MinValue) / (MaxValue - MinValue))) : 0;
            using (Pen track = new Pen(Color.FromArgb(63, 63, 99), 8))
            using (Pen level = new Pen(Color.OrangeRed, 8))
            {
                g.DrawArc(track, c.X - r, c.Y - r, 2 * r, 2 * r, 180, 180);
                g.DrawArc(level, c.X - r, c.Y - r, 2 * r, 2 * r, 180, 180 * ratio);
            }
            double angle = Math.PI * (1 - ratio);
            using (Pen needle = new Pen(Color.White, 2))
            {
                g.DrawLine(needle, c, new PointF(c.X + (float)Math.Cos(angle) * r * 0.8f, c.Y - (float)Math.Sin(angle) * r * 0.8f));
            }
        }
    }
}
