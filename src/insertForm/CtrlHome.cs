/*
 * Fetches the monitor-point list from the configured server's /monitor/list and logs in to every
 * device through CHCNetSDK. When hasNVR isn't "0" it also logs in to one NVR. It then binds the
 * first four points to the four home windows. All state is public static, so it outlives the
 * instance: the point list, the login IDs, which point each window shows and each window's
 * live-view handle. Previews start only when the control's window handle is created (HandleCreated
 * → rePreviewNow), and rePreviewNow can be called again to stop and restart them. Clicking a bound
 * window records its number and opens that point's real-time page in FormMain's panel.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace laserPTZ.insertForm
{
    /// <summary>
    /// 首页：四个监控窗口，显示监控点列表中的前四个监控点
    /// </summary>
    public partial class CtrlHome : UserControl
    {
        /// <summary>
        /// Set to the most recently constructed instance by the constructor.
        /// </summary>
        public static CtrlHome ctrlHome = null;
        /// <summary>
        /// 服务器返回的监控点列表
        /// </summary>
        public static JArray moniterArr = new JArray();
        /// <summary>
        /// monitorPointId -> 设备登录ID
        /// </summary>
        public static Dictionary<string, int> userIdMap = new Dictionary<string, int>();
        /// <summary>
        /// 四个窗口显示的监控点在moniterArr中的位置，-1表示无
        /// </summary>
        public static int activeIndex_1 = -1;
        public static int activeIndex_2 = -1;
        public static int activeIndex_3 = -1;
        public static int activeIndex_4 = -1;
        /// <summary>
        /// Live-view handles of windows 1–4, -1 when not previewing; rePreview stops a non-negative
        /// handle before replacing it.
        /// </summary>
        public static int m_lRealHandle1 = -1;
        public static int m_lRealHandle2 = -1;
        public static int m_lRealHandle3 = -1;
        public static int m_lRealHandle4 = -1;
        public static int m_lRealHandle5 = -1;
        /// <summary>
        /// Login ID of the point shown in windows 1–4, -1 when the window is empty or that point's
        /// login failed.
        /// </summary>
        public static int m_lUserID1 = -1;
        public static int m_lUserID2 = -1;
        public static int m_lUserID3 = -1;
        public static int m_lUserID4 = -1;
        /// <summary>
        /// 最近打开的窗口 1-4
        /// </summary>
        public static int pictureBoxIndex = 1;
        /// <summary>
        /// Both settings are read once, when the type is initialised. For hasNVR, "0" means each
        /// device is previewed directly on channel 1; any other value means previewing goes through
        /// the NVR login.
        /// </summary>
        public static string hasNVR = ConfigHelper.GetAppConfig("hasNVR");
        public static string flow = ConfigHelper.GetAppConfig("flow");
        /// <summary>
        /// NVR login ID, set by loadMonitors only when hasNVR isn't "0".
        /// </summary>
        public static int userIdNVR = -1;
        /// <summary>
        /// 每个监控点在NVR上的通道号
        /// </summary>
        public static int[] iChannelNum = new int[0];

        public CtrlHome()
        {
            InitializeComponent();
            ctrlHome = this;
            // The SDK is initialised before loadMonitors makes its login calls.
            CHCNetSDK.NET_DVR_Init();
            loadMonitors();
            // Each preview needs a PictureBox window handle, so previews start here; a recreated
            // handle stops the old previews and starts fresh ones.
            this.HandleCreated += (s, e) => rePreviewNow();
        }

        /// <summary>
        /// 获取监控点列表，登录各设备，前四个监控点放入四个窗口
        /// </summary>
        private void loadMonitors()
        {
            string data = Http.http("http://" + ConfigHelper.GetAppConfig("server").Trim() + "/monitor/list", "GET", null);
            // Json.NET renders a boolean false as "False", so {"success":false} aborts here just
            // as an empty reply does, leaving moniterArr and the window bindings as they were.
            if (data == "" || JsonConvert.DeserializeObject<JObject>(data)["success"].ToString() == "False")
            {
                LogHelper.WriteLog("获取监控点列表失败");
                return;
            }
            moniterArr = JArray.Parse(JsonConvert.DeserializeObject<JObject>(data)["data"].ToString());
            // Cleared so that a repeated load keeps no IDs for points that are no longer listed.
            userIdMap.Clear();
            // One structure is reused for every login, so after the loops it holds what the last
            // login wrote; the NVR block reads byStartDChan from it.
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 deviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
            for (int i = 0; i < moniterArr.Count; i++)
            {
                // Convert.ToInt32 throws on a non-numeric devicePort, which ends the whole load.
                int userId = CHCNetSDK.NET_DVR_Login_V30(moniterArr[i]["deviceIp"].ToString(), Convert.ToInt32(moniterArr[i]["devicePort"].ToString()), moniterArr[i]["userName"].ToString(), moniterArr[i]["password"].ToString(), ref deviceInfo);
                if (userId < 0)
                {
                    LogHelper.WriteLog("设备登录失败：" + moniterArr[i]["deviceIp"] + " " + CHCNetSDK.NET_DVR_GetLastError());
                    // A failed point gets no userIdMap entry, so setWindow gives its window the
                    // login ID -1.
                    continue;
                }
                // When two points share a monitorPointId, the later login's ID wins.
                userIdMap[moniterArr[i]["monitorPointId"].ToString()] = userId;
            }
            if (hasNVR != "0")
            {
                userIdNVR = CHCNetSDK.NET_DVR_Login_V30(ConfigHelper.GetAppConfig("nvrIp"), Convert.ToInt32(ConfigHelper.GetAppConfig("nvrPort")), ConfigHelper.GetAppConfig("nvrUserName"), ConfigHelper.GetAppConfig("nvrPassword"), ref deviceInfo);
                iChannelNum = new int[moniterArr.Count];
                for (int i = 0; i < moniterArr.Count; i++)
                {
                    // NVR channels are taken as consecutive in list order; for example, with
                    // byStartDChan 33, points 0–5 get channels 33–38.
                    iChannelNum[i] = deviceInfo.byStartDChan + i;
                }
            }
            // Windows 1–4 take points 0–3; with only two points, windows 3 and 4 get -1 and keep
            // their label text.
            activeIndex_1 = setWindow(0, label_video1, out m_lUserID1);
            activeIndex_2 = setWindow(1, label_video2, out m_lUserID2);
            activeIndex_3 = setWindow(2, label_video3, out m_lUserID3);
            activeIndex_4 = setWindow(3, label_video4, out m_lUserID4);
        }

        /// <summary>
        /// Returns i when point i exists and -1 otherwise, and gives out that point's login ID or
        /// -1.
        /// </summary>
        private int setWindow(int i, Label label, out int userId)
        {
            userId = -1;
            if (i >= moniterArr.Count)
            {
                return -1;
            }
            label.Text = moniterArr[i]["monitorPointName"].ToString();
            if (!userIdMap.TryGetValue(moniterArr[i]["monitorPointId"].ToString(), out userId))
            {
                // TryGetValue sets the out value to 0 on a miss, and 0 can be a valid login ID, so
                // the value is reset to -1.
                userId = -1;
            }
            return i;
        }

        /// <summary>
        /// 开始预览，返回预览句柄
        /// </summary>
        public int preview(IntPtr hWnd, int userId, int index)
        {
            CHCNetSDK.NET_DVR_PREVIEWINFO struPlayInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
            struPlayInfo.hPlayWnd = hWnd;
            // In NVR mode the channel comes from the point's position; for example, index 2 with
            // start 33 gives channel 35.
            struPlayInfo.lChannel = hasNVR == "0" ? 1 : iChannelNum[index];//预览通道号
            // Parsed on every call, so a non-numeric flow setting throws here.
            struPlayInfo.dwStreamType = UInt32.Parse(flow);//码流类型：0-主码流，1-子码流
            struPlayInfo.dwLinkMode = 0;//连接方式：0- TCP方式
            struPlayInfo.bBlocked = true;
            struPlayInfo.dwDisplayBufNum = 1;
            struPlayInfo.byProtoType = 0;
            struPlayInfo.byPreviewMode = 0;
            // With an NVR the device's own userId is ignored; a failed start returns -1, which the
            // callers store as "not previewing".
            return CHCNetSDK.NET_DVR_RealPlay_V40(hasNVR == "0" ? userId : userIdNVR, ref struPlayInfo, null, IntPtr.Zero);
        }

        /// <summary>
        /// 重新开始四个窗口的预览
        /// </summary>
        public void rePreviewNow()
        {
            m_lRealHandle1 = rePreview(pictureBox1, m_lRealHandle1, m_lUserID1, activeIndex_1);
            m_lRealHandle2 = rePreview(pictureBox2, m_lRealHandle2, m_lUserID2, activeIndex_2);
            m_lRealHandle3 = rePreview(pictureBox3, m_lRealHandle3, m_lUserID3, activeIndex_3);
            m_lRealHandle4 = rePreview(pictureBox4, m_lRealHandle4, m_lUserID4, activeIndex_4);
        }

        private int rePreview(PictureBox pictureBox, int realHandle, int userId, int activeIndex)
        {
            if (realHandle >= 0)
            {
                CHCNetSDK.NET_DVR_StopRealPlay(realHandle);
            }
            // An empty window gets -1 without calling the SDK. A window whose login failed still
            // calls preview with -1, which fails and yields -1.
            return activeIndex == -1 ? -1 : preview(pictureBox.Handle, userId, activeIndex);
        }

        /// <summary>
        /// 报警：显示第i个监控点的窗口边框变红
        /// </summary>
        public void alarmVideo(int i)
        {
            // i is a position in moniterArr; a point that is not shown in any window changes no
            // border, and nothing here turns a border back.
            if (i == activeIndex_1)
            {
                panel_video1.BackgroundImage = Properties.Resources.小监控窗口红色;
            }
            else if (i == activeIndex_2)
            {
                panel_video2.BackgroundImage = Properties.Resources.小监控窗口红色;
            }
            else if (i == activeIndex_3)
            {
                panel_video3.BackgroundImage = Properties.Resources.小监控窗口红色;
            }
            else if (i == activeIndex_4)
            {
                panel_video4.BackgroundImage = Properties.Resources.小监控窗口红色;
            }
        }

        /// <summary>
        /// 点击窗口进入该监控点的实时页面
        /// </summary>
        private void openRealTime(int boxIndex, int activeIndex)
        {
            // Clicks on an empty window are ignored.
            if (activeIndex == -1)
            {
                return;
            }
            pictureBoxIndex = boxIndex;
            FormMain.formMain.btn_home.Visible = true;
            // The page type "realTime" is passed with the point's rtspUrl and its moniterArr
            // position.
            FormMain.insertService.SetPanelControl(FormMain.formMain.panel_insert, "realTime", moniterArr[activeIndex]["rtspUrl"].ToString(), activeIndex);
        }

        /// <summary>
        /// PictureBox k opens window k, paired with activeIndex_k.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            openRealTime(1, activeIndex_1);
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            openRealTime(2, activeIndex_2);
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
            openRealTime(3, activeIndex_3);
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {
            openRealTime(4, activeIndex_4);
        }
    }
}
