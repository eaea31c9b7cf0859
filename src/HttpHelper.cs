using System;

namespace laserPTZ
{
    public class HttpHelper
    {
        /// <summary>
        /// 十六进制字符串转字节数组，如 "FF 01 00 90 01 00"
        /// </summary>
        public static byte[] strToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
    }
}
