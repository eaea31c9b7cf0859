using System;
using System.Drawing;
using System.Windows.Forms;

namespace laserPTZ
{
    /// <summary>
    /// 透明窗体：覆盖在实时页面上的无边框透明层
    /// </summary>
    public class MTransparentFrom : Form
    {
        public MTransparentFrom()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.Magenta;
            this.TransparencyKey = Color.Magenta;
        }

        /// <summary>
        /// TransparencyKey只在Windows上生效；其他平台上透明层无法透明，显示出来会挡住实时页面，所以不显示
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(value && Environment.OSVersion.Platform == PlatformID.Win32NT);
        }
    }
}
