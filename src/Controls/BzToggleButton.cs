using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 开关按钮：点击在开、关两种状态之间切换
    /// </summary>
    public class BzToggleButton : Control
    {
        private bool isChecked = false;

        public BzToggleButton()
        {
            this.DoubleBuffered = true;
            this.Size = new Size(50, 24);
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            this.Checked = !this.Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Height - 1;
            using (Brush track = new SolidBrush(isChecked ? Color.FromArgb(119, 108, 166) : Color.Gray))
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 90, 180);
                path.AddArc(Width - d - 1, 0, d, d, 270, 180);
                path.CloseFigure();
                e.Graphics.FillPath(track, path);
            }
            e.Graphics.FillEllipse(Brushes.White, isChecked ? Width - d + 1 : 2, 2, d - 4, d - 4);
        }
    }
}
