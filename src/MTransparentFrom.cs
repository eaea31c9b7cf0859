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
    }
}
