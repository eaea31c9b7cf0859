/*
 * The main window keeps itself in formMain, fills the primary screen and loads the home view into
 * panel_insert. When it is shown it opens a WebSocket client and handles every JSON message on the
 * UI thread, choosing by its "type": a preset name, an alarm cancel, a gas or strength alarm, or,
 * with no known type, a live reading. Readings go into gasDictionary, which keeps up to ten per
 * device, and redraw the real-time chart through changeRealTimeChart, where the rtChart flag
 * allows one build at a time. Alarms highlight the monitor's video and, when hasNVR is "0", call
 * take_Record, which uses radioMap so only one recording per monitor runs at a time.
 */
using laserPTZ.insertForm.service;
using laserPTZ.insertForm.service.impl;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using SuperWebSocket;
using System.IO;
using WebSocketSharp;
using laserPTZ.AI;
using System.Net.Sockets;

namespace laserPTZ
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared service that puts the home view and the other views into panel_insert.
        /// </summary>
        public static IInsertService insertService = new InsertImpl();
        public static WebSocketServer ws = null;

        /// <summary>
        /// Holds the negated cursor position within the title panel, so adding it to the screen
        /// cursor position gives the form's new top-left corner.
        /// </summary>
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        /// <summary>
        /// Keyed by device IP; addQueue keeps each queue at no more than the ten newest readings,
        /// oldest first.
        /// </summary>
        public static Dictionary<string, Queue<GasCollect>> gasDictionary = new Dictionary<string, Queue<GasCollect>>();
        /// <summary>
        /// Set in Form1_Load, so it is null until the form has loaded.
        /// </summary>
        public static FormMain formMain;
        public static int iActulaWidth;//屏幕宽度
        public static int iActulaHeight;//屏幕高度
        private System.Threading.Timer timer1 = null;
        ArrayList m_lDownHandle = new ArrayList();

        private static Dictionary<string, WebSocketSession> sessionDics = new Dictionary<string, WebSocketSession>();

        /// <summary>
        /// Keyed by monitor id; true while take_Record is recording that monitor, so a second alarm
        /// for it returns at once instead of starting another recording.
        /// </summary>
        public static Dictionary<string, bool> radioMap = new Dictionary<string, bool>();

        /// <summary>
        /// True while a changeRealTimeChart thread is building the chart; requests that arrive
        /// meanwhile are dropped, not queued.
        /// </summary>
        public static bool rtChart = false;
        private static readonly object chartLock = new object();
        public FormMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 录像
        /// </summary>
        public void take_Record(int index, int m_lUserID, string devName, string monitorId, string alarmTime)
        {
            // Runs on its own thread because it sleeps for the two minutes of recording; index is
            // the monitor's position in CtrlHome.moniterArr and selects which live view to record.
            new Thread(() =>
            {
                try
                {
                    // Spaces and colons become dashes, so "10:15 x" yields the name "10-15-x".
                    string fileName = alarmTime.Replace(" ", "-").Replace(":", "-");
                    // Names that could leave saveImagePath or contain invalid characters end the
                    // thread here, before radioMap is touched.
                    if (!IsSinglePathSegment(devName) || !IsSinglePathSegment(fileName))
                    {
                        return;
                    }
                    // Testing and setting the flag under one lock keeps two alarms for the same
                    // monitor from both starting; the later resets to false happen outside the
                    // lock.
                    lock (radioMap)
                    {
                        if (!radioMap.ContainsKey(monitorId))
                        {
                            radioMap.Add(monitorId, true);
                        }
                        else
                        {
                            if (radioMap[monitorId])
                                return;
                            radioMap[monitorId] = true;
                        }
                    }
                    // saveImagePath is joined to devName with no separator, so the configured path
                    // must end with one.
                    if (!Directory.Exists(ConfigHelper.GetAppConfig("saveImagePath").Trim() + devName))
                    {
                        Directory.CreateDirectory(ConfigHelper.GetAppConfig("saveImagePath").Trim() + devName);
                    }

                    string m_path = ConfigHelper.GetAppConfig("saveImagePath").Trim() + devName + "\\" + fileName + ".mp4";

                    int lChannel = 1;//通道号
                    // Channel 1 is the only channel used here.
                    CHCNetSDK.NET_DVR_MakeKeyFrame(m_lUserID, lChannel);

                    int realHandle = -1;
                    // A handle of -1 after these checks means the monitor is in none of the four
                    // on-screen slots.
                    if (insertForm.CtrlHome.activeIndex_1 == index)
                    {
                        realHandle = insertForm.CtrlHome.m_lRealHandle1;
                    }
                    else if (insertForm.CtrlHome.activeIndex_2 == index)
                    {
                        realHandle = insertForm.CtrlHome.m_lRealHandle2;
                    }
                    else if (insertForm.CtrlHome.activeIndex_3 == index)
                    {
                        realHandle = insertForm.CtrlHome.m_lRealHandle3;
                    }
                    else if (insertForm.CtrlHome.activeIndex_4 == index)
                    {
                        realHandle = insertForm.CtrlHome.m_lRealHandle4;
                    }

                    // The camera is not on screen, but saving needs a live play handle. A preview
                    // is therefore opened on pictureBox5 for this recording alone; a recording of
                    // another camera that already plays there keeps its own preview, and each
                    // recording stops only its own.
                    if (realHandle == -1)
                    {
                        realHandle = insertForm.CtrlHome.ctrlHome.preview(insertForm.CtrlHome.ctrlHome.pictureBox5.Handle, m_lUserID, index);
                        // Only the most recent hidden preview is stored here; each thread still
                        // stops the handle held in its own local variable.
                        insertForm.CtrlHome.m_lRealHandle5 = realHandle;
                        // Every failure path clears the flag so a later alarm can record this
                        // monitor again.
                        if (realHandle == -1)
                        {
                            radioMap[monitorId] = false;
                            return;
                        }

                        // If saving cannot start, the hidden preview opened above is stopped as
                        // well.
                        if (!CHCNetSDK.NET_DVR_SaveRealData(realHandle, m_path))
                        {
                            radioMap[monitorId] = false;
                            CHCNetSDK.NET_DVR_StopRealPlay(realHandle);
                            return;
                        }
                        // The file keeps growing for two minutes while this thread sleeps.
                        Thread.Sleep(2 * 60 * 1000);

                        if (!CHCNetSDK.NET_DVR_StopSaveRealData(realHandle))
                        {
                            radioMap[monitorId] = false;
                            CHCNetSDK.NET_DVR_StopRealPlay(realHandle);
                            return;
                        }
                        // The hidden preview exists only for this recording, so it is closed once
                        // the file is done.
                        CHCNetSDK.NET_DVR_StopRealPlay(realHandle);
                        radioMap[monitorId] = false;
                    }
                    else
                    {

                        // An on-screen preview belongs to the home view, so this branch stops only
                        // the saving and leaves playback running.
                        if (!CHCNetSDK.NET_DVR_SaveRealData(realHandle, m_path))
                        {
                            radioMap[monitorId] = false;
                            return;
                        }

                        Thread.Sleep(2 * 60 * 1000);

                        if (!CHCNetSDK.NET_DVR_StopSaveRealData(realHandle))
                        {
                            radioMap[monitorId] = false;
                            return;
                        }

                        radioMap[monitorId] = false;
                    }


                }
                catch (Exception ee)
                {
                    // Any exception, such as failing to create the folder, also clears the flag.
                    radioMap[monitorId] = false;
                }
            }
            ).Start();

        }

        /// <summary>
        /// True only for a non-null name that is not "." or ".." and has no invalid file-name
        /// character, which includes the path separators; "cam1" passes and "cam/1" fails.
        /// </summary>
        private static bool IsSinglePathSegment(string name)
        {
            return name != null && name != "." && name != ".." && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
        /// <summary>
        /// 拍照
        /// </summary>
        public void take_Photo(int m_lUserID, string gasValue)
        {
            // Captures a JPEG from channel 1, draws the gas value on it and saves it under
            // saveImagePath with a timestamp name; the capture thread's errors are not caught.
            new Thread(() =>
            {
                int lChannel = 1;//通道号            

                //图像格式为JPEG格式时的设备能力集，即支持的图像质量和图像分辨率类型
                CHCNetSDK.NET_DVR_JPEGPARA lpJpegPara;
                lpJpegPara = new CHCNetSDK.NET_DVR_JPEGPARA();
                //图像质量
                lpJpegPara.wPicQuality = 0;
                //设置JIPEG抓图分辨率
                lpJpegPara.wPicSize = 0xff;

                //JPEG抓图，保存为程序目录下的文件
                string fileName = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".jpg";
                // The SDK writes the capture to the relative name; it is read back from the
                // startup folder, so both must be the same folder.
                if (CHCNetSDK.NET_DVR_CaptureJPEGPicture(m_lUserID, lChannel, ref lpJpegPara, fileName))
                {
                    // The whole file is read into memory and closed before the Bitmap is built, so
                    // the temporary file can be deleted at the end.
                    FileStream fileStream = new FileStream(Application.StartupPath + "\\" + fileName, FileMode.Open);
                    byte[] bytes = new byte[fileStream.Length];
                    fileStream.Read(bytes, 0, bytes.Length);
                    fileStream.Close();

                    MemoryStream ms = new MemoryStream(bytes);
                    Bitmap bmp = new Bitmap(ms);//将MemoryStream流转换为bitmap 
                    //利用Grphics绘制文本到图片 
                    Graphics huabi = Graphics.FromImage(bmp);
                    SolidBrush b = new SolidBrush(Color.Red);
                    Font fon = new Font("微软雅黑", 20, FontStyle.Bold);
                    // Red 20-point bold text is drawn at (40, 80) pixels from the top-left corner.
                    huabi.DrawString("CH4: " + gasValue + "ppm·m", fon, b, 40, 80);
                    huabi.Dispose();
                    b.Dispose();
                    fon.Dispose();
                    // Names have one-second resolution, so two captures in the same second write
                    // the same file.
                    bmp.Save(ConfigHelper.GetAppConfig("saveImagePath").Trim() + fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                    bmp.Dispose();
                    bmp = null;
                    File.Delete(Application.StartupPath + "\\" + fileName);
                }
            }).Start();
        }

        /// <summary>
        /// Connects once to the configured WebSocket address; the local ws hides the static field
        /// of the same name.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {

            WebSocket ws = new WebSocket(ConfigHelper.GetAppConfig("websocket").Trim());
            int count = 0;
            // Messages arrive on the WebSocket's own thread; they are handled on the UI thread,
            // which owns the controls they change (Mono's drawing breaks when two threads paint).
            ws.OnMessage += (sender1, e1) => BeginInvoke(new Action(() =>
            {
                try
                {
                    // A message that is not a JSON object fails this cast and is dropped by the
                    // catch at the end.
                    var obj = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(e1.Data);
                    // The raw text is searched for "type" before the key is read; messages with no
                    // type fall to the reading branch below, and any missing field there throws
                    // and drops the message.
                    if (e1.Data.Contains("type") && obj["type"].ToString() == "presetIndex")
                    {
                        // The preset name is shown only when the message's device is the one open
                        // in the real-time view.
                        if (obj["deviceIp"].ToString() == CtrlRealTime.ctrlRealTime.ip)
                        {
                            CtrlRealTime.ctrlRealTime.txt_preset.Text = obj["name"].ToString();
                        }

                    }
                    else if (e1.Data.Contains("type") && obj["type"].ToString() == "cancelAlarm")
                    {
                        // Finds the monitor's position in moniterArr and, if one of the four slots
                        // shows it with the alarm frame image, puts back the normal frame.
                        for (int i = 0; i < insertForm.CtrlHome.moniterArr.Count; i++)
                        {
                            string arr_monitorId = insertForm.CtrlHome.moniterArr[i]["monitorPointId"].ToString();
                            if (arr_monitorId == obj["monitorId"].ToString())
                            {
                                if (i == insertForm.CtrlHome.activeIndex_1)
                                {
                                    if (insertForm.CtrlHome.ctrlHome.panel_video1.BackgroundImage == Properties.Resources.小监控窗口红色)
                                    {
                                        insertForm.CtrlHome.ctrlHome.panel_video1.BackgroundImage = Properties.Resources.小监控窗口紫色;
                                    }
                                }
                                else if (i == insertForm.CtrlHome.activeIndex_2)
                                {
                                    if (insertForm.CtrlHome.ctrlHome.panel_video2.BackgroundImage == Properties.Resources.小监控窗口红色)
                                    {
                                        insertForm.CtrlHome.ctrlHome.panel_video2.BackgroundImage = Properties.Resources.小监控窗口紫色;
                                    }
                                }
                                else if (i == insertForm.CtrlHome.activeIndex_3)
                                {
                                    if (insertForm.CtrlHome.ctrlHome.panel_video3.BackgroundImage == Properties.Resources.小监控窗口红色)
                                    {
                                        insertForm.CtrlHome.ctrlHome.panel_video3.BackgroundImage = Properties.Resources.小监控窗口紫色;
                                    }
                                }
                                else if (i == insertForm.CtrlHome.activeIndex_4)
                                {
                                    if (insertForm.CtrlHome.ctrlHome.panel_video4.BackgroundImage == Properties.Resources.小监控窗口红色)
                                    {
                                        insertForm.CtrlHome.ctrlHome.panel_video4.BackgroundImage = Properties.Resources.小监控窗口紫色;
                                    }
                                }

                                // Only the first entry with this monitor id is handled.
                                break;
                            }
                        }
                        // Errors here, such as having no real-time view open, are ignored so the
                        // cancel still counts as handled.
                        try
                        {
                            if (CtrlRealTime.ctrlRealTime.monitorId == obj["monitorId"].ToString())
                            {
                                CtrlRealTime.ctrlRealTime.getDataGridViewData();
                            }
                        }
                        catch
                        {
                        }

                    }
                    else if (e1.Data.Contains("type") && obj["type"].ToString() == "gasAlarm")
                    {
                        // The finally block makes the sound and recording run even when the grid
                        // refresh throws; that exception then reaches the outer catch.
                        try
                        {
                            if (CtrlRealTime.ctrlRealTime.monitorId == obj["monitorId"].ToString())
                            {
                                CtrlRealTime.ctrlRealTime.getDataGridViewData();
                            }

                        }
                        finally
                        {

                            // alarm.wav is a relative path and loops for five seconds on its own
                            // thread, so the UI thread is not blocked.
                            if (isSound)
                            {
                                new Thread(() =>
                                {
                                    System.Media.SoundPlayer player = new System.Media.SoundPlayer("alarm.wav");
                                    player.PlayLooping();
                                    Thread.Sleep(5000);
                                    player.Stop();
                                }).Start();
                            }
                            // Only monitors that have a login in userIdMap get the alarm view;
                            // unlike a cancel, every matching entry in moniterArr is handled.
                            if (insertForm.CtrlHome.userIdMap.ContainsKey(obj["monitorId"].ToString()))
                            {
                                for (int i = 0; i < insertForm.CtrlHome.moniterArr.Count; i++)
                                {
                                    if (insertForm.CtrlHome.moniterArr[i]["monitorPointId"].ToString() == obj["monitorId"].ToString())
                                    {
                                        insertForm.CtrlHome.ctrlHome.alarmVideo(i);
                                        // Local recording happens only when hasNVR is exactly "0".
                                        if (ConfigHelper.GetAppConfig("hasNVR") == "0")
                                        {
                                            take_Record(i, insertForm.CtrlHome.userIdMap[obj["monitorId"].ToString()], obj["monitorName"].ToString(), obj["monitorId"].ToString(), obj["alarmTime"].ToString());
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else if (e1.Data.Contains("type") && obj["type"].ToString() == "strengthAlarm")
                    {
                        // Handled like a gas alarm, except that no sound is played.
                        try
                        {
                            if (CtrlRealTime.ctrlRealTime.monitorId == obj["monitorId"].ToString())
                            {
                                CtrlRealTime.ctrlRealTime.getDataGridViewData();
                            }

                        }
                        finally
                        {
                            if (insertForm.CtrlHome.userIdMap.ContainsKey(obj["monitorId"].ToString()))
                            {
                                for (int i = 0; i < insertForm.CtrlHome.moniterArr.Count; i++)
                                {
                                    if (insertForm.CtrlHome.moniterArr[i]["monitorPointId"].ToString() == obj["monitorId"].ToString())
                                    {
                                        insertForm.CtrlHome.ctrlHome.alarmVideo(i);
                                        if (ConfigHelper.GetAppConfig("hasNVR") == "0")
                                        {
                                            take_Record(i, insertForm.CtrlHome.userIdMap[obj["monitorId"].ToString()], obj["monitorName"].ToString(), obj["monitorId"].ToString(), obj["alarmTime"].ToString());
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // A live reading; every field is required and read as text.
                        string deviceIp = obj["deviceIp"].ToString();
                        string userid = obj["userId"].ToString();
                        string gasData = obj["gasData"].ToString();
                        string angleP = obj["verticalAngle"].ToString();
                        string angleD = obj["horizontal"].ToString();
                        string time = obj["time"].ToString();
                        var gasCollection = new GasCollect();
                        gasCollection.GasData = gasData;
                        gasCollection.Time = time;
                        // Readings of every device are queued, even ones not open in the real-time
                        // view.
                        addQueue(deviceIp, gasCollection);
                        // Dials and the chart change only for the device open in the real-time
                        // view.
                        if (CtrlRealTime.ctrlRealTime != null && CtrlRealTime.ctrlRealTime.ip == deviceIp)
                        {
                            CtrlRealTime.ctrlRealTime.label_gasValue.Text = gasData;
                            // A value that is not a number throws here, and the remaining updates
                            // for this message are skipped.
                            CtrlRealTime.ctrlRealTime.halfDashboardUc1.ChangeValue = (float)Convert.ToDouble(gasData);
                            CtrlRealTime.ctrlRealTime.halfDashboardUc1.Refresh();
                            // The chart is rebuilt from this device's queue, so it shows at most
                            // the last ten readings.
                            changeRealTimeChart(gasDictionary[deviceIp]);
                            count++;

                            CtrlRealTime.ctrlRealTime.coordinateUc1.Value = (float)Convert.ToDouble(angleD);
                            CtrlRealTime.ctrlRealTime.label_angleD.Text = angleD;
                            CtrlRealTime.ctrlRealTime.coordinateUc1.Refresh();

                            CtrlRealTime.ctrlRealTime.halfCoordinateUc1.value = (float)Convert.ToDouble(angleP);
                            CtrlRealTime.ctrlRealTime.label_angleP.Text = angleP;
                            CtrlRealTime.ctrlRealTime.halfCoordinateUc1.Refresh();

                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }));

            // Connects without blocking; the handler above is attached first, so no message
            // arrives before it.
            ws.ConnectAsync();

        }
        /// <summary>
        /// Sets the shared fields the other views use, restores the sound setting and sizes the
        /// window to the primary screen.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            formMain = this;
            isSound = ConfigHelper.GetAppConfig("sound") == "1";
            btn_sound.BackgroundImage = isSound ? laserPTZ.Properties.Resources.on : laserPTZ.Properties.Resources.off;
            iActulaWidth = Screen.PrimaryScreen.Bounds.Width;//获取显示器屏幕宽度
            iActulaHeight = Screen.PrimaryScreen.Bounds.Height;//高度
            this.Width = iActulaWidth;
            this.Height = iActulaHeight;
            panel_title.Width = iActulaWidth;
            panel_insert.Width = iActulaWidth;
            // The title bar is 63 high but panel_insert starts at 57; on a 1080-pixel screen it is
            // 1017 high and ends at 1074.
            panel_insert.Height = iActulaHeight - 63;
            panel_insert.Location = new Point(0, 57);
            // setToFirst and SetPanelControl run on a worker thread, not the UI thread.
            this.Invoke(new EventHandler((s, args) =>
            {
                panel_home.Visible = false;
                new Thread(() =>
                {
                    insertService.setToFirst(panel_insert);
                    insertService.SetPanelControl(panel_insert, "home", "", -1);
                }
            ).Start();
            }));

        }

        /// <summary>
        /// After confirmation the SDK is cleaned up, and Environment.Exit ends the process even
        /// while foreground threads, such as two-minute recordings, are still running.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("确定要退出系统？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                CHCNetSDK.NET_DVR_Cleanup();
                this.Close();
                Environment.Exit(0);//强制关闭进程
            }
        }
        /// <summary>
        /// Returns from the real-time view to the home view: stops its preview, hides its window,
        /// reloads home, restarts the previews and tells the socket client to close.
        /// </summary>
        private void btn_home_Click(object sender, EventArgs e)
        {
            btn_home.Visible = false;
            try
            {
                // -1 marks that no real-time preview is open, so StopRealPlay is called only for a
                // live handle.
                if (CtrlRealTime.rt_lRealHandle >= 0)
                {
                    CHCNetSDK.NET_DVR_StopRealPlay(CtrlRealTime.rt_lRealHandle);
                    CtrlRealTime.rt_lRealHandle = -1;

                }
            }
            catch
            {
            }
            CtrlRealTime.ctrlRealTime._tranForm.Hide();
            insertService.setToFirst(panel_insert);
            insertService.SetPanelControl(panel_insert, "home", "", -1);
            insertForm.CtrlHome.ctrlHome.rePreviewNow();
            laserPTZ.AI.ScoketClient.sendMsg("close");
            laserPTZ.AI.ScoketClient.isConnect = false;
        }

        /// <summary>
        /// With a click at (100, 20) in the title panel, mouseOff becomes (-100, -20).
        /// </summary>
        private void panel_title_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        /// <summary>
        /// Continuing that example, a cursor at screen (500, 300) moves the form to (400, 280).
        /// </summary>
        private void panel_title_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        /// <summary>
        /// Releasing the button ends the drag begun in MouseDown.
        /// </summary>
        private void panel_title_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }


        /// <summary>
        /// Keeps at most ten readings per device: the eleventh enqueue removes the oldest, and an
        /// unknown device gets a new queue holding this reading.
        /// </summary>
        private void addQueue(string deviceIp, GasCollect gasCollect)
        {
            if (gasDictionary.Keys.Contains(deviceIp))
            {
                gasDictionary[deviceIp].Enqueue(gasCollect);//摄入队列
                if (gasDictionary[deviceIp].Count > 10) gasDictionary[deviceIp].Dequeue();//弹出队列 并且可以继续用
            }
            else
            {
                Queue<GasCollect> queue = new Queue<GasCollect>();
                queue.Enqueue(gasCollect);
                gasDictionary.Add(deviceIp, queue);
            }

        }


        /// <summary>
        /// Builds a table of the queued readings on a worker thread and binds it to chart1 on the
        /// UI thread.
        /// </summary>
        public void changeRealTimeChart(Queue<GasCollect> gasQueue)
        {
            // The readings are copied on the calling thread, which is the one that queues them.
            GasCollect[] gasItems = gasQueue.ToArray();
            new Thread(() =>
            {
                try
                {
                    // Only one build runs at a time; a skipped update is covered by the next
                    // reading, which copies the whole queue again.
                    lock (chartLock)
                    {
                        if (rtChart)
                            return;
                        rtChart = true;
                    }
                    DataTable dt = new DataTable();
                    dt.Columns.Add("ID", typeof(Int32));
                    dt.Columns[0].AutoIncrement = true;      //设置自动增加为真（必须指定增加量和种子
                    dt.Columns[0].AutoIncrementSeed = 1;     //设置种子起始值为1
                    dt.Columns[0].AutoIncrementStep = 1;     //设置种子增加量为1
                    dt.Columns.Add("concentration", typeof(string));
                    dt.Columns.Add("logTime", typeof(string));

                    foreach (GasCollect item in gasItems)
                    {
                        // The ID column numbers itself from 1; the label is five characters from
                        // index 14, which for a time written as yyyy-MM-dd HH:mm:ss is mm:ss, and
                        // a shorter time throws into the catch below.
                        dt.Rows.Add(new object[] { null, item.GasData, item.Time.Substring(14, 5) });

                    }

                    // Invoke waits until the UI thread has bound the table, so rtChart is cleared
                    // only after the chart shows it.
                    this.Invoke(new EventHandler((s, args) =>
                    {
                        CtrlRealTime.ctrlRealTime.chart1.Series["Series1"].Points.Clear();

                        CtrlRealTime.ctrlRealTime.chart1.DataSource = dt;

                        CtrlRealTime.ctrlRealTime.chart1.Series["Series1"].XValueMember = "logTime";
                        CtrlRealTime.ctrlRealTime.chart1.Series["Series1"].YValueMembers = "concentration";
                    }));

                    // The flag is cleared on both paths so a failed build does not block later
                    // ones.
                    rtChart = false;
                }
                catch
                {
                    rtChart = false;
                }
            }).Start();

        }


        /// <summary>
        /// Read by the gas alarm handler; Form1_Load sets it from the "sound" setting.
        /// </summary>
        public bool isSound = false;
        /// <summary>
        /// Flips the setting on a worker thread, posts command 1 or 0 to the server's alarmOperate
        /// endpoint, shows a message only when the reply is not empty, and saves the new value to
        /// the "sound" setting.
        /// </summary>
        private void btn_sound_Click(object sender, EventArgs e)
        {
            new Thread(() =>
            {
                isSound = !isSound;
                if (isSound)
                {
                    btn_sound.BackgroundImage = laserPTZ.Properties.Resources.on;
                    string url = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/alarmOperate?command=1";
                    string rul = Http.http(url, "POST", null);
                    if (rul != "")
                    {
                        MessageBox.Show("已开启声光报警器以及本地报警声音");
                    }
                    ConfigHelper.SetAppConfig("sound", "1");
                }
                else
                {
                    btn_sound.BackgroundImage = laserPTZ.Properties.Resources.off;
                    string url = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/alarmOperate?command=0";
                    string rul = Http.http(url, "POST", null);
                    if (rul != "")
                    {
                        MessageBox.Show("已关闭声光报警器以及本地报警声音");
                    }
                    ConfigHelper.SetAppConfig("sound", "0");
                }

            }).Start();

        }


    }
}
