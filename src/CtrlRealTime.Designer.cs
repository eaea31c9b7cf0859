using laserPTZ.Controls;
using laserPTZ.insertForm;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using static laserPTZ.HttpHelper;

namespace laserPTZ
{
    public partial class CtrlRealTime : UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 主要收集数据，方便传参
        /// </summary>
        CHCNetSDK.NET_DVR_CRUISE_POINT[] points = null;
        /// <summary>
        /// 实时调试页面
        /// </summary>
        public static CtrlRealTime ctrlRealTime = null;

        /// <summary>
        /// 视频流地址
        /// </summary>
        private string rtspUrl = "";
        /// <summary>
        /// 当前画面的位置
        /// </summary>
        public static int index;

        public String monitorId = "";
        private String monitorName = "";
        public int m_lRealHandle = -1;
        public int m_lUserID = -1;
        //设备IP
        public String ip = "";
        public String port = "";
        public String devType = "";
        int speed = 4;
        public bool presetAdding = false;
        /// <summary>
        /// 透明窗体
        /// </summary>
        public MTransparentFrom _tranForm = new MTransparentFrom();

        //修改的话之后需要先选择点位才能选择预置点
        public JArray LineArr;
        public JArray PresetArr;

        public static JArray jar1;

        public string selectLineValue = "";
        public string selectPresetValue = "";

        private int count = 0;

        private Panel LoadingPanel = new Panel();//悬浮层
        public string allHigh = "";
        public string allSpeed = "";
        public string allStop = "";
        public string allAngle = "";

        public bool therod_checked = false;

        public DataGridViewNew dataGridView1;
        public Panel panel_alarm;
        private Panel panel_direction;
        private Panel panel_chart;
        private Panel panel5;
        private Label label19;
        private Panel panel6;
        private Label label21;
        private Panel panel7;
        private Label label22;
        private Label label3;
        private Panel panel19;
        private Label label1;
        private Panel panel18;
        private Label label24;
        private Panel panel20;
        private Label label_chartResult;
        public CoordinateUc coordinateUc1;
        public HalfCoordinateUc halfCoordinateUc1;
        public Label label_angleP;
        public Label label_angleD;
        private Label label_positionResult;
        private Label label_datagridResult;
        private Label label2;
        public Label label_gasValue;
        public HalfDashboardUc halfDashboardUc1;
        public ChartNew chart1;
        private RoundButton cancel_alarm_one;
        private RoundButton cancel_alarm_all;
        private Panel panel_therod;
        private Label label18;
        private Panel panel17;
        private TextBox txt_therod;
        private Panel panel_videoControl;
        private Label label_takeResult;
        private RoundButton btn_zoomOut;
        private RoundButton btn_zoomIn;
        private RoundButton btn_takePhoto;
        private Panel panel_ptz;
        private Panel panel_manControl;
        private Label label5;
        private RoundButton btn_cruiseStop;
        private RoundButton btn_cruiseStart;
        private Label label11;
        private RoundButton btn_toPreset;
        private Label label7;
        private RoundButton btn_exeAngle;
        private Panel panel13;
        private PlaceHolderTextBox txt_pitchAngle;
        private Panel panel12;
        private PlaceHolderTextBox txt_directionAngle;
        private Panel panel1;
        private Panel panel_right;
        private Panel panel_down;
        private Panel panel_right2;
        private Panel panel_left;
        private Panel panel_up;
        private ComboBox cbBox_presetList;
        private ComboBox cbBox_lineList;
        private PictureBox pictureBox1;
        private Panel panel4;
        private Panel bak_therod;
        private RadioButton radio_therod;
        private Panel bak_vedio;
        private RadioButton radio_vedio;
        private Panel bak_ptz;
        private RadioButton radio_ptz;
        private Label labelDevName;
        private Panel panel24;
        private Panel panel27;
        private RoundButton btn_presetDel;
        private RoundButton btn_presetAdd;
        private Label label14;
        private Panel panel15;
        public TextBox txt_presetStop;
        private Label label12;
        private Panel panel14;
        public TextBox txt_speed;
        private Panel panel_video;
        private RoundButton btn_exefw;
        private BzToggleButton tog_clean;
        private RoundButton btn_presetInsert;
        private Panel panel9;
        private Label label_presetListDown;
        public TextBox txt_preset;
        private Label label6;
        private Panel panel8;
        public TextBox txt_presetThreshold;
        private RoundButton btn_lineDel;
        private RoundButton btn_lineEdit;
        private Label label9;
        private TrackBar track_speed;
        private Panel panel22;
        private Label label13;
        public TextBox txt_line;
        private Label label15;
        private Panel panel10;
        private Label label10;
        private Panel panel3;
        private Label label8;
        private Panel panel2;
        private Label label20;
        private Label label16;
        public DataGridViewNew list_allPoint;
        private Panel panel11;
        private Label label23;
        public TextBox txt_allLine;
        private Label label25;
        private ComboBox cb_allLine;
        private TextBox txt_allAngle;
        private TextBox txt_allStop;
        private TextBox txt_allSpeed;
        private RoundButton btn_restart;
        private RoundButton btn_clearAll;
        private BzToggleButton tog_switch;
        private Label label4;

        #region GDI绘图
        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetDC")]
        ///<summary>
        /// GetDC
        ///</summary>
        ///<param name="hWnd">IntPtr</param>
        public static extern IntPtr GetDC(IntPtr hWnd);

        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [System.Runtime.InteropServices.DllImport("user32.dll",EntryPoint = "InvalidateRect", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool InvalidateRect(IntPtr hWnd,IntPtr lpRect,bool bErase);


        [System.Runtime.InteropServices.DllImport("User32.dll", EntryPoint = "GetDCEx", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hRegion, uint flags);

        #endregion


        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="args"></param>
        public CtrlRealTime(string _trspUrl,int activeIndex)
        {
            try
            {
                InitializeComponent();

                ctrlRealTime = this;
                this.rtspUrl = _trspUrl;
                index = activeIndex;

                switch (CtrlHome.pictureBoxIndex)
                {
                    case 1:
                        m_lRealHandle = CtrlHome.m_lRealHandle1;
                        m_lUserID = CtrlHome.m_lUserID1;
                        break;
                    case 2:
                        m_lRealHandle = CtrlHome.m_lRealHandle2;
                        m_lUserID = CtrlHome.m_lUserID2;
                        break;
                    case 3:
                        m_lRealHandle = CtrlHome.m_lRealHandle3;
                        m_lUserID = CtrlHome.m_lUserID3;
                        break;
                    case 4:
                        m_lRealHandle = CtrlHome.m_lRealHandle4;
                        m_lUserID = CtrlHome.m_lUserID4;
                        break;
                }

                halfDashboardUc1.MaxValue = 99999;
                halfDashboardUc1.MinValue = 0;

                chart1.Series["Series1"].XValueMember = "logTime";
                chart1.Series["Series1"].YValueMembers = "concentration";
                chart1.Series["Series1"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
                chart1.Series["Series1"].MarkerSize = 3;

                speed = 4;
                this.track_speed.Value = 4;

                ip = CtrlHome.moniterArr[activeIndex]["deviceIp"].ToString();
                port = CtrlHome.moniterArr[activeIndex]["devicePort"].ToString();
                monitorId = CtrlHome.moniterArr[activeIndex]["monitorPointId"].ToString();
                monitorName = CtrlHome.moniterArr[activeIndex]["monitorPointName"].ToString();
                labelDevName.Text = CtrlHome.moniterArr[activeIndex]["monitorPointName"].ToString();
                devType = CtrlHome.moniterArr[activeIndex]["type"].ToString();
                txt_therod.Text = "";

                txt_allAngle.Text = "";
                txt_allSpeed.Text = "";
                txt_allStop.Text = "";

                int width = FormMain.formMain.panel_insert.Width;
                int height = FormMain.formMain.panel_insert.Height;
                this.Width = width;
                this.Height = height;

                panel_chart.Size = new Size(panel_chart.Width, (int)(0.30 * height));
                panel_direction.Size = new Size(panel_chart.Width, (int)(0.335 * height));
                panel_alarm.Size = new Size(panel_chart.Width, (int)(0.335 * height));
                panel_direction.Location = new Point((int)(19), (int)(height * 0.303 + 7));
                panel_alarm.Location = new Point((int)(19), (int)(height * 0.64 + 7));
                panel_video.Location = new Point(560, 7);
                panel_ptz.Width = panel_video.Width - panel4.Width - 20;

                panel_manControl.Width = (int)(panel_ptz.Width * 0.92);
                panel_manControl.Location = new Point((int)(0.03 * panel_ptz.Width), 0);
                this.radio_ptz.Checked  = true;
                this.therod_checked = false;

                checkVersion();

                this.initDataGridView();
                this.initListAllPointView();

            }
            catch (Exception ex)
            {
            }

            Thread thread1 = new Thread(new ThreadStart(() => {
                try
                {
                    System.Threading.Thread.Sleep(200);
                    this.Invoke(new EventHandler((c, d) => {
                        preview();
                        getLineList();
                        getDataGridViewData();
                    }));
                }
                catch (Exception e)
                {

                }
                finally
                {
                    Point tranP = new Point(Screen.PrimaryScreen.Bounds.Width - pictureBox1.Width / 2 - 80, Screen.PrimaryScreen.Bounds.Height / 2 - 135);
                    _tranForm.Location = tranP;
                    _tranForm.Size = this.Size;
                    _tranForm.Owner = this.ParentForm;//设置主窗体
                    _tranForm.Dock = DockStyle.Fill;
                    _tranForm.Show();
                    _tranForm.BringToFront();
                }
            }));
            thread1.Start();//启动线程
        }

        /// <summary>
        /// 检测是否显示预置点的版本还是非预置点
        /// </summary>
        public void checkVersion()
        {
            if (this.devType == "0")
            {//基础版
                label12.Visible = false;
                label14.Visible = false;
                label6.Visible = false;
                panel14.Visible = false;
                panel15.Visible = false;
                panel8.Visible = false;
                txt_speed.Visible = false;
                txt_presetStop.Visible = false;
                txt_presetThreshold.Visible = false;
                label8.Visible = false;
                label10.Visible = false;
                label15.Visible = false;
                panel2.Visible = false;
                panel3.Visible = false;
                panel10.Visible = false;
                label16.Visible = false;
                txt_allSpeed.Visible = false;
                txt_allStop.Visible = false;
                label12.Visible = false;
                txt_allAngle.Visible = false;
            }
            else
            {//无人机有预置点部分展示
                this.label12.Visible = true;
                this.label14.Visible = true;
                this.label6.Visible = true;
                this.panel14.Visible = true;
                this.panel15.Visible = true;
                this.panel8.Visible = true;
                this.txt_speed.Visible = true;
                this.txt_presetStop.Visible = true;
                this.txt_presetThreshold.Visible = true;
                this.label8.Visible = true;
                this.label10.Visible = true;
                this.label15.Visible = true;
                this.panel2.Visible = true;
                this.panel3.Visible = true;
                this.panel10.Visible = true;
                this.label16.Visible = true;
                this.txt_allSpeed.Visible = true;
                this.txt_allStop.Visible = true;
                this.label12.Visible = true;
                this.txt_allAngle.Visible = true;
            }

        }


        public void initDev(int activeIndex)
        {
            try
            {
                index = activeIndex;

                //切换实时调度
                switch (CtrlHome.pictureBoxIndex)
                {
                    case 1:
                        m_lRealHandle = CtrlHome.m_lRealHandle1;
                        m_lUserID = CtrlHome.m_lUserID1;
                        break;
                    case 2:
                        m_lRealHandle = CtrlHome.m_lRealHandle2;
                        m_lUserID = CtrlHome.m_lUserID2;
                        break;
                    case 3:
                        m_lRealHandle = CtrlHome.m_lRealHandle3;
                        m_lUserID = CtrlHome.m_lUserID3;
                        break;
                    case 4:
                        m_lRealHandle = CtrlHome.m_lRealHandle4;
                        m_lUserID = CtrlHome.m_lUserID4;
                        break;
                }

                this.speed = 4;
                this.track_speed.Value = 4;

                ip = CtrlHome.moniterArr[activeIndex]["deviceIp"].ToString();
                port = CtrlHome.moniterArr[activeIndex]["devicePort"].ToString();
                monitorId = CtrlHome.moniterArr[activeIndex]["monitorPointId"].ToString();
                monitorName = CtrlHome.moniterArr[activeIndex]["monitorPointName"].ToString();
                labelDevName.Text = CtrlHome.moniterArr[activeIndex]["monitorPointName"].ToString();
                devType = CtrlHome.moniterArr[activeIndex]["type"].ToString();
                txt_therod.Text = CtrlHome.moniterArr[activeIndex]["high"].ToString().Substring(0, 4);
            }
            catch (Exception e)
            {
            }
            finally
            {
                //控制按钮 全部弄成可用
                btn_exeAngle.Enabled = true;
                btn_cruiseStart.Enabled = true;
                btn_toPreset.Enabled = true;
                panel_up.Enabled = true;
                panel_left.Enabled = true;
                panel_right.Enabled = true;
                panel_down.Enabled = true;
                panel_manControl.Enabled = true;

                radio_ptz.Checked = true;
                this.panel1.BackgroundImage = Properties.Resources.bakground;
                txt_line.Text = "";
                txt_preset.Text = "";
                txt_directionAngle.Text = "";
                txt_pitchAngle.Text = "";

                txt_directionAngle.SetPlaceholder();
                txt_pitchAngle.SetPlaceholder();

                txt_speed.Text = "30";//设置默认速度，然后点下一个返回的时候不更改，
                txt_presetStop.Text = "3";
                txt_presetThreshold.Text = "5000";
                txt_allSpeed.Text = "";
                txt_allStop.Text = "";
                txt_allAngle.Text = "";

                tog_clean.Checked = false;

                tog_switch.Checked = false;

                list_allPoint.DataSource = null;

                //清空下拉框数据
                selectLineValue = "";
                selectPresetValue = "";
                LineArr = null;
                PresetArr = null;

                checkVersion();

                Thread thread1 = new Thread(new ThreadStart(() => {
                    try
                    {
                        this.Invoke(new EventHandler((c, d) => {
                            preview();
                            getLineList();
                            getDataGridViewData();
                        }));
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {

                        Point tranP = new Point(Screen.PrimaryScreen.Bounds.Width - pictureBox1.Width / 2 - 80, Screen.PrimaryScreen.Bounds.Height / 2 - 135);
                        _tranForm.Location = tranP;
                        _tranForm.Size = this.Size;
                        _tranForm.Owner = this.ParentForm;//设置主窗体
                        _tranForm.Dock = DockStyle.Fill;
                        _tranForm.Show();
                        _tranForm.BringToFront();
                    }
                }));
                thread1.Start();//启动线程
            }
        }

        /// <summary>
        /// 初始化图表
        /// </summary>
        public void initChart()
        {
            this.chart1.Series["Series1"].Points.Clear();
            System.Windows.Forms.DataVisualization.Charting.Series series = this.chart1.Series["Series1"];
            this.chart1.DataSource = null;
            this.chart1.Series["Series1"].XValueMember = "logTime";
            this.chart1.Series["Series1"].YValueMembers = "concentration";
            this.chart1.Series["Series1"].MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            this.chart1.Series["Series1"].MarkerSize = 3;
            if (FormMain.gasDictionary.Keys.Contains(ip))
            {//需要判断该ip是否正在执行通传检查
                FormMain.formMain.changeRealTimeChart(FormMain.gasDictionary[ip]);
            }

            this.chart1.Invalidate();

        }

        private void DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (!dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(DBNull.Value))
            {
                e.Cancel = false;
            }
        }

        private void List_alllPoint_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (!list_allPoint.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.Equals(DBNull.Value))
            {
                e.Cancel = false;
            }
        }


        /// <summary>
        /// 计算坐标点转换的角度，进行转动
        /// 改为根据比例进行转动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AimAt(object sender, MouseEventArgs e)
        {
            double width = this.pictureBox1.Width;
            double height = this.pictureBox1.Height;

            double horizontalOffsetAngle=(e.X - width / 2)/(width / 2)*29.9;
            double verticalOffsetAngle=(e.Y - height / 2)/(height / 2)*(29.9*height/width);
            if (devType!="1")
            {
                verticalOffsetAngle *= -1;
            }

            double horizontalAngle = Convert.ToDouble(label_angleD.Text) + horizontalOffsetAngle;
            double verticalAngle = Convert.ToDouble(label_angleP.Text) + verticalOffsetAngle;
            if (horizontalAngle < 0 || horizontalAngle > 360)
                return;
            if (verticalAngle < -90.0 || verticalAngle > 90.0)
                return;

            String requestUrl = "http://" + ConfigHelper.GetAppConfig("server").Trim()
                        + "/HCNet/toPosition?userId=" + m_lUserID
                        + "&realHandle=" + m_lRealHandle
                        + "&deviceIp=" + ip
                        + "&horizontalAngle=" + horizontalAngle.ToString()
                        + "&verticalAngle=" + verticalAngle.ToString();
            String result = Http.http(requestUrl, "GET", null);


            if (result == "" || JsonConvert.DeserializeObject<JObject>(result)["success"].ToString() == "False")
            {

            }
        }

        /// <summary>
        /// 打开串口，获取甲烷浓度
        /// </summary>
        private unsafe void getValue()
        {
            int commHandle = -1;
            try
            {
                if (ConfigHelper.GetAppConfig("controlType") == "1")
                {//串行数据
                    uint dwRecvThSize = 0;
                    CHCNetSDK.NET_DVR_SERIALSTART_V40 serialstart = new CHCNetSDK.NET_DVR_SERIALSTART_V40();
                    serialstart.dwSerialType = 2;
                    serialstart.bySerialNum = 1;
                    serialstart.byRes = new byte[0];

                    CHCNetSDK.SERIALDATACALLBACK serialDataCallback = new CHCNetSDK.SERIALDATACALLBACK(cbSerialDataCallBack);
                    commHandle = CHCNetSDK.NET_DVR_SerialStart(this.m_lUserID, 2, serialDataCallback, dwRecvThSize);

                    if (commHandle == -1)
                    {
                        uint errocode = CHCNetSDK.NET_DVR_GetLastError();
                        return;
                    }
                    string msg = "FF 01 00 90 01 00";
                    byte[] sendbuffer = strToHexByte(msg);
                    fixed (byte* str = &sendbuffer[0])
                    {
                        bool bret = CHCNetSDK.NET_DVR_SerialSend(commHandle, 1, str, (uint)sendbuffer.Length);
                        if (!bret)
                        {
                            uint iErrocde = CHCNetSDK.NET_DVR_GetLastError();
                            MessageBox.Show("甲烷浓度错误： "+iErrocde);
                            return;
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// 打开串口，获取水平角度和垂直角度
        /// </summary>
        private unsafe void getAngle()
        {
            if (ConfigHelper.GetAppConfig("controlType").ToString().Trim() == "1")
            {//串行数据
                int commHandle = -1;
                try
                {
                    CHCNetSDK.SERIALDATACALLBACK serialDataCallback = new CHCNetSDK.SERIALDATACALLBACK(cbSerialDataCallBack);
                    uint dwRecvThSize = 0;
                    CHCNetSDK.NET_DVR_SERIALSTART_V40 serialstart = new CHCNetSDK.NET_DVR_SERIALSTART_V40();
                    serialstart.dwSerialType = 2;
                    serialstart.bySerialNum = 1;
                    serialstart.byRes = new byte[0];

                    commHandle = CHCNetSDK.NET_DVR_SerialStart(this.m_lUserID, 2, serialDataCallback, dwRecvThSize);
                    if (commHandle == -1)
                    {
                        uint errocode = CHCNetSDK.NET_DVR_GetLastError();
                        return;
                    }
                    else
                    {
                        byte[] getA = { 0xFF, 0x01, 0x00, 0x51, 0x00, 0x00, 0x52 };
                        fixed (byte* str = &getA[0])
                        {
                            bool bret = CHCNetSDK.NET_DVR_SerialSend(commHandle, 1, str, (uint)getA.Length);
                            if (!bret)
                            {
                                uint iErrocde = CHCNetSDK.NET_DVR_GetLastError();
                                MessageBox.Show("查询水平角度失败：" + iErrocde);
                                return;
                            }
                        }
                        byte[] getP = { 0xFF, 0x01, 0x00, 0x53, 0x00, 0x00, 0x54 };
                        fixed (byte* str = &getP[0])
                        {
                            bool bret = CHCNetSDK.NET_DVR_SerialSend(commHandle, 1, str, (uint)getP.Length);
                            if (!bret)
                            {
                                uint iErrocde = CHCNetSDK.NET_DVR_GetLastError();
                                MessageBox.Show("查询垂直角度失败：" + iErrocde);
                                return;
                            }
                        }

                        string msg = "FF 01 00 90 01 00";
                        byte[] sendbuffer = strToHexByte(msg);
                        fixed (byte* str = &sendbuffer[0])
                        {
                            bool bret = CHCNetSDK.NET_DVR_SerialSend(commHandle, 1, str, (uint)sendbuffer.Length);
                            if (!bret)
                            {
                                uint iErrocde = CHCNetSDK.NET_DVR_GetLastError();
                                MessageBox.Show("甲烷浓度错误： " + iErrocde);
                                int res = CHCNetSDK.NET_DVR_SerialStop(commHandle);
                                return;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// 获取所有巡航点
        /// </summary>
        public void getLineList()
        {
            txt_line.Text = "";
            this.selectLineValue = "";
            String getLinesUrl = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/getLines?deviceIp=" + ip;
            String data = Http.http(getLinesUrl, "GET", null);
            if (data == "" || JsonConvert.DeserializeObject<JObject>(data)["success"].ToString() == "False")
            {
                LogHelper.WriteLog("获取巡航列表失败");
            }
            else
            {
                this.cbBox_lineList.Items.Clear();
                this.cb_allLine.Items.Clear();
                JObject json = (JObject)JsonConvert.DeserializeObject(data);
                this.LineArr = JArray.Parse(json["data"].ToString());
                if (json["data"].ToString() != "[]")
                {
                    for (int i = 0; i < this.LineArr.Count; i++)
                    {
                        this.cbBox_lineList.Items.Add(this.LineArr[i]["selectName"].ToString());
                        this.cb_allLine.Items.Add(this.LineArr[i]["selectName"].ToString());
                    }

                    //默认选择第一个
                    if (this.LineArr.Count != 0)
                    {
                        this.cbBox_lineList.SelectedIndex = 0;
                        this.cb_allLine.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbBox_lineList.SelectedItem = null;
                        this.cb_allLine.SelectedItem = null;
                    }
                }
            }

            getPresetList();

        }

        /// <summary>
        /// 获取巡航点的点位
        /// </summary>
        public void getPresetList()
        {
            txt_preset.Text = "";
            this.selectPresetValue = "";
            if (txt_line.Text == "")
            {
                this.cbBox_presetList.Items.Clear();
            }
            else
            {
                if (cbBox_lineList.SelectedItem == null)
                {
                    return;
                }
                else
                {
                    this.selectLineValue = findSelectValue(LineArr, cbBox_lineList.SelectedItem.ToString());
                    String getPointsUrl = "http://" + ConfigHelper.GetAppConfig("server").Trim()
                        + "/HCNet/getPoints?userId=" + m_lUserID
                        + "&realHandle=" + m_lRealHandle
                        + "&deviceIp=" + ip
                        + "&cruiseRoute=" + selectLineValue;
                    String data = Http.http(getPointsUrl, "GET", null);
                    if (data == "" || JsonConvert.DeserializeObject<JObject>(data)["success"].ToString() == "False")
                    {
                        
                    }
                    else
                    {
                        this.cbBox_presetList.Items.Clear();
                        JObject json = (JObject)JsonConvert.DeserializeObject(data);
                        this.PresetArr = JArray.Parse(json["data"].ToString());
                        if (json["data"].ToString() != "[]")
                        {
                            for (int i = 0; i < this.PresetArr.Count; i++)
                            {
                                this.cbBox_presetList.Items.Add(this.PresetArr[i]["selectName"].ToString());
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 串口回调函数，解析返回值
        /// </summary>
        /// <param name="lSerialHandle"></param>
        /// <param name="pRecvDataBuffer"></param>
        /// <param name="dwBufSize"></param>
        /// <param name="dwUser"></param>
        private void cbSerialDataCallBack(Int32 lSerialHandle, IntPtr pRecvDataBuffer, uint dwBufSize, uint dwUser)
        {
            byte[] buff = new byte[7];
            Marshal.Copy(pRecvDataBuffer, buff, 0, 7);

            float fvalue = (Convert.ToInt32(Convert.ToString(buff[4])) * 256 + Convert.ToInt32(Convert.ToString(buff[5]))) / 100.0f;

            if (Convert.ToString(buff[0]) == "255" && Convert.ToString(buff[1]) == "1" && Convert.ToString(buff[2]) == "0" && Convert.ToString(buff[3]) == "89")
            {//水平角度
                this.coordinateUc1.Value = fvalue;
                label_angleD.Text = Convert.ToString(fvalue);
                this.coordinateUc1.Refresh();
            }
            else
            if (Convert.ToString(buff[0]) == "255" && Convert.ToString(buff[1]) == "1" && Convert.ToString(buff[2]) == "0" && Convert.ToString(buff[3]) == "91")
            {//垂直角度
                fvalue = Convert.ToInt32(Convert.ToString(buff[4])) * 256 + Convert.ToInt32(Convert.ToString(buff[5]));
                if (fvalue > 18000)
                {
                    halfCoordinateUc1.value = (36000 - fvalue) / 100;
                    label_angleP.Text = Convert.ToString((36000 - fvalue) / 100);
                }
                else
                {
                    halfCoordinateUc1.value = (-fvalue) / 100;
                    label_angleP.Text = Convert.ToString((-fvalue) / 100);
                }

                halfCoordinateUc1.Refresh();
            }
            else
            if (Convert.ToString(buff[0]) == "83" && Convert.ToString(buff[1]) == "84")
            {//甲烷
                byte[] recvBuff = new byte[35];
                Marshal.Copy(pRecvDataBuffer, recvBuff, 0, 35);
                String recvStr = Encoding.ASCII.GetString(recvBuff);

                int res = CHCNetSDK.NET_DVR_SerialStop(lSerialHandle);
            }

            //表示一帧结束，主动断开压栈
            if (dwBufSize == 3)
            {
                int res = CHCNetSDK.NET_DVR_SerialStop(lSerialHandle);
            }
        }

    }
}
