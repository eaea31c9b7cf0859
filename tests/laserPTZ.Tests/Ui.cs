using laserPTZ.insertForm;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace laserPTZ.Tests
{
    /// <summary>
    /// Starts the back-end stand-in where the settings point and the program's main window on its own
    /// UI thread, once for every test of the "ui" collection.
    /// </summary>
    public class UiFixture : IDisposable
    {
        public static BackendServer.BackendServer Server;

        public UiFixture()
        {
            Server = new BackendServer.BackendServer(ConfigHelper.GetAppConfig("websocket"), "data.json");
            Server.Start();
            LogHelper.WriteLog("tests start");
            Thread ui = new Thread(() => Application.Run(new FormMain()));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Ui.WaitUntil(() => CtrlHome.ctrlHome != null && CtrlHome.m_lRealHandle1 >= 0);
        }

        public void Dispose() => Server.Stop();
    }

    [CollectionDefinition("ui")]
    public class UiCollection : ICollectionFixture<UiFixture>
    {
    }

    public static class Ui
    {
        public static void WaitUntil(Func<bool> condition, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Try(condition))
            {
                Assert.True(watch.ElapsedMilliseconds < milliseconds, "timed out waiting");
                Thread.Sleep(50);
            }
        }

        private static bool Try(Func<bool> condition)
        {
            try
            {
                return condition();
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static T On<T>(Func<T> f) => (T)FormMain.formMain.Invoke(f);

        /// <summary>Runs a step with WinForms' cross-thread check on, so that a control changed off its UI thread throws.</summary>
        public static void Strict(Action a)
        {
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                a();
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        public static void On(Action a) => FormMain.formMain.Invoke(a);

        /// <summary>Runs a handler on the UI thread without waiting, for handlers that open a modal box.</summary>
        public static void Later(Action a) => FormMain.formMain.BeginInvoke(a);

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            return type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Invoke(target is Type ? null : target, args);
        }

        public static T Get<T>(object target, string field) =>
            (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);

        public static void Raise(Control control, string onEvent, EventArgs args) => On(() => Call(control, onEvent, args));

        public static T OpenForm<T>() where T : Form
        {
            T form = null;
            WaitUntil(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null && form.Visible);
            return form;
        }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
        public static string Answer(DialogResult result = DialogResult.OK)
        {
            Form box = null;
            WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible)) != null);
            string text = Get<string>(box, "msgbox_text");
            box.Invoke(new Action(() => box.DialogResult = result));
            WaitUntil(() => !box.Visible);
            return text;
        }

        public static string Push(string json) => Http.http("http://" + ConfigHelper.GetAppConfig("server") + "/push", "POST", json);

        public static bool Received(string text) => Requests().Any(r => r.Contains(text));

        public static string[] Requests()
        {
            lock (UiFixture.Server.Requests)
            {
                return UiFixture.Server.Requests.ToArray();
            }
        }

        /// <summary>Clicks home window k (1-4) and waits until the real-time page shows its monitor.</summary>
        public static CtrlRealTime Open(int k)
        {
            // Fonts dropped by earlier tests are finalized while the UI thread waits: libgdiplus corrupts its
            // font cache when the finalizer thread deletes a font while the UI thread draws text.
            On(() => { GC.Collect(); GC.WaitForPendingFinalizers(); });
            On(Home);
            string id = CtrlHome.moniterArr[k - 1]["monitorPointId"].ToString();
            string alarmQuery = "/alarm/listNowPage?keyword=" + Uri.EscapeDataString(CtrlHome.moniterArr[k - 1]["monitorPointName"].ToString());
            WaitUntil(() => !CtrlRealTime.refresh);
            int queries = Requests().Count(r => r.Contains(alarmQuery));
            On(() => Call(CtrlHome.ctrlHome, "pictureBox" + k + "_Click", null, EventArgs.Empty));
            WaitUntil(() => CtrlRealTime.ctrlRealTime?.monitorId == id && CtrlRealTime.rt_lRealHandle >= 0
                && FormMain.formMain.panel_insert.Controls.Contains(CtrlRealTime.ctrlRealTime)
                && Get<ComboBox>(CtrlRealTime.ctrlRealTime, "cbBox_lineList").Items.Count > 0
                && Requests().Count(r => r.Contains(alarmQuery)) > queries && !CtrlRealTime.refresh);
            On(() => { });
            return CtrlRealTime.ctrlRealTime;
        }

        public static void Home()
        {
            if (FormMain.formMain.btn_home.Visible)
            {
                Call(FormMain.formMain, "btn_home_Click", null, EventArgs.Empty);
            }
        }

        /// <summary>Runs this test assembly's test in a new process with LASERPTZ_CHILD set; returns its exit code and output.</summary>
        public static Tuple<int, string> Child(string role, string testMethod)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "xunit.console.exe laserPTZ.Tests.dll -noshadow -method " + testMethod);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.EnvironmentVariables["LASERPTZ_CHILD"] = role;
            using (Process child = Process.Start(start))
            {
                Task<string> output = child.StandardOutput.ReadToEndAsync();
                bool ended = child.WaitForExit(60000);
                if (!ended) child.Kill();
                Assert.True(ended, "child still running");
                return Tuple.Create(child.ExitCode, output.Result);
            }
        }
    }
}
