using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace laserPTZ.Controls
{
    /// <summary>
    /// 双缓冲表格，刷新时不闪烁。AutoGenerateColumns为false时，数据源清空再绑定后仍保留原来的列（表头、宽度、显示、只读）。
    /// </summary>
    public class DataGridViewNew : DataGridView
    {
        private readonly List<DataGridViewColumn> layout = new List<DataGridViewColumn>();

        public DataGridViewNew()
        {
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// 数据源。Mono的WinForms不是线程安全的，工作线程绑定时在界面线程上绑定，避免重绘时读到一半的列。
        /// </summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                if (InvokeRequired) Invoke(new Action(() => base.DataSource = value));
                else base.DataSource = value;
            }
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            base.OnColumnRemoved(e);
            if (!AutoGenerateColumns)
            {
                layout.Add(e.Column);
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (!AutoGenerateColumns && DataSource != null && ColumnCount == 0 && layout.Count > 0)
            {
                object source = DataSource;
                AutoGenerateColumns = true;
                DataSource = null;
                DataSource = source;
                AutoGenerateColumns = false;
                foreach (DataGridViewColumn kept in layout)
                {
                    DataGridViewColumn column = Columns[kept.DataPropertyName];
                    if (column != null)
                    {
                        column.HeaderText = kept.HeaderText;
                        column.Width = kept.Width;
                        column.Visible = kept.Visible;
                        column.ReadOnly = kept.ReadOnly;
                    }
                }
                layout.Clear();
            }
        }
    }
}
