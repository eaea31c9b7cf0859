/*
 * Builds and fills two grids on this real-time view, starts the camera's live preview and sends
 * pan/tilt commands to the camera over HTTP. The init methods lay a dark header strip over each
 * DataGridView and bind an empty string table. The fetch methods then query the server on worker
 * threads, parse the JSON into the shared jar1 array and bind a freshly built table. preview and
 * drawLine handle the picture: the first starts CHCNetSDK real play into pictureBox1, and the
 * second draws a framing overlay on an OpenCV Mat. The arrow handlers and runOneAngle build
 * controlWithSpeed URLs from m_lUserID, m_lRealHandle, ip and the speed that track_speed sets.
 * insertPoint uses the line and preset values chosen in the combo boxes.
 */
using DevComponents.DotNetBar;
using laserPTZ.AI;
using laserPTZ.insertForm;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenCvSharp;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace laserPTZ
{
    public partial class CtrlRealTime : UserControl
    {
        #region

        /// <summary>
        /// 初始化点位列表
        /// </summary>
        public void initListAllPointView()
        {
            // Rebuilds the preset-point grid from scratch. Existing rows and columns are dropped,
            // a dark header strip with three labels is laid over the top of the grid, and an empty
            // three-column string table is bound so the grid generates its columns. Any exception
            // is swallowed, so a failure leaves the grid half built and shows no message.
            try
            {


                #region 1、动态绘制dateGridView的表格
                //初始化表格
                if (list_allPoint.Rows.Count != 0) list_allPoint.Rows.Clear();
                if (list_allPoint.Columns.Count != 0) list_allPoint.Columns.Clear();

                ////绘制表头蓝色背景
                Panel pan = new Panel();
                // The strip is 24 pixels high, sits at (0,0) over the grid's own header row and is
                // 95% of the grid's width. For example, a 300-pixel grid gets a 285-pixel strip.
                pan.BackColor = Color.FromArgb(41, 42, 73);
                pan.Size = new Size((int)(list_allPoint.Width * 0.95), 24);
                pan.Location = new Point(0, 0);
                this.list_allPoint.Controls.Add(pan);

                // Each label is added to the grid's Controls and brought to front so it draws
                // above the strip. Its x position (38, 145 or 300) decides where its text appears
                // over the columns, independent of the column widths set below.
                Label label_index = new Label();
                label_index.Text = "预置点";
                label_index.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_index.ForeColor = Color.White;
                label_index.BackColor = Color.FromArgb(41, 42, 73);
                label_index.Location = new Point(38, 0);
                list_allPoint.Controls.Add(label_index);
                label_index.BringToFront();


                Label label_alarmValue = new Label();
                label_alarmValue.Text = "阈值ppm·m";
                label_alarmValue.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_alarmValue.ForeColor = Color.White;
                label_alarmValue.BackColor = Color.FromArgb(41, 42, 73);
                label_alarmValue.Location = new Point(145, 0);
                list_allPoint.Controls.Add(label_alarmValue);
                label_alarmValue.BringToFront();


                Label label_position = new Label();
                label_position.Text = "位置";
                label_position.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_position.ForeColor = Color.White;
                label_position.BackColor = Color.FromArgb(41, 42, 73);
                label_position.Location = new Point(300, 0);
                list_allPoint.Controls.Add(label_position);
                label_position.BringToFront();



                //创建表头
                DataTable dtable = new DataTable("Datas");
                //清空行
                dtable.Rows.Clear();
                // getPointsViewData builds its own table with these same three names in the same
                // order and adds row values by position, so the two lists must stay in step.
                dtable.Columns.Add("serialName", Type.GetType("System.String"));
                dtable.Columns.Add("alarmValue", Type.GetType("System.String"));
                dtable.Columns.Add("position", Type.GetType("System.String"));
                //设置数据源
                list_allPoint.DataSource = dtable;

                // These columns exist only because binding the table above generated them.
                // Indexing Columns before the DataSource assignment would throw, and the catch
                // below would hide it.
                list_allPoint.Columns[0].HeaderText = "预置点";
                list_allPoint.Columns[1].HeaderText = "阈值";
                list_allPoint.Columns[2].HeaderText = "位置";
                // The widths add up to 120 + 50 + 80 = 250 pixels.
                list_allPoint.Columns[0].Width = 120;
                list_allPoint.Columns[1].Width = 50;
                list_allPoint.Columns[2].Width = 80;

                list_allPoint.Columns[0].ReadOnly = true;
                list_allPoint.Columns[1].ReadOnly = true;
                list_allPoint.Columns[2].ReadOnly = true;

                #endregion
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Rebuilds the alarm grid the same way as initListAllPointView, with eight string columns.
        /// The header strip width comes from panel_alarm rather than from the grid, and exceptions
        /// are swallowed.
        /// </summary>
        public void initDataGridView()
        {
            try
            {

                #region 1、动态绘制dateGridView的表格

                //初始化表格
                if (dataGridView1.Rows.Count != 0) dataGridView1.Rows.Clear();
                if (dataGridView1.Columns.Count != 0) dataGridView1.Columns.Clear();

                // For example, a 500-pixel panel_alarm gives a 475-pixel header strip.
                int width = panel_alarm.Width;

                //绘制表头蓝色背景
                Panel pan = new Panel();
                pan.BackColor = Color.FromArgb(41, 42, 73);
                pan.Size = new Size((int)(width * 0.95), 24);
                pan.Location = new Point(0, 0);
                this.dataGridView1.Controls.Add(pan);

                // The five titled labels sit at x = 31, 110, 200, 295 and 425 over the strip. They
                // are positioned independently of the column widths below.
                Label label_alarmTime = new Label();
                label_alarmTime.Text = "报警时间";
                label_alarmTime.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_alarmTime.ForeColor = Color.White;
                label_alarmTime.BackColor = Color.FromArgb(41, 42, 73);
                label_alarmTime.Location = new Point(31, 0);
                dataGridView1.Controls.Add(label_alarmTime);
                label_alarmTime.BringToFront();


                Label label_alarmValue = new Label();
                label_alarmValue.Text = "浓度ppm·m";
                label_alarmValue.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_alarmValue.ForeColor = Color.White;
                label_alarmValue.BackColor = Color.FromArgb(41, 42, 73);
                label_alarmValue.Location = new Point(110, 0);
                dataGridView1.Controls.Add(label_alarmValue);
                label_alarmValue.BringToFront();


                Label label_alarmDirection = new Label();
                label_alarmDirection.Text = "报警方位";
                label_alarmDirection.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_alarmDirection.ForeColor = Color.White;
                label_alarmDirection.BackColor = Color.FromArgb(41, 42, 73);
                label_alarmDirection.Location = new Point(200, 0);
                dataGridView1.Controls.Add(label_alarmDirection);
                label_alarmDirection.BringToFront();


                Label label_alarmContent = new Label();
                label_alarmContent.Text = "报警事件";
                label_alarmContent.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_alarmContent.ForeColor = Color.White;
                label_alarmContent.BackColor = Color.FromArgb(41, 42, 73);
                label_alarmContent.Location = new Point(295, 0);
                dataGridView1.Controls.Add(label_alarmContent);
                label_alarmContent.BringToFront();


                Label label_operate = new Label();
                label_operate.Text = "操作";
                label_operate.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_operate.ForeColor = Color.White;
                label_operate.BackColor = Color.FromArgb(41, 42, 73);
                label_operate.Location = new Point(425, 0);
                dataGridView1.Controls.Add(label_operate);
                label_operate.BringToFront();

                // This last label has empty text and, unlike the others, is not brought to front.
                // It only extends the strip colour at x = 460.
                Label label_withdrawAlarm = new Label();
                label_withdrawAlarm.Text = "";
                label_withdrawAlarm.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold);
                label_withdrawAlarm.ForeColor = Color.White;
                label_withdrawAlarm.BackColor = Color.FromArgb(41, 42, 73);
                label_withdrawAlarm.Location = new Point(460, 0);
                dataGridView1.Controls.Add(label_withdrawAlarm);



                //创建表头
                DataTable dtable = new DataTable("Datas");
                //清空行
                dtable.Rows.Clear();
                // The column order is id, time, value, direction, content, then three action
                // columns. getDataGridViewData adds rows positionally in this same order.
                dtable.Columns.Add("id", Type.GetType("System.String"));
                dtable.Columns.Add("alarmTime", Type.GetType("System.String"));
                dtable.Columns.Add("alarmValue", Type.GetType("System.String"));
                dtable.Columns.Add("alarmDirection", Type.GetType("System.String"));
                dtable.Columns.Add("alarmContent", Type.GetType("System.String"));
                dtable.Columns.Add("消警", Type.GetType("System.String"));
                dtable.Columns.Add("定位", Type.GetType("System.String"));
                dtable.Columns.Add("录像", Type.GetType("System.String"));
                //设置数据源
                dataGridView1.DataSource = dtable;
                // The alarm id column is hidden but stays in the bound table, so each row still
                // carries its id.
                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[1].HeaderText = "时间";
                dataGridView1.Columns[2].HeaderText = "浓度";
                dataGridView1.Columns[3].HeaderText = "方位";
                dataGridView1.Columns[4].HeaderText = "事件";
                dataGridView1.Columns[5].HeaderText = "消警";
                dataGridView1.Columns[6].HeaderText = "定位";
                dataGridView1.Columns[7].HeaderText = "录像";
                dataGridView1.Columns[0].Width = 50;
                dataGridView1.Columns[1].Width = 120;
                dataGridView1.Columns[2].Width = 50;
                dataGridView1.Columns[3].Width = 80;
                dataGridView1.Columns[4].Width = 100;
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[3].ReadOnly = true;

                // The three action columns are 35 pixels wide each, and their cells hold the
                // literal texts 消警, 定位 and 录像 added per row.
                dataGridView1.Columns[5].Width = 35;
                // Setting AutoGenerateColumns to false only after binding keeps the columns
                // generated above. Later DataSource assignments then reuse them instead of
                // generating more.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[5].ReadOnly = true;
                dataGridView1.Columns[6].Width = 35;
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[6].ReadOnly = true;
                dataGridView1.Columns[7].Width = 35;
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[7].ReadOnly = true;




                #endregion
            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// 报警列表暂时限定为100条数据
        /// </summary>
        public void getDataGridViewData()
        {
            // Runs the fetch on a new thread so the UI stays responsive. The thread requests the
            // last 31 minutes of alarms for monitorName, parses the rows into jar1 and binds a new
            // table to dataGridView1. Status text is shown in label_datagridResult when the
            // request fails or returns nothing.
            new Thread(() =>
            {
                try
                {
                    // refresh works as a busy flag: while an earlier fetch is still running, a new
                    // call returns at once. The returns that follow set it back to false so the
                    // next call can run.
                    if (refresh) return;
                    refresh = true;

                    #region 2、向表格中填充数据 调用API方案
                    {

                        // 开始时间与截止时间
                        string etime;
                        string btime;


                        #region 开始时间和截止时间

                        // Example window: at 10:00:00 the end time is that instant and the start
                        // time is 09:29:00, using the same yyyy-MM-dd HH:mm:ss text format for
                        // both.
                        etime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        btime = DateTime.Now.AddMinutes(-31).ToString("yyyy-MM-dd HH:mm:ss");
                        #endregion

                        #region 发送查询事件和查询表单条件给服务器

                        // The grid is unbound before the request, so it stays empty while waiting
                        // and after any failure below.
                        dataGridView1.DataSource = null;

                        // With offset=1 and limit=100, at most 100 alarms come back in one
                        // response. The parameters are concatenated as raw text.
                        string url_GEM = "?keyword=" + monitorName + "&startTime=" + btime + "&endTime=" + etime + "&offset=1&" + "limit=100";


                        // The base address is the trimmed "server" app setting. An empty response
                        // string is treated as a failed request.
                        string r_GEM = Http.http("http://" + ConfigHelper.GetAppConfig("server").Trim() + "/alarm/listNowPage" + url_GEM, "POST", null);
                        if (r_GEM == "")
                        {
                            // Control updates go through FormMain.formMain.Invoke because this
                            // code runs on the worker thread.
                            FormMain.formMain.Invoke(new EventHandler((e, g) => {
                                label_datagridResult.Text = "服务器错误，获取报警列表失败";
                                label_datagridResult.ForeColor = Color.OrangeRed;
                                label_datagridResult.Visible = true;
                            }));

                            refresh = false;
                            return;
                        }


                        #endregion

                        #region 服务器返回值分析和处理

                        // The response is expected to look like {"data": {"rows": [...]}}. data is
                        // turned back into text and parsed again to reach rows.
                        JObject jdate_GEM = (JObject)JsonConvert.DeserializeObject(r_GEM);
                        // An empty rows array serializes to "[]", so this text comparison detects
                        // a window with no alarms and shows a grey notice instead.
                        if (((JObject)JsonConvert.DeserializeObject(jdate_GEM["data"].ToString()))["rows"].ToString() == "[]")
                        {
                            FormMain.formMain.Invoke(new EventHandler((e, g) => {
                                label_datagridResult.Text = "无报警数据";
                                label_datagridResult.ForeColor = Color.DimGray;
                                label_datagridResult.Visible = true;
                            }));

                            refresh = false;
                            return;
                        }

                        // Hides any earlier error or empty notice once rows are present.
                        FormMain.formMain.Invoke(new EventHandler((e, g) => label_datagridResult.Visible = false));


                        // jar1 is a class field that getPointsViewData also overwrites, so it
                        // holds whichever list was parsed most recently.
                        jar1 = JArray.Parse(((JObject)JsonConvert.DeserializeObject(jdate_GEM["data"].ToString()))["rows"].ToString());


                        #endregion

                        // This is the same test as the empty check above with the result inverted.
                        // Execution only reaches this point when rows is not "[]", so the block
                        // runs.
                        if (((JObject)JsonConvert.DeserializeObject(jdate_GEM["data"].ToString()))["rows"].ToString() != "[]")
                        {
                            //创建表头
                            DataTable dtable = new DataTable("Datas");
                            dtable.Columns.Add("id", Type.GetType("System.String"));
                            dtable.Columns.Add("alarmTime", Type.GetType("System.String"));
                            dtable.Columns.Add("alarmValue", Type.GetType("System.String"));
                            dtable.Columns.Add("alarmDirection", Type.GetType("System.String"));
                            dtable.Columns.Add("alarmContent", Type.GetType("System.String"));
                            dtable.Columns.Add("消警", Type.GetType("System.String"));
                            dtable.Columns.Add("定位", Type.GetType("System.String"));
                            dtable.Columns.Add("录像", Type.GetType("System.String"));

                            for (int i = 0; i < jar1.Count; i++)                        //循环报警数据
                            {
                                if (jar1[i].Contains("id")) return;

                                string id = jar1[i]["id"].ToString();
                                string alarmValue = jar1[i]["alarmValue"].ToString();
                                string alarmTime = jar1[i]["alarmTime"].ToString();
                                // Direction and pitch are joined into one cell. For example,
                                // alarmDirection 123.4 and alarmPitch 5.6 give "123.4,5.6".
                                string alarmDirection = jar1[i]["alarmDirection"].ToString() + "," + jar1[i]["alarmPitch"].ToString();
                                string alarmContent = jar1[i]["alarmContent"].ToString();

                                //设置列表值
                                dtable.Rows.Add(id, alarmTime, alarmValue, alarmDirection, alarmContent, "消警", "定位", "录像");
                            }

                            // The table is bound only if it has rows and its row count equals
                            // jar1.Count. Otherwise the grid stays unbound from the earlier
                            // DataSource = null.
                            if (!(dtable != null && dtable.Rows.Count != 0 && jar1.Count == dtable.Rows.Count))
                            {
                                refresh = false;
                                return;
                            }

                            //设置数据源
                            dataGridView1.DataSource = dtable;

                            refresh = false;
                            return;





                        }
                        refresh = false;
                        return;
                    }

                    #endregion

                }
                catch (Exception ex)
                {
                    // A parse error, a missing key or a request exception lands here. The grid is
                    // left unbound and the busy flag is cleared.
                    refresh = false;
                    return;
                }
            }).Start();
        }


        /// <summary>
        /// 查询点位表
        /// </summary>
        public void getPointsViewData()
        {
            // Loads the preset points of the line chosen in cb_allLine on a new thread and binds
            // them to list_allPoint. Every failure path returns silently, unlike the alarm list,
            // which shows a notice.
            new Thread(() =>
            {
                try
                {

                    #region 2、向表格中填充数据 调用API方案
                    {

                        #region 发送查询事件和查询表单条件给服务器

                        list_allPoint.DataSource = null;

                        // With no line selected, the method stops here, leaving the grid unbound
                        // by the previous line.
                        if (cb_allLine.SelectedItem == null) return;

                        // lineNum is the value that findSelectValue maps from the selected display
                        // name through LineArr. If the name is not found, an empty lineNum is
                        // still sent.
                        string result = Http.http("http://" + ConfigHelper.GetAppConfig("server").Trim() + "/observ/list?monitorId=" + monitorId + "&lineNum=" + findSelectValue(LineArr, cb_allLine.SelectedItem.ToString()), "POST", null);
                        if (result == "")
                        {
                            return;
                        }

                        #endregion

                        #region 服务器返回值分析和处理

                        // Unlike the alarm list, data here is the array itself: {"data": [...]}.
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (jdate["data"].ToString() == "[]")
                        {
                            return;
                        }
                        // This overwrites the shared jar1 that getDataGridViewData also sets.
                        jar1 = JArray.Parse(jdate["data"].ToString());


                        #endregion


                        //创建表头
                        DataTable dtable = new DataTable("Datas");
                        dtable.Columns.Add("serialName", Type.GetType("System.String"));
                        dtable.Columns.Add("alarmValue", Type.GetType("System.String"));
                        dtable.Columns.Add("position", Type.GetType("System.String"));
                        for (int i = 0; i < jar1.Count; i++)                        //循环点位数据
                        {
                            if (jar1[i].Contains("id")) return;

                            string alarmValue = jar1[i]["alarmValue"].ToString();
                            string id = jar1[i]["serialName"].ToString();
                            // Position is shown as "direction,pitch". For example, direction 90
                            // and pitch 10 give "90,10".
                            string position = jar1[i]["direction"].ToString() + "," + jar1[i]["pitch"].ToString();


                            //设置列表值
                            dtable.Rows.Add(id, alarmValue, position);
                        }

                        //设置数据源
                        list_allPoint.DataSource = dtable;

                    }

                    #endregion

                }
                catch (Exception ex)
                {
                }
            }).Start();
        }
        #endregion


        /// <summary>
        /// Draws four L-shaped corner brackets, 2 pixels thick, around the image centre, framing an
        /// 80 × 60 pixel box, then passes the Mat and the current gas reading text to
        /// ScoketClient.drawLabel.
        /// </summary>
        private void drawLine(Mat image)
        {
            // Integer division. For a 640 × 480 frame the centre is (320, 240), so the brackets'
            // outer corners fall at (280, 210), (360, 210), (360, 270) and (280, 270).
            int centerX = image.Width / 2;
            int centerY = image.Height / 2;

            //1 画十字
            OpenCvSharp.Point px1 = new OpenCvSharp.Point(centerX - 40, centerY - 30);
            // Top-left bracket: the first segment runs 20 pixels right from (cx-40, cy-30), and
            // the second runs 20 pixels down from the same corner.
            OpenCvSharp.Point px2 = new OpenCvSharp.Point(centerX - 20, centerY - 30);
            Cv2.Line(image, px1, px2, new Scalar(33, 33, 133, 255), 2);
            OpenCvSharp.Point uy1 = new OpenCvSharp.Point(centerX - 40, centerY - 30);
            OpenCvSharp.Point uy2 = new OpenCvSharp.Point(centerX - 40, centerY - 10);
            Cv2.Line(image, uy1, uy2, new Scalar(33, 33, 133, 255), 2);

            // Top-right bracket, mirrored: it runs 20 pixels left and 20 pixels down from (cx+40,
            // cy-30).
            OpenCvSharp.Point px3 = new OpenCvSharp.Point(centerX + 40, centerY - 30);
            OpenCvSharp.Point px4 = new OpenCvSharp.Point(centerX + 20, centerY - 30);
            Cv2.Line(image, px3, px4, new Scalar(33, 33, 133, 255), 2);
            OpenCvSharp.Point uy3 = new OpenCvSharp.Point(centerX + 40, centerY - 30);
            OpenCvSharp.Point uy4 = new OpenCvSharp.Point(centerX + 40, centerY - 10);
            Cv2.Line(image, uy3, uy4, new Scalar(33, 33, 133, 255), 2);


            // Bottom-right bracket: it runs 20 pixels left and 20 pixels up from (cx+40, cy+30).
            OpenCvSharp.Point px5 = new OpenCvSharp.Point(centerX + 40, centerY + 30);
            OpenCvSharp.Point px6 = new OpenCvSharp.Point(centerX + 20, centerY + 30);
            Cv2.Line(image, px5, px6, new Scalar(33, 33, 133, 255), 2);
            OpenCvSharp.Point uy5 = new OpenCvSharp.Point(centerX + 40, centerY + 30);
            OpenCvSharp.Point uy6 = new OpenCvSharp.Point(centerX + 40, centerY + 10);
            Cv2.Line(image, uy5, uy6, new Scalar(33, 33, 133, 255), 2);

            // Bottom-left bracket: it runs 20 pixels right and 20 pixels up from (cx-40, cy+30).
            OpenCvSharp.Point px7 = new OpenCvSharp.Point(centerX - 40, centerY + 30);
            OpenCvSharp.Point px8 = new OpenCvSharp.Point(centerX - 20, centerY + 30);
            Cv2.Line(image, px7, px8, new Scalar(33, 33, 133, 255), 2);
            OpenCvSharp.Point uy7 = new OpenCvSharp.Point(centerX - 40, centerY + 30);
            OpenCvSharp.Point uy8 = new OpenCvSharp.Point(centerX - 40, centerY + 10);
            Cv2.Line(image, uy7, uy8, new Scalar(33, 33, 133, 255), 2);

            // Called last, so the label is drawn on top of the brackets in the same Mat.
            ScoketClient.drawLabel(image, label_gasValue.Text);
        }

        public void preview()
        {
            try
            {
                // A live preview is stopped only when the stored handle is valid. The handle is
                // then reset to -1 so a repeated call does not stop it twice.
                if (rt_lRealHandle >= 0)
                {
                    CHCNetSDK.NET_DVR_StopRealPlay(rt_lRealHandle);
                    rt_lRealHandle = -1;
                }
                // Any playback under rt_lBackHandle is stopped before live view starts.
                CHCNetSDK.NET_DVR_StopPlayBack(rt_lBackHandle);
            }
            catch (Exception e)
            {
            }
            CHCNetSDK.NET_DVR_PREVIEWINFO struPlayInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
            // The SDK is given pictureBox1's window handle and renders the stream straight into
            // that control.
            struPlayInfo.hPlayWnd = pictureBox1.Handle;
            // Without an NVR (hasNVR "0") the camera's channel 1 is used. Otherwise the channel
            // comes from CtrlHome.iChannelNum at this view's index.
            struPlayInfo.lChannel = CtrlHome.hasNVR == "0" ? 1 : CtrlHome.iChannelNum[index];//预览通道号
            // CtrlHome.flow must be a non-negative integer string. The parse sits outside the try
            // above.
            struPlayInfo.dwStreamType = UInt32.Parse(CtrlHome.flow);//码流类型：0-主码流，1-子码流，2-码流3，3-码流4，以此类推
            struPlayInfo.dwLinkMode = 0;//连接方式：0- TCP方式，1- UDP方式，2- 多播方式，3- RTP方式，4-RTP/RTSP，5-RSTP/HTTP 
            struPlayInfo.bBlocked = true; //0- 非阻塞取流，1- 阻塞取流
            struPlayInfo.dwDisplayBufNum = 1; //播放库显示缓冲区最大帧数
            struPlayInfo.byProtoType = 0;
            struPlayInfo.byPreviewMode = 0;
            IntPtr ptrPreview = new IntPtr();
            // The login matches the channel choice: this view's m_lUserID for a direct camera, or
            // the shared CtrlHome.userIdNVR when going through the NVR.
            rt_lRealHandle = CtrlHome.hasNVR == "0" ? CHCNetSDK.NET_DVR_RealPlay_V40(m_lUserID, ref struPlayInfo, null, ptrPreview) : CHCNetSDK.NET_DVR_RealPlay_V40(CtrlHome.userIdNVR, ref struPlayInfo, null, ptrPreview);
            // A negative handle means the preview did not start. It stays stored, so the next call
            // skips NET_DVR_StopRealPlay.
            if (rt_lRealHandle < 0)
            {
            }
        }
        #region 手动控制面板功能

        /// <summary>
        /// The three tab radios are made exclusive by hand. Unchecking the other two raises their
        /// handlers, but those act only when their own radio is checked.
        /// </summary>
        private void radio_ptz_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_ptz.Checked)
            {
                radio_ptz.ForeColor = Color.White;
                bak_ptz.BackgroundImage = laserPTZ.Properties.Resources.标题框;
                radio_vedio.ForeColor = Color.Black;
                bak_vedio.BackgroundImage = null;
                radio_therod.ForeColor = Color.Black;
                bak_therod.BackgroundImage = null;
                radio_vedio.Checked = false;
                radio_therod.Checked = false;

                // The PTZ tab shows both panel_ptz and panel_manControl, and hides the video and
                // threshold panels.
                panel_ptz.Visible = true;
                panel_manControl.Visible = true;
                panel_videoControl.Visible = false;
                panel_therod.Visible = false;
            }
        }

        private void radio_vedio_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_vedio.Checked)
            {
                radio_vedio.ForeColor = Color.White;
                bak_vedio.BackgroundImage = laserPTZ.Properties.Resources.标题框;
                radio_ptz.ForeColor = Color.Black;
                bak_ptz.BackgroundImage = null;
                radio_therod.ForeColor = Color.Black;
                bak_therod.BackgroundImage = null;
                radio_ptz.Checked = false;
                radio_therod.Checked = false;

                panel_ptz.Visible = false;
                panel_manControl.Visible = false;
                panel_videoControl.Visible = true;
                panel_therod.Visible = false;
            }
        }

        //点击阈值按钮后重新请求
        private void radio_therod_CheckedChanged(object sender, EventArgs e)
        {
            // This runs before the check, so therod_checked follows the radio on both checking and
            // unchecking.
            therod_checked = radio_therod.Checked;
            if (radio_therod.Checked)
            {

                panel_ptz.Visible = false;
                panel_manControl.Visible = false;
                panel_videoControl.Visible = false;
                panel_therod.Visible = true;

                radio_therod.ForeColor = Color.White;
                bak_therod.BackgroundImage = laserPTZ.Properties.Resources.标题框;
                radio_ptz.ForeColor = Color.Black;
                bak_ptz.BackgroundImage = null;
                radio_vedio.ForeColor = Color.Black;
                bak_vedio.BackgroundImage = null;
                radio_vedio.Checked = false;
                radio_ptz.Checked = false;


                // The boxes and cached values are cleared first, so a failed request leaves them
                // blank rather than showing stale rule values.
                txt_therod.Text = "";
                txt_allAngle.Text = "";
                txt_allSpeed.Text = "";
                txt_allStop.Text = "";

                allHigh = "";
                allSpeed = "";
                allStop = "";
                allAngle = "";
                // The GET runs synchronously on the UI thread, so the control waits until the
                // server answers.
                string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/alarm/alarmRule?monitorId=" + monitorId;
                string result = Http.http(URL, "GET", null);
                JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                if (result == "" || jdate["success"].ToString() == "False")
                {
                }
                else
                {
                    // data is an object with high, speed, stopTime and angle. The first three are
                    // cached and shown as they are.
                    JObject jdate4 = (JObject)JsonConvert.DeserializeObject(jdate["data"].ToString());
                    allHigh = jdate4["high"].ToString();
                    allSpeed = jdate4["speed"].ToString();
                    allStop = jdate4["stopTime"].ToString();


                    txt_therod.Text = jdate4["high"].ToString();
                    txt_allSpeed.Text = jdate4["speed"].ToString();
                    txt_allStop.Text = jdate4["stopTime"].ToString();

                    // Angle is shown only when it is all digits. For example, "125" is divided by
                    // 10 and shown as 12.5. A signed or decimal value leaves the box and allAngle
                    // empty.
                    if (jdate4["angle"].ToString() != "" && Regex.IsMatch(jdate4["angle"].ToString(), @"^\d+$"))
                    {
                        txt_allAngle.Text = (Convert.ToDouble(jdate4["angle"].ToString()) / 10).ToString();//获取的角度值/10，控制软件中角度值为实际值
                        allAngle = txt_allAngle.Text;
                    }

                }
            }
        }
        #endregion

        private void panel21_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 按钮控制摄像头模块

        /// <summary>
        /// 小箭头鼠标触发事件
        /// </summary>  
        private void panel_left_Click(object sender, MouseEventArgs e)
        {
            // A right click moves one short step through runOneAngle. Any other button toggles
            // continuous movement.
            if (e.Button == MouseButtons.Right)//鼠标右键点击触发
            {
                runOneAngle("left");
            }
            else
            {
                // Each direction has its own flag. The first click starts moving left, and the
                // next click on this arrow sends the stop.
                left = !left;
                if (left == true)
                {
                    panel1.BackgroundImage = Properties.Resources.left;
                    //更换按键背景图片
                    new Thread(() =>
                    {
                        // isStop=0 starts movement at the current speed. The response is parsed
                        // but does not change the UI.
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=left&isStop=0" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                    }).Start();
                }
                else
                {
                    // The arrow image is reset before the stop request is sent on its own thread.
                    panel1.BackgroundImage = Properties.Resources.bakground;
                    //更换图片
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=left&isStop=1" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                        Thread.Sleep(100);//发送停止命令后等待100毫秒再获取实时位置坐标
                        // The position is read only after the stop, so the value shown is where
                        // the camera came to rest.
                        getAngle();

                    }).Start();
                }
            }
        }
        private void panel_right_Click(object sender, MouseEventArgs e)
        {
            // Same scheme as panel_left_Click with command=right. Its flag is independent of the
            // left one.
            if (e.Button == MouseButtons.Right)//鼠标右键点击触发
            {
                runOneAngle("right");
            }
            else
            {
                right = !right;
                if (right == true)
                {
                    // The arrow panel image shows which direction is currently moving.
                    panel1.BackgroundImage = Properties.Resources.right;
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=right&isStop=0" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                    }).Start();
                }
                else
                {
                    panel1.BackgroundImage = Properties.Resources.bakground;
                    //更换图片
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=right&isStop=1" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }

                        Thread.Sleep(100);//发送停止命令后等待100毫秒再获取实时位置坐标
                        getAngle();

                    }).Start();
                }
            }
        }
        private void panel_up_Click(object sender, MouseEventArgs e)
        {
            // Same scheme with command=up.
            if (e.Button == MouseButtons.Right)//鼠标右键点击触发
            {
                runOneAngle("up");
            }
            else
            {
                up = !up;
                if (up == true)
                {
                    panel1.BackgroundImage = Properties.Resources.up;
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=up&isStop=0" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                    }).Start();
                }
                else
                {
                    panel1.BackgroundImage = Properties.Resources.bakground;
                    //更换图片
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=up&isStop=1" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                        Thread.Sleep(100);//发送停止命令后等待100毫秒再获取实时位置坐标
                        getAngle();

                    }).Start();
                }
            }
        }
        private void panel_down_Click(object sender, MouseEventArgs e)
        {
            // Same scheme with command=down.
            if (e.Button == MouseButtons.Right)//鼠标右键点击触发
            {
                runOneAngle("down");
            }
            else
            {
                down = !down;
                if (down == true)
                {
                    panel1.BackgroundImage = Properties.Resources.down;
                    //更换按键背景图片
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=down&isStop=0" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                    }).Start();
                }
                else
                {
                    panel1.BackgroundImage = Properties.Resources.bakground;
                    //更换图片
                    new Thread(() =>
                    {
                        string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=down&isStop=1" + "&speed=" + speed;
                        string result = Http.http(URL, "GET", null);
                        JObject jdate = (JObject)JsonConvert.DeserializeObject(result);
                        if (result == "" || jdate["success"].ToString() == "False")
                        {
                        }
                        else
                        {

                        }
                        Thread.Sleep(100);//发送停止命令后等待100毫秒再获取实时位置坐标
                        getAngle();

                    }).Start();
                }
            }
        }
        /// <summary>
        /// 右键点击箭头时转动一步：开始转动，短暂停顿后停止，再读取实时位置
        /// </summary>
        private void runOneAngle(string direction)
        {
            // The step size comes from timing: movement runs for about 200 milliseconds at the
            // current speed before the stop. Both responses are ignored, and the position is then
            // reread.
            new Thread(() =>
            {
                // The URL ends at isStop= so the two calls can append 0 for start and 1 for stop.
                string URL = "http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/controlWithSpeed?userId=" + m_lUserID + "&realHandle=" + m_lRealHandle + "&deviceIp=" + ip + "&command=" + direction + "&isStop=";
                Http.http(URL + "0" + "&speed=" + speed, "GET", null);
                Thread.Sleep(200);
                Http.http(URL + "1" + "&speed=" + speed, "GET", null);
                Thread.Sleep(100);//发送停止命令后等待100毫秒再获取实时位置坐标
                getAngle();
            }).Start();
        }
        #endregion

        #region 巡航线与预置点

        /// <summary>
        /// 按名称查找下拉项的值，找不到时返回空字符串
        /// </summary>
        public string findSelectValue(JArray arr, string name)
        {
            // A null array gives "", which callers send as an empty value.
            if (arr == null) return "";
            // This is a linear scan in which the first item whose selectName matches wins.
            // Duplicate names therefore resolve to the earliest entry.
            foreach (JToken item in arr)
            {
                if (item["selectName"].ToString() == name)
                {
                    return item["selectValue"].ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// 在当前巡航线的当前预置点处插入预置点
        /// </summary>
        public void insertPoint(string name)
        {
            // The name is URI-escaped so spaces and Chinese characters survive the query string.
            // Speed, stop time and threshold come straight from their text boxes.
            string dataPar = "?deviceIp=" + ip + "&command=pointInsert&cruiseValue=" + selectLineValue + "&presetValue=" + selectPresetValue + "&pointName=" + Uri.EscapeDataString(name) + "&speed=" + txt_speed.Text + "&stopTime=" + txt_presetStop.Text + "&threshold=" + txt_presetThreshold.Text;
            // This is a synchronous POST. An empty reply is reported as a server error.
            string text = Http.http("http://" + ConfigHelper.GetAppConfig("server").Trim() + "/HCNet/cruiseRoute" + dataPar, "POST", null);
            if (text == "")
            {
                MessageBox.Show("服务器异常");
            }
            else
            {
                // On success, the preset list is reloaded so the new point appears in it.
                getPresetList();
            }
        }

        private void cbBox_lineList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBox_lineList.SelectedItem == null) return;
            txt_line.Text = cbBox_lineList.SelectedItem.ToString();
            // Reloads the presets for the newly chosen line.
            getPresetList();
        }

        private void cbBox_presetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBox_presetList.SelectedItem == null) return;
            txt_preset.Text = cbBox_presetList.SelectedItem.ToString();
            // If the displayed name is not in PresetArr, selectPresetValue becomes "" and
            // insertPoint sends that as presetValue.
            selectPresetValue = findSelectValue(PresetArr, txt_preset.Text);
        }

        private void cb_allLine_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change starts a new background fetch of that line's points.
            getPointsViewData();
        }

        private void track_speed_ValueChanged(object sender, EventArgs e)
        {
            // Command threads read speed when they build their URL, so a change affects only
            // commands sent afterwards.
            speed = track_speed.Value;
        }

        private void btn_lineEdit_Click(object sender, EventArgs e)
        {
            // Opens a modal editor for the current line, given the camera ip, the selected line
            // value and the line's display text.
            new DialogLineEdit(ip, selectLineValue, cbBox_lineList.Text).ShowDialog();
        }

        private void btn_presetInsert_Click(object sender, EventArgs e)
        {
            // Opens the modal point-insert dialog. It receives no arguments from this view.
            new DialogPointInsert().ShowDialog();
        }

        private void btn_takePhoto_Click(object sender, EventArgs e)
        {
            // Forwards the photo request to the main form with this camera's login id and the gas
            // reading text currently shown.
            FormMain.formMain.take_Photo(m_lUserID, label_gasValue.Text);
        }
        #endregion
    }
}
