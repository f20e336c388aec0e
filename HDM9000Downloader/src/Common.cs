using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.IO;
using System.Reflection;

namespace HDM9000Downloader
{
    static class Common
    {
        public const string ExeFile = "HDM9000.exe";
        public static _BOOT_OPT gBoot;
        public static string[] cmds;
        public static bool gTestFlag;
        public static int NetStatus;
        public static string ProxyUser = "";
        public static string ProxyPass = "";
                                              
        public static string GetAppPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}

namespace HDM9000Downloader
{
    public enum _BOOT_OPT
    {
        _NORMAL_START,
        _FORCE_OVERWRITE
    }
}
