using System.Collections.Generic;
using System.Drawing;

namespace laserPTZ.Properties
{
    /// <summary>
    /// 程序内嵌的图片资源。每个属性每次返回同一个Bitmap实例，报警框颜色按引用比较。
    /// </summary>
    internal class Resources
    {
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        private static Bitmap GetImage(string name)
        {
            lock (images)
            {
                Bitmap image;
                if (!images.TryGetValue(name, out image))
                {
                    image = new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("laserPTZ.Properties." + name + ".png"));
                    images.Add(name, image);
                }
                return image;
            }
        }

        internal static Bitmap bakground => GetImage("bakground");

        internal static Bitmap banner => GetImage("banner");

        internal static Bitmap down => GetImage("down");

        internal static Bitmap home2 => GetImage("home2");

        internal static Bitmap left => GetImage("left");

        internal static Bitmap off => GetImage("off");

        internal static Bitmap on => GetImage("on");

        internal static Bitmap right => GetImage("right");

        internal static Bitmap up => GetImage("up");

        internal static Bitmap 小监控窗口紫色 => GetImage("小监控窗口紫色");

        internal static Bitmap 小监控窗口红色 => GetImage("小监控窗口红色");

        internal static Bitmap 标题框 => GetImage("标题框");

        internal static Bitmap 输入框 => GetImage("输入框");

        internal static Bitmap 退出登录 => GetImage("退出登录");
    }
}
