using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 水平方位表盘：Value为水平角度0-360，0在正上方，顺时针增加
    /// </summary>
    public class CoordinateUc : DialUc
    {
        public float Value { get; set; } = 0;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float r = Math.Min(Width, Height) / 2f - 4;
            PointF c = new PointF(Width / 2f, Height / 2f);
            using (Pen pen = new Pen(Color.FromArgb(119, 108, 166), 2))
            {
                g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r);
                for (int a = 0; a < 360; a += 30)
                {
                    double rad = a * Math.PI / 180;
                    g.DrawLine(pen, c.X + (float)Math.Sin(rad) * r * 0.85f, c.Y - (float)Math.Cos(rad) * r * 0.85f, c.X + (float)Math.Sin(rad) * r, c.Y - (float)Math.Cos(rad) * r);
                }
            }
            double angle = Value * Math.PI / 180;
            using (Pen needle = new Pen(Color.OrangeRed, 3))
            {
                g.DrawLine(needle, c, new PointF(c.X + (float)Math.Sin(angle) * r * 0.8f, c.Y - (float)Math.Cos(angle) * r * 0.8f));
            }
        }
    }
}
