// Stand-in for the DevComponents DotNetBar control suite (commercial, not served): the context menu bar
// that FormMain's designer places, as a plain control with the properties the designer sets.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDockSide
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
        Document
    }

    public class ContextMenuBar : Control, ISupportInitialize
    {
        public eDockSide DockSide { get; set; }

        public bool IsMaximized { get; set; }

        public bool WrapItemsDock { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
