using Newtonsoft.Json;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000Downloader
{
    internal static class JsonMdl
    {
        public static void Init()
        {
        }

        /// <summary>
        /// Jsonで受け渡しするパラメータをまとめるクラス
        /// </summary>
        public class ActionData
        {
            /// <summary>
            /// 端末または装置との関連付けを行う、端末または装置製造番号を格納するメンバ変数
            /// </summary>
            private string cRegistKey;

            /// <summary>
            /// サーバーで実行する処理名を格納するメンバ変数
            /// </summary>
            private string cActionName;

            /// <summary>
            /// パラメータを格納するメンバ変数
            /// </summary>
            private object cParameter;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ActionData()
            {
                cRegistKey = string.Empty;
                cActionName = string.Empty;
                cParameter = null;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="pSerialNo">初期化用の端末または装置製造番号</param>
            /// <param name="pActionName">初期化用の処理名</param>
            public ActionData(string pSerialNo, string pActionName)
            {
                RegistKey = pSerialNo;
                ActionName = pActionName;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="pSerialNo">初期化用の端末または装置製造番号</param>
            /// <param name="pActionName">初期化用の処理名</param>
            /// <param name="pParameter">初期化用のパラメータ</param>
            public ActionData(string pSerialNo, string pActionName, object pParameter)
            {
                RegistKey = pSerialNo;
                ActionName = pActionName;
                cParameter = RuntimeHelpers.GetObjectValue(pParameter);
            }

            /// <summary>
            /// 端末または装置との関連付けを行う、端末または装置製造番号を設定または取得する
            /// </summary>
            /// <value>端末または装置製造番号</value>
            /// <returns>端末または装置製造番号取得があれば格納していたものを返す</returns>
            public string RegistKey
            {
                get
                {
                    return cRegistKey;
                }

                set
                {
                    cRegistKey = value;
                }
            }

            /// <summary>
            /// サーバーで実行する処理名を設定または取得する
            /// </summary>
            /// <value>処理名</value>
            /// <returns>処理名取得があれば格納していたものを返す</returns>
            public string ActionName
            {
                get
                {
                    return cActionName;
                }

                set
                {
                    cActionName = value;
                }
            }

            /// <summary>
            /// 処理パラメータを設定または取得する
            /// </summary>
            /// <value>パラメータに格納する値</value>
            /// <returns>処理名取得があれば格納していたものを返す</returns>
            public object Parameter
            {
                get
                {
                    return cParameter;
                }

                set
                {
                    cParameter = RuntimeHelpers.GetObjectValue(value);
                }
            }
        }

        /// <summary>
        /// Jsonで受け渡しした結果を格納するクラス
        /// </summary>
        public class ReturnData
        {
            /// <summary>
            /// JSON文字列を配列化して格納する変数
            /// </summary>
            private List<object> cJsonList;

            /// <summary>
            /// JSON文字列を格納する変数(必要とあらばこのオブジェクトを用いて検索できる)
            /// </summary>
            private object cJsonObject;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ReturnData()
            {
                cJsonList = new List<object>();
                cJsonList.Add("null");
                cJsonList.Add("null");
                cJsonList.Add("null");
            }

            /// <summary>
            /// JSON文字列
            /// </summary>
            /// <value>戻り値のJSON文字列</value>
            /// <returns>JSON文字列</returns>
            public object JsonObject
            {
                get
                {
                    return cJsonObject;
                }

                set
                {
                    if (!(value is Newtonsoft.Json.Linq.JArray))
                    {
                        return;
                    }
                    cJsonList.Clear();
                    foreach (var l in (IEnumerable)value)
                        cJsonList.Add(RuntimeHelpers.GetObjectValue(l));
                    cJsonObject = RuntimeHelpers.GetObjectValue(value);
                }
            }

            /// <summary>
            /// JSON文字列からトークンを探して値を返す(Silverlightではない)
            /// </summary>
            /// <param name="pToken">JSONのToken</param>
            /// <value>トークンを指定したJSONの値を返す</value>
            /// <returns>Object型で値を返す</returns>
            [IndexerName("SelectToken")]
            public object this[string pToken]
            {
                get
                {
                    object[] NewLateIndex = new object[] { pToken };
                    bool[] NewLateCopyBack = new bool[] { true };
                    var ret = NewLateBinding.LateGet(this.JsonObject, null, "SelectToken", NewLateIndex, null, null, NewLateCopyBack);
                    if (NewLateCopyBack[0])
                        pToken = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(NewLateIndex[0]), typeof(string));
                    return ret;
                }
            }

            /// <summary>
            /// 連番.変数の数だけループ処理のためにInt型.Item(int)だけ利用可能とする
            /// </summary>
            /// <param name="pIndex">引数不要</param>
            /// <value>配列化したJSON文字列を返す</value>
            /// <returns>Object型で値を返す</returns>
            [IndexerName("SelectToken")]
            public object this[int pIndex]
            {
                get
                {
                    return cJsonList[pIndex];
                }
            }
        }

        /// <summary>
        /// HTTPリクエストの送受信の情報をパッケージするクラス
        /// </summary>
        public class HTTPJsonPacket
        {

            /// <summary>
            /// 処理名や名前などのキーを格納するメンバ変数
            /// </summary>
            private string cName;

            /// <summary>
            /// URLを格納するメンバ変数
            /// </summary>
            private string cURL;

            /// <summary>
            /// エンコーディングを格納するメンバ変数
            /// </summary>
            private Encoding cEncoding;

            /// <summary>
            /// Post時のアクションを格納するメンバ変数
            /// </summary>
            private ActionData cActionData;

            /// <summary>
            /// Responce時の変換したデータを格納するメンバ変数
            /// </summary>
            private ReturnData cReturnData;

            /// <summary>
            /// Json文字列を格納するメンバ変数
            /// </summary>
            private string cReqJsonStr;

            /// <summary>
            /// Responce時のJson文字列(なんのために記憶しているのかはあまり考えていない)を格納するメンバ変数
            /// </summary>
            private string cResJsonStr;

            public HTTPJsonPacket()
            {
                cReturnData = new ReturnData();
            }

            /// <summary>
            /// 処理名や名前などのキーを設定または取得する
            /// </summary>
            /// <value>処理名や名前などのキー</value>
            /// <returns>処理名や名前などのキー</returns>
            public string Name
            {
                get
                {
                    return cName;
                }

                set
                {
                    cName = value;
                }
            }

            /// <summary>
            /// URLを設定または取得する
            /// </summary>
            /// <value>URL</value>
            /// <returns>URL</returns>
            public string URL
            {
                get
                {
                    return cURL;
                }

                set
                {
                    cURL = value;
                }
            }

            /// <summary>
            /// エンコーディングを設定または取得する
            /// </summary>
            /// <value>エンコーディング</value>
            /// <returns>エンコーディング</returns>
            public Encoding Encoding
            {
                get
                {
                    return cEncoding;
                }

                set
                {
                    cEncoding = value;
                }
            }

            /// <summary>
            /// Post時のアクションを設定または取得する
            /// </summary>
            /// <value>アクション(メソッド名と変数のクラス)</value>
            /// <returns>アクション(メソッド名と変数のクラス)</returns>
            public ActionData ActionData
            {
                get
                {
                    return cActionData;
                }

                set
                {
                    cActionData = value;
                }
            }

            /// <summary>
            /// 送信したJSONの文字列を設定または取得する
            /// </summary>
            /// <value>送信したJSONの文字列</value>
            /// <returns>送信したJSONの文字列</returns>
            public string RequestJsonString
            {
                get
                {
                    return cReqJsonStr;
                }

                set
                {
                    cReqJsonStr = value;
                }
            }

            /// <summary>
            /// 受信したJSONの文字列を設定または取得する
            /// </summary>
            /// <value>受信したJSONの文字列</value>
            /// <returns>受信したJSONの文字列</returns>
            public string ResponceJsonString
            {
                get
                {
                    return cResJsonStr;
                }

                set
                {
                    cResJsonStr = value;
                }
            }

            /// <summary>
            /// JSONからコンバートした戻り値クラスを設定または取得する
            /// </summary>
            /// <value>受信したJSONのReturnDataクラス</value>
            /// <returns>受信したJSONのReturnDataクラス</returns>
            public ReturnData ReturnData
            {
                get
                {
                    return cReturnData;
                }

                set
                {
                    cReturnData = value;
                }
            }
        }

        /// <summary>
        /// Httpでそれぞれの端末とJsonで通信するクラス
        /// </summary>
        public class HttpJsonCommunication
        {
            public delegate void JsonErrorEventHandler(string pErrString, string pRetString);

            public delegate void AsyncPostFinishEventHandler(object sender);

            private delegate void DelegateAsyncPostFinishEventSender(HTTPJsonPacket pReturn);

            private delegate HTTPJsonPacket PostDelegate(string pKeyName, ActionData pAction, string pUrl, System.Text.Encoding pEncoding);

            private JsonErrorEventHandler JsonErrorEvent;

            public event JsonErrorEventHandler JsonError
            {
                add
                {
                    JsonErrorEvent = (JsonErrorEventHandler)Delegate.Combine(JsonErrorEvent, value);
                }

                remove
                {
                    JsonErrorEvent = (JsonErrorEventHandler)Delegate.Remove(JsonErrorEvent, value);
                }
            }

            /// <summary>
            /// クライアント側のセッションキー等を格納しておくクラス
            /// </summary>
            private string cSSNM;

            /// <summary>
            /// クライアント側のセッションキー等を格納しておくクラス
            /// </summary>
            private string cSSID;

            /// <summary>
            /// POST先の処理スクリプト（今回はperform.php)
            /// </summary>
            private string cTarget;

            /// <summary>
            /// POST先での処理スクリプトがあるパス
            /// </summary>
            private string cPath;

            /// <summary>
            /// URL文字列のエンコーディング
            /// </summary>
            private Encoding cDefaultEncoding;

            /// <summary>
            /// 複数の送受信を行いのであこれをキー付で保存しておくディクショナリ
            /// </summary>
            private Dictionary<string, HTTPJsonPacket> cPackageCollection;

            /// <summary>
            /// 複数の送受信を行いのであこれを順に保存しておくリスト
            /// </summary>
            private List<HTTPJsonPacket> cPackageList;

            private AsyncPostFinishEventHandler AsyncPostFinishEvent;

            private DelegateAsyncPostFinishEventSender PostFinishEventSender;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public HttpJsonCommunication()
            {
                cSSNM = "";
                cSSID = "";
                cTarget = "";
                cPackageCollection = new Dictionary<string, HTTPJsonPacket>();
                cPackageList = new List<HTTPJsonPacket>();
                PostFinishEventSender = new DelegateAsyncPostFinishEventSender(AsyncPostFinishEventSender);
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(OnRemoteCertificateValidationCallback);
                cDefaultEncoding = System.Text.Encoding.GetEncoding("UTF-8");// デフォルトのエンコーディングはUTF-8
            }

            /// <summary>
            /// SSLサーバー証明書検証処理
            /// </summary>
            private bool OnRemoteCertificateValidationCallback(
                       object sender, X509Certificate certificate,
                       X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            }

            /// <summary>
            /// POST先の処理を指定する変数を設定または取得する（通常は"Perform.php")
            /// </summary>
            /// <value>POST先の処理を指定する文字列</value>
            /// <returns>POST先の処理を指定する変数</returns>
            public string Target
            {
                get
                {
                    return cTarget;
                }

                set
                {
                    cTarget = value;
                }
            }

            /// <summary>
            /// サーバとクライアントの間で保持されているセッションIDを設定または取得する
            /// </summary>
            /// <value>セッションIDを設定する文字列</value>
            /// <returns>セッションIDを返す文字列</returns>
            public string SessionID
            {
                get
                {
                    return cSSID;
                }

                set
                {
                    cSSID = value;
                }
            }

            /// <summary>
            /// サーバとクライアントの間で保持されているセッション名を設定または取得する
            /// </summary>
            /// <value>セッション名を設定する文字列</value>
            /// <returns>セッション名を返す文字列</returns>
            public string SessionName
            {
                get
                {
                    return cSSNM;
                }

                set
                {
                    cSSNM = value;
                }
            }

            /// <summary>
            /// サーバにあるPOST先のスクリプトが置いてあるパスを設定または取得する
            /// </summary>
            /// <value>POST先のスクリプトが置いてあるパスを設定する文字列</value>
            /// <returns>POST先のスクリプトが置いてあるパスを返す文字列</returns>
            public string Path
            {
                get
                {
                    return cPath;
                }

                set
                {
                    cPath = value;
                }
            }

            /// <summary>
            /// 引数で指定したエンコーディングが指定されていない時のデフォルトのエンコーディングを設定または取得する
            /// </summary>
            /// <value>デフォルトのエンコーディング</value>
            /// <returns>デフォルトのエンコーディング</returns>
            public Encoding DefaultEncoding
            {
                get
                {
                    return cDefaultEncoding;
                }

                set
                {
                    cDefaultEncoding = value;
                }
            }

            #region "Postで同期したものをコール絵クから同期で処理したもの"

            /// <summary>
            /// WebサーバーにJSON形式でPost送信してJSON×3つをPostする
            /// </summary>
            /// <param name="pPostName">Postするアクションオブジェクトを格納している送受信送受信専用クラス格納時のキー</param>
            /// <param name="pAction">送受信アクションオブジェクト</param>
            public void doPost(string pPostName, ActionData pAction)
            {
                doPost(pPostName, pAction, this.cPath + this.cTarget, this.cDefaultEncoding);
            }

            /// <summary>
            /// WebサーバーにJSON形式でPost送信してJSON×3つをPostする
            /// </summary>
            /// <param name="pPostName">Postするアクションオブジェクトを格納している送受信送受信専用クラス格納時のキー</param>
            /// <param name="pAction">送受信アクションオブジェクト</param>
            public void doPost(string pPostName, ActionData pAction, string pUrl)
            {
                doPost(pPostName, pAction, pUrl, this.cDefaultEncoding);
            }

            /// <summary>
            /// WebサーバーにJSON形式でPost送信してJSON×3つをPostする
            /// </summary>
            /// <param name="pPostName">Postするアクションオブジェクトを格納している送受信送受信専用クラス格納時のキー</param>
            /// <param name="pAction">送受信アクションオブジェクト</param>
            /// <param name="pEncoding">エンコーディングを指定する文字列</param>
            public void doPost(string pPostName, ActionData pAction, Encoding pEncoding)
            {
                doPost(pPostName, pAction, this.cPath + this.cTarget, pEncoding);
            }

            /// <summary>
            /// WebサーバーにJSON形式でPost送信してJSON×3つをPostする
            /// </summary>
            /// <param name="pPostName">Postするアクションオブジェクトを格納している送受信送受信専用クラス格納時のキー</param>
            /// <param name="pAction">送受信アクションオブジェクト</param>
            /// <param name="pUrl">PostするURL文字列を指定した文字列</param>
            /// <param name="pEncoding">エンコーディングを指定する文字列</param>
            public void doPost(string pPostName, ActionData pAction, string pUrl, Encoding pEncoding)
            {
                PostRtn(pPostName, pAction, pUrl, pEncoding);
            }
            #endregion

            /// <summary>
            /// 非同期POST処理終了イベント
            /// </summary>
            public event AsyncPostFinishEventHandler AsyncPostFinish
            {
                add
                {
                    AsyncPostFinishEvent = (AsyncPostFinishEventHandler)Delegate.Combine(AsyncPostFinishEvent, value);
                }

                remove
                {
                    AsyncPostFinishEvent = (AsyncPostFinishEventHandler)Delegate.Remove(AsyncPostFinishEvent, value);
                }
            }

            /// <summary>
            /// メインスレッドにからのコールバック戻り用
            /// </summary>
            /// <param name="pReturn">Postのリターン用インスタンス</param>
            private void AsyncPostFinishEventSender(HTTPJsonPacket pReturn)
            {
                AsyncPostFinishEventHandler AsyncPostFinishEvent = this.AsyncPostFinishEvent;
                if (AsyncPostFinishEvent != null)
                {
                    AsyncPostFinishEvent(pReturn);
                }
            }


            #region "Postを非同期で処理"

            /// <summary>
            /// 非同期でWebサーバーにJSON形式でPost送信して結果を返す
            /// </summary>
            public void doPostAsync(string pKeyName, ActionData pAction)
            {
                doPostAsync(pKeyName, pAction, this.cPath + this.cTarget, this.cDefaultEncoding);
            }

            /// <summary>
            /// 非同期でWebサーバーにJSON形式でPost送信して結果を返す
            /// </summary>
            public void doPostAsync(string pKeyName, ActionData pAction, string pUrl)
            {
                doPostAsync(pKeyName, pAction, pUrl, this.cDefaultEncoding);
            }

            /// <summary>
            /// 非同期でWebサーバーにJSON形式でPost送信して結果を返す
            /// </summary>
            public void doPostAsync(string pKeyName, ActionData pAction, Encoding pEncoding)
            {
                doPostAsync(pKeyName, pAction, this.cPath + this.cTarget, pEncoding);
            }

            /// <summary>
            /// 非同期でWebサーバーにJSON形式でPost送信して結果を返す
            /// </summary>
            public void doPostAsync(string pKeyName, ActionData pAction, string pUrl, Encoding pEncoding)
            {
                IAsyncResult ar;
                PostDelegate dg = new PostDelegate(PostRtn);
                ar = dg.BeginInvoke(pKeyName, pAction, pUrl, pEncoding, new AsyncCallback(CallbackMethod), dg);
            }

            /// <summary>
            /// 非同期コールバック処理
            /// </summary>
            private void CallbackMethod(IAsyncResult ar)
            {
                PostDelegate dg = (PostDelegate)ar.AsyncState;
                HTTPJsonPacket PostPack;
                try
                {
                    PostPack = dg.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    JsonErrorEventHandler JsonErrorEvent = this.JsonErrorEvent;
                    if (JsonErrorEvent != null)
                    {
                        JsonErrorEvent(ex.Message, ""); // Jsonのエラーイベントを起動
                    }
                    return;
                }
                PostFinishEventSender(PostPack);
            }
            #endregion

            /// <summary>
            /// ディクショナリに格納したJSONがキー名をつけて格納された送受信クラスがつまったディクショナリを返す
            /// </summary>
            public Dictionary<string, HTTPJsonPacket> Packets
            {
                get
                {
                    return cPackageCollection;
                }
            }

            /// <summary>
            /// リストに格納したJSONが格納順に格納された送受信クラスがつまったリストに格納されたインデックスを返す
            /// </summary>
            /// <value>リストに格納されているインデックスを指定</value>
            /// <returns>リストに格納されているクラスをインデックスを使用して返す</returns>
            public HTTPJsonPacket this[int pIndex]
            {
                get
                {
                    return (HTTPJsonPacket)cPackageList[pIndex];
                }
            }

            /// <summary>
            /// ディクショナリに格納したJson送受信クラスを、キーを使用して返す
            /// </summary>
            /// <param name="pKey">ディクショナリ保存時に与えたキー</param>
            /// <value>ディクショナリに格納した送受信クラスをキーを使用して指定</value>
            /// <returns>ディクショナリに格納されているクラスをキーを使用して返す</returns>
            public HTTPJsonPacket this[string pKey]
            {
                get
                {
                    return (HTTPJsonPacket)cPackageCollection[pKey];
                }
            }

            /// <summary>
            /// Httpの設定とJSONの文字列を生成し、リクエストする
            /// </summary>
            private HTTPJsonPacket PostRtn(string pKeyName, ActionData pAction, string pUrl, Encoding pEncoding)
            {
                // 送信したいオブジェクト


                HTTPJsonPacket PostPack = new HTTPJsonPacket();

                // 格納して
                PostPack.Name = pKeyName;
                PostPack.URL = pUrl;
                PostPack.Encoding = pEncoding;
                PostPack.ActionData = pAction;
                // これでデータ作成OK
                // JSONの形式に変換
                PostPack.RequestJsonString = JsonConvert.SerializeObject(pAction);

                // http通信の用意
                System.Net.WebRequest req = System.Net.WebRequest.Create(PostPack.URL);
                req.Proxy = WebRequest.GetSystemWebProxy();

                if (Common.NetStatus == 2)
                {
                    // プロキシ認証 'ユーザー名とパスワード
                    req.Proxy.Credentials = new System.Net.NetworkCredential(Common.ProxyUser, Common.ProxyPass);
                }

                // これで通信準備OK
                bool MultiPart = true;
                var boundary_val = Environment.TickCount.ToString();
                string _postString = "";

                // multipartとurlencodedとの違いの吸収
                if (MultiPart)
                {
                    boundary_val = Environment.TickCount.ToString();
                    req.ContentType = "multipart/form-data; boundary=" + boundary_val;
                    _postString = "--" + boundary_val + "\r\n";
                    if (!(Operators.CompareString(cSSNM, "", false) == 0) & !(Operators.CompareString(cSSID, "", false) == 0))
                    {
                        if (cSSID.Length < 24)
                        {
                            _postString = _postString + "Content-Disposition: form-data; name=\"" + cSSNM + "\"\r\n\r\nxxxxxxxxxxxxxxxxxxxxxxxx\r\n--" + boundary_val + "\r\n";
                        }
                        else
                        {
                            _postString = _postString + "Content-Disposition: form-data; name=\"" + cSSNM + "\"\r\n\r\n" + cSSID + "\r\n--" + boundary_val + "\r\n";
                        }
                    }

                    _postString = _postString + "Content-Disposition: form-data; name=\"JSON\"\r\n\r\n" + PostPack.RequestJsonString + "\r\n";
                    _postString = _postString + "\r\n--" + boundary_val + "--\r\n";
                }
                else
                {
                    req.ContentType = "application/x-www-form-urlencoded";
                    if (!(Operators.CompareString(cSSNM, "", false) == 0) & !(Operators.CompareString(cSSID, "", false) == 0))
                    {
                        if (cSSID.Length < 24)
                        {
                            _postString = _postString + cSSNM + "=xxxxxxxxxxxxxxxxxxxxxxxx&";
                        }
                        else
                        {
                            _postString = _postString + cSSNM + "=" + cSSID + "&";
                        }
                    }

                    _postString = _postString + "JSON=" + PostPack.RequestJsonString;
                }
                // ポストデータをバイト配列に変換

                byte[] postDataBytes = pEncoding.GetBytes(_postString);

                // HTTPメソッド
                req.Method = "POST";

                // ContentLength
                req.ContentLength = (int)postDataBytes.Length;

                // ポスト送信する処理
                System.IO.Stream reqStrm = null;
                try
                {
                    reqStrm = req.GetRequestStream();
                    reqStrm.Write(postDataBytes, 0, postDataBytes.Length);
                }
                catch (Exception ex)
                {
                    JsonErrorEventHandler JsonErrorEvent = this.JsonErrorEvent;
                    if (JsonErrorEvent != null)
                    {
                        JsonErrorEvent(ex.Message, PostPack.ResponceJsonString); // Jsonのエラーイベントを起動
                    }
                }
                finally
                {
                    if (reqStrm != null)
                        reqStrm.Close();
                }

                // レスポンスの取得
                System.Net.WebResponse resp = req.GetResponse();
                System.IO.Stream respStrm = resp.GetResponseStream();
                using StreamReader streamReader = new StreamReader(respStrm, PostPack.Encoding);
                PostPack.ResponceJsonString = streamReader.ReadToEnd();

                try
                {
                    PostPack.ReturnData.JsonObject = JsonConvert.DeserializeObject(PostPack.ResponceJsonString); // Json戻り値のデコード
                }
                catch (JsonReaderException ex)
                {
                    JsonErrorEventHandler JsonErrorEvent = this.JsonErrorEvent;
                    if (JsonErrorEvent != null)
                    {
                        JsonErrorEvent(ex.Message, PostPack.ResponceJsonString); // Jsonのエラーイベントを起動
                    }
                }
                catch (FormatException ex)
                {
                    JsonErrorEventHandler JsonErrorEvent = this.JsonErrorEvent;
                    if (JsonErrorEvent != null)
                    {
                        JsonErrorEvent(ex.Message, PostPack.ResponceJsonString); // Jsonのエラーイベントを起動
                    }
                }

                streamReader.Close();

                // JsonへのコンバートリストおよびJsonパッケージディクショナリの作成
                lock (cPackageCollection)
                {
                    if (cPackageCollection.ContainsKey(pKeyName))
                    {
                        cPackageCollection.Remove(pKeyName); // 指定した項目を削除
                    }

                    cPackageCollection.Add(pKeyName, PostPack);
                    cPackageList.Clear();
                    foreach (KeyValuePair<string, HTTPJsonPacket> p in cPackageCollection)
                        cPackageList.Add(p.Value);
                }

                return PostPack;
            }
        }
    }
}
