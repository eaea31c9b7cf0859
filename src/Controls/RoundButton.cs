using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 圆角按钮：平时显示Enter颜色，鼠标悬停显示Hover颜色，按下显示Press颜色
    /// </summary>
    public class RoundButton : Button
    {
        private int radius = 20;

        public int Radius
        {
            get { return radius; }
            set { radius = value; SetRegion(); }
        }

        public Color EnterBackColor { get; set; } = Color.FromArgb(119, 108, 166);
        public Color EnterForeColor { get; set; } = Color.White;
        public Color HoverBackColor { get; set; } = SystemColors.Window;
        public Color HoverForeColor { get; set; } = Color.Black;
        public Color PressBackColor { get; set; } = Color.Indigo;
        public Color PressForeColor { get; set; } = Color.White;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SetColor(EnterBackColor, EnterForeColor);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetRegion();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetColor(HoverBackColor, HoverForeColor);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetColor(EnterBackColor, EnterForeColor);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SetColor(PressBackColor, PressForeColor);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SetColor(HoverBackColor, HoverForeColor);
        }

        private void SetColor(Color back, Color fore)
        {
            this.BackColor = back;
            this.ForeColor = fore;
        }

        private void SetRegion()
        {
            int d = Math.Min(radius, Math.Min(Width, Height));
            if (d <= 0)
            {
                return;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            this.Region = new Region(path);
        }
    }
}
