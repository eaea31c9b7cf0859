/*
 * Drives the running program with JSON messages posted to the back-end's push endpoint, then polls
 * to see how its pages and shared static state react. Reading and Alarm build the two common
 * message shapes. Alarm looks up the monitor's name in CtrlHome.moniterArr, so it needs the home
 * page loaded, which the "ui" collection fixture waits for. Handling is asynchronous, so each test
 * waits with Ui.WaitUntil. Where nothing visible changes, a test pushes a later message and waits
 * for that one instead. Alarm tests leave .mp4 recordings under the saveImagePath folder and red
 * window frames behind them.
 */
using laserPTZ.insertForm;
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace laserPTZ.Tests
{
    /// <summary>Messages pushed by the back-end over the WebSocket, as the running program receives them.</summary>
    [Collection("ui")]
    public class PushTests
    {
        /// <summary>
        /// Builds a gas reading for one device, with angles fixed at -5.5 pitch and 123.5 heading.
        /// Passing null for time leaves the "time" key out entirely, which is how the drop test
        /// makes a reading without a key.
        /// </summary>
        private static string Reading(string ip, string gas, string time = "2026-12-13 12:00:05") =>
            "{\"deviceIp\":\"" + ip + "\",\"userId\":\"0\",\"gasData\":\"" + gas + "\",\"verticalAngle\":\"-5.5\",\"horizontal\":\"123.5\"" + (time == null ? "" : ",\"time\":\"" + time + "\"") + "}";

        /// <summary>
        /// Monitor is 1-based: monitor 1 takes its name from moniterArr[0]. The alarm time is sent
        /// to the second, and the tests rebuild the recording's file name from that same value.
        /// </summary>
        private static string Alarm(string type, int monitor, DateTime time) =>
            "{\"type\":\"" + type + "\",\"monitorId\":\"" + monitor + "\",\"monitorName\":\"" + CtrlHome.moniterArr[monitor - 1]["monitorPointName"] + "\",\"alarmTime\":\"" + time.ToString("yyyy-MM-dd HH:mm:ss")
            + "\",\"alarmValue\":\"6000\",\"alarmDirection\":\"35\",\"alarmPitch\":\"-4\",\"alarmContent\":\"甲烷浓度超限\"}";

        /// <summary>
        /// Reads the public field panel_videoK of the home control by reflection, so k must be a
        /// home window number that has such a field.
        /// </summary>
        private static Panel Window(int k) => CtrlHome.ctrlHome.GetType().GetField("panel_video" + k).GetValue(CtrlHome.ctrlHome) as Panel;

        [Fact]
        public void Reading_UpdatesGasLabelGaugeDialsAndChartOfItsDevicePage()
        {
            CtrlRealTime page = Ui.Open(1);
            Ui.Strict(() =>
            {
                // Pushed under Strict, so a label set off the UI thread throws. Waiting on the
                // pitch label stands for the whole update, and the checks after it do not wait.
                Ui.Push(Reading(page.ip, "1234.5"));
                Ui.WaitUntil(() => page.label_angleP.Text == "-5.5");
            });
            Assert.Equal("1234.5", page.label_gasValue.Text);
            Assert.Equal(1234.5f, page.halfDashboardUc1.ChangeValue);
            Assert.Equal(123.5f, page.coordinateUc1.Value);
            Assert.Equal("123.5", page.label_angleD.Text);
            Assert.Equal(-5.5f, page.halfCoordinateUc1.value);
            // The chart is rebound to a DataTable whose last row holds the reading's time cut to
            // minutes and seconds, so 12:00:05 gives "00:05".
            Ui.WaitUntil(() => page.chart1.DataSource is DataTable t && (string)t.Rows[t.Rows.Count - 1]["logTime"] == "00:05" && (string)t.Rows[t.Rows.Count - 1]["concentration"] == "1234.5");
        }

        [Fact]
        public void Readings_KeepTheLastTenPerDevice_AndOneWithoutAKeyIsDropped()
        {
            string ip = "127.0.0.15";
            // Eleven readings for one device, q1 to q11, which is one more than the buffer holds.
            for (int i = 1; i <= 11; i++)
            {
                Ui.Push(Reading(ip, "q" + i));
            }
            Ui.WaitUntil(() => FormMain.gasDictionary[ip].Last().GasData == "q11");
            // The oldest reading, q1, has been dropped: Range(2, 10) gives q2 through q11 in
            // arrival order.
            Assert.Equal(Enumerable.Range(2, 10).Select(i => "q" + i), FormMain.gasDictionary[ip].Select(g => g.GasData));
            // A reading without its time key is pushed, then q12 after it. The test relies on
            // messages being handled in the order pushed, so once q12 is in, the keyless one has
            // been seen and its absence means it was dropped.
            Ui.Push(Reading(ip, "no-time", null));
            Ui.Push(Reading(ip, "q12"));
            Ui.WaitUntil(() => FormMain.gasDictionary[ip].Last().GasData == "q12");
            Assert.DoesNotContain(FormMain.gasDictionary[ip], g => g.GasData == "no-time");
        }

        [Fact]
        public void PresetIndex_ShowsThePresetOnlyForTheOpenDevice()
        {
            CtrlRealTime page = Ui.Open(2);
            Ui.Push("{\"type\":\"presetIndex\",\"deviceIp\":\"" + page.ip + "\",\"name\":\"预置点9\"}");
            Ui.WaitUntil(() => page.txt_preset.Text == "预置点9");
            // A preset for another device changes nothing visible, so a reading for that device
            // follows as a marker. Once the reading lands, the preset message before it has been
            // handled, and the open page must still show its own preset.
            Ui.Push("{\"type\":\"presetIndex\",\"deviceIp\":\"127.0.0.15\",\"name\":\"别的设备\"}");
            Ui.Push(Reading("127.0.0.15", "barrier"));
            Ui.WaitUntil(() => FormMain.gasDictionary["127.0.0.15"].Last().GasData == "barrier");
            Assert.Equal("预置点9", page.txt_preset.Text);
        }

        [Fact]
        public void GasAndStrengthAlarms_FrameTheWindowRed_RefreshTheListAndRecordOnce()
        {
            CtrlRealTime page = Ui.Open(1);
            DateTime now = DateTime.Now.AddSeconds(-2);
            Ui.Push(Alarm("gasAlarm", 1, now));
            Ui.WaitUntil(() => Window(1).BackgroundImage == Properties.Resources.小监控窗口红色);
            // Recordings go to a sub-folder named after the monitor under saveImagePath, one file
            // per alarm, named by its alarm time to the second.
            string folder = ConfigHelper.GetAppConfig("saveImagePath") + "1号工艺区/";
            Ui.WaitUntil(() => File.Exists(folder + now.ToString("yyyy-MM-dd-HH-mm-ss") + ".mp4"));
            // radioMap is keyed by monitor id as a string.
            Assert.True(FormMain.radioMap["1"]);
            // The open page's alarm list is rebound with a row whose alarmTime text matches the
            // pushed time.
            Ui.WaitUntil(() => page.dataGridView1.DataSource is DataTable t && t.Rows.Cast<DataRow>().Any(r => (string)r["alarmTime"] == now.ToString("yyyy-MM-dd HH:mm:ss")));

            // A second gas alarm for monitor 1, one second later, then a strength alarm for
            // monitor 2. Waiting for monitor 2's file is the marker, and the last check expects
            // monitor 1 to have recorded only once.
            Ui.Push(Alarm("gasAlarm", 1, now.AddSeconds(1)));
            Ui.Push(Alarm("strengthAlarm", 2, now));
            Ui.WaitUntil(() => Window(2).BackgroundImage == Properties.Resources.小监控窗口红色);
            Ui.WaitUntil(() => File.Exists(ConfigHelper.GetAppConfig("saveImagePath") + "2号压缩机房/" + now.ToString("yyyy-MM-dd-HH-mm-ss") + ".mp4"));
            Assert.False(File.Exists(folder + now.AddSeconds(1).ToString("yyyy-MM-dd-HH-mm-ss") + ".mp4"));
        }

        [Fact]
        public void AlarmsOfMonitorsOffTheHomeWindows_EachRecordThroughItsOwnHiddenPreview()
        {
            // Monitors 5 and 6 have no home window, so their recordings come from previews opened
            // just for the alarm.
            DateTime now = DateTime.Now.AddSeconds(-2);
            string fifth = ConfigHelper.GetAppConfig("saveImagePath") + "5号装车台/" + now.ToString("yyyy-MM-dd-HH-mm-ss") + ".mp4";
            string sixth = ConfigHelper.GetAppConfig("saveImagePath") + "6号阀组间/" + now.ToString("yyyy-MM-dd-HH-mm-ss") + ".mp4";
            Ui.Push(Alarm("gasAlarm", 5, now));
            Ui.WaitUntil(() => File.Exists(fifth));
            // Monitor 5's preview handle is valid and differs from all four home window handles.
            Assert.True(CtrlHome.m_lRealHandle5 >= 0);
            Assert.All(new[] { 1, 2, 3, 4 }, k => Assert.NotEqual(CtrlHome.m_lRealHandle5, (int)typeof(CtrlHome).GetField("m_lRealHandle" + k).GetValue(null)));
            Ui.Push(Alarm("gasAlarm", 6, now));
            Ui.WaitUntil(() => File.Exists(sixth));
            // After a short pause, reads CHCNetSDK's private static recordings map, whose values
            // are file paths, and expects both monitors to be recording at once.
            Thread.Sleep(200);
            string[] recording = ((Dictionary<int, string>)typeof(CHCNetSDK).GetField("recordings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Values.ToArray();
            Assert.Contains(recording, f => f.Contains("5号装车台"));
            Assert.Contains(recording, f => f.Contains("6号阀组间"));
        }

        [Fact]
        public void CancelAlarm_TurnsTheWindowPurpleAgainAndRefreshesTheList()
        {
            CtrlRealTime page = Ui.Open(3);
            // An alarm for window 3 turns it red and fills the alarm list. The cancelAlarm message
            // that follows carries only the monitor id.
            Ui.Push(Alarm("gasAlarm", 3, DateTime.Now.AddSeconds(-2)));
            Ui.WaitUntil(() => Window(3).BackgroundImage == Properties.Resources.小监控窗口红色 && page.dataGridView1.DataSource != null);
            Ui.Push("{\"type\":\"cancelAlarm\",\"monitorId\":\"3\"}");
            // Cancelling restores the purple frame. The refreshed list, now empty, is unbound and
            // the no-data text is shown.
            Ui.WaitUntil(() => Window(3).BackgroundImage == Properties.Resources.小监控窗口紫色);
            Ui.WaitUntil(() => Ui.Get<Label>(page, "label_datagridResult").Text == "无报警数据" && page.dataGridView1.DataSource == null);
        }
    }
}
