/*
 * Declares operations for placing page controls in a Panel; CtrlHome calls SetPanelControl with
 * "realTime", an RTSP URL and a monitor-list position.
 */
using System;
using System.Windows.Forms;

namespace laserPTZ.insertForm.service
{
    public interface IInsertService
    {
        void SetPanelControl(Panel panelMain, String frmType, String rtspUrl, int activeIndex);

        void InsertNewCtrlPage(Panel panelMain, int index, Control newCtrlPage);

        void setToFirst(Panel panel);

        void setToLast(Panel panel);
    }
}
