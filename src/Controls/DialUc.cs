using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 三个表盘的共同基类：双缓冲。推送和串口回调都在界面线程上设置表盘并调用Refresh。
    /// </summary>
    public class DialUc : UserControl
    {
        public DialUc()
        {
            this.DoubleBuffered = true;
        }
    }
}
