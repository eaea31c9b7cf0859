/*
 * Checks the running program's home behaviour with xunit tests. They cover the full-screen start
 * and the four live home windows, then opening a window's real-time page and returning with the
 * home button. Further tests cover close confirmation, title-bar dragging and the sound switch.
 * Assertions read CtrlHome's and CtrlRealTime's static fields directly, some by reflection on
 * their numbered names, and rely on the SDK stub's rising handle numbers. Cases that must start
 * the program afresh or end its process go through ChildProcess.Run, selected by the
 * LASERPTZ_CHILD variable.
 */
using laserPTZ.insertForm;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace laserPTZ.Tests
{
    /// <summary>
    /// xunit does not run tests of one collection in parallel, which matters because these tests
    /// share one FormMain and CtrlHome's static state.
    /// </summary>
    [Collection("ui")]
    public class HomeTests
    {
        [Fact]
        public void Start_OpensFullScreenAndHomeShowsFirstFourMonitorsLive()
        {
            Ui.On(Ui.Home);
            FormMain main = FormMain.formMain;
            Assert.True(main.Width >= Screen.PrimaryScreen.Bounds.Width && main.Height >= Screen.PrimaryScreen.Bounds.Height);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width, main.panel_insert.Width);
            Assert.True(Ui.Get<Panel>(main, "panel_title").Visible);
            // The home control is expected to be the first control in panel_insert.
            Assert.Same(CtrlHome.ctrlHome, main.panel_insert.Controls[0]);
            // Six points are expected, so windows 1–4 are all bound and two points stay off the
            // home page.
            Assert.Equal(6, CtrlHome.moniterArr.Count);
            for (int k = 1; k <= 4; k++)
            {
                Assert.Equal(CtrlHome.moniterArr[k - 1]["monitorPointName"].ToString(), Ui.Get<Label>(CtrlHome.ctrlHome, "label_video" + k).Text);
                // Read by reflection because the fields are numbered; window k must show point
                // k-1.
                Assert.Equal(k - 1, (int)typeof(CtrlHome).GetField("activeIndex_" + k).GetValue(null));
                // A non-negative handle means RealPlay_V40 succeeded for that window.
                Assert.True((int)typeof(CtrlHome).GetField("m_lRealHandle" + k).GetValue(null) >= 0);
            }
        }

        [Fact]
        public void ClickingAHomeWindow_DocksItsRealTimePage()
        {
            // Window 2 shows moniterArr[1], so its page must show that point's name and device IP.
            CtrlRealTime page = Ui.Open(2);
            Assert.Equal("2号压缩机房", Ui.Get<Label>(page, "labelDevName").Text);
            Assert.Equal("127.0.0.12", page.ip);
            Assert.True(FormMain.formMain.btn_home.Visible);
            Assert.True(CtrlRealTime.rt_lRealHandle >= 0);
            // openRealTime stores the clicked window number.
            Assert.Equal(2, CtrlHome.pictureBoxIndex);
            // The page is expected to ask /alarm/listNowPage with the point's name, URL-escaped,
            // as keyword.
            Ui.WaitUntil(() => Ui.Received("/alarm/listNowPage?keyword=" + Uri.EscapeDataString("2号压缩机房")));
        }

        [Fact]
        public void HomeButton_StopsLiveViewAndRestartsHomeViews()
        {
            Ui.Open(1);
            // The old handle is kept so the restart can be told apart from the earlier preview.
            int before = CtrlHome.m_lRealHandle1;
            Ui.On(() => Ui.Call(FormMain.formMain, "btn_home_Click", null, EventArgs.Empty));
            // The home button must stop the real-time preview, hide _tranForm and btn_home, and
            // put the home control back.
            Assert.Equal(-1, CtrlRealTime.rt_lRealHandle);
            Assert.False(CtrlRealTime.ctrlRealTime._tranForm.Visible);
            Assert.False(FormMain.formMain.btn_home.Visible);
            Assert.Same(CtrlHome.ctrlHome, FormMain.formMain.panel_insert.Controls[0]);
            // The SDK stub's handle counter only rises, so a restarted preview can't reuse the old
            // number.
            Assert.NotEqual(before, CtrlHome.m_lRealHandle1);
            Assert.True(CtrlHome.m_lRealHandle1 >= 0);
        }

        [Fact]
        public void CloseButton_AsksAndCancelKeepsTheProgram_OkEndsTheProcess()
        {
            Ui.Later(() => Ui.Call(FormMain.formMain, "btn_close_Click", null, EventArgs.Empty));
            // Cancel must keep the program running.
            Assert.Equal("确定要退出系统？", Ui.Answer(DialogResult.Cancel));
            Assert.True(FormMain.formMain.Visible);

            // The OK path ends the process, so it runs in a separate process under the role "exit"
            // and must exit with code 0.
            Tuple<int, string> child = Ui.Child("exit", "laserPTZ.Tests.ChildProcess.Run");
            Assert.Equal(0, child.Item1);
            Assert.DoesNotContain("TEST EXECUTION SUMMARY", child.Item2);
        }

        [Fact]
        public void DraggingTheTitleBar_MovesTheWindow()
        {
            Panel title = Ui.Get<Panel>(FormMain.formMain, "panel_title");
            // The press is at (100,20) inside the title panel.
            Ui.Raise(title, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 20, 0));
            Ui.On(() => Cursor.Position = new Point(500, 300));
            Ui.WaitUntil(() => Control.MousePosition == new Point(500, 300));
            Ui.Raise(title, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 101, 21, 0));
            // The expected location is the cursor (500,300) minus the press point (100,20), giving
            // (400,280).
            Assert.Equal(new Point(400, 280), FormMain.formMain.Location);
            Ui.Raise(title, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 101, 21, 0));
            Ui.On(() => Cursor.Position = new Point(700, 400));
            // After the button is released, a move with no button must leave the window where it
            // is.
            Ui.Raise(title, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
            Assert.Equal(new Point(400, 280), FormMain.formMain.Location);
            // The window is maximised again for the tests that follow.
            Ui.On(() => FormMain.formMain.WindowState = FormWindowState.Maximized);
        }

        [Fact]
        public void SoundButton_SwitchesTheAlarmAndStoresTheSettingForTheNextStart()
        {
            // A stored "1" must start the program with the sound on (exit code 3), and "0" with it
            // off (exit code 4).
            ConfigHelper.SetAppConfig("sound", "1");
            Assert.Equal(3, Ui.Child("sound", "laserPTZ.Tests.ChildProcess.Run").Item1);
            ConfigHelper.SetAppConfig("sound", "0");
            Assert.Equal(4, Ui.Child("sound", "laserPTZ.Tests.ChildProcess.Run").Item1);
            // Two rounds check both directions whatever the starting state.
            for (int i = 0; i < 2; i++)
            {
                bool on = !FormMain.formMain.isSound;
                Ui.On(() => Ui.Call(FormMain.formMain, "btn_sound_Click", null, EventArgs.Empty));
                Assert.Equal(on ? "已开启声光报警器以及本地报警声音" : "已关闭声光报警器以及本地报警声音", Ui.Answer());
                Assert.Equal(on, FormMain.formMain.isSound);
                Assert.Same(on ? Properties.Resources.on : Properties.Resources.off, FormMain.formMain.btn_sound.BackgroundImage);
                // The last request must switch the alarm with command 1 for on and 0 for off.
                Assert.EndsWith("/HCNet/alarmOperate?command=" + (on ? "1" : "0"), Ui.Requests()[Ui.Requests().Length - 1]);
                // The new state must be stored as the setting for the next start.
                Ui.WaitUntil(() => ConfigHelper.GetAppConfig("sound") == (on ? "1" : "0"));
            }
        }
    }

    /// <summary>
    /// Runs only in a child process that Ui.Child starts: a fresh start of the program that either
    /// reports the sound state it read (exit code 3 on, 4 off) or presses the close button and OK.
    /// </summary>
    public class ChildProcess
    {
        [Fact]
        public void Run()
        {
            string role = Environment.GetEnvironmentVariable("LASERPTZ_CHILD");
            if (role == null)
            {
                // Without the variable Run returns at once and passes, so an ordinary test run
                // skips it.
                return;
            }
            Thread ui = new Thread(() => Application.Run(new FormMain()));
            // Windows Forms needs a single-threaded apartment; as a background thread, it doesn't
            // keep the process alive.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // CtrlHome's constructor sets ctrlHome, so a non-null value means the home page has
            // been built.
            Ui.WaitUntil(() => CtrlHome.ctrlHome != null);
            if (role == "sound")
            {
                // Both the flag and the button image must agree; a mismatch exits with code 5.
                bool on = FormMain.formMain.isSound && FormMain.formMain.btn_sound.BackgroundImage == Properties.Resources.on;
                bool off = !FormMain.formMain.isSound && FormMain.formMain.btn_sound.BackgroundImage == Properties.Resources.off;
                Environment.Exit(on ? 3 : off ? 4 : 5);
            }
            // Any role other than "sound" takes the close path: the close button, then OK.
            Ui.Later(() => Ui.Call(FormMain.formMain, "btn_close_Click", null, EventArgs.Empty));
            Ui.Answer(DialogResult.OK);
            // Keeps Run from returning while the close path ends the process.
            Thread.Sleep(20000);
        }
    }
}
