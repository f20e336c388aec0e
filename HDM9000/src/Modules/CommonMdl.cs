using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json.Linq;

namespace HDM9000
{
	[StandardModule]
	internal sealed class CommonMdl
	{
		public enum jsFieldType
		{
			_STRING,
			_INTEGER
		}

		public const string HonRoot = "http://www.downloads.example/";
		public const string TSTRoot = "http://203.0.113.10/";
		public const string DevRoot = "http://localhost/";
		public static string DocRoot = HonRoot;

		public static _USER_STATUS gUserStatus = _USER_STATUS.NO_CONNECT;
		public static int NetStatus;
		public static string ProxyUser = "";
		public static string ProxyPass = "";

		public static m01_machine gMachineInfo;
		public static m02_user gUserInfo;
		public static UserInfo gCustomerInfo;
		public static HDM9000_INFO HDM9000Info;
		public static TP_LIMIT gTpLimitInfo;
		public static APSStatus gAPSStatusInfo;

		public static bool gNotifyFlag;
		public static bool gExecute;
		public static bool gExit;
		public static int g_iComplete;
		public static int g_iFlag;
		public static int g_iTotal;
		public static string g_Status = "";

		/// <summary>
		/// JSONの行(JToken)から項目値を取得する。nullは空文字または0
		/// </summary>
		public static object chkNullValue(object pObj, string pName, jsFieldType pType)
		{
			JToken value = pObj == null ? null : ((JToken)pObj)[pName];
			string text = (value == null || value.Type == JTokenType.Null) ? "" : value.ToString();
			if (pType == jsFieldType._INTEGER)
			{
				return Operators.CompareString(text.Trim(), "", false) == 0 ? 0 : Conversions.ToInteger(text);
			}
			return text;
		}

		/// <summary>
		/// 固定長のバイト配列に値をセットする(残りは0)
		/// </summary>
		public static void SetBytesValue(ref byte[] pDest, byte[] pSrc, int pLength)
		{
			pDest = new byte[pLength];
			Array.Copy(pSrc, pDest, Math.Min(pSrc.Length, pLength));
		}

		/// <summary>
		/// バイト配列の一部を切り出す
		/// </summary>
		public static void ClippingBytes(ref byte[] pSrc, ref byte[] pDest, int pOffset, int pLength)
		{
			pDest = new byte[pLength];
			Array.Copy(pSrc, pOffset, pDest, 0, pLength);
		}

		/// <summary>
		/// ストリームを最後まで読み込む
		/// </summary>
		public static byte[] ReadBinaryData(Stream pStream)
		{
			var memoryStream = new MemoryStream();
			pStream.CopyTo(memoryStream);
			pStream.Close();
			return memoryStream.ToArray();
		}

		/// <summary>
		/// ファイルのMD5(16バイト)、読めないときはNothing
		/// </summary>
		public static byte[] getMD5(string pPath)
		{
			try
			{
				using (var md5 = MD5.Create())
				using (var fileStream = File.OpenRead(pPath))
				{
					return md5.ComputeHash(fileStream);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return null;
			}
		}

		public static bool DeleteFile(string pPath, string pMsg)
		{
			try
			{
				if (File.Exists(pPath))
				{
					File.Delete(pPath);
				}
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				putexe_logfile(pPath + " " + pMsg + " " + ex.Message);
				ProjectData.ClearProjectError();
				return false;
			}
		}

		public static void DeleteDirectory(string pDir)
		{
			if (Directory.Exists(pDir))
			{
				Directory.Delete(pDir, true);
			}
		}

		/// <summary>
		/// 実行ログ(hdm8000_dl_log.txt、起動時に削除)
		/// </summary>
		public static void putexe_logfile(string pMsg)
		{
			File.AppendAllText("hdm8000_dl_log.txt", Strings.Format(DateAndTime.Now, "yyyy/MM/dd HH:mm:ss") + " " + pMsg + "\r\n");
		}

		public static string GetAppPath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		/// <summary>
		/// WEB接続確認 0.OK 2.プロキシ認証が必要 -1.接続できない
		/// </summary>
		public static int checkWebConnect()
		{
			if (!NetworkInterface.GetIsNetworkAvailable())
			{
				return -1;
			}
			try
			{
				var webReq = WebRequest.Create(http_mod.DRAVIRIA_SERVER);
				webReq.Method = "HEAD";
				webReq.GetResponse().Close();
				return 0;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				int result = (ex.Message.IndexOf("(407) プロキシ認証が必要です") >= 0 || ex.Message.IndexOf("(407) Proxy Authentication Required") >= 0) ? 2 : -1;
				ProjectData.ClearProjectError();
				return result;
			}
		}

		/// <summary>
		/// 入力されたプロキシ設定での接続確認
		/// </summary>
		public static bool checkProxyInfo()
		{
			try
			{
				var webReq = WebRequest.Create(http_mod.DRAVIRIA_SERVER);
				webReq.Method = "HEAD";
				webReq.Proxy = WebRequest.GetSystemWebProxy();
				webReq.Proxy.Credentials = new NetworkCredential(ProxyUser, ProxyPass);
				webReq.GetResponse().Close();
				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
				return false;
			}
		}

		/// <summary>
		/// ライセンスサーバーから使用期間を取得し、ドライブの limit.ini に保存する
		/// </summary>
		public static bool checkLimitServer()
		{
			var res = new http_mod.GetlimitResult();
			http_mod.REQ_GETLIMIT(ref res);
			gTpLimitInfo.StartDate = res.start_date;
			gTpLimitInfo.EndDate = res.end_date;
			gTpLimitInfo.WarranEndDate = res.warran_end_date;
			gTpLimitInfo.OptEuro = Operators.CompareString(Strings.UCase(res.opt_euro), "TRUE", false) == 0;
			gTpLimitInfo.OptTruck = Operators.CompareString(Strings.UCase(res.opt_truck), "TRUE", false) == 0;
			if (Operators.CompareString(gTpLimitInfo.StartDate, "", false) == 0 | Operators.CompareString(gTpLimitInfo.EndDate, "", false) == 0 | Operators.CompareString(gTpLimitInfo.WarranEndDate, "", false) == 0)
			{
				return false;
			}
			Directory.CreateDirectory(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\");
			File.WriteAllText(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\limit.ini",
				"start_date=" + res.start_date + "\r\nend_date=" + res.end_date + "\r\nwarran_end_date=" + res.warran_end_date +
				"\r\nopt_euro=" + res.opt_euro + "\r\nopt_truck=" + res.opt_truck + "\r\n", Encoding.Default);
			return true;
		}

		/// <summary>
		/// オプションの申込状況を取得する
		/// </summary>
		public static bool checkApsStatus()
		{
			var res = new http_mod.GetState();
			http_mod.REQ_GETSTATE(ref res);
			gAPSStatusInfo.OptEuro = res.opt_euro ?? "";
			gAPSStatusInfo.OptTruck = res.opt_truck ?? "";
			gAPSStatusInfo.OptAiming = res.opt_aiming ?? "";
			return true;
		}

		/// <summary>
		/// ドライブに保存されたアンドロイド用アプリ/ファームウェアのバージョン
		/// </summary>
		public static string checkLocalAndroidAppVer(string pKind)
		{
			var versionFile = ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\" + (Operators.CompareString(pKind, "firmware", false) == 0 ? "firm" : "apk") + "\\version.txt";
			if (!File.Exists(versionFile))
			{
				return "";
			}
			var text = File.ReadAllText(versionFile, Encoding.ASCII).Trim();
			return text.StartsWith("version=") ? text.Substring(8) : text;
		}

		/// <summary>
		/// ZIPファイルを展開する
		/// </summary>
		public static void Decompression(string pZipFile, string pDir)
		{
			new FastZip().ExtractZip(pZipFile, pDir, null);
		}
	}
}
