using System;
using System.Threading;
using System.Windows.Forms;


namespace laserPTZ.insertForm.service.impl
{
    public class InsertImpl : IInsertService
    {
        /// <summary>
        /// Clears the panel first so only the selected page stays docked in it; any other frmType
        /// value leaves the panel empty.
        /// </summary>
        public void SetPanelControl(Panel panelMain, String frmType, String rtspUrl,int activeIndex)
        {
            panelMain.Controls.Clear();
            switch (frmType)
            {
                case "realTime":
                    if (CtrlRealTime.ctrlRealTime == null)
                    {
                        InsertNewCtrlPage(panelMain, 0, new CtrlRealTime(rtspUrl, activeIndex));
                    }
                    else
                    {
                        // A page that already exists is re-initialised from a worker thread, through
                        // the main form's Invoke, so its controls change on the UI thread that owns
                        // them (Mono's invalidation breaks when a worker changes them). Any exception
                        // there is swallowed, so on failure the panel simply stays empty.
                        new Thread(()=> {
                            try
                            {
                                FormMain.formMain.Invoke(new EventHandler((e, g) => CtrlRealTime.ctrlRealTime.initDev(activeIndex)));
                                InsertNewCtrlPage(panelMain, 0, CtrlRealTime.ctrlRealTime);
                            }
                            catch (Exception)
                            {
                            }
                        }).Start();
                    }
                    break;
                case "home":
                    // Pages are reused through their static instance; when none exists yet, a new
                    // one is created and added.
                    if (CtrlHome.ctrlHome == null)
                    {
                        InsertNewCtrlPage(panelMain, 0, new CtrlHome());

                    }
                    else
                    {
                        InsertNewCtrlPage(panelMain, 0, CtrlHome.ctrlHome);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Adding runs through FormMain.formMain.Invoke, so this is safe to call from a worker
        /// thread, but it needs the main form handle to exist; index is never used.
        /// </summary>
        public void InsertNewCtrlPage(Panel panelMain, int index, Control newCtrlPage)
        {
            FormMain.formMain.Invoke(new EventHandler((e, g) => {
                panelMain.Controls.Add(newCtrlPage);
                newCtrlPage.Dock = DockStyle.Fill;
            }));
        }

        public void setToFirst(Panel panel)
        {
            panel.BringToFront();
        }

        public void setToLast(Panel panel)
        {
            panel.SendToBack();
        }
    }
}
