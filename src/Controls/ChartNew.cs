using System.Windows.Forms.DataVisualization.Charting;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 双缓冲图表，实时浓度曲线
    /// </summary>
    public class ChartNew : Chart
    {
        public ChartNew()
        {
            this.DoubleBuffered = true;
        }
    }
}
