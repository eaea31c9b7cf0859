using OpenCvSharp;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace laserPTZ.AI
{
	public class ScoketClient
	{
		private static Socket clientSocket; //客户端套接字
		public static ResponseData responseData = new ResponseData();//响应数据
		public static bool isConnect = false;//连接状态
		private static StringBuilder sb = new StringBuilder();//响应数据缓存
		private static String terminateString = "\r\n";//响应数据终止符
		private static String rest = "";//上次读取末尾不足终止符长度的字符
		/// <summary>
		/// 开始监听
		/// </summary>
		public static void start()
		{
			try
			{
				if (isConnect) return;
				String scoketIp = ConfigHelper.GetAppConfig("scoketIp");
				String scoketPort = ConfigHelper.GetAppConfig("scoketPort");
				clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//初始化一个Socket，用于后面的通讯  
				IPAddress ip = IPAddress.Parse(scoketIp); //把ip地址字符串转换为IpAddress类型的实例   
				IPEndPoint point = new IPEndPoint(ip, Convert.ToInt32(scoketPort));//用指定的端口和ip初始化IpEndPoint类的实例 
				clientSocket.Connect(point);//把客户端Socket连接到IpEndPoint实例对应的终结点上
				isConnect = true;
				//开始监听
				Thread t = new Thread(ReciveMessage);
				t.IsBackground = true;
				t.Start();
			}
			catch (Exception)
			{
				clientSocket?.Close();
				isConnect = false;
			}

		}
		/// <summary>
		/// 发送消息
		/// </summary>
		/// <param name="msg"></param>
		public static void sendMsg(String msg)
		{
			if (!isConnect) return;
			byte[] arrSendMsg = Encoding.UTF8.GetBytes(msg);//保存即将被发送的字符串  
			clientSocket.Send(arrSendMsg);//向终结点传递数据并返回成功传送的字节数  
		}
		/// <summary>
		/// 接收消息
		/// </summary>
		private static void ReciveMessage()//接收信息
		{
			// Reads until close() clears isConnect. A connection that the server closes or that fails
			// ends the loop through close(); any other exception is swallowed.
			while (isConnect)
			{
				try
				{
					byte[] arrServerMsg = new byte[1024* 1024*3];
					int n = clientSocket.Receive(arrServerMsg);//把数据保存到arrServerMsg,并返回长度
					if (n == 0) close();//服务器已断开
					// Text is buffered in sb across reads, so a message split over several Receive
					// calls is still joined before the "\r\n" terminator is found.
					String data = rest + Encoding.Default.GetString(arrServerMsg, 0, n);
					rest = "";
					int length = terminateString.Length;
					for (int i = 0; i < data.Length; )
					{
						// Near the end of a chunk there is no room for a full terminator, so the
						// remaining characters are kept in rest and read again at the start of the
						// next chunk, so a "\r\n" split across two reads is still matched.
						if (i <= data.Length - length)
						{
							String tmp = data.Substring(i, length);//截取length个字符
							if (tmp == terminateString)
							{
								//把返回数据转换成对象，空消息不覆盖上次的结果
								responseData = ResponseData.convertToObject(sb.ToString()) ?? responseData;
								//清空缓冲
								sb.Clear();
								i += length;
							}
							else
							{
								sb.Append(data[i]);
								i++;
							}
						}
						else
						{
							rest = data.Substring(i); //剩余字符留到下次读取
							break;
						}
					}
				}
				catch (SocketException)
				{
					close();
				}
				catch (Exception)
				{
				}
			}
		}
		/// <summary>
		/// 断开连接
		/// </summary>
		public static void close()
		{
			if (isConnect)
			{
				clientSocket.Close();
				isConnect = false;
			}
		}
		/// <summary>
		/// 根据时间戳生成一个颜色
		/// </summary>
		/// <returns></returns>
		public static Scalar getColor()
		{
			long tick = DateTime.Now.Ticks;
			// The seed mixes the low and high halves of the tick count, so calls made close
			// together still tend to get different seeds.
			Random ran = new Random(((int)(tick & 0xffffffffL)) | ((int)(tick >> 32)));
			int R = ran.Next(255);
			int G = ran.Next(255);
			int B = ran.Next(255);
			// When R + G is above 400, B becomes their excess, for example R=250, G=240 gives
			// B=90. Next(255) gives 0 to 254, so the cap at 255 is never reached.
			B = (R + G > 400) ? R + G - 400 : B;
			B = (B > 255) ? 255 : B;
			return new Scalar(R, G, B);
		}

		/// <summary>
		/// 画标识范围
		/// </summary>
		/// <param name="mat"></param>
		/// <param name="sourceWidth"></param>
		/// <param name="sourceHeight"></param>
		public static void drawRange(Mat mat, double sourceWidth, double sourceHeight)
		{
			try
			{
				//画框
				if (responseData.Msg == null) return;
				Msg[] msgs = responseData.Msg;
				foreach (Msg msg in msgs)
				{
					// Box corners are the received values multiplied by the frame size, so they
					// are expected to be fractions. For example, 0.5 times 1920 gives 960.
					int pointX = (int)(sourceWidth * msg.Left_top[0]);
					int pointY = (int)(sourceHeight * msg.Left_top[1]);
					int pointWidth = (int)(sourceWidth * msg.Right_bottom[0]);
					int pointHeight = (int)(sourceHeight * msg.Right_bottom[1]);
					// Enum.Parse throws when class_id is not an EnumClassType name or value, and
					// the message box then interrupts drawing of the remaining boxes.
					String text = Enum.Parse(typeof(EnumClassType), msg.Class_id) + ":" + msg.Confidence;//获取分类和概率
					Scalar clr = getColor();//线条颜色
                    Cv2.Rectangle(mat, new OpenCvSharp.Point(pointX, pointY), new OpenCvSharp.Point(pointWidth, pointHeight), clr, 2, LineTypes.Link8, 0);
					//添加文字  
					Cv2.PutText(mat, text, new OpenCvSharp.Point(pointX, pointY - 2), HersheyFonts.HersheySimplex, 1, clr, 2);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "drawRange");
			}
		}
        /// <summary>
        /// 画标签
        /// </summary>
        /// <param name="image"></param>
        /// <param name="_label"></param>
		public static void drawLabel(Mat image, String _label)
		{
                string label = "CH4:" + _label + "ppm·m";//标签
				// The concentration is always drawn in black at (20, 60).
				Cv2.PutText(image, label, new OpenCvSharp.Point(20, 60), HersheyFonts.HersheyPlain, 1, Scalar.Black, 2);
		}
	}
}
