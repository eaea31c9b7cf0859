using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 俯仰半圆表盘：value为俯仰角-90到90，0为水平，正值向上
    /// </summary>
    public class HalfCoordinateUc : DialUc
    {
        public float value { get; set; } = 0;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = Math.Min(Width - 8, Height / 2f - 4);
            PointF c = new PointF(4, Height / 2f);
            using (Pen pen = new Pen(Color.FromArgb(119, 108, 166), 2))
            {
                g.DrawArc(pen, c.X - r, c.Y - r, 2 * r, 2 * r, -90, 180);
                g.DrawLine(pen, c.X, c.Y - r, c.X, c.Y + r);
            }
            double angle = Math.Max(-90, Math.Min(90, value)) * Math.PI / 180;
            using (Pen needle = new Pen(Color.OrangeRed, 3))
            {
                g.DrawLine(needle, c, new PointF(c.X + (float)Math.Cos(angle) * r * 0.9f, c.Y - (float)Math.Sin(angle) * r * 0.9f));
            }
        }
    }
}
