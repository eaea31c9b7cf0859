// Stand-in for the laserPTZ back-end server, which drives the detectors and pan-tilt heads and can't be
// had here. One process serves the HTTP API and the WebSocket push on one loopback port. Its state is
// read from data.json and changes with the calls; every reply is computed from that state and the
// request. POST /push sends its JSON body to every connected WebSocket client.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using WebSocketSharp.Server;

namespace BackendServer
{
    public class PushBehavior : WebSocketBehavior
    {
    }

    public class BackendServer
    {
        private readonly HttpServer server;
        private readonly string wsPath;
        private readonly JObject state;
        private int nextAlarmId = 1;

        /// <summary>Every request received, as "METHOD /path?query", for whoever drives the stand-in.</summary>
        public List<string> Requests { get; } = new List<string>();

        public BackendServer(string websocketUrl, string dataFile)
        {
            Uri ws = new Uri(websocketUrl);
            wsPath = ws.AbsolutePath;
            state = JObject.Parse(File.ReadAllText(dataFile, Encoding.UTF8));
            server = new HttpServer(IPAddress.Parse(ws.Host), ws.Port);
            server.AddWebSocketService<PushBehavior>(wsPath);
            server.OnGet += (s, e) => Handle(e.Request, e.Response);
            server.OnPost += (s, e) => Handle(e.Request, e.Response);
        }

        public void Start() => server.Start();

        public void Stop() => server.Stop();

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "ws://127.0.0.1:8090/websocket";
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            BackendServer backend = new BackendServer(url, data);
            backend.Start();
            Console.WriteLine("back-end stand-in on " + url + " (HTTP on the same port); Enter or Ctrl+C stops it");
            if (Console.ReadLine() == null)
            {
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            backend.Stop();
        }

        private void Handle(WebSocketSharp.Net.HttpListenerRequest request, WebSocketSharp.Net.HttpListenerResponse response)
        {
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            NameValueCollection q = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
            JToken reply;
            lock (state)
            {
                Requests.Add(request.HttpMethod + " " + request.Url.PathAndQuery);
                Console.WriteLine(Requests[Requests.Count - 1]);
                reply = Reply(request.Url.AbsolutePath, q, body);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply == null ? "" : reply.ToString(Formatting.None));
            response.StatusCode = reply == null ? 404 : 200;
            response.ContentType = "application/json;charset=UTF-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        private static JObject Result(bool success, JToken data = null)
        {
            JObject result = new JObject { ["success"] = success };
            if (data != null)
            {
                result["data"] = data;
            }
            return result;
        }

        private JArray Lines(string deviceIp) => state["lines"][deviceIp ?? ""] as JArray;

        private JToken Line(string deviceIp, string value) => Lines(deviceIp)?.FirstOrDefault(l => (string)l["selectValue"] == value);

        private static JArray Options(IEnumerable<JToken> items) => new JArray(items.Select(i => new JObject { ["selectName"] = i["selectName"], ["selectValue"] = i["selectValue"] }));

        private JToken Reply(string path, NameValueCollection q, string body)
        {
            switch (path)
            {
                case "/monitor/list":
                    return Result(true, state["monitors"]);
                case "/HCNet/alarmOperate":
                    state["alarmSwitch"] = q["command"];
                    return Result(true);
                case "/HCNet/controlWithSpeed":
                case "/HCNet/toPosition":
                    if (Lines(q["deviceIp"]) == null)
                    {
                        return Result(false);
                    }
                    state["lastCommand"] = new JObject { ["deviceIp"] = q["deviceIp"], ["path"] = path, ["query"] = JObject.FromObject(q.AllKeys.ToDictionary(k => k, k => q[k])) };
                    return Result(true);
                case "/HCNet/getLines":
                    return Lines(q["deviceIp"]) == null ? Result(false) : Result(true, Options(Lines(q["deviceIp"])));
                case "/HCNet/getPoints":
                    JToken line = Line(q["deviceIp"], q["cruiseRoute"]);
                    return line == null ? Result(false) : Result(true, Options(line["points"]));
                case "/HCNet/cruiseRoute":
                    return CruiseRoute(q);
                case "/alarm/listNowPage":
                    return ListAlarms(q);
                case "/alarm/alarmRule":
                    JToken rule = state["alarmRules"][q["monitorId"] ?? ""];
                    return rule == null ? Result(false) : Result(true, rule);
                case "/observ/list":
                    return Result(true, state["observPoints"][q["monitorId"] ?? ""]?[q["lineNum"] ?? ""] ?? new JArray());
                case "/push":
                    return Push(body);
                default:
                    return null;
            }
        }

        private JToken CruiseRoute(NameValueCollection q)
        {
            JToken line = Line(q["deviceIp"], q["cruiseValue"]);
            if (line == null)
            {
                return Result(false);
            }
            if (q["command"] == "cruiseEdit")
            {
                line["selectName"] = q["cruiseName"];
                return Result(true);
            }
            if (q["command"] == "pointInsert")
            {
                JArray points = (JArray)line["points"];
                int after = points.ToList().FindIndex(p => (string)p["selectValue"] == q["presetValue"]);
                int value = points.Select(p => (int)p["selectValue"]).DefaultIfEmpty(0).Max() + 1;
                JObject point = new JObject { ["selectName"] = q["pointName"], ["selectValue"] = value.ToString(), ["speed"] = q["speed"], ["stopTime"] = q["stopTime"], ["threshold"] = q["threshold"] };
                points.Insert(after + 1, point);
                return Result(true);
            }
            return Result(false);
        }

        private JToken ListAlarms(NameValueCollection q)
        {
            string start = q["startTime"] ?? "", end = q["endTime"] ?? "\uffff";
            int limit = int.TryParse(q["limit"], out int l) ? l : 100;
            int page = int.TryParse(q["offset"], out int o) && o > 0 ? o : 1;
            IEnumerable<JToken> rows = state["alarms"]
                .Where(a => ((string)a["monitorName"]).Contains(q["keyword"] ?? ""))
                .Where(a => string.CompareOrdinal((string)a["alarmTime"], start) >= 0 && string.CompareOrdinal((string)a["alarmTime"], end) <= 0)
                .OrderByDescending(a => (string)a["alarmTime"])
                .Skip((page - 1) * limit).Take(limit);
            return new JObject { ["data"] = new JObject { ["rows"] = new JArray(rows) } };
        }

        private JToken Push(string body)
        {
            JObject message = JObject.Parse(body);
            string type = (string)message["type"];
            if (type == "gasAlarm" || type == "strengthAlarm")
            {
                ((JArray)state["alarms"]).Add(new JObject
                {
                    ["id"] = (nextAlarmId++).ToString(),
                    ["monitorId"] = message["monitorId"],
                    ["monitorName"] = message["monitorName"],
                    ["alarmTime"] = message["alarmTime"],
                    ["alarmValue"] = message["alarmValue"] ?? "",
                    ["alarmDirection"] = message["alarmDirection"] ?? "",
                    ["alarmPitch"] = message["alarmPitch"] ?? "",
                    ["alarmContent"] = message["alarmContent"] ?? ""
                });
            }
            else if (type == "cancelAlarm")
            {
                foreach (JToken alarm in state["alarms"].Where(a => (string)a["monitorId"] == (string)message["monitorId"]).ToList())
                {
                    alarm.Remove();
                }
            }
            WebSocketServiceHost host = server.WebSocketServices[wsPath];
            host.Sessions.Broadcast(body);
            return new JObject { ["success"] = true, ["clients"] = host.Sessions.Count };
        }
    }
}
