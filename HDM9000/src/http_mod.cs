using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;

namespace HDM9000
{
    internal static class http_mod
    {
        public const string TP_SERVER = "http://www.update-server.example/";
        public const string UPDATE_URL = "script/update.php";
        public const string LOGSETDIR_URL = "script/logsetdir.php";
        public const string LOGUPLOAD_URL = "script/logupload.php";
        public const string GET_URL = "script/get.php";
        //サーバーがエラー(false)を返した時の再試行回数
        public const int RETRY_MAX = 3;
        public static string DRAVIRIA_SERVER = "";
        public const string H_ADD_URL = "add.php";
        public const string H_ACTIVATE_URL = "activate.php";
        public const string H_GETLIMIT_URL = "getlimit.php";
        public const string H_SETLIMIT_URL = "setlimit.php";
        public const string H_TPCONNECT_URL = "tp_connect.php";
        public const string H_GETSTATUS_URL = "get_status.php";
        public const string H_ENTRYOPTION_URL = "entry_option.php";
        //OPTION登録
        /// <summary>
        /// HDM9000マニュアル保存先
        /// </summary>
        public static string HDM9000_MANUAL_PDF;
        public static bool DRAVIRIA2TPCONNECT = true;
        /// <summary>
        /// セッションID
        /// </summary>
        public static string HDM_SESSION_ID = "";

        [DataContractAttribute]
        public class AddResult
        {


            //1
            private string _Result;

            [DataMemberAttribute]
            public string Result
            {
                get
                {
                    return _Result;
                }

                set
                {
                    _Result = value;
                }
            }
            //2
            private string _Reason;
            [DataMemberAttribute]
            public string Reason
                {
                    get
                    {
                        return _Reason;
                    }

                    set
                    {
                        _Reason = value;
                    }
                }
                //3
                private string _pass;
                [DataMemberAttribute]
                public string pass
                {
                    get
                    {
                        return _pass;
                    }

                    set
                    {
                        _pass = value;
                    }
                }
        }

        [DataContractAttribute]
        public class ActivateResult
        {

            //データ1
            private string _serial;
            [DataMemberAttribute]
            public string serial
            {
                get
                {
                    return _serial;
                }

                set
                {
                    _serial = value;
                }
            }
            //データ2
            private string _start_date;
            [DataMemberAttribute]
            public string start_date
            {
                get
                {
                    return _start_date;
                }

                set
                {
                    _start_date = value;
                }
            }
            //データ3
            private string _end_date;
            [DataMemberAttribute]
            public string end_date
            {
                get
                {
                    return _end_date;
                }

                set
                {
                    _end_date = value;
                }
            }
            //データ3
            private string _waran_end_date;
            [DataMemberAttribute]
            public string waran_end_date
            {
                get
                {
                    return _waran_end_date;
                }

                set
                {
                    _waran_end_date = value;
                }
            }

            //データ4
            private string _opt_import;
            [DataMemberAttribute]
            public string opt_import
            {
                get
                {
                    return _opt_import;
                }

                set
                {
                    _opt_import = value;
                }
            }
            //データ5
            private string _opt_truck;
            [DataMemberAttribute]
            public string opt_truck
            {
                get
                {
                    return _opt_truck;
                }

                set
                {
                    _opt_truck = value;
                }
            }
        }

        [DataContractAttribute]
        public class GetlimitResult
        {

            //データ1
            private string _serial;
            [DataMemberAttribute]
            public string serial
            {
                get
                {
                    return _serial;
                }

                set
                {
                    _serial = value;
                }
            }
            //データ2
            private string _start_date;
            [DataMemberAttribute]
            public string start_date
            {
                get
                {
                    return _start_date;
                }

                set
                {
                    _start_date = value;
                }
            }
            //データ3
            private string _end_date;
            [DataMemberAttribute]
            public string end_date
            {
                get
                {
                    return _end_date;
                }

                set
                {
                    _end_date = value;
                }
            }
            //データ3
            private string _warran_end_date;
            [DataMemberAttribute]
            public string warran_end_date
            {
                get
                {
                    return _warran_end_date;
                }

                set
                {
                    _warran_end_date = value;
                }
            }

            //データ4
            private string _opt_euro;
            [DataMemberAttribute]
            public string opt_euro
            {
                get
                {
                    return _opt_euro;
                }

                set
                {
                    _opt_euro = value;
                }
            }
            //データ5
            private string _opt_truck;
            [DataMemberAttribute]
            public string opt_truck
            {
                get
                {
                    return _opt_truck;
                }

                set
                {
                    _opt_truck = value;
                }
            }
        }

        [DataContractAttribute]
        public class SetlimitResult
        {

            //データ1
            private string _serial;
            [DataMemberAttribute]
            public string serial
            {
                get
                {
                    return _serial;
                }

                set
                {
                    _serial = value;
                }
            }
            //データ2
            private string _start_date;
            [DataMemberAttribute]
            public string start_date
            {
                get
                {
                    return _start_date;
                }

                set
                {
                    _start_date = value;
                }
            }
            //データ3
            private string _end_date;
            [DataMemberAttribute]
            public string end_date
            {
                get
                {
                    return _end_date;
                }

                set
                {
                    _end_date = value;
                }
            }
            //データ3
            private string _warran_end_date;
            [DataMemberAttribute]
            public string warran_end_date
            {
                get
                {
                    return _warran_end_date;
                }

                set
                {
                    _warran_end_date = value;
                }
            }

            //データ4
            private string _opt_euro;
            [DataMemberAttribute]
            public string opt_euro
            {
                get
                {
                    return _opt_euro;
                }

                set
                {
                    _opt_euro = value;
                }
            }
            //データ5
            private string _opt_truck;
            [DataMemberAttribute]
            public string opt_truck
            {
                get
                {
                    return _opt_truck;
                }

                set
                {
                    _opt_truck = value;
                }
            }
        }

        [DataContractAttribute]
        public class GetState
        {

            //データ1
            private string _serial;
            [DataMemberAttribute]
            public string serial
            {
                get
                {
                    return _serial;
                }

                set
                {
                    _serial = value;
                }
            }
            //データ2
            private string _opt_euro;
            [DataMemberAttribute]
            public string opt_euro
            {
                get
                {
                    return _opt_euro;
                }

                set
                {
                    _opt_euro = value;
                }
            }
            //データ3
            private string _opt_truck;
            [DataMemberAttribute]
            public string opt_truck
            {
                get
                {
                    return _opt_truck;
                }

                set
                {
                    _opt_truck = value;
                }
            }
            //データ4
            private string _opt_aiming;
            [DataMemberAttribute]
            public string opt_aiming
            {
                get
                {
                    return _opt_aiming;
                }

                set
                {
                    _opt_aiming = value;
                }
            }
        }

        private static System.Net.CookieContainer cookie = null;
        /// <summary>
        /// アップデートファイル取得用HTTPリクエスト(POST)
        /// </summary>
        /// <param name="pTI">スレッド情報</param>
        /// <param name="pBuf">ファイル受け取り用バッファ</param>
        /// <returns>0.正常に取得 3.取得異常</returns>
        public static bool REQ_UPDATE(tThreadInfo pTI, ref byte[] pBuf)
        {
            var enc = Encoding.UTF8;
            cookie = new System.Net.CookieContainer();
            string reqStr = "serial=" + CommonMdl.HDM9000Info.Serial + "&pwd=" + CommonMdl.HDM9000Info.Pass;

            //-getかどうか
            if (pTI.NotifyFlag)
            {
                reqStr = reqStr + "&notify=1";
            }

            //-アップデート後の自動終了
            if (pTI._Exit)
            {
                reqStr = reqStr + "&batch=1";
            }
            //-バージョン指定
            reqStr = reqStr + "&clientversion=285";

            byte[] postData = Encoding.ASCII.GetBytes(reqStr);

            // POST送信設定
            var webReq = (HttpWebRequest)WebRequest.Create(TP_SERVER + UPDATE_URL);
            webReq.UserAgent = "tpm-updater/1.0";
            webReq.Method = "POST";
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.CookieContainer = cookie;
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;

            // POST送信実施
            var newStream = webReq.GetRequestStream();
            newStream.Write(postData, 0, postData.Length);
            newStream.Close();

            bool res = false;

            try
            {
                System.Net.WebResponse webRes;
                webRes = webReq.GetResponse();
                var resStream = webRes.GetResponseStream();
                pBuf = CommonMdl.ReadBinaryData(resStream);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;
        }
        /// <summary>
        /// ログフォルダ設定用HTTPリクエスト
        /// </summary>
        public static bool Req_Logsetdir(string dirname, ref byte[] pBuf)
        {
            var enc = Encoding.ASCII;
            var reqStr = "dir=" + dirname;
            byte[] postData = Encoding.ASCII.GetBytes(reqStr);
            // POST送信設定
            var webReq = (HttpWebRequest)WebRequest.Create(TP_SERVER + LOGSETDIR_URL);
            webReq.UserAgent = "tpm-updater/1.0";
            webReq.CookieContainer = cookie;
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.Method = "POST";
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.ContentLength = postData.Length;
            // POST送信実施
            var newStream = webReq.GetRequestStream();
            newStream.Write(postData, 0, postData.Length);
            newStream.Close();
            bool res = false;

            try
            {
                System.Net.WebResponse webRes;
                webRes = webReq.GetResponse();
                var resStream = webRes.GetResponseStream();
                pBuf = CommonMdl.ReadBinaryData(resStream);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// データアップロード用HTTPリクエスト
        /// </summary>
        /// <param name="pFilename">送信対象のファイル名(フルパス)</param>
        /// <param name="pBuf">サーバからの応答を受け取るためのバッファ</param>
        /// <returns>0.正常 3.異常</returns>
        public static bool Req_LogUpload(string pFilename, string curDir, ref byte[] pBuf)
        {
            string boundary = Environment.TickCount.ToString();
            System.Text.Encoding enc = Encoding.UTF8;
            byte[] postData;
            byte[] lastData;

            var fullpath = curDir + @"\" + pFilename;

            string name = Path.GetFileName(fullpath);

            const string reqURl = TP_SERVER + LOGUPLOAD_URL;
            // POST送信設定
            var webReq = (HttpWebRequest)WebRequest.Create(reqURl);
            webReq.Method = "POST";
            webReq.ContentType = "multipart/form-data; boundary=" + boundary;
            webReq.UserAgent = "tpm-updater/1.0";
            webReq.CookieContainer = cookie;
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }

            // POST送信データ作成
            string reqStr = "";
            reqStr = "--" + boundary + "\r\nContent-Disposition: form-data; name=\"name\"\r\n\r\n\"" + name + "\"\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + name + "\"\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: binary\r\n\r\n";
            postData = enc.GetBytes(reqStr);
            reqStr = "\r\n--" + boundary + "--\r\n";
            lastData = enc.GetBytes(reqStr);

            // File送信データ作成
            using var fileStream = new FileStream(fullpath, FileMode.Open, FileAccess.Read);

            webReq.ContentLength = postData.Length + lastData.Length + fileStream.Length;

            // POST送信実施
            var newStream = webReq.GetRequestStream();
            newStream.Write(postData, 0, postData.Length);

            var file = new byte[4097];
            int resSize = 0;

            while (true)
            {
                resSize = fileStream.Read(file, 0, file.Length);
                if (resSize == 0)
                {
                    break;
                }

                newStream.Write(file, 0, resSize);
            }

            fileStream.Close();
            newStream.Write(lastData, 0, lastData.Length);
            newStream.Close();
            bool res = false;

            try
            {
                System.Net.HttpWebResponse webRes;
                webRes = (System.Net.HttpWebResponse)webReq.GetResponse();
                var resStream = webRes.GetResponseStream();
                pBuf = CommonMdl.ReadBinaryData(resStream);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;
        }


        /// <summary>
        /// リモートPC情報取得処理要求用HTTPリクエスト(POST)
        /// </summary>
        /// <param name="pFI">リモートPC情報取得情報</param>
        /// <param name="pBuf">取得ファイル受け取り用バッファ</param>
        /// <returns>0.正常に取得 3.取得異常</returns>
        public static bool Req_GetPHP(tFileInfo pFI, int index, ref byte[] pBuf, [Optional, DefaultParameterValue("")] ref string err_msg)
        {
            var enc = Encoding.UTF8;
            var reqStr = "f=" + index;
            byte[] postData = Encoding.ASCII.GetBytes(reqStr);

            // POST送信設定
            var webReq = (HttpWebRequest)WebRequest.Create(TP_SERVER + GET_URL);
            webReq.UserAgent = "tpm-updater/1.0";
            webReq.CookieContainer = cookie;
            webReq.Method = "POST";
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;

            // POST送信実施
            var newStream = webReq.GetRequestStream();
            newStream.Write(postData, 0, postData.Length);
            newStream.Close();

            bool res = false;

            try
            {
                System.Net.WebResponse webRes;
                webRes = webReq.GetResponse();
                var resStream = webRes.GetResponseStream();

                pBuf = CommonMdl.ReadBinaryData(resStream);
                res = true;
            }
            catch (Exception ex)
            {
                err_msg = ex.ToString();
                res = false;
            }
            return res;
        }

        /// <summary>
        /// リモートPC情報取得終了処理要求用HTTPリクエスト(POST)
        /// </summary>
        /// <param name="pBuf">取得ファイル受け取り用バッファ</param>
        /// <returns>0.正常に取得 3.取得異常</returns>
        public static bool Req_EndGet(ref byte[] pBuf)
        {
            var enc = Encoding.UTF8;
            var reqStr = "f=-1";
            byte[] postData = Encoding.ASCII.GetBytes(reqStr);

            // POST送信設定
            var webReq = (HttpWebRequest)WebRequest.Create(TP_SERVER + GET_URL);
            webReq.UserAgent = "tpm-updater/1.0";
            webReq.Method = "POST";
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.CookieContainer = cookie;
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;

            // POST送信実施
            var newStream = webReq.GetRequestStream();
            newStream.Write(postData, 0, postData.Length);
            newStream.Close();

            // Response応答
            bool res = false;

            try
            {
                System.Net.WebResponse webRes;
                webRes = webReq.GetResponse();
                var resStream = webRes.GetResponseStream();
                pBuf = CommonMdl.ReadBinaryData(resStream);
                res = true;
            }
            catch (Exception ex)
            {
                res = false;
            }
            return res;
        }

        public static void REQ_ACTIVATE()
        {
            var enc = Encoding.UTF8;
            string url;
            if (DRAVIRIA2TPCONNECT)
            {
                url = DRAVIRIA_SERVER;
            }
            else
            {
                url = CommonMdl.TSTRoot + "hdm8000/";
            }

            string reqStr = "serial=" + CommonMdl.HDM9000Info.Serial;
            byte[] postData = System.Text.Encoding.ASCII.GetBytes(reqStr);

            var webReq = WebRequest.Create(url + http_mod.H_ACTIVATE_URL);
            webReq.Method = "POST";
            //指定ポストデータをPOST送信するように設定
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;
            var reqStream = webReq.GetRequestStream();
            reqStream.Write(postData, 0, postData.Length);
            reqStream.Close();
            var webRes = webReq.GetResponse();
            var resStream = webRes.GetResponseStream();
            var resSteamReader = new System.IO.StreamReader(resStream, enc);
            resSteamReader.Close();
        }

        public static void REQ_GETSTATE(ref GetState pRes)
        {
            string reqStr;
            pRes.serial = "";
            pRes.opt_euro = "";
            pRes.opt_truck = "";
            var resJsonStr = "";
            var enc = Encoding.UTF8;

            string url;
            if (DRAVIRIA2TPCONNECT)
            {
                url = DRAVIRIA_SERVER;
            }
            else
            {
                url = CommonMdl.TSTRoot + "hdm9000/";
            }

            reqStr = "serial=" + CommonMdl.HDM9000Info.Serial;
            byte[] postData = System.Text.Encoding.ASCII.GetBytes(reqStr);

            var webReq = WebRequest.Create(url + http_mod.H_GETSTATUS_URL);
            webReq.Method = "POST";
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;
            var reqStream = webReq.GetRequestStream();
            reqStream.Write(postData, 0, postData.Length);
            reqStream.Close();
            var webRes = webReq.GetResponse();
            var resStream = webRes.GetResponseStream();

            using var resSteamReader = new System.IO.StreamReader(resStream, enc);
            resJsonStr = resSteamReader.ReadToEnd();

            try
            {
                pRes = Deserialize<GetState>(resJsonStr);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(resJsonStr.ToString(), MsgBoxStyle.Exclamation);
                throw ex;
            }
            resSteamReader.Close();
        }

        public static void REQ_GETLIMIT(ref GetlimitResult pRes)
        {
            string reqStr;

            pRes.serial = "";
            pRes.start_date = "";
            pRes.end_date = "";
            pRes.warran_end_date = "";
            pRes.opt_euro = "";
            pRes.opt_truck = "";

            var resJsonStr = "";
            var enc = Encoding.UTF8;

            string url;
            if (DRAVIRIA2TPCONNECT)
            {
                url = DRAVIRIA_SERVER;
            }
            else
            {
                url = CommonMdl.TSTRoot + "hdm9000/";
            }

            reqStr = "serial=" + CommonMdl.HDM9000Info.Serial + "&pass=" + CommonMdl.HDM9000Info.Pass;
            byte[] postData = System.Text.Encoding.ASCII.GetBytes(reqStr);

            var webReq = WebRequest.Create(url + http_mod.H_GETLIMIT_URL);
            webReq.Method = "POST";
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;
            var reqStream = webReq.GetRequestStream();
            reqStream.Write(postData, 0, postData.Length);
            reqStream.Close();
            var webRes = webReq.GetResponse();
            var resStream = webRes.GetResponseStream();

            var resSteamReader = new System.IO.StreamReader(resStream, enc);
            resJsonStr = resSteamReader.ReadToEnd();

            try
            {
                pRes = Deserialize<GetlimitResult>(resJsonStr);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(resJsonStr.ToString(), MsgBoxStyle.Exclamation);
                throw ex;
            }
            resSteamReader.Close();
        }
        public static void REQ_SETLIMIT(string pDate)
        {
            var enc = Encoding.UTF8;
            string url;
            if (DRAVIRIA2TPCONNECT)
            {
                url = DRAVIRIA_SERVER;
            }
            else
            {
                url = CommonMdl.TSTRoot + "hdm9000/";
            }

            string reqStr = "serial=" + CommonMdl.HDM9000Info.Serial;
            reqStr = reqStr + "&lic_date=" + pDate;
            byte[] postData = System.Text.Encoding.ASCII.GetBytes(reqStr);

            var webReq = WebRequest.Create(url + http_mod.H_SETLIMIT_URL);
            webReq.Method = "POST";
            //指定ポストデータをPOST送信するように設定
            webReq.ContentType = "application/x-www-form-urlencoded";
            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }
            webReq.ContentLength = postData.Length;
            var reqStream = webReq.GetRequestStream();
            reqStream.Write(postData, 0, postData.Length);
            reqStream.Close();
            var webRes = webReq.GetResponse();
            var resStream = webRes.GetResponseStream();
            var resSteamReader = new System.IO.StreamReader(resStream, enc);
            resSteamReader.Close();
        }


        public static bool SERVER_TPCONNECT()
        {
            var enc = Encoding.UTF8;
            // POST送信設定
            var webReq = WebRequest.Create(DRAVIRIA_SERVER + H_TPCONNECT_URL);
            webReq.Method = "POST";
            byte[] postData = new byte[0];
            webReq.ContentType = "application/x-www-form-urlencoded";

            webReq.Proxy = System.Net.WebRequest.GetSystemWebProxy();
            if (CommonMdl.NetStatus == 2)
            {
                webReq.Proxy.Credentials = new System.Net.NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
            }

            webReq.ContentLength = postData.Length;
            var newStream = webReq.GetRequestStream();
            newStream.Write(postData, 0, postData.Length);
            newStream.Close();

            var webRes = webReq.GetResponse();
            var resStream = webRes.GetResponseStream();

            var resSteamReader = new System.IO.StreamReader(resStream, enc);
            var res = false;
            try
            {
                var resStr = resSteamReader.ReadToEnd();
                if (String.Compare(resStr.ToString(), "True", false) == 0)
                {
                    res = true;
                }
            }
            catch (Exception ex)
            {
                res = false;
            }
            finally
            {
                resSteamReader.Close();
            }
            return res;
        }


        /// <summary>
        /// コンフィグPHPから全パラメータを取得する
        /// </summary>
        public static bool getPrefMaster(ref ArrayList pList, int pRetry = 0)
        {
            var res = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();
            string SQLstr = string.Empty;
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "get_data.php";

                SQLstr = "";
                SQLstr += " SELECT ";
                SQLstr += "   * ";
                SQLstr += " FROM ";
                SQLstr += "   m04_pref ";
                SQLstr += " ORDER BY ";
                SQLstr += "   m04_pref.m04_id ";

                var Params = new Hashtable();
                Params.Add("Sql", SQLstr);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("getPref", JsonData);
                rt = JsonCom["getPref"].ReturnData;
            }
            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                res = getPrefMaster(ref pList, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功

                var resultValue = (rt[1]);
                pList = new ArrayList();

                int Count = (Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(resultValue, null, "Count", new object[] { }, null, null, null), 1)));
                for (int i = 0, loopTo = Count; i <= loopTo; i++)
                {
                    var pref = new m04_pref();
                    var tc = NewLateBinding.LateIndexGet(resultValue, new object[] { i }, null);
                    pref.setObjValue(ref tc);
                    NewLateBinding.LateIndexSetComplex(resultValue, new object[] { i, tc }, null, true, false);
                    pList.Add(pref);
                    System.Windows.Forms.Application.DoEvents();
                }
                res = true; //'取得成功
            }
            return res;
        }

        /// <summary>
        /// 端末情報をJSONで取得
        /// </summary>
        public static object checkMachineRegist(int pRetry = 0)
        {
            const bool result = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "get_machine_data.php";

                var Params = new Hashtable();
                Params.Add("serial_no", CommonMdl.HDM9000Info.Serial);
                Params.Add("password", CommonMdl.HDM9000Info.Pass);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("checkMachineRegist", JsonData);
                rt = JsonCom["checkMachineRegist"].ReturnData;
            }
            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                return checkMachineRegist(pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //----成功↓-----
                var resAry = rt[1];
                System.Windows.Forms.Application.DoEvents();

                return true;
            }
            else if (Conversions.ToBoolean(Operators.CompareObjectEqual(rt[0], true, false)) & (Operators.CompareString(rt[2].ToString(), string.Empty, false) != 0))
            {
                //'失敗--
                string msg = rt[2].ToString();
                Interaction.MsgBox(msg, MsgBoxStyle.OkOnly);

                return false;
            }
            return result;
        }

        /// <summary>
        /// ユーザー情報取得
        /// </summary>
        public static object getUserInfoData(ref UserInfo pData, int pRetry = 0)
        {
            const bool result = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "get_user_data.php";

                var Params = new Hashtable();
                Params.Add("serial_no", CommonMdl.HDM9000Info.Serial);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("getUserInfoData", JsonData);
                rt = JsonCom["getUserInfoData"].ReturnData;
            }
            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                return getUserInfoData(ref pData, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //----成功↓-----
                var resAry = rt[1];
                pData = new UserInfo();
                var tc = NewLateBinding.LateIndexGet(resAry, new object[] { 0 }, null);
                pData.setObjValue(ref tc);
                NewLateBinding.LateIndexSetComplex(resAry, new object[] { 0, tc }, null, true, false);
                System.Windows.Forms.Application.DoEvents();

                return true;
            }
            return result;
        }


        public static bool checkNewHDM9000Exe(Version version, int pRetry = 0)
        {
            bool res = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            string ActionStr = string.Empty;
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "check_new_exe.php";
                ////セット
                var Params = new Hashtable();
                Params.Add("v1", version.Major);
                Params.Add("v2", version.Minor);
                Params.Add("v3", version.Revision);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("checkNewHDM9000Exe", JsonData);
                rt = JsonCom["checkNewHDM9000Exe"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                res = checkNewHDM8000Exe(version, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                var resAry = rt[1];
                System.Windows.Forms.Application.DoEvents();
                string result = resAry.ToString();
                string[] av = result.Split('.');
                res = false;
                try
                {
                    if (Conversions.ToInteger(av[0]) > version.Major)
                    {
                        res = true; //'MAJOR新しい
                    }
                    else if (Conversions.ToInteger(av[0]) == version.Major)
                    {
                        var sw = true;
                        switch (sw)
                        {
                            case var @case when @case == Conversions.ToInteger(av[1]) > version.Minor:
                                {
                                    res = true; //'Minor新しい
                                    break;
                                }

                            case var case1 when case1 == (Conversions.ToInteger(av[1]) == version.Minor) && (Conversions.ToInteger(av[2]) > version.Revision):
                                {
                                    res = true; //'Revision新しい
                                    break;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return res;
        }

        /// <summary>
        /// 新仕様確認
        /// </summary>
        public static bool checkNewHDM8000Exe(Version version, int pRetry = 0)
        {
            bool res = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            string ActionStr = string.Empty;
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "check_new_exe.php";
                ////セット
                var Params = new Hashtable();
                Params.Add("v1", version.Major);
                Params.Add("v2", version.Minor);
                Params.Add("v3", version.Revision);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("checkNewHDM8000Exe", JsonData);
                rt = JsonCom["checkNewHDM8000Exe"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                res = checkNewHDM8000Exe(version, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                var resAry = rt[1];
                System.Windows.Forms.Application.DoEvents();
                string result = resAry.ToString();
                string[] av = result.Split('.');
                res = false;
                try
                {
                    if (Conversions.ToInteger(av[0]) > version.Major)
                    {
                        res = true; //'MAJOR新しい
                    }
                    else if (Conversions.ToInteger(av[0]) == version.Major)
                    {
                        var sw = true;
                        switch (sw)
                        {
                            case var @case when @case == Conversions.ToInteger(av[1]) > version.Minor:
                                {
                                    res = true; //'Minor新しい
                                    break;
                                }

                            case var case1 when case1 == (Conversions.ToInteger(av[1]) == version.Minor) && (Conversions.ToInteger(av[2]) > version.Revision):
                                {
                                    res = true; //'Revision新しい
                                    break;
                                }
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return res;
        }

        public static string checkNewAndroidApp(int pRetry = 0)
        {

            var result = "0.0.0";
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            string ActionStr = string.Empty;

            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "check_new_android.php";
                ////セット
                var Params = new Hashtable();
                Params.Add("serial", CommonMdl.HDM9000Info.HdmSerial);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("checkNewAndroidApp", JsonData);
                rt = JsonCom["checkNewAndroidApp"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                result = checkNewAndroidApp(pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                result = "";
                var resAry = rt[1];
                System.Windows.Forms.Application.DoEvents();
                string tmpresult = resAry.ToString();
                string[] avTmp = tmpresult.Split('.');
                try
                {
                    //配列数確認
                    var lp = 0;
                    for (var loopTo = avTmp.Count() - 1; lp <= loopTo; lp++)
                    {
                        if (result.Length > 0)
                        {
                            result += ".";
                        }
                        result += avTmp[lp].Trim();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return result;
        }

        public static bool getNewAndroidFilePath(ref string pPath, int pRetry = 0)
        {

            var result = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            string ActionStr = string.Empty;

            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "get_new_android.php";
                ////セット
                var Params = new Hashtable();

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("getNewAndroidFilePath", JsonData);
                rt = JsonCom["getNewAndroidFilePath"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                result = getNewAndroidFilePath(ref pPath, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                var resAry = rt[1];
                pPath = resAry.ToString().Trim();
                System.Windows.Forms.Application.DoEvents();
                result = true;
            }
            else
            {
                var erval = rt[2];
                pPath = erval.ToString().Trim();
            }
            return result;
        }

        public static string checkNewAndroidFirmware(int pRetry = 0)
        {

            var result = "0.0.0";
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            string ActionStr = string.Empty;

            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "check_new_firmware.php";
                ////セット
                var Params = new Hashtable();
                Params.Add("serial", CommonMdl.HDM9000Info.HdmSerial);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("checkNewAndroidFirmware", JsonData);
                rt = JsonCom["checkNewAndroidFirmware"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                result = checkNewAndroidFirmware(pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                result = "";
                var resAry = rt[1];
                System.Windows.Forms.Application.DoEvents();
                string tmpresult = resAry.ToString();
                string[] avTmp = tmpresult.Split('.');
                try
                {
                    //配列数確認
                    var lp = 0;
                    for (var loopTo = avTmp.Count() - 1; lp <= loopTo; lp++)
                    {
                        if (result.Length > 0)
                        {
                            result += ".";
                        }
                        result += avTmp[lp].Trim();
                    }
                }
                catch (Exception ex)
                {
                }
            }
            return result;
        }
        public static bool getNewAndroidFirmPath(ref string pPath, int pRetry = 0)
        {
            var result = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            var ActionStr = string.Empty;

            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "get_new_firmware.php";
                ////セット
                var Params = new Hashtable();

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("getNewAndroidFirmPath", JsonData);
                rt = JsonCom["getNewAndroidFirmPath"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                result = getNewAndroidFirmPath(ref pPath, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                var resAry = rt[1];
                pPath = resAry.ToString().Trim();
                System.Windows.Forms.Application.DoEvents();
                result = true;
            }
            else
            {
                var erval = rt[2];
                pPath = erval.ToString().Trim();
            }
            return result;
        }



        public static bool getNewDownloaderFilePath(ref string pPath, int pRetry = 0)
        {
            var result = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();

            var ActionStr = string.Empty;

            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "get_new_download.php";
                ////セット
                var Params = new Hashtable();

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("getNewDownloaderFilePath", JsonData);
                rt = JsonCom["getNewDownloaderFilePath"].ReturnData;
            }

            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                result = getNewDownloaderFilePath(ref pPath, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //'成功
                var resAry = rt[1];
                pPath = resAry.ToString().Trim();
                System.Windows.Forms.Application.DoEvents();
                result = true;
            }
            else
            {
                var erval = rt[2];
                pPath = erval.ToString().Trim();
            }
            return result;
        }

        /// <summary>
        /// HDMサーバーログイン
        /// </summary>
        public static bool LoginHDMServer()
        {
            const bool result = false;
            HDM_SESSION_ID = "";

            return result;
        }

        /// <summary>
        /// ユーザー登録
        /// </summary>
        public static bool RegistUserInfo(ref UserInfo pUI, bool bMail = false, int pRetry = 0)
        {
            var res = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = "regist_user_data.php";

                var Params = new Hashtable();
                Params.Add("Info", pUI);
                Params.Add("mailsend", bMail);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("RegistUserInfo", JsonData);
                rt = JsonCom["RegistUserInfo"].ReturnData;
            }
            if (String.Compare(rt[0].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                res = RegistUserInfo(ref pUI, bMail, pRetry + 1);
            }
            else if (String.Compare(rt[1].ToString(), "null", false) != 0 & String.Compare(rt[1].ToString(), string.Empty, false) != 0)
            {
                //----成功↓-----
                var resValue = (rt[1]);
                pUI = new UserInfo();
                var tc = NewLateBinding.LateIndexGet(resValue, new object[] { 0 }, null);
                pUI.setObjValue(ref tc);
                NewLateBinding.LateIndexSetComplex(resValue, new object[] { 0, tc }, null, true, false);
                System.Windows.Forms.Application.DoEvents();
                res = true;
            }
            else if (String.Compare(rt[2].ToString(), "null", false) != 0 & String.Compare(rt[2].ToString(), string.Empty, false) != 0)
            {
                //'失敗--
                Interaction.MsgBox(rt[2].ToString(), MsgBoxStyle.Exclamation);
            }
            return res;
        }

        /// <summary>
        /// OPTION登録
        /// </summary>
        public static bool RegistEntryOption(string pSerial, AddOptForm.OptTypeEnum pOpt, bool bMail = false, int pRetry = 0)
        {
            var res = false;
            JsonMdl.ReturnData rt;
            var JsonData = new JsonMdl.ActionData();
            rt = new JsonMdl.ReturnData();
            //'####################################################################################
            lock (syncobj)
            {
                JsonCom.Path = http_mod.DRAVIRIA_SERVER;
                JsonCom.Target = http_mod.H_ENTRYOPTION_URL;

                var Params = new Hashtable();
                Params.Add("serial", pSerial);
                Params.Add("opt", pOpt);
                Params.Add("mailsend", bMail);

                JsonData = new JsonMdl.ActionData();
                JsonData.Parameter = Params;

                JsonCom.doPost("RegistEntryOption", JsonData);
                rt = JsonCom["RegistEntryOption"].ReturnData;
            }

            if (String.Compare(rt[1].ToString(), "false", false) == 0 & pRetry < RETRY_MAX)
            {
                //'エラー
                Thread.Sleep(10);
                res = RegistEntryOption(pSerial, pOpt, bMail, pRetry + 1);
            }
            else if (String.Compare(rt[2].ToString(), "null", false) != 0 & String.Compare(rt[2].ToString(), string.Empty, false) != 0)
            {
                //----成功↓-----
                System.Windows.Forms.Application.DoEvents();
                switch (pOpt)
                {
                    case AddOptForm.OptTypeEnum.EU:
                        {
                            CommonMdl.gAPSStatusInfo.OptEuro = Conversions.ToString(NewLateBinding.LateGet(rt[2], null, "value", new object[] { }, null, null, null));
                            break;
                        }

                    case AddOptForm.OptTypeEnum.DPF:
                        {
                            CommonMdl.gAPSStatusInfo.OptTruck = Conversions.ToString(NewLateBinding.LateGet(rt[2], null, "value", new object[] { }, null, null, null));
                            break;
                        }

                    case AddOptForm.OptTypeEnum.AIM:
                        {
                            CommonMdl.gAPSStatusInfo.OptAiming = Conversions.ToString(NewLateBinding.LateGet(rt[2], null, "value", new object[] { }, null, null, null));
                            break;
                        }
                }
                res = true;
            }
            else if (String.Compare(rt[3].ToString(), "null", false) != 0 & String.Compare(rt[3].ToString(), string.Empty, false) != 0)
            {
                //'失敗
                Interaction.MsgBox(rt[3].ToString(), MsgBoxStyle.Exclamation);
            }
            return res;
        }

        public static T Deserialize<T>(string json)
        {
            T obj;
            var serializer = new DataContractJsonSerializer(typeof(T));
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                obj = (T)serializer.ReadObject(ms);
            }
            return obj;
        }

        private static JsonMdl.HttpJsonCommunication _JsonCom = new JsonMdl.HttpJsonCommunication();
        private static JsonMdl.HttpJsonCommunication JsonCom
        {
            get
            {
                return _JsonCom;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _JsonCom = value;
            }
        }
        public static object syncobj = new object();
    }
}
