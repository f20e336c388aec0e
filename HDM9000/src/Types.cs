using System.Collections;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HDM9000
{
    public struct DLStatus
    {
        public string mMessage;
        public ArrayList mStrArray;
        public int mMaxCount;
        public int mCurrentCount;
        public bool mFinishFlag;
    }

    public enum _APP_ENV
    {
        _HONBAN,
        _TEST,
        _DEVELOP
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _APSettings
    {
        [VBFixedArray(63)]
        public byte[] essid;
        [VBFixedArray(63)]
        public byte[] pass;
        public _SecurityType security_type;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _ClientSettings
    {
        [VBFixedArray(63)]
        public byte[] essid;
        [VBFixedArray(63)]
        public byte[] pass;
        public _SecurityType security_type;
        public _IPMode ip_mode;
        public uint static_ip;
        public uint netmask;
    }

    public enum _IPMode
    {
        _IPMODE_DHCP,
        _IPMODE_STATIC,
        _IPMODE_INVALID
    }

    public enum _SecurityType
    {
        _SECTYPE_OPEN,
        _SECTYPE_WPA,
        _SECTYPE_WPA2,
        _SECTYPE_WPA_WPA2,
        _SECTYPE_INVALID
    }

    public enum _USER_STATUS
    {
        NO_CONNECT = -1,
        NO_ADD_TP,
        NO_REGIST_DRAVIRIA,
        NO_SET_LIMIT,
        NO_GET_LIMIT,
        OUT_LIMIT,
        NORMAL
    }

    public enum _WifiMode
    {
        _WIFIMODE_AP,
        _WIFIMODE_CLIENT,
        _WIFIMODE_INVALID
    }

    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct _WifiSettings
    {
        public _WifiMode mode;
        public _APSettings ap;
        public _ClientSettings cli;
    }

    public struct tFileInfo
    {
        public byte[] Name;
        public long Size;
        public byte[] TimeStamp;
        public byte Encrypted;
        public byte[] MD5;
    }

    public struct tThreadInfo
    {
        public int hWnd;
        public string UserID;
        public string Password;
        public byte[] ModuleName;
        public bool NotifyFlag;
        public bool _Exit;
    }
}
