/*
 * Wraps the msg array of detections and builds it from one complete JSON message text using
 * Json.NET.
 */
using Newtonsoft.Json;
using System;

namespace laserPTZ.AI
{
   public class ResponseData
    {
        private Msg[] msg;

        public Msg[] Msg { get => msg; set => msg = value; }

        public static ResponseData convertToObject(String str)
        {
            //Scoket 返回数据
            return JsonConvert.DeserializeObject<ResponseData>(str);
        }
    }
}
