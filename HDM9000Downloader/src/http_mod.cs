using static HDM9000Downloader.JsonMdl;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace HDM9000Downloader
{
    internal static class http_mod
    {
        public const string DRAVIRIA_SERVER = "http://www.downloads.example/hdm9000/";
        public const string TEST_SERVER = "http://203.0.113.10/hdm9000/";
        //サーバーがエラー(false)を返した時の再試行回数
        public const int RETRY_MAX = 3;
        private static HttpJsonCommunication _JsonCom;
        public static object syncobj;

        static http_mod()
        {
            JsonCom = new HttpJsonCommunication();
            syncobj = new object();
        }

        private static HttpJsonCommunication JsonCom
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return _JsonCom;
            }
            [System.Diagnostics.DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _JsonCom = value;
            }
        }

        public static bool getNewProgramFilePath(string[] cmds, ref string pPath, int pRetry = 0)
        {
            bool result = false;
            ReturnData rd;
            ActionData ad = new ActionData();
            rd = new ReturnData();
            Hashtable param;
            string version;


            object syncObject = syncobj;
            ObjectFlowControl.CheckForSyncLockOnValueType(syncObject);
            Monitor.Enter(syncObject);
            try
            {


                JsonCom.Path = DRAVIRIA_SERVER;
                if (Common.gTestFlag) { JsonCom.Path = TEST_SERVER; }
                JsonCom.Target = "get_new_exe.php";
                version = "";
                if (cmds.Length > 1)
                {
                    if (cmds[1].StartsWith("v=", StringComparison.Ordinal))
                    {
                        version = cmds[1];
                    }
                }
                else
                {
                    version = "";
                }



                param = new Hashtable();
                param.Add("version", NewLateBinding.LateGet(version, null, "ToString", new object[0] { }, null, null, null).ToString());
                param.Add("machine_kb", "9");
                ad = new ActionData();
                ad.Parameter = param;
                DebugModule.PrintLog("WEBリクエスト：" + JsonCom.Path + JsonCom.Target);
                JsonCom.doPost("getNewProgramFilePath", ad);
                DebugModule.PrintLog("WEB応答受信：" + JsonCom.Path + JsonCom.Target);
                rd = JsonCom["getNewProgramFilePath"].ReturnData;
                DebugModule.PrintLog("受信内容：" + rd.ToString());

            }
            finally
            {
                Monitor.Exit(syncObject);
            }


            if (NewLateBinding.LateGet(rd[0], null, "ToString", new object[0] { }, null, null, null).ToString() == "false" & pRetry < RETRY_MAX)
            {
                Thread.Sleep(10);
                result = getNewProgramFilePath(cmds, ref pPath, pRetry + 1);
            }
            else if ((NewLateBinding.LateGet(rd[1], null, "ToString", new object[0] { }, null, null, null).ToString() != "null") & (NewLateBinding.LateGet(rd[1], null, "ToString", new object[0] { }, null, null, null).ToString() != string.Empty))
            {
                pPath = NewLateBinding.LateGet(rd[1], null, "ToString", new object[0] { }, null, null, null).ToString().Trim();
                DebugModule.PrintLog("最新版：" + pPath);
                Application.DoEvents();
                result = true;
            }
            else
            {
                pPath = NewLateBinding.LateGet(rd[2], null, "ToString", new object[0] { }, null, null, null).ToString().Trim();
            }

            return result;
        }

    }
}
