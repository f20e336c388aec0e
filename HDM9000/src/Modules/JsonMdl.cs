using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;

namespace HDM9000
{
	[StandardModule]
	internal sealed class JsonMdl
	{
		public static void Init()
		{
		}

		public class ActionData
		{
			private string cRegistKey;

			private string cActionName;

			private object cParameter;

			public ActionData()
			{
				cRegistKey = string.Empty;
				cActionName = string.Empty;
				cParameter = null;
			}

			public ActionData(string pSerialNo, string pActionName)
			{
				RegistKey = pSerialNo;
				ActionName = pActionName;
			}

			public ActionData(string pSerialNo, string pActionName, object pParameter)
			{
				RegistKey = pSerialNo;
				ActionName = pActionName;
				cParameter = RuntimeHelpers.GetObjectValue(pParameter);
			}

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

		public class ReturnData
		{
			private System.Collections.Generic.List<object> cJsonList;

			private object cJsonObject;

			public ReturnData()
			{
				cJsonList = new System.Collections.Generic.List<object>();
				cJsonList.Add("null");
				cJsonList.Add("null");
				cJsonList.Add("null");
			}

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
					foreach (object obj in (System.Collections.IEnumerable)value)
					{
						cJsonList.Add(RuntimeHelpers.GetObjectValue(obj));
					}
					cJsonObject = RuntimeHelpers.GetObjectValue(value);
				}
			}

			[IndexerName("SelectToken")]
			public object this[string pToken]
			{
				get
				{
					object[] NewLateIndex = new object[] { pToken };
					bool[] NewLateCopyBack = new bool[] { true };
					object result = 
						NewLateBinding.LateGet(RuntimeHelpers.GetObjectValue(JsonObject), null, "SelectToken", NewLateIndex, null, null, NewLateCopyBack);
					if (NewLateCopyBack[0])
					{
						pToken = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(NewLateIndex[0]), typeof(string));
						return result;
					}
					return result;
				}
			}

			[IndexerName("SelectToken")]
			public object this[int pIndex]
			{
				get
				{
					return cJsonList[pIndex];
				}
			}
		}

		public class HTTPJsonPacket
		{
			private string cName;

			private string cURL;

			private Encoding cEncoding;

			private ActionData cActionData;

			private ReturnData cReturnData;

			private string cReqJsonStr;

			private string cResJsonStr;

			public HTTPJsonPacket()
			{
				cReturnData = new ReturnData();
			}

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

		public class HttpJsonCommunication
		{
			public delegate void AsyncPostFinishEventHandler(object sender);

			private delegate void DelegateAsyncPostFinishEventSender(
				JsonMdl.HTTPJsonPacket pReturn);

			public delegate void JsonErrorEventHandler(string pErrString, string pRetString);

			private delegate JsonMdl.HTTPJsonPacket PostDelegate(string pKeyName,
				JsonMdl.ActionData pAction, string pUrl, Encoding pEncoding);

			private JsonMdl.HttpJsonCommunication.JsonErrorEventHandler JsonErrorEvent;

			private string cSSNM;

			private string cSSID;

			private string cTarget;

			private string cPath;

			private Encoding cDefaultEncoding;

			private System.Collections.Generic.Dictionary<string, JsonMdl.HTTPJsonPacket>
				cPackageCollection;

			private System.Collections.Generic.List<JsonMdl.HTTPJsonPacket> cPackageList;

			private JsonMdl.HttpJsonCommunication.AsyncPostFinishEventHandler AsyncPostFinishEvent;

			private JsonMdl.HttpJsonCommunication.DelegateAsyncPostFinishEventSender
				PostFinishEventSender;

			public event JsonMdl.HttpJsonCommunication.JsonErrorEventHandler JsonError
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					JsonErrorEvent += value;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					JsonErrorEvent -= value;
				}
			}

			public HttpJsonCommunication()
			{
				cSSNM = "";
				cSSID = "";
				cTarget = "";
				cPackageCollection = new
					System.Collections.Generic.Dictionary<string, JsonMdl.HTTPJsonPacket>();
				cPackageList = new System.Collections.Generic.List<JsonMdl.HTTPJsonPacket>();
				PostFinishEventSender =
					new JsonMdl.HttpJsonCommunication.DelegateAsyncPostFinishEventSender(
						AsyncPostFinishEventSender);
				ServicePointManager.ServerCertificateValidationCallback =
					new RemoteCertificateValidationCallback(
						OnRemoteCertificateValidationCallback);
				cDefaultEncoding = Encoding.GetEncoding("UTF-8");
			}

			private bool OnRemoteCertificateValidationCallback(object sender,
				X509Certificate certificate, X509Chain chain,
				System.Net.Security.SslPolicyErrors sslPolicyErrors)
			{
				return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
			}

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

			public void doPost(string pPostName, JsonMdl.ActionData pAction)
			{
				doPost(pPostName, pAction, cPath + cTarget, cDefaultEncoding);
			}

			public void doPost(string pPostName, JsonMdl.ActionData pAction, string pUrl)
			{
				doPost(pPostName, pAction, pUrl, cDefaultEncoding);
			}

			public void doPost(string pPostName, JsonMdl.ActionData pAction,
				Encoding pEncoding)
			{
				doPost(pPostName, pAction, cPath + cTarget, pEncoding);
			}

			public void doPost(string pPostName, JsonMdl.ActionData pAction, string pUrl,
				Encoding pEncoding)
			{
				PostRtn(pPostName, pAction, pUrl, pEncoding);
			}

			public event JsonMdl.HttpJsonCommunication.AsyncPostFinishEventHandler
				AsyncPostFinish
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add
				{
					AsyncPostFinishEvent += value;
				}
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove
				{
					AsyncPostFinishEvent -= value;
				}
			}

			private void AsyncPostFinishEventSender(JsonMdl.HTTPJsonPacket pReturn)
			{
				JsonMdl.HttpJsonCommunication.AsyncPostFinishEventHandler
					asyncPostFinishEvent = AsyncPostFinishEvent;
				if (asyncPostFinishEvent != null)
				{
					asyncPostFinishEvent(pReturn);
				}
			}

			public void doPostAsync(string pKeyName, JsonMdl.ActionData pAction)
			{
				doPostAsync(pKeyName, pAction, cPath + cTarget, cDefaultEncoding);
			}

			public void doPostAsync(string pKeyName, JsonMdl.ActionData pAction, string pUrl)
			{
				doPostAsync(pKeyName, pAction, pUrl, cDefaultEncoding);
			}

			public void doPostAsync(string pKeyName, JsonMdl.ActionData pAction,
				Encoding pEncoding)
			{
				doPostAsync(pKeyName, pAction, cPath + cTarget, pEncoding);
			}

			public void doPostAsync(string pKeyName, JsonMdl.ActionData pAction, string pUrl,
				Encoding pEncoding)
			{
				JsonMdl.HttpJsonCommunication.PostDelegate postDelegate =
					new JsonMdl.HttpJsonCommunication.PostDelegate(PostRtn);
				IAsyncResult asyncResult = postDelegate.BeginInvoke(pKeyName, pAction, pUrl,
					pEncoding, CallbackMethod, postDelegate);
			}

			private void CallbackMethod(IAsyncResult ar)
			{
				JsonMdl.HttpJsonCommunication.PostDelegate postDelegate =
					(JsonMdl.HttpJsonCommunication.PostDelegate)ar.AsyncState;
				JsonMdl.HTTPJsonPacket PostPack;
				try
				{
					PostPack = postDelegate.EndInvoke(ar);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					JsonMdl.HttpJsonCommunication.JsonErrorEventHandler jsonErrorEvent = JsonErrorEvent;
					if (jsonErrorEvent != null)
					{
						jsonErrorEvent(ex.Message, "");
					}
					ProjectData.ClearProjectError();
					return;
				}
				PostFinishEventSender(PostPack);
			}

			public System.Collections.Generic.Dictionary<string, JsonMdl.HTTPJsonPacket>
				Packets
			{
				get
				{
					return cPackageCollection;
				}
			}

			public JsonMdl.HTTPJsonPacket this[int pIndex]
			{
				get
				{
					return cPackageList[pIndex];
				}
			}

			public JsonMdl.HTTPJsonPacket this[string pKey]
			{
				get
				{
					return cPackageCollection[pKey];
				}
			}

			private JsonMdl.HTTPJsonPacket PostRtn(string pKeyName, JsonMdl.ActionData pAction,
				string pUrl, Encoding pEncoding)
			{
				JsonMdl.HTTPJsonPacket PostPack = new JsonMdl.HTTPJsonPacket();
				bool MultiPart = true;
				PostPack.Name = pKeyName;
				PostPack.URL = pUrl;
				PostPack.Encoding = pEncoding;
				PostPack.ActionData = pAction;
				PostPack.RequestJsonString = JsonConvert.SerializeObject(pAction);
				WebRequest webRequest = WebRequest.Create(PostPack.URL);
				webRequest.Proxy = WebRequest.GetSystemWebProxy();
				if (CommonMdl.NetStatus == 2)
				{
					webRequest.Proxy.Credentials = new NetworkCredential(CommonMdl.ProxyUser,
						CommonMdl.ProxyPass);
				}
				string _postString = "";
				string boundary_val;
				if (MultiPart)
				{
					boundary_val = Environment.TickCount.ToString();
					webRequest.ContentType = "multipart/form-data; boundary=" + boundary_val;
					_postString = "--" + boundary_val + "\r\n";
					if (!((Operators.CompareString(cSSNM, "", false) == 0)
						| (Operators.CompareString(cSSID, "", false) == 0)))
					{
						if (cSSID.Length < 24)
						{
							_postString = string.Concat(new string[]
							{
								_postString,
								"Content-Disposition: form-data; name=\"",
								cSSNM,
								"\"\r\n\r\nxxxxxxxxxxxxxxxxxxxxxxxx\r\n--",
								boundary_val,
								"\r\n"
							});
						}
						else
						{
							_postString = string.Concat(new string[]
							{
								_postString,
								"Content-Disposition: form-data; name=\"",
								cSSNM,
								"\"\r\n\r\n",
								cSSID,
								"\r\n--",
								boundary_val,
								"\r\n"
							});
						}
					}
					_postString = _postString 
						+ "Content-Disposition: form-data; name=\"JSON\"\r\n\r\n"
						+ PostPack.RequestJsonString + "\r\n";
					_postString = _postString + "\r\n--" + boundary_val + "--\r\n";
				}
				else
				{
					webRequest.ContentType = "application/x-www-form-urlencoded";
					if (!((Operators.CompareString(cSSNM, "", false) == 0)
						| (Operators.CompareString(cSSID, "", false) == 0)))
					{
						if (cSSID.Length < 24)
						{
							_postString = _postString 
								+ cSSNM 
								+ "=xxxxxxxxxxxxxxxxxxxxxxxx&";
						}
						else
						{
							_postString = string.Concat(new string[]
							{
								_postString,
								cSSNM,
								"=",
								cSSID,
								"&"
							});
						}
					}
					_postString = _postString + "JSON=" + PostPack.RequestJsonString;
				}
				byte[] bytes = pEncoding.GetBytes(_postString);
				webRequest.Method = "POST";
				webRequest.ContentLength = bytes.Length;
				Stream stream = null;
				try
				{
					stream = webRequest.GetRequestStream();
					stream.Write(bytes, 0, bytes.Length);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					JsonMdl.HttpJsonCommunication.JsonErrorEventHandler jsonErrorEvent =
						JsonErrorEvent;
					if (jsonErrorEvent != null)
					{
						jsonErrorEvent(ex.Message, PostPack.ResponceJsonString);
					}
					ProjectData.ClearProjectError();
				}
				finally
				{
					if (stream != null)
					{
						stream.Close();
					}
				}
				WebResponse response = webRequest.GetResponse();
				Stream responseStream = response.GetResponseStream();
				using StreamReader streamReader = new StreamReader(responseStream,
					PostPack.Encoding);
				PostPack.ResponceJsonString = streamReader.ReadToEnd();
				try
				{
					PostPack.ReturnData.JsonObject =
						RuntimeHelpers.GetObjectValue(
							JsonConvert.DeserializeObject(PostPack.ResponceJsonString
								));
				}
				catch (JsonReaderException ex)
				{
					ProjectData.SetProjectError(ex);
					JsonMdl.HttpJsonCommunication.JsonErrorEventHandler jsonErrorEvent =
						JsonErrorEvent;
					if (jsonErrorEvent != null)
					{
						jsonErrorEvent(ex.Message, PostPack.ResponceJsonString);
					}
					ProjectData.ClearProjectError();
				}
				catch (FormatException ex)
				{
					ProjectData.SetProjectError(ex);
					JsonMdl.HttpJsonCommunication.JsonErrorEventHandler jsonErrorEvent =
						JsonErrorEvent;
					if (jsonErrorEvent != null)
					{
						jsonErrorEvent(ex.Message, PostPack.ResponceJsonString);
					}
					ProjectData.ClearProjectError();
				}
				streamReader.Close();
				lock (cPackageCollection)
				{
					if (cPackageCollection.ContainsKey(pKeyName))
					{
						cPackageCollection.Remove(pKeyName);
					}
					cPackageCollection.Add(pKeyName, PostPack);
					cPackageList.Clear();
					foreach (System.Collections.Generic.KeyValuePair<string,
						JsonMdl.HTTPJsonPacket> current in cPackageCollection)
					{
						cPackageList.Add(current.Value);
					}
				}
				return PostPack;
			}
		}
	}
}
