using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace HDM9000Downloader
{
    public partial class Form1 : Form
    {
        string AppPath;
        System.Net.WebClient downloadClient;

        public Form1()
        {
            Load += Form1_Load;
            AppPath = "";
            downloadClient = null;
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            int argCnt;

            DebugModule.PrintLog("HDM9000 Downloader 起動");
            Common.gTestFlag = false;
            ServicePointManager.Expect100Continue = false;
            Common.cmds = System.Environment.GetCommandLineArgs();
            argCnt = Common.cmds.Length - 1;

            if (argCnt > 0)
            {
                string wcmd = Common.cmds[1].Trim();
                if (wcmd.StartsWith("v=", StringComparison.Ordinal))
                {
                    Common.gBoot = _BOOT_OPT._FORCE_OVERWRITE;
                }
                else if (Operators.CompareString(wcmd.ToUpper(), "TST", false) == 0)
                {
                    Common.gTestFlag = true;
                    Common.gBoot = _BOOT_OPT._NORMAL_START;
                }
                else
                {
                    Common.gBoot = _BOOT_OPT._NORMAL_START;
                }

                if (Common.cmds.Length > 2)
                {
                    if (Operators.CompareString(Common.cmds[2].ToUpper(), "TST", false) == 0)
                    {
                        Common.gTestFlag = true;
                    }
                }
            }
            else
            {
                Common.gBoot = _BOOT_OPT._FORCE_OVERWRITE;
            }
            AppInitFunc();
            DebugModule.PrintLog("App初期化");
            Common.NetStatus = checkWebConnect();
            switch (Common.NetStatus)
            {
                case 0:
                    DebugModule.PrintLog("WEB接続OK");
                    break;
                case 2:
                    DebugModule.PrintLog("PROXY設定必要");
                    Common.ProxyUser = "";
                    Common.ProxyPass = "";
                    ProxyAuth proxyAuth = new ProxyAuth();
                    proxyAuth.ShowDialog();
                    proxyAuth.Dispose();
                    break;
                default:
                    DebugModule.PrintLog("WEB接続NG");
                    Interaction.MsgBox("インターネットへの接続が確認できませんでした。\r\n終了します。",
                        MsgBoxStyle.Critical, null);
                    Close();
                    ProjectData.EndApp();
                    break;
            }
            AppPath = Common.GetAppPath();
            DebugModule.PrintLog("現在PATH：" + AppPath);
            if (File.Exists(AppPath + "\\HDM9000.exe") == true)
            {
                if (Common.gBoot == _BOOT_OPT._FORCE_OVERWRITE)
                {
                    File.Delete(AppPath + "\\HDM9000.exe");
                    DebugModule.PrintLog(AppPath + "\\HDM9000.exe削除");
                }
                else
                {
                    Process.Start(AppPath + "\\HDM9000.exe");
                    Close();
                    ProjectData.EndApp();
                }
            }
            getNewExeFile();
        }

        void AppInitFunc()
        {
            lblMSG.Text = "";
            PBar.Maximum = 100;
            PBar.Value = 0;
        }

        void getNewExeFile()
        {
            DebugModule.PrintLog("HDM9000.exeのダウンロード関数");
            var getURL = "";

            if (http_mod.getNewProgramFilePath(Common.cmds, ref getURL) == true)
            {
                localSaveFile(getURL);
            }
            else
            {
                if (getURL.Trim() != "")
                {
                    // ダウンロードURLの取得に失敗
                    DebugModule.PrintLog(getURL + " が受信できませんでした");
                    Microsoft.VisualBasic.Interaction.MsgBox(
                        getURL, MsgBoxStyle.OkOnly, null);
                }
                else
                {
                    DebugModule.PrintLog("HDM9000.exe がダウンロードできる状態にありません。");
                    Microsoft.VisualBasic.Interaction.MsgBox(
                        "HDM9000.exe がダウンロードできる状態にありません。", MsgBoxStyle.OkOnly, null);
                }
                Close();
                ProjectData.EndApp();
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            Close();
            ProjectData.EndApp();
        }

        void localSaveFile(string pURL)
        {
            var saveFile = AppPath + "\\" + "HDM9000.exe";

            DebugModule.PrintLog(pURL + "のダウンロード開始 → " + saveFile);
            Uri uri = new Uri(pURL);
            if (downloadClient == null)
            {
                downloadClient = new System.Net.WebClient();
                downloadClient.Proxy = WebRequest.GetSystemWebProxy();
                if (Common.NetStatus == 2)
                {
                    downloadClient.Proxy.Credentials = new NetworkCredential(Common.ProxyUser ,Common.ProxyPass);
                }
                downloadClient.DownloadProgressChanged +=
                    new DownloadProgressChangedEventHandler(downloadClient_DownloadProgressChanged);
                downloadClient.DownloadFileCompleted +=
                    new AsyncCompletedEventHandler(downloadClient_DownloadFileCompleted);
            }
            downloadClient.DownloadFileAsync(uri, saveFile);
        }

        void downloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (e.TotalBytesToReceive < 0)
                return;
            if (PBar.Maximum != e.TotalBytesToReceive)
                PBar.Maximum = checked((int)e.TotalBytesToReceive);
            PBar.Value = checked((int)e.BytesReceived);
            int ratio = checked((int)Math.Round((double)(e.BytesReceived * 100) / (double)e.TotalBytesToReceive));
            lblMSG.Text = string.Format("{0}% ({1}byte 中 {2}byte) ダウンロードが終了しました。",
                    ratio, e.TotalBytesToReceive, e.BytesReceived);
            PBar.Refresh();
            lblMSG.Refresh();
        }

        void downloadClient_DownloadFileCompleted(System.Object sender, AsyncCompletedEventArgs e)
        {
            bool noError = false;

            if (e.Cancelled)
            {
                DebugModule.PrintLog("ダウンロード：キャンセルされました");
                lblMSG.Text = "キャンセルされました。";
            }
            else if (e.Error != null)
            {
                DebugModule.PrintLog("ダウンロード：" + e.Error.Message);
                lblMSG.Text = "エラー:{" + e.Error.Message + "}";
            }
            else
            {
                DebugModule.PrintLog("ダウンロード：完了しました");
                lblMSG.Text = "ダウンロードが完了しました。";
                noError = true;
            }

            Microsoft.VisualBasic.Interaction.MsgBox(
                lblMSG.Text, MsgBoxStyle.OkOnly, null);

            downloadClient.Dispose();
            downloadClient = null;
            if (noError == true)
            {
                Process.Start(AppPath + "\\HDM9000.exe");
            }
            Close();
            ProjectData.EndApp();
        }

        public int checkWebConnect()
        {
            int retVal = 0;

            if (NetworkInterface.GetIsNetworkAvailable() == true)
            {
                WebRequest req = null;
                WebResponse res = null;

                try
                {
                    var url = "http://www.downloads.example/hdm9000/";

                    if (Common.gTestFlag == true)
                    {
                        url = "http://203.0.113.10/hdm9000/";
                    }

                    DebugModule.PrintLog("WEB接続確認開始：" + url);
                    req = WebRequest.Create(url);
                    req.Method = "HEAD";
                    DebugModule.PrintLog("WEB接続確認受信開始");
                    res = req.GetResponse();
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    DebugModule.PrintLog("WEB接続確認失敗：" + ex.Message.ToString());
                    if (ex.Message.IndexOf("(407) プロキシ認証が必要です") >= 0)
                    {
                        retVal = 2;
                    }
                    else if (ex.Message.IndexOf("(407) Proxy Authentication Required") >= 0)
                    {
                        retVal = 2;
                    }
                    else
                    {
                        retVal = -1;
                    }
                    ProjectData.ClearProjectError();
                }
                finally
                {
                    if (res != null)
                    {
                        res.Close();
                    }
                }
            }
            else
            {
                retVal = -1;
            }
            
            return retVal;
        }
    }
}
