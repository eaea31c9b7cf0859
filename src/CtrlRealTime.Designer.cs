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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.panel_chart = new System.Windows.Forms.Panel();
            this.label_gasValue = new System.Windows.Forms.Label();
            this.halfDashboardUc1 = new laserPTZ.Controls.HalfDashboardUc();
            this.chart1 = new laserPTZ.Controls.ChartNew();
            this.panel_direction = new System.Windows.Forms.Panel();
            this.coordinateUc1 = new laserPTZ.Controls.CoordinateUc();
            this.label_angleD = new System.Windows.Forms.Label();
            this.halfCoordinateUc1 = new laserPTZ.Controls.HalfCoordinateUc();
            this.label_angleP = new System.Windows.Forms.Label();
            this.panel_alarm = new System.Windows.Forms.Panel();
            this.dataGridView1 = new laserPTZ.Controls.DataGridViewNew();
            this.label_datagridResult = new System.Windows.Forms.Label();
            this.panel_video = new System.Windows.Forms.Panel();
            this.labelDevName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.bak_ptz = new System.Windows.Forms.Panel();
            this.radio_ptz = new System.Windows.Forms.RadioButton();
            this.bak_vedio = new System.Windows.Forms.Panel();
            this.radio_vedio = new System.Windows.Forms.RadioButton();
            this.bak_therod = new System.Windows.Forms.Panel();
            this.radio_therod = new System.Windows.Forms.RadioButton();
            this.panel_ptz = new System.Windows.Forms.Panel();
            this.panel_manControl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_up = new System.Windows.Forms.Panel();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel_down = new System.Windows.Forms.Panel();
            this.track_speed = new System.Windows.Forms.TrackBar();
            this.cbBox_lineList = new System.Windows.Forms.ComboBox();
            this.panel22 = new System.Windows.Forms.Panel();
            this.txt_line = new System.Windows.Forms.TextBox();
            this.btn_lineEdit = new laserPTZ.Controls.RoundButton();
            this.btn_cruiseStart = new laserPTZ.Controls.RoundButton();
            this.cbBox_presetList = new System.Windows.Forms.ComboBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txt_preset = new System.Windows.Forms.TextBox();
            this.btn_presetInsert = new laserPTZ.Controls.RoundButton();
            this.btn_toPreset = new laserPTZ.Controls.RoundButton();
            this.label12 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.txt_speed = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.txt_presetStop = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txt_presetThreshold = new System.Windows.Forms.TextBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.txt_pitchAngle = new laserPTZ.Controls.PlaceHolderTextBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.txt_directionAngle = new laserPTZ.Controls.PlaceHolderTextBox();
            this.btn_exeAngle = new laserPTZ.Controls.RoundButton();
            this.tog_clean = new laserPTZ.Controls.BzToggleButton();
            this.panel_videoControl = new System.Windows.Forms.Panel();
            this.btn_takePhoto = new laserPTZ.Controls.RoundButton();
            this.tog_switch = new laserPTZ.Controls.BzToggleButton();
            this.panel_therod = new System.Windows.Forms.Panel();
            this.txt_therod = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txt_allSpeed = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txt_allStop = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.txt_allAngle = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cb_allLine = new System.Windows.Forms.ComboBox();
            this.list_allPoint = new laserPTZ.Controls.DataGridViewNew();
            this.panel_chart.SuspendLayout();
            this.panel_direction.SuspendLayout();
            this.panel_alarm.SuspendLayout();
            this.panel_video.SuspendLayout();
            this.panel4.SuspendLayout();
            this.bak_ptz.SuspendLayout();
            this.bak_vedio.SuspendLayout();
            this.bak_therod.SuspendLayout();
            this.panel_ptz.SuspendLayout();
            this.panel_manControl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel_videoControl.SuspendLayout();
            this.panel_therod.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_chart
            // 
            this.panel_chart.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.panel_chart.Controls.Add(this.chart1);
            this.panel_chart.Controls.Add(this.halfDashboardUc1);
            this.panel_chart.Controls.Add(this.label_gasValue);
            this.panel_chart.Location = new System.Drawing.Point(19, 7);
            this.panel_chart.Name = "panel_chart";
            this.panel_chart.Size = new System.Drawing.Size(530, 205);
            // 
            // label_gasValue
            // 
            this.label_gasValue.AutoSize = true;
            this.label_gasValue.BackColor = System.Drawing.Color.Transparent;
            this.label_gasValue.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_gasValue.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_gasValue.Location = new System.Drawing.Point(20, 150);
            this.label_gasValue.Name = "label_gasValue";
            this.label_gasValue.Text = "0";
            // 
            // halfDashboardUc1
            // 
            this.halfDashboardUc1.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.halfDashboardUc1.Location = new System.Drawing.Point(10, 30);
            this.halfDashboardUc1.Name = "halfDashboardUc1";
            this.halfDashboardUc1.Size = new System.Drawing.Size(200, 115);
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.chart1.Location = new System.Drawing.Point(220, 10);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(300, 185);
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            // 
            // panel_direction
            // 
            this.panel_direction.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.panel_direction.Controls.Add(this.label_angleP);
            this.panel_direction.Controls.Add(this.halfCoordinateUc1);
            this.panel_direction.Controls.Add(this.label_angleD);
            this.panel_direction.Controls.Add(this.coordinateUc1);
            this.panel_direction.Location = new System.Drawing.Point(19, 220);
            this.panel_direction.Name = "panel_direction";
            this.panel_direction.Size = new System.Drawing.Size(530, 230);
            // 
            // coordinateUc1
            // 
            this.coordinateUc1.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.coordinateUc1.Location = new System.Drawing.Point(40, 20);
            this.coordinateUc1.Name = "coordinateUc1";
            this.coordinateUc1.Size = new System.Drawing.Size(160, 160);
            // 
            // label_angleD
            // 
            this.label_angleD.BackColor = System.Drawing.Color.Transparent;
            this.label_angleD.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_angleD.Location = new System.Drawing.Point(110, 190);
            this.label_angleD.Name = "label_angleD";
            this.label_angleD.Size = new System.Drawing.Size(80, 20);
            this.label_angleD.Text = "0";
            // 
            // halfCoordinateUc1
            // 
            this.halfCoordinateUc1.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.halfCoordinateUc1.Location = new System.Drawing.Point(320, 20);
            this.halfCoordinateUc1.Name = "halfCoordinateUc1";
            this.halfCoordinateUc1.Size = new System.Drawing.Size(110, 160);
            // 
            // label_angleP
            // 
            this.label_angleP.BackColor = System.Drawing.Color.Transparent;
            this.label_angleP.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_angleP.Location = new System.Drawing.Point(330, 190);
            this.label_angleP.Name = "label_angleP";
            this.label_angleP.Size = new System.Drawing.Size(80, 20);
            this.label_angleP.Text = "0";
            // 
            // panel_alarm
            // 
            this.panel_alarm.BackColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.panel_alarm.Controls.Add(this.label_datagridResult);
            this.panel_alarm.Controls.Add(this.dataGridView1);
            this.panel_alarm.Location = new System.Drawing.Point(19, 458);
            this.panel_alarm.Name = "panel_alarm";
            this.panel_alarm.Size = new System.Drawing.Size(530, 230);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 24;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(530, 230);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView1_DataError);
            // 
            // label_datagridResult
            // 
            this.label_datagridResult.BackColor = System.Drawing.Color.Transparent;
            this.label_datagridResult.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label_datagridResult.Location = new System.Drawing.Point(200, 100);
            this.label_datagridResult.Name = "label_datagridResult";
            this.label_datagridResult.Size = new System.Drawing.Size(300, 24);
            this.label_datagridResult.Text = "";
            this.label_datagridResult.Visible = false;
            // 
            // panel_video
            // 
            this.panel_video.Controls.Add(this.panel_therod);
            this.panel_video.Controls.Add(this.panel_videoControl);
            this.panel_video.Controls.Add(this.panel_ptz);
            this.panel_video.Controls.Add(this.panel4);
            this.panel_video.Controls.Add(this.pictureBox1);
            this.panel_video.Controls.Add(this.labelDevName);
            this.panel_video.Location = new System.Drawing.Point(560, 7);
            this.panel_video.Name = "panel_video";
            this.panel_video.Size = new System.Drawing.Size(787, 700);
            // 
            // labelDevName
            // 
            this.labelDevName.BackColor = System.Drawing.Color.Transparent;
            this.labelDevName.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.labelDevName.Location = new System.Drawing.Point(10, 5);
            this.labelDevName.Name = "labelDevName";
            this.labelDevName.Size = new System.Drawing.Size(300, 25);
            this.labelDevName.Text = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(10, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(767, 430);
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.AimAt);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.bak_therod);
            this.panel4.Controls.Add(this.bak_vedio);
            this.panel4.Controls.Add(this.bak_ptz);
            this.panel4.Location = new System.Drawing.Point(10, 475);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(110, 150);
            // 
            // bak_ptz
            // 
            this.bak_ptz.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bak_ptz.Controls.Add(this.radio_ptz);
            this.bak_ptz.Location = new System.Drawing.Point(0, 0);
            this.bak_ptz.Name = "bak_ptz";
            this.bak_ptz.Size = new System.Drawing.Size(110, 40);
            // 
            // radio_ptz
            // 
            this.radio_ptz.BackColor = System.Drawing.Color.Transparent;
            this.radio_ptz.Location = new System.Drawing.Point(10, 8);
            this.radio_ptz.Name = "radio_ptz";
            this.radio_ptz.Size = new System.Drawing.Size(95, 26);
            this.radio_ptz.Text = "云台控制";
            this.radio_ptz.CheckedChanged += new System.EventHandler(this.radio_ptz_CheckedChanged);
            // 
            // bak_vedio
            // 
            this.bak_vedio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bak_vedio.Controls.Add(this.radio_vedio);
            this.bak_vedio.Location = new System.Drawing.Point(0, 50);
            this.bak_vedio.Name = "bak_vedio";
            this.bak_vedio.Size = new System.Drawing.Size(110, 40);
            // 
            // radio_vedio
            // 
            this.radio_vedio.BackColor = System.Drawing.Color.Transparent;
            this.radio_vedio.Location = new System.Drawing.Point(10, 8);
            this.radio_vedio.Name = "radio_vedio";
            this.radio_vedio.Size = new System.Drawing.Size(95, 26);
            this.radio_vedio.Text = "视频控制";
            this.radio_vedio.CheckedChanged += new System.EventHandler(this.radio_vedio_CheckedChanged);
            // 
            // bak_therod
            // 
            this.bak_therod.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bak_therod.Controls.Add(this.radio_therod);
            this.bak_therod.Location = new System.Drawing.Point(0, 100);
            this.bak_therod.Name = "bak_therod";
            this.bak_therod.Size = new System.Drawing.Size(110, 40);
            // 
            // radio_therod
            // 
            this.radio_therod.BackColor = System.Drawing.Color.Transparent;
            this.radio_therod.Location = new System.Drawing.Point(10, 8);
            this.radio_therod.Name = "radio_therod";
            this.radio_therod.Size = new System.Drawing.Size(95, 26);
            this.radio_therod.Text = "阈值设置";
            this.radio_therod.CheckedChanged += new System.EventHandler(this.radio_therod_CheckedChanged);
            // 
            // panel_ptz
            // 
            this.panel_ptz.Controls.Add(this.panel_manControl);
            this.panel_ptz.Location = new System.Drawing.Point(130, 475);
            this.panel_ptz.Name = "panel_ptz";
            this.panel_ptz.Size = new System.Drawing.Size(647, 215);
            // 
            // panel_manControl
            // 
            this.panel_manControl.Controls.Add(this.tog_clean);
            this.panel_manControl.Controls.Add(this.btn_exeAngle);
            this.panel_manControl.Controls.Add(this.panel12);
            this.panel_manControl.Controls.Add(this.panel13);
            this.panel_manControl.Controls.Add(this.panel8);
            this.panel_manControl.Controls.Add(this.label6);
            this.panel_manControl.Controls.Add(this.panel15);
            this.panel_manControl.Controls.Add(this.label14);
            this.panel_manControl.Controls.Add(this.panel14);
            this.panel_manControl.Controls.Add(this.label12);
            this.panel_manControl.Controls.Add(this.btn_toPreset);
            this.panel_manControl.Controls.Add(this.btn_presetInsert);
            this.panel_manControl.Controls.Add(this.panel9);
            this.panel_manControl.Controls.Add(this.cbBox_presetList);
            this.panel_manControl.Controls.Add(this.btn_cruiseStart);
            this.panel_manControl.Controls.Add(this.btn_lineEdit);
            this.panel_manControl.Controls.Add(this.panel22);
            this.panel_manControl.Controls.Add(this.cbBox_lineList);
            this.panel_manControl.Controls.Add(this.track_speed);
            this.panel_manControl.Controls.Add(this.panel1);
            this.panel_manControl.Location = new System.Drawing.Point(20, 0);
            this.panel_manControl.Name = "panel_manControl";
            this.panel_manControl.Size = new System.Drawing.Size(595, 215);
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::laserPTZ.Properties.Resources.bakground;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.panel_down);
            this.panel1.Controls.Add(this.panel_right);
            this.panel1.Controls.Add(this.panel_left);
            this.panel1.Controls.Add(this.panel_up);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 150);
            // 
            // panel_up
            // 
            this.panel_up.BackgroundImage = global::laserPTZ.Properties.Resources.up;
            this.panel_up.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_up.Location = new System.Drawing.Point(55, 5);
            this.panel_up.Name = "panel_up";
            this.panel_up.Size = new System.Drawing.Size(40, 40);
            this.panel_up.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_up_Click);
            // 
            // panel_left
            // 
            this.panel_left.BackgroundImage = global::laserPTZ.Properties.Resources.left;
            this.panel_left.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_left.Location = new System.Drawing.Point(5, 55);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(40, 40);
            this.panel_left.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_left_Click);
            // 
            // panel_right
            // 
            this.panel_right.BackgroundImage = global::laserPTZ.Properties.Resources.right;
            this.panel_right.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_right.Location = new System.Drawing.Point(105, 55);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(40, 40);
            this.panel_right.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_right_Click);
            // 
            // panel_down
            // 
            this.panel_down.BackgroundImage = global::laserPTZ.Properties.Resources.down;
            this.panel_down.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel_down.Location = new System.Drawing.Point(55, 105);
            this.panel_down.Name = "panel_down";
            this.panel_down.Size = new System.Drawing.Size(40, 40);
            this.panel_down.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel_down_Click);
            // 
            // track_speed
            // 
            this.track_speed.Location = new System.Drawing.Point(5, 160);
            this.track_speed.Maximum = 7;
            this.track_speed.Minimum = 1;
            this.track_speed.Name = "track_speed";
            this.track_speed.Size = new System.Drawing.Size(150, 45);
            this.track_speed.Value = 4;
            this.track_speed.ValueChanged += new System.EventHandler(this.track_speed_ValueChanged);
            // 
            // cbBox_lineList
            // 
            this.cbBox_lineList.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.cbBox_lineList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_lineList.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBox_lineList.ForeColor = System.Drawing.SystemColors.Info;
            this.cbBox_lineList.Location = new System.Drawing.Point(170, 5);
            this.cbBox_lineList.Name = "cbBox_lineList";
            this.cbBox_lineList.Size = new System.Drawing.Size(130, 28);
            this.cbBox_lineList.SelectedIndexChanged += new System.EventHandler(this.cbBox_lineList_SelectedIndexChanged);
            // 
            // panel22
            // 
            this.panel22.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel22.Controls.Add(this.txt_line);
            this.panel22.Location = new System.Drawing.Point(305, 3);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(130, 32);
            // 
            // txt_line
            // 
            this.txt_line.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_line.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_line.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_line.Location = new System.Drawing.Point(10, 4);
            this.txt_line.Name = "txt_line";
            this.txt_line.Size = new System.Drawing.Size(110, 24);
            // 
            // btn_lineEdit
            // 
            this.btn_lineEdit.FlatAppearance.BorderSize = 0;
            this.btn_lineEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_lineEdit.Location = new System.Drawing.Point(440, 3);
            this.btn_lineEdit.Name = "btn_lineEdit";
            this.btn_lineEdit.Radius = 26;
            this.btn_lineEdit.Size = new System.Drawing.Size(70, 32);
            this.btn_lineEdit.Text = "修改";
            this.btn_lineEdit.UseVisualStyleBackColor = true;
            this.btn_lineEdit.Click += new System.EventHandler(this.btn_lineEdit_Click);
            // 
            // btn_cruiseStart
            // 
            this.btn_cruiseStart.FlatAppearance.BorderSize = 0;
            this.btn_cruiseStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_cruiseStart.Location = new System.Drawing.Point(515, 3);
            this.btn_cruiseStart.Name = "btn_cruiseStart";
            this.btn_cruiseStart.Radius = 26;
            this.btn_cruiseStart.Size = new System.Drawing.Size(75, 32);
            this.btn_cruiseStart.Text = "巡航";
            this.btn_cruiseStart.UseVisualStyleBackColor = true;
            // 
            // cbBox_presetList
            // 
            this.cbBox_presetList.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.cbBox_presetList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBox_presetList.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbBox_presetList.ForeColor = System.Drawing.SystemColors.Info;
            this.cbBox_presetList.Location = new System.Drawing.Point(170, 45);
            this.cbBox_presetList.Name = "cbBox_presetList";
            this.cbBox_presetList.Size = new System.Drawing.Size(130, 28);
            this.cbBox_presetList.SelectedIndexChanged += new System.EventHandler(this.cbBox_presetList_SelectedIndexChanged);
            // 
            // panel9
            // 
            this.panel9.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel9.Controls.Add(this.txt_preset);
            this.panel9.Location = new System.Drawing.Point(305, 43);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(130, 32);
            // 
            // txt_preset
            // 
            this.txt_preset.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_preset.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_preset.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_preset.Location = new System.Drawing.Point(10, 4);
            this.txt_preset.Name = "txt_preset";
            this.txt_preset.Size = new System.Drawing.Size(110, 24);
            // 
            // btn_presetInsert
            // 
            this.btn_presetInsert.FlatAppearance.BorderSize = 0;
            this.btn_presetInsert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_presetInsert.Location = new System.Drawing.Point(440, 43);
            this.btn_presetInsert.Name = "btn_presetInsert";
            this.btn_presetInsert.Radius = 26;
            this.btn_presetInsert.Size = new System.Drawing.Size(70, 32);
            this.btn_presetInsert.Text = "插入";
            this.btn_presetInsert.UseVisualStyleBackColor = true;
            this.btn_presetInsert.Click += new System.EventHandler(this.btn_presetInsert_Click);
            // 
            // btn_toPreset
            // 
            this.btn_toPreset.FlatAppearance.BorderSize = 0;
            this.btn_toPreset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_toPreset.Location = new System.Drawing.Point(515, 43);
            this.btn_toPreset.Name = "btn_toPreset";
            this.btn_toPreset.Radius = 26;
            this.btn_toPreset.Size = new System.Drawing.Size(75, 32);
            this.btn_toPreset.Text = "转到";
            this.btn_toPreset.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label12.Location = new System.Drawing.Point(170, 92);
            this.label12.Name = "label12";
            this.label12.Text = "速度";
            // 
            // panel14
            // 
            this.panel14.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel14.Controls.Add(this.txt_speed);
            this.panel14.Location = new System.Drawing.Point(215, 85);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(90, 32);
            // 
            // txt_speed
            // 
            this.txt_speed.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_speed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_speed.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_speed.Location = new System.Drawing.Point(10, 4);
            this.txt_speed.Name = "txt_speed";
            this.txt_speed.Size = new System.Drawing.Size(70, 24);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label14.Location = new System.Drawing.Point(310, 92);
            this.label14.Name = "label14";
            this.label14.Text = "停留";
            // 
            // panel15
            // 
            this.panel15.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel15.Controls.Add(this.txt_presetStop);
            this.panel15.Location = new System.Drawing.Point(355, 85);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(90, 32);
            // 
            // txt_presetStop
            // 
            this.txt_presetStop.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_presetStop.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_presetStop.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_presetStop.Location = new System.Drawing.Point(10, 4);
            this.txt_presetStop.Name = "txt_presetStop";
            this.txt_presetStop.Size = new System.Drawing.Size(70, 24);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label6.Location = new System.Drawing.Point(450, 92);
            this.label6.Name = "label6";
            this.label6.Text = "阈值";
            // 
            // panel8
            // 
            this.panel8.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel8.Controls.Add(this.txt_presetThreshold);
            this.panel8.Location = new System.Drawing.Point(495, 85);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(90, 32);
            // 
            // txt_presetThreshold
            // 
            this.txt_presetThreshold.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_presetThreshold.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_presetThreshold.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_presetThreshold.Location = new System.Drawing.Point(10, 4);
            this.txt_presetThreshold.Name = "txt_presetThreshold";
            this.txt_presetThreshold.Size = new System.Drawing.Size(70, 24);
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel13.Controls.Add(this.txt_pitchAngle);
            this.panel13.Location = new System.Drawing.Point(305, 125);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(130, 32);
            // 
            // txt_pitchAngle
            // 
            this.txt_pitchAngle.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_pitchAngle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_pitchAngle.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_pitchAngle.Location = new System.Drawing.Point(10, 4);
            this.txt_pitchAngle.Name = "txt_pitchAngle";
            this.txt_pitchAngle.PlaceHolderText = "垂直角度";
            this.txt_pitchAngle.Size = new System.Drawing.Size(110, 24);
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel12.Controls.Add(this.txt_directionAngle);
            this.panel12.Location = new System.Drawing.Point(170, 125);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(130, 32);
            // 
            // txt_directionAngle
            // 
            this.txt_directionAngle.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_directionAngle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_directionAngle.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_directionAngle.Location = new System.Drawing.Point(10, 4);
            this.txt_directionAngle.Name = "txt_directionAngle";
            this.txt_directionAngle.PlaceHolderText = "水平角度";
            this.txt_directionAngle.Size = new System.Drawing.Size(110, 24);
            // 
            // btn_exeAngle
            // 
            this.btn_exeAngle.FlatAppearance.BorderSize = 0;
            this.btn_exeAngle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_exeAngle.Location = new System.Drawing.Point(440, 125);
            this.btn_exeAngle.Name = "btn_exeAngle";
            this.btn_exeAngle.Radius = 26;
            this.btn_exeAngle.Size = new System.Drawing.Size(70, 32);
            this.btn_exeAngle.Text = "执行";
            this.btn_exeAngle.UseVisualStyleBackColor = true;
            // 
            // tog_clean
            // 
            this.tog_clean.Location = new System.Drawing.Point(520, 130);
            this.tog_clean.Name = "tog_clean";
            // 
            // panel_videoControl
            // 
            this.panel_videoControl.Controls.Add(this.tog_switch);
            this.panel_videoControl.Controls.Add(this.btn_takePhoto);
            this.panel_videoControl.Location = new System.Drawing.Point(130, 475);
            this.panel_videoControl.Name = "panel_videoControl";
            this.panel_videoControl.Size = new System.Drawing.Size(647, 215);
            this.panel_videoControl.Visible = false;
            // 
            // btn_takePhoto
            // 
            this.btn_takePhoto.FlatAppearance.BorderSize = 0;
            this.btn_takePhoto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_takePhoto.Location = new System.Drawing.Point(20, 10);
            this.btn_takePhoto.Name = "btn_takePhoto";
            this.btn_takePhoto.Radius = 26;
            this.btn_takePhoto.Size = new System.Drawing.Size(90, 32);
            this.btn_takePhoto.Text = "拍照";
            this.btn_takePhoto.UseVisualStyleBackColor = true;
            this.btn_takePhoto.Click += new System.EventHandler(this.btn_takePhoto_Click);
            // 
            // tog_switch
            // 
            this.tog_switch.Location = new System.Drawing.Point(130, 14);
            this.tog_switch.Name = "tog_switch";
            // 
            // panel_therod
            // 
            this.panel_therod.Controls.Add(this.list_allPoint);
            this.panel_therod.Controls.Add(this.cb_allLine);
            this.panel_therod.Controls.Add(this.label16);
            this.panel_therod.Controls.Add(this.panel10);
            this.panel_therod.Controls.Add(this.label15);
            this.panel_therod.Controls.Add(this.panel3);
            this.panel_therod.Controls.Add(this.label10);
            this.panel_therod.Controls.Add(this.panel2);
            this.panel_therod.Controls.Add(this.label8);
            this.panel_therod.Controls.Add(this.txt_therod);
            this.panel_therod.Location = new System.Drawing.Point(130, 475);
            this.panel_therod.Name = "panel_therod";
            this.panel_therod.Size = new System.Drawing.Size(647, 215);
            this.panel_therod.Visible = false;
            // 
            // txt_therod
            // 
            this.txt_therod.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_therod.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_therod.Location = new System.Drawing.Point(20, 10);
            this.txt_therod.Name = "txt_therod";
            this.txt_therod.Size = new System.Drawing.Size(100, 28);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label8.Location = new System.Drawing.Point(130, 14);
            this.label8.Name = "label8";
            this.label8.Text = "速度";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.txt_allSpeed);
            this.panel2.Location = new System.Drawing.Point(175, 8);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(90, 32);
            // 
            // txt_allSpeed
            // 
            this.txt_allSpeed.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_allSpeed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_allSpeed.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_allSpeed.Location = new System.Drawing.Point(10, 4);
            this.txt_allSpeed.Name = "txt_allSpeed";
            this.txt_allSpeed.Size = new System.Drawing.Size(70, 24);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label10.Location = new System.Drawing.Point(270, 14);
            this.label10.Name = "label10";
            this.label10.Text = "停留";
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.txt_allStop);
            this.panel3.Location = new System.Drawing.Point(315, 8);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(90, 32);
            // 
            // txt_allStop
            // 
            this.txt_allStop.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_allStop.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_allStop.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_allStop.Location = new System.Drawing.Point(10, 4);
            this.txt_allStop.Name = "txt_allStop";
            this.txt_allStop.Size = new System.Drawing.Size(70, 24);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label15.Location = new System.Drawing.Point(410, 14);
            this.label15.Name = "label15";
            this.label15.Text = "角度";
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::laserPTZ.Properties.Resources.输入框;
            this.panel10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel10.Controls.Add(this.txt_allAngle);
            this.panel10.Location = new System.Drawing.Point(455, 8);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(90, 32);
            // 
            // txt_allAngle
            // 
            this.txt_allAngle.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.txt_allAngle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_allAngle.ForeColor = System.Drawing.SystemColors.Info;
            this.txt_allAngle.Location = new System.Drawing.Point(10, 4);
            this.txt_allAngle.Name = "txt_allAngle";
            this.txt_allAngle.Size = new System.Drawing.Size(70, 24);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.label16.Location = new System.Drawing.Point(590, 14);
            this.label16.Name = "label16";
            this.label16.Text = "°";
            // 
            // cb_allLine
            // 
            this.cb_allLine.BackColor = System.Drawing.Color.FromArgb(63, 63, 99);
            this.cb_allLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_allLine.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_allLine.ForeColor = System.Drawing.SystemColors.Info;
            this.cb_allLine.Location = new System.Drawing.Point(20, 50);
            this.cb_allLine.Name = "cb_allLine";
            this.cb_allLine.Size = new System.Drawing.Size(150, 28);
            this.cb_allLine.SelectedIndexChanged += new System.EventHandler(this.cb_allLine_SelectedIndexChanged);
            // 
            // list_allPoint
            // 
            this.list_allPoint.AllowUserToAddRows = false;
            this.list_allPoint.BackgroundColor = System.Drawing.Color.FromArgb(41, 42, 73);
            this.list_allPoint.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.list_allPoint.ColumnHeadersHeight = 24;
            this.list_allPoint.Location = new System.Drawing.Point(180, 50);
            this.list_allPoint.Name = "list_allPoint";
            this.list_allPoint.RowHeadersVisible = false;
            this.list_allPoint.Size = new System.Drawing.Size(400, 160);
            this.list_allPoint.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.List_alllPoint_DataError);
            // 
            // CtrlRealTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(31, 31, 55);
            this.Controls.Add(this.panel_video);
            this.Controls.Add(this.panel_alarm);
            this.Controls.Add(this.panel_direction);
            this.Controls.Add(this.panel_chart);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.Name = "CtrlRealTime";
            this.Size = new System.Drawing.Size(1366, 711);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel_therod.ResumeLayout(false);
            this.panel_therod.PerformLayout();
            this.panel_videoControl.ResumeLayout(false);
            this.panel_videoControl.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_manControl.ResumeLayout(false);
            this.panel_manControl.PerformLayout();
            this.panel_ptz.ResumeLayout(false);
            this.panel_ptz.PerformLayout();
            this.bak_therod.ResumeLayout(false);
            this.bak_therod.PerformLayout();
            this.bak_vedio.ResumeLayout(false);
            this.bak_vedio.PerformLayout();
            this.bak_ptz.ResumeLayout(false);
            this.bak_ptz.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel_video.ResumeLayout(false);
            this.panel_video.PerformLayout();
            this.panel_alarm.ResumeLayout(false);
            this.panel_alarm.PerformLayout();
            this.panel_direction.ResumeLayout(false);
            this.panel_direction.PerformLayout();
            this.panel_chart.ResumeLayout(false);
            this.panel_chart.PerformLayout();
            this.ResumeLayout(false);

        }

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
        public CtrlRealTime(string _rtspUrl,int activeIndex)
        {
            try
            {
                InitializeComponent();

                ctrlRealTime = this;
                this.rtspUrl = _rtspUrl;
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
                panel_direction.Location = new Point(19, (int)(height * 0.303 + 7));
                panel_alarm.Location = new Point(19, (int)(height * 0.64 + 7));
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
                        initChart();
                        getLineList();
                        getDataGridViewData();
                    }));
                }
                catch (Exception e)
                {

                }
                finally
                {
                    showTranForm();
                }
            }));
            thread1.Start();//启动线程
        }

        /// <summary>
        /// 在界面线程上放置并显示透明浮层
        /// </summary>
        private void showTranForm()
        {
            FormMain.formMain.Invoke(new EventHandler((c, d) => {
                Point tranP = new Point(Screen.PrimaryScreen.Bounds.Width - pictureBox1.Width / 2 - 80, Screen.PrimaryScreen.Bounds.Height / 2 - 135);
                _tranForm.Location = tranP;
                _tranForm.Size = this.Size;
                _tranForm.Owner = this.ParentForm;//设置主窗体
                _tranForm.Dock = DockStyle.Fill;
                _tranForm.Show();
                _tranForm.BringToFront();
            }));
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
                string high = CtrlHome.moniterArr[activeIndex]["high"].ToString();
                txt_therod.Text = high.Substring(0, Math.Min(4, high.Length));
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
                            initChart();
                            getLineList();
                            getDataGridViewData();
                        }));
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        showTranForm();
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

        //串口回调委托，本地代码持有期间不能被回收
        private CHCNetSDK.SERIALDATACALLBACK serialDataCallback;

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

                    serialDataCallback = new CHCNetSDK.SERIALDATACALLBACK(cbSerialDataCallBack);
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
                            CHCNetSDK.NET_DVR_SerialStop(commHandle);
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
            if (ConfigHelper.GetAppConfig("controlType").Trim() == "1")
            {//串行数据
                int commHandle = -1;
                try
                {
                    serialDataCallback = new CHCNetSDK.SERIALDATACALLBACK(cbSerialDataCallBack);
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
                                CHCNetSDK.NET_DVR_SerialStop(commHandle);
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
                                CHCNetSDK.NET_DVR_SerialStop(commHandle);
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
                        this.cbBox_presetList.Items.Clear();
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
            Marshal.Copy(pRecvDataBuffer, buff, 0, (int)Math.Min(dwBufSize, 7));

            float fvalue = (buff[4] * 256 + buff[5]) / 100.0f;

            if (buff[0] == 255 && buff[1] == 1 && buff[2] == 0 && buff[3] == 89)
            {//水平角度
                this.Invoke(new EventHandler((c, d) => {
                    this.coordinateUc1.Value = fvalue;
                    label_angleD.Text = Convert.ToString(fvalue);
                    this.coordinateUc1.Refresh();
                }));
            }
            else
            if (buff[0] == 255 && buff[1] == 1 && buff[2] == 0 && buff[3] == 91)
            {//垂直角度
                fvalue = buff[4] * 256 + buff[5];
                this.Invoke(new EventHandler((c, d) => {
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
                }));
            }
            else
            if (buff[0] == 83 && buff[1] == 84)
            {//甲烷
                byte[] recvBuff = new byte[35];
                Marshal.Copy(pRecvDataBuffer, recvBuff, 0, (int)Math.Min(dwBufSize, 35));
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
