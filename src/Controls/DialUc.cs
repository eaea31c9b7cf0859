using System;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 三个表盘的共同基类：双缓冲；推送和串口回调在工作线程上调用Refresh，转到界面线程重绘（Mono的GDI+不能在两个线程上同时绘制）。
    /// </summary>
    public class DialUc : UserControl
    {
        public DialUc()
        {
            this.DoubleBuffered = true;
        }

        public override void Refresh()
        {
            if (InvokeRequired) BeginInvoke(new Action(base.Refresh));
            else base.Refresh();
        }
    }
}
