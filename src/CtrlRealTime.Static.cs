/*
 * Holds static state shared by every CtrlRealTime instance: two integer handles that start at -1,
 * a timer that starts null, and five boolean flags that all start false, four of them named for
 * directions.
 */
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Net.NetworkInformation;

namespace laserPTZ
{
    public partial class CtrlRealTime : UserControl
    {
        public static int rt_lRealHandle = -1;
        public static int rt_lBackHandle = -1;
        public static System.Threading.Timer timer1 = null;  //实现控制舵机移动
        public static bool left = false;
        public static bool up = false; 
        public static bool right = false; 
        public static bool down = false;
        public static bool refresh = false;
    }
}
