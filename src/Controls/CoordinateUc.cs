using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 水平方位表盘：Value为水平角度0-360，0在正上方，顺时针增加
    /// </summary>
    public class CoordinateUc : UserControl
    {
        public float Value { get; set; } = 0;

        public CoordinateUc()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 推送和串口回调在工作线程上调用Refresh，转到界面线程重绘（Mono的GDI+不能在两个线程上同时绘制）。
        /// </summary>
        public override void Refresh()
        {
            if (InvokeRequired) BeginInvoke(new Action(base.Refresh));
            else base.Refresh();
        }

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
