using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 双缓冲表格，刷新时不闪烁
    /// </summary>
    public class DataGridViewNew : DataGridView
    {
        public DataGridViewNew()
        {
            this.DoubleBuffered = true;
        }
    }
}
