/*
 * Exercises one monitor's real-time page opened through Ui.Open. It covers the alarm list, the
 * threshold tab, pan-tilt moves, click-to-aim, serial angle replies, lines and presets, the edit
 * dialogs, photo capture and tab switching. Results are checked through the requests the back-end
 * recorded, CHCNetSDK's static pan and tilt positions, and private controls read by reflection.
 * Tests that break the server setting or change the back-end's rules restore them in finally,
 * because the whole collection shares one running program. Handlers that open a modal box are
 * started with Ui.Later and answered with Ui.Answer.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace laserPTZ.Tests
{
    /// <summary>The real-time page of one monitor, against the back-end and device stand-ins.</summary>
    [Collection("ui")]
    public class RealTimeTests
    {
        /// <summary>
        /// Reads a private field of the page by name; a wrong name or type fails the test with an
        /// exception.
        /// </summary>
        private static T C<T>(CtrlRealTime page, string name) => Ui.Get<T>(page, name);

        /// <summary>
        /// Returns the rows of a grid bound to a DataTable, or an empty array when the grid is
        /// unbound or bound to anything else.
        /// </summary>
        private static DataRow[] Rows(DataGridView grid) => (grid.DataSource as DataTable)?.Rows.Cast<DataRow>().ToArray() ?? new DataRow[0];

        /// <summary>Refreshes the alarm list until a query sent after the call has ended (no refresh still rebinding the grid) and the condition holds.</summary>
        private static void RefreshAlarms(CtrlRealTime page, Func<bool> until) => Ui.WaitUntil(() =>
        {
            // Each retry counts alarm queries first, starts a refresh only when the refresh flag
            // is clear, and pauses. It succeeds only once a newer query has been sent, the flag is
            // clear again and the condition holds, so the condition never reads a grid left from
            // an earlier response.
            int asked = Ui.Requests().Count(r => r.Contains("/alarm/listNowPage"));
            if (!CtrlRealTime.refresh) page.getDataGridViewData();
            Thread.Sleep(200);
            return Ui.Requests().Count(r => r.Contains("/alarm/listNowPage")) > asked && !CtrlRealTime.refresh && until();
        });

        [Fact]
        public void AlarmList_ListsTheLast31MinutesByName_OrSaysNone_OrThatTheServerFailed()
        {
            CtrlRealTime page = Ui.Open(4);
            Label result = C<Label>(page, "label_datagridResult");
            // A fresh page for monitor 4 starts with no alarms, shown by the visible no-data
            // label.
            RefreshAlarms(page, () => result.Visible && result.Text == "无报警数据");
            string name = "4号计量间", recent = DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
            // The first alarm is 40 minutes old and the second 1 minute. Only the second falls
            // within the 31-minute window. The list is searched by monitor name, so name must
            // match monitor 4's.
            Ui.Push("{\"type\":\"strengthAlarm\",\"monitorId\":\"4\",\"monitorName\":\"" + name + "\",\"alarmTime\":\"" + DateTime.Now.AddMinutes(-40).ToString("yyyy-MM-dd HH:mm:ss") + "\",\"alarmValue\":\"7000\"}");
            Ui.Push("{\"type\":\"strengthAlarm\",\"monitorId\":\"4\",\"monitorName\":\"" + name + "\",\"alarmTime\":\"" + recent + "\",\"alarmValue\":\"6000\",\"alarmDirection\":\"35\",\"alarmPitch\":\"-4\",\"alarmContent\":\"光强报警\"}");
            RefreshAlarms(page, () => Rows(page.dataGridView1).Length == 1);
            // Column 0 is hidden, so the check starts at column 1: time, value, direction and
            // pitch joined as "35,-4", then content.
            Assert.Equal(new object[] { recent, "6000", "35,-4", "光强报警" }, Rows(page.dataGridView1)[0].ItemArray.Skip(1).Take(4));
            Assert.False(result.Visible);
            Assert.Equal(1, page.dataGridView1.Rows.Count);
            Assert.Equal("时间", page.dataGridView1.Columns[1].HeaderText);
            Assert.False(page.dataGridView1.Columns[0].Visible);

            // Points the server setting at an address the test expects to fail, and restores it in
            // finally so later tests reach the back-end again.
            string server = ConfigHelper.GetAppConfig("server");
            ConfigHelper.SetAppConfig("server", "127.0.0.1:1");
            try
            {
                Ui.Strict(() =>
                {
                    // Waits out any refresh still running, so that this call's failure, not an
                    // earlier success, sets the label.
                    Ui.WaitUntil(() => !CtrlRealTime.refresh);
                    page.getDataGridViewData();
                    // A failed query shows the server-error text in OrangeRed and keeps the label
                    // visible.
                    Ui.WaitUntil(() => result.Text == "服务器错误，获取报警列表失败" && !CtrlRealTime.refresh);
                    Assert.Equal(Color.OrangeRed, result.ForeColor);
                    Assert.True(result.Visible);
                });
            }
            finally
            {
                ConfigHelper.SetAppConfig("server", server);
            }
        }

        [Fact]
        public void ThresholdTab_FillsTheRule_WithTheAngleOverTenOnlyWhenItIsDigits()
        {
            CtrlRealTime page = Ui.Open(4);
            // Opening the threshold tab fills in monitor 4's rule. The angle box shows the rule's
            // angle divided by ten, so 125 becomes 12.5.
            Ui.On(() => C<RadioButton>(page, "radio_therod").Checked = true);
            Assert.Equal(new[] { "5000", "30", "3", "12.5" }, new[] { "txt_therod", "txt_allSpeed", "txt_allStop", "txt_allAngle" }.Select(n => C<TextBox>(page, n).Text));
            // Changes the back-end's private rules state in place. The angle "-15" has a sign, so
            // it is not all digits.
            JToken rule = Ui.Get<JObject>(UiFixture.Server, "state")["alarmRules"]["4"];
            rule["angle"] = "-15";
            try
            {
                // Switching tabs away and back reloads the rule: the threshold still fills, but
                // the angle box stays empty.
                Ui.On(() => C<RadioButton>(page, "radio_ptz").Checked = true);
                Ui.On(() => C<RadioButton>(page, "radio_therod").Checked = true);
                Assert.Equal("5000", C<TextBox>(page, "txt_therod").Text);
                Assert.Equal("", C<TextBox>(page, "txt_allAngle").Text);
            }
            finally
            {
                // Restores the angle as the number 125 so the next test sees the original rule.
                rule["angle"] = 125;
            }
        }

        [Fact]
        public void ChoosingALineOnTheThresholdTab_ListsItsPoints()
        {
            CtrlRealTime page = Ui.Open(1);
            Ui.On(() => C<RadioButton>(page, "radio_therod").Checked = true);
            // Choosing the second line asks the back-end for points with lineNum=2, one above the
            // index, and lists that line's three points.
            Ui.On(() => C<ComboBox>(page, "cb_allLine").SelectedIndex = 1);
            Ui.WaitUntil(() => Rows(page.list_allPoint).Length == 3 && (string)Rows(page.list_allPoint)[0]["serialName"] == "预置点2-1");
            // Each point row has exactly three columns: name, value, and direction and pitch
            // joined by a comma.
            Assert.Equal(new object[] { "预置点2-1", "5000", "32,-1" }, Rows(page.list_allPoint)[0].ItemArray);
            Assert.True(Ui.Received("/observ/list?monitorId=1&lineNum=2"));
        }

        [Fact]
        public void ArrowClicks_StartAndStopAMoveAtTheSliderSpeed_AndARightClickMovesOneStep()
        {
            CtrlRealTime page = Ui.Open(1);
            // Positions are what the device reports after the move. Pan 4500 shows as 45. Tilt
            // 35500 is 355 degrees, above 180, so it reads as 360 − 355 = 5 upward.
            CHCNetSDK.PanPosition = 4500;
            CHCNetSDK.TiltPosition = 35500;
            Ui.On(() => C<TrackBar>(page, "track_speed").Value = 6);
            Panel left = C<Panel>(page, "panel_left");
            Ui.Strict(() =>
            {
                // The first left click starts a move at the slider speed. The same click again
                // stops it, and only then are the angles read back.
                Ui.Raise(left, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Ui.WaitUntil(() => Ui.Received("deviceIp=127.0.0.11&command=left&isStop=0&speed=6"));
                Ui.Raise(left, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Ui.WaitUntil(() => Ui.Received("deviceIp=127.0.0.11&command=left&isStop=1&speed=6") && page.label_angleD.Text == "45" && page.label_angleP.Text == "5");
            });

            // A right click makes a single step: it sends both a start and a stop, with the stop
            // last.
            Ui.Raise(C<Panel>(page, "panel_up"), "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Ui.WaitUntil(() => Ui.Received("command=up&isStop=1&speed=6"));
            Assert.True(Ui.Received("command=up&isStop=0&speed=6"));
        }

        [Fact]
        public void ClickingTheVideo_AimsByTheOffsetFromTheCentre_ButNotPast360()
        {
            CtrlRealTime page = Ui.Open(1);
            PictureBox video = C<PictureBox>(page, "pictureBox1");
            // Heading 100 and pitch 0 are the starting point for the aim.
            Ui.On(() => { page.label_angleD.Text = "100"; page.label_angleP.Text = "0"; });
            // The click lands three quarters across and halfway down. The offset is half of half
            // the width, so the heading grows by 0.5 × 29.9 to 114.95 and the pitch stays the
            // same.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, video.Width * 3 / 4, video.Height / 2, 0);
            Ui.Raise(video, "OnMouseClick", click);
            double expected = 100 + (click.X - video.Width / 2.0) / (video.Width / 2.0) * 29.9;
            // Raise runs the handler through Invoke, so the request is already recorded when it
            // returns.
            Assert.EndsWith("/HCNet/toPosition?userId=" + page.m_lUserID + "&realHandle=" + page.m_lRealHandle + "&deviceIp=127.0.0.11&horizontalAngle=" + expected + "&verticalAngle=0", Ui.Requests().Last());

            int sent = Ui.Requests().Length;
            // From 355 the same click would aim at 369.95, past 360, so no request is sent at all.
            Ui.On(() => page.label_angleD.Text = "355");
            Ui.Raise(video, "OnMouseClick", click);
            Assert.Equal(sent, Ui.Requests().Length);
        }

        [Fact]
        public void SerialReplies_SetTheDialsWithPitchAbove180ReadAsUpward()
        {
            CtrlRealTime page = Ui.Open(1);
            // Positions are in hundredths of a degree: pan 12345 reads 123.45. Tilt 35000 is 350
            // degrees, above 180, so it reads 360 − 350 = 10 upward.
            CHCNetSDK.PanPosition = 12345;
            CHCNetSDK.TiltPosition = 35000;
            Ui.On(() => Ui.Call(page, "getAngle"));
            Assert.Equal("123.45", page.label_angleD.Text);
            Assert.Equal(123.45f, page.coordinateUc1.Value);
            Assert.Equal("10", page.label_angleP.Text);
            // Tilt 1000 is 10 degrees, below 180, and reads as -10.
            CHCNetSDK.TiltPosition = 1000;
            Ui.On(() => Ui.Call(page, "getAngle"));
            Assert.Equal("-10", page.label_angleP.Text);
            Assert.Equal(-10f, page.halfCoordinateUc1.value);
        }

        [Fact]
        public void LinesAndPresets_ListTheDevicesLinesAndTheChosenLinesPresets()
        {
            CtrlRealTime page = Ui.Open(2);
            ComboBox lines = C<ComboBox>(page, "cbBox_lineList"), presets = C<ComboBox>(page, "cbBox_presetList");
            // Monitor 2's device has two lines. Picking the second sets the line text and sets
            // selectLineValue to "2", its 1-based position, then loads that line's three presets.
            Assert.Equal(new[] { "巡航线1", "巡航线2" }, lines.Items.Cast<string>());
            Ui.On(() => lines.SelectedIndex = 1);
            Assert.Equal("巡航线2", page.txt_line.Text);
            Assert.Equal("2", page.selectLineValue);
            Assert.Equal(new[] { "预置点2-1", "预置点2-2", "预置点2-3" }, presets.Items.Cast<string>());
            // Picking a preset works the same way: the second preset gives selectPresetValue "2".
            Ui.On(() => presets.SelectedIndex = 1);
            Assert.Equal("预置点2-2", page.txt_preset.Text);
            Assert.Equal("2", page.selectPresetValue);
        }

        [Fact]
        public void RenamingALine_AsksForAName_ThenRenamesItOnTheServerAndInTheList()
        {
            CtrlRealTime page = Ui.Open(3);
            // Later is needed because the handler shows a modal dialog, which would block an
            // Invoke until the dialog closed.
            Ui.Later(() => Ui.Call(page, "btn_lineEdit_Click", null, EventArgs.Empty));
            DialogLineEdit dialog = Ui.OpenForm<DialogLineEdit>();
            Assert.Equal("巡航线1", Ui.Get<Label>(dialog, "txt_oldName").Text);
            // Saving with no name answers with a prompt box and leaves the dialog open.
            Ui.Later(() => Ui.Call(dialog, "btn_save_Click", null, EventArgs.Empty));
            Assert.Equal("请输入新巡航号", Ui.Answer());
            Ui.On(() => dialog.txt_name.Text = "东线");
            // With the server unreachable, saving shows the server-error box and the dialog stays
            // visible. The setting is restored in finally.
            string server = ConfigHelper.GetAppConfig("server");
            ConfigHelper.SetAppConfig("server", "127.0.0.1:1");
            try
            {
                Ui.Later(() => Ui.Call(dialog, "btn_save_Click", null, EventArgs.Empty));
                Assert.Equal("服务器异常", Ui.Answer());
                Assert.True(dialog.Visible);
            }
            finally
            {
                ConfigHelper.SetAppConfig("server", server);
            }
            // With the server back, the same name saves, the dialog closes and the page's line
            // list holds the new name.
            Ui.Later(() => Ui.Call(dialog, "btn_save_Click", null, EventArgs.Empty));
            Assert.Equal("修改成功", Ui.Answer());
            Ui.WaitUntil(() => !dialog.Visible && C<ComboBox>(page, "cbBox_lineList").Items.Contains("东线"));
            Assert.True(Ui.Received("deviceIp=127.0.0.13&command=cruiseEdit&cruiseValue=1&cruiseName=%E4%B8%9C%E7%BA%BF"));
        }

        [Fact]
        public void InsertingAPreset_AsksForAName_ThenAddsItAfterTheChosenPreset()
        {
            CtrlRealTime page = Ui.Open(4);
            // Choosing the first preset makes the insert go after it, at position 1.
            Ui.On(() => C<ComboBox>(page, "cbBox_presetList").SelectedIndex = 0);
            Ui.Later(() => Ui.Call(page, "btn_presetInsert_Click", null, EventArgs.Empty));
            DialogPointInsert dialog = Ui.OpenForm<DialogPointInsert>();
            Ui.Later(() => Ui.Call(dialog, "btn_save_Click", null, EventArgs.Empty));
            Assert.Equal("请输入预置点名称", Ui.Answer());
            Ui.On(() => dialog.txt_name.Text = "新点");
            Ui.Later(() => Ui.Call(dialog, "btn_save_Click", null, EventArgs.Empty));
            Ui.WaitUntil(() => !dialog.Visible);
            Assert.Equal(new[] { "预置点1-1", "新点", "预置点1-2", "预置点1-3" }, C<ComboBox>(page, "cbBox_presetList").Items.Cast<string>());
            Assert.True(Ui.Received("deviceIp=127.0.0.14&command=pointInsert&cruiseValue=1&presetValue=1&pointName=%E6%96%B0%E7%82%B9"));
        }

        [Fact]
        public void PhotoButton_SavesTheCaptureStampedWithTheReading()
        {
            CtrlRealTime page = Ui.Open(1);
            string folder = ConfigHelper.GetAppConfig("saveImagePath");
            // Files present before the click are excluded, so exactly one new .jpg must appear.
            string[] before = Directory.GetFiles(folder, "*.jpg");
            // The gas label holds the reading that is stamped onto the capture.
            Ui.On(() => page.label_gasValue.Text = "4321");
            Ui.On(() => Ui.Call(page, "btn_takePhoto_Click", null, EventArgs.Empty));
            string photo = null;
            // Also waits until no file of the same name is left in the working directory before
            // the image is opened.
            Ui.WaitUntil(() => (photo = Directory.GetFiles(folder, "*.jpg").Except(before).SingleOrDefault()) != null && !File.Exists(Path.GetFileName(photo)));
            Thread.Sleep(200);
            using (Bitmap image = new Bitmap(photo))
            {
                Assert.Equal(new Size(640, 360), image.Size);
                // A strongly red pixel must exist somewhere in columns 40–239 and rows 80–109,
                // where the stamp is drawn. The lower right point at (600, 300) must not be
                // strongly red.
                Assert.Contains(Enumerable.Range(40, 200), x => Enumerable.Range(80, 30).Any(y => image.GetPixel(x, y).R > 150 && image.GetPixel(x, y).G < 100));
                Assert.True(image.GetPixel(600, 300).R < 150);
            }
        }

        [Fact]
        public void Tabs_ShowOnlyTheirOwnPanel()
        {
            CtrlRealTime page = Ui.Open(1);
            // The PTZ tab shows both its own panel and the manual control panel. The video and
            // threshold tabs show one panel each.
            string[] panels = { "panel_ptz", "panel_manControl", "panel_videoControl", "panel_therod" };
            Func<bool[]> shown = () => panels.Select(p => C<Panel>(page, p).Visible).ToArray();
            Ui.On(() => C<RadioButton>(page, "radio_vedio").Checked = true);
            Assert.Equal(new[] { false, false, true, false }, shown());
            Ui.On(() => C<RadioButton>(page, "radio_therod").Checked = true);
            Assert.Equal(new[] { false, false, false, true }, shown());
            Ui.On(() => C<RadioButton>(page, "radio_ptz").Checked = true);
            Assert.Equal(new[] { true, true, false, false }, shown());
        }
    }
}
