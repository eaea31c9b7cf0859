// Stand-in for the camera / pan-tilt device SDK (CHCNetSDK). The real SDK is a native library that
// talks to the device over the network; this managed replacement keeps logins, live-view handles and
// serial channels in memory, writes the files that the recording and capture calls are given, and
// answers the Pelco-D position queries from the head position held in PanPosition / TiltPosition.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace laserPTZ
{
    public class CHCNetSDK
    {
        /// <summary>Head position in hundredths of a degree, as the Pelco-D replies carry it.</summary>
        public static int PanPosition = 0;
        public static int TiltPosition = 0;

        private static readonly object sync = new object();
        private static int nextUserId = 0;
        private static int nextHandle = 0;
        private static uint lastError = 0;
        private static readonly HashSet<int> users = new HashSet<int>();
        private static readonly HashSet<int> realHandles = new HashSet<int>();
        private static readonly Dictionary<int, string> recordings = new Dictionary<int, string>();
        private static readonly Dictionary<int, SERIALDATACALLBACK> serials = new Dictionary<int, SERIALDATACALLBACK>();

        public delegate void REALDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr pUser);
        public delegate void SERIALDATACALLBACK(int lSerialHandle, IntPtr pRecvDataBuffer, uint dwBufSize, uint dwUser);

        public struct NET_DVR_DEVICEINFO_V30
        {
            public byte byChanNum;
            public byte byStartDChan;
        }

        public struct NET_DVR_PREVIEWINFO
        {
            public int lChannel;
            public uint dwStreamType;
            public uint dwLinkMode;
            public IntPtr hPlayWnd;
            public bool bBlocked;
            public uint dwDisplayBufNum;
            public byte byProtoType;
            public byte byPreviewMode;
        }

        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicSize;
            public ushort wPicQuality;
        }

        public struct NET_DVR_CRUISE_POINT
        {
        }

        public struct NET_DVR_SERIALSTART_V40
        {
            public uint dwSerialType;
            public byte bySerialNum;
            public byte[] byRes;
        }

        public static bool NET_DVR_Init()
        {
            return true;
        }

        public static bool NET_DVR_Cleanup()
        {
            lock (sync)
            {
                users.Clear();
                realHandles.Clear();
                recordings.Clear();
                serials.Clear();
            }
            return true;
        }

        public static uint NET_DVR_GetLastError()
        {
            return lastError;
        }

        private static bool Fail(uint error)
        {
            lastError = error;
            return false;
        }

        /// <summary>
        /// Accepts any non-empty address and any user name and password, and always reports
        /// byChanNum 1 and byStartDChan 33. The real SDK connects to the device and fails when it
        /// is unreachable or the credentials are wrong.
        /// </summary>
        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
        {
            lock (sync)
            {
                if (string.IsNullOrEmpty(sDVRIP))
                {
                    Fail(7);
                    return -1;
                }
                lpDeviceInfo.byChanNum = 1;
                lpDeviceInfo.byStartDChan = 33;
                users.Add(nextUserId);
                return nextUserId++;
            }
        }

        /// <summary>
        /// Only checks the login ID and hands out a handle; nothing is drawn in hPlayWnd, and the
        /// channel and stream type are ignored, whereas the real SDK streams the channel into that
        /// window.
        /// </summary>
        public static int NET_DVR_RealPlay_V40(int iUserID, ref NET_DVR_PREVIEWINFO lpPreviewInfo, REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser)
        {
            lock (sync)
            {
                if (!users.Contains(iUserID))
                {
                    Fail(47);
                    return -1;
                }
                realHandles.Add(nextHandle);
                return nextHandle++;
            }
        }

        public static bool NET_DVR_StopRealPlay(int iRealHandle)
        {
            lock (sync)
            {
                recordings.Remove(iRealHandle);
                return realHandles.Remove(iRealHandle) || Fail(12);
            }
        }

        public static bool NET_DVR_StopPlayBack(int lPlayHandle)
        {
            return lPlayHandle >= 0 || Fail(12);
        }

        public static bool NET_DVR_MakeKeyFrame(int lUserID, int lChannel)
        {
            lock (sync)
            {
                return users.Contains(lUserID) || Fail(47);
            }
        }

        /// <summary>
        /// Creates an empty file and records nothing into it, unlike the real SDK, which writes the
        /// live stream to that file.
        /// </summary>
        public static bool NET_DVR_SaveRealData(int lRealHandle, string sFileName)
        {
            lock (sync)
            {
                if (!realHandles.Contains(lRealHandle))
                {
                    return Fail(12);
                }
                File.Create(sFileName).Dispose();
                recordings[lRealHandle] = sFileName;
                return true;
            }
        }

        public static bool NET_DVR_StopSaveRealData(int lRealHandle)
        {
            lock (sync)
            {
                return recordings.Remove(lRealHandle) || Fail(12);
            }
        }

        /// <summary>
        /// Saves a plain grey 640×360 JPEG whatever the channel or JPEGPARA, whereas the real SDK
        /// captures a picture from the device.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
        {
            lock (sync)
            {
                if (!users.Contains(lUserID))
                {
                    return Fail(47);
                }
            }
            using (Bitmap frame = new Bitmap(640, 360))
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.Clear(Color.DimGray);
                frame.Save(sPicFileName, ImageFormat.Jpeg);
            }
            return true;
        }

        public static int NET_DVR_SerialStart(int lUserID, int lSerialPort, SERIALDATACALLBACK fSerialDataCallBack, uint dwUser)
        {
            lock (sync)
            {
                if (!users.Contains(lUserID))
                {
                    Fail(47);
                    return -1;
                }
                serials[nextHandle] = fSerialDataCallBack;
                return nextHandle++;
            }
        }

        /// <summary>
        /// Pelco-D: FF addr 00 51 00 00 sum asks the pan position and is answered FF addr 00 59 hi lo sum;
        /// 53 asks the tilt and is answered with 5B. Other commands are taken without a reply.
        /// </summary>
        public static unsafe bool NET_DVR_SerialSend(int lSerialHandle, int lChannel, byte* pSendBuf, uint dwBufSize)
        {
            SERIALDATACALLBACK callback;
            lock (sync)
            {
                if (!serials.TryGetValue(lSerialHandle, out callback))
                {
                    return Fail(12);
                }
            }
            if (dwBufSize < 7 || pSendBuf[0] != 0xFF || (pSendBuf[3] != 0x51 && pSendBuf[3] != 0x53))
            {
                return true;
            }
            int position = pSendBuf[3] == 0x51 ? PanPosition : TiltPosition;
            byte[] reply = { 0xFF, pSendBuf[1], 0x00, (byte)(pSendBuf[3] + 8), (byte)(position >> 8), (byte)position, 0 };
            reply[6] = (byte)(reply[1] + reply[2] + reply[3] + reply[4] + reply[5]);
            GCHandle pinned = GCHandle.Alloc(reply, GCHandleType.Pinned);
            try
            {
                callback(lSerialHandle, pinned.AddrOfPinnedObject(), (uint)reply.Length, 0);
            }
            finally
            {
                pinned.Free();
            }
            return true;
        }

        public static int NET_DVR_SerialStop(int lSerialHandle)
        {
            lock (sync)
            {
                return serials.Remove(lSerialHandle) ? 1 : 0;
            }
        }
    }
}
