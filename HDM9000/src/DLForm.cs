using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

namespace HDM9000
{
	[DesignerGenerated]
	public partial class DLForm : System.Windows.Forms.Form
	{
		private enum download_mode : int
	    {
	        AndroidApp,
	        AndroidFirm
	    }

		public delegate void DispProgressDelegate(DLStatus pDLS);
		
		private IContainer components;

		[AccessedThroughProperty("pbDL")]
		private ProgressBar _pbDL;

		[AccessedThroughProperty("btnOK")]
		private Button _btnOK;

		[AccessedThroughProperty("ListMessage")]
		private ListBox _ListMessage;

		[AccessedThroughProperty("lblMessage")]
		private Label _lblMessage;

		private Thread DLThread;

		private DLStatus DLS;

		private string AndroidVer;

		private bool FirmUpdateMode;

		private string FirmwareVer;

		private HDM9000.DLForm.download_mode nowDownloadMode;

		private HDM9000.DLForm.DispProgressDelegate ThreadDispProgressDelegate;
		public int iError;
		private WebClient downloadClient;

		
		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		public DLForm(bool firmflag = false)
		{
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DLForm_FormClosed);
			base.Load += new EventHandler(this.DLForm_Load);
			this.FirmUpdateMode = false;
			this.ThreadDispProgressDelegate = new HDM9000.DLForm.DispProgressDelegate(this.DispProgress);
			this.iError = 0;
			this.downloadClient = null;
			this.InitializeComponent();
			this.ShowInTaskbar = false;
			this.DLS = default(DLStatus);
			this.DLS.mStrArray = new ArrayList();
			this.AndroidVer = "";
			this.FirmUpdateMode = firmflag;
			this.nowDownloadMode = HDM9000.DLForm.download_mode.AndroidApp;
		}

		private void DLForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
		}

		private void DLForm_Load(object sender, EventArgs e)
		{
			this.btnOK.Enabled = false;
			this.lblMessage.Text = "";
			this.ListMessage.Items.Clear();
			this.pbDL.Minimum = 0;
			this.pbDL.Maximum = 100;
			this.pbDL.Value = 0;
			if (File.Exists(ConfigModule.USB_TPBOX_DRIVE + "\\update.log"))
			{
				CommonMdl.DeleteFile(ConfigModule.USB_TPBOX_DRIVE + "\\update.log", "");
			}
			this.uploadHDMLogs();
			this.getTpSoftWare();
		}

		private void DownloadThread(object pObj)
		{
			tThreadInfo threadInfo = (tThreadInfo)pObj;
			this.DownloadProc(ref threadInfo);
			this.DLS.mFinishFlag = true;
			this.DispProgressThread(this.DLS);
		}

		private int DownloadProc(ref tThreadInfo pTI)
		{
			BinaryReader reader = null;
			Stream verStream = null;
			int fileCount = 0;
			bool completed = false;
			int downloadCount = 0;
			int failCount = 0;
			tFileInfo[] files = new tFileInfo[0];
			this.DLS = default(DLStatus);
			this.DLS.mStrArray = new ArrayList();
			if (Operators.CompareString(pTI.UserID.Trim(), "", false) == 0 | Operators.CompareString(pTI.Password.Trim(), "", false) == 0)
			{
				this.DLS.mMessage = "IDとパスワードを確認してください。";
				this.DispProgressThread(this.DLS);
				return 0;
			}
			CommonMdl.g_iComplete = 0;
			CommonMdl.g_Status = "サーバーに接続しています...";
			this.DLS.mStrArray.Add(CommonMdl.g_Status);
			this.DispProgressThread(this.DLS);
			CommonMdl.g_iFlag = 1;
			byte[] response = new byte[0];
			try
			{
				if (!http_mod.REQ_UPDATE(pTI, ref response))
				{
					this.DLS.mMessage = "サーバーからの応答がありません。";
					this.DispProgressThread(this.DLS);
					return 0;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				this.DLS.mMessage = "サーバーからの応答がありません。";
				this.DispProgressThread(this.DLS);
				ProjectData.ClearProjectError();
				return 0;
			}
			int length = response.Length;
			if (length < 2)
			{
				this.DLS.mMessage = "再試行してください。";
				this.DispProgressThread(this.DLS);
				return 0;
			}
			switch (Strings.ChrW((int)response[0]))
			{
			case 'P':
				if (Interaction.MsgBox("認証確認がとれていません。もう一度登録しますか？", MsgBoxStyle.YesNo | MsgBoxStyle.Question, null) != MsgBoxResult.Yes)
				{
					return 0;
				}
				break;
			case 'U':
				this.DLS.mMessage = "アップデートするためには認証作業が必要です。";
				this.DispProgressThread(this.DLS);
				return 0;
			case 'E':
				this.DLS.mMessage = "アップデート期間が終了しました。更新の場合は販売代理店までお申し出ください。";
				this.DispProgressThread(this.DLS);
				return 0;
			case 'I':
				this.DLS.mMessage = "本体とカードが一致しません。";
				this.DispProgressThread(this.DLS);
				return 0;
			case 'L':
				if (length < 30)
				{
					this.DLS.mMessage = "再試行してください。";
					this.DispProgressThread(this.DLS);
					return 0;
				}
				fileCount = response[2] << 8 | response[3];
				if (length != checked(fileCount * 284 + 4))
				{
					this.DLS.mMessage = "再試行してください。";
					this.DispProgressThread(this.DLS);
					return 0;
				}
				CommonMdl.g_iTotal = fileCount;
				this.DLS.mMaxCount = CommonMdl.g_iTotal;
				this.DispProgressThread(this.DLS);
				files = new tFileInfo[fileCount];
				checked
				{
					for (int i = 0; i <= fileCount - 1; i++)
					{
						files[i].Name = new byte[248];
						files[i].TimeStamp = new byte[15];
						files[i].MD5 = new byte[16];
						int offset = 4 + i * 284;
						CommonMdl.ClippingBytes(ref response, ref files[i].Name, offset, 248);
						files[i].Size = (int)response[offset + 248] << 24 | (int)response[offset + 249] << 16 | (int)response[offset + 250] << 8 | (int)response[offset + 251];
						CommonMdl.ClippingBytes(ref response, ref files[i].TimeStamp, offset + 252, 15);
						files[i].Encrypted = response[offset + 267];
						CommonMdl.ClippingBytes(ref response, ref files[i].MD5, offset + 268, 16);
					}
				}
				response = new byte[0];
				length = 0;
				break;
			case 'C':
				this.DLS.mMessage = "Downloading client udate...";
				this.DLS.mStrArray.Add("クライアント更新を要求されました。");
				this.DispProgressThread(this.DLS);
				return 0;
			default:
				this.DLS.mMessage = "再試行してください。";
				this.DispProgressThread(this.DLS);
				return 0;
			}
			this.DLS.mStrArray.Add("サーバに診断ログを送信します。");
			this.DispProgressThread(this.DLS);
			string logDir = ConfigModule.USB_TPBOX_DRIVE + "\\LOGs";
			this.UploadTree(logDir);
			this.DLS.mStrArray.Add("サーバへの診断ログの送信が完了しました。");
			this.DispProgressThread(this.DLS);
			try
			{
				bool aborted = false;
				for (int i = 0; i <= fileCount - 1; i++)
				{
					string name = Encoding.ASCII.GetString(files[i].Name).Trim(new char[1]);
					string[] parts = name.Split(new char[]
					{
						'\\'
					});
					string shortName = parts[parts.Length - 1];
					bool upToDate = false;
					this.DLS.mStrArray.Add(name + "の更新を確認しています...");
					this.DispProgressThread(this.DLS);
					if (files[i].Encrypted != 0)
					{
						FileInfo verInfo = new FileInfo(ConfigModule.USB_TPBOX_DRIVE + "\\ver.dat");
						if (verInfo.Exists)
						{
							verStream = File.Open(ConfigModule.USB_TPBOX_DRIVE + "\\ver.dat", FileMode.Open, FileAccess.Read);
							reader = new BinaryReader(verStream);
							byte[] record;
							while (true)
							{
								try
								{
									record = reader.ReadBytes(284);
									if (record.Length == 0)
									{
										break;
									}
									tFileInfo localInfo = this.bytes2FileInfo(record);
									string localName = Encoding.ASCII.GetString(localInfo.Name).Trim(new char[1]);
									if (Operators.CompareString(localName, name, false) == 0 | Operators.CompareString(localName, shortName, false) == 0)
									{
										if (!File.Exists(ConfigModule.USB_TPBOX_DRIVE + name))
										{
											break;
										}
										if (Operators.CompareString(BitConverter.ToString(files[i].TimeStamp), BitConverter.ToString(localInfo.TimeStamp), false) == 0)
										{
											long localLength = new FileInfo(ConfigModule.USB_TPBOX_DRIVE + name).Length;
											if (localLength != files[i].Size)
											{
												break;
											}
											byte[] md5 = CommonMdl.getMD5(ConfigModule.USB_TPBOX_DRIVE + name);
											if (md5 == null)
											{
												break;
											}
											if (Operators.CompareString(BitConverter.ToString(localInfo.MD5), BitConverter.ToString(md5), false) != 0)
											{
												break;
											}
											upToDate = true;
											Array.Copy(md5, files[i].MD5, 16);
										}
										break;
									}
								}
								catch (Exception ex)
								{
									ProjectData.SetProjectError(ex);
									Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
									ProjectData.ClearProjectError();
									break;
								}
							}
							reader.Close();
							reader.Dispose();
							verStream.Close();
							verStream.Dispose();
						}
					}
					else if (File.Exists(ConfigModule.USB_TPBOX_DRIVE + "\\" + name))
					{
						FileInfo localFile = new FileInfo(ConfigModule.USB_TPBOX_DRIVE + "\\" + name);
						if (localFile.Length == files[i].Size)
						{
							byte[] md5 = CommonMdl.getMD5(ConfigModule.USB_TPBOX_DRIVE + "\\" + name);
							if (md5 != null && Operators.CompareString(BitConverter.ToString(files[i].MD5), BitConverter.ToString(md5), false) == 0)
							{
								upToDate = true;
							}
						}
					}
					if (upToDate)
					{
						CommonMdl.g_iComplete = checked(CommonMdl.g_iComplete + 1);
						CommonMdl.g_iFlag = 1;
						Application.DoEvents();
						this.DLS.mCurrentCount = checked(i + 1);
						this.DLS.mStrArray.Add("更新の必要がありません。");
						this.DispProgressThread(this.DLS);
					}
					else
					{
						downloadCount = checked(downloadCount + 1);
						byte[] data = new byte[0];
						bool received;
						do
						{
							received = false;
							string errorText = "";
							try
							{
								if (!http_mod.Req_GetPHP(files[i], i, ref data, ref errorText))
								{
									failCount = checked(failCount + 1);
									this.DLS.mMessage = "ダウンロード失敗(" + Conversions.ToString(failCount) + ")";
									this.DispProgressThread(this.DLS);
								}
								else
								{
									received = true;
								}
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								failCount = checked(failCount + 1);
								this.DLS.mMessage = "ダウンロード失敗(" + Conversions.ToString(failCount) + ")";
								this.DispProgressThread(this.DLS);
								ProjectData.ClearProjectError();
							}
							if (received)
							{
								break;
							}
						}
						while (Interaction.MsgBox("ダウンロードに失敗しました。リトライしますか？", MsgBoxStyle.OkCancel, null) != MsgBoxResult.Cancel);
						if (!received)
						{
							aborted = true;
							break;
						}
						this.DLS.mStrArray.Add("ファイルを保存して更新しました。");
						this.DispProgressThread(this.DLS);
						length = data.Length;
						if (length < 3)
						{
							this.DLS.mMessage = "ダウンロード失敗 (2)";
							this.DispProgressThread(this.DLS);
							aborted = true;
							break;
						}
						CommonMdl.g_iFlag = 1;
                        Application.DoEvents();
						if (Strings.ChrW(data[0]) != 'B' | Strings.ChrW(data[1]) != 'F')
						{
							this.DLS.mMessage = "ダウンロード失敗 (3)";
							this.DispProgressThread(this.DLS);
							aborted = true;
							break;
						}
						string savePath = ConfigModule.USB_TPBOX_DRIVE + "\\" + name;
						DirectoryInfo directoryInfo = Directory.CreateDirectory(Path.GetDirectoryName(savePath));
						if (!directoryInfo.Exists)
						{
							this.DLS.mMessage = "SDカードに書込みできません。 (" + Conversions.ToString(checked(i + 1001)) + ")";
							this.DispProgressThread(this.DLS);
						}
						FileStream writeStream = null;
						bool written = false;
						try
						{
							FileInfo saveInfo = new FileInfo(savePath);
							if (saveInfo.Exists)
							{
								saveInfo.Delete();
							}
							writeStream = new FileStream(savePath, FileMode.Create);
							writeStream.Write(data, 2, checked(data.Length - 2));
							written = true;
							writeStream.Close();
							writeStream.Dispose();
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							if (writeStream != null)
							{
								writeStream.Close();
								writeStream.Dispose();
							}
							ProjectData.ClearProjectError();
						}
						if (!written)
						{
							this.DLS.mMessage = "SDカードに書込みできません。 (" + Conversions.ToString(checked(i + 1001)) + ")";
							this.DispProgressThread(this.DLS);
							aborted = true;
							break;
						}
						byte[] savedMD5 = CommonMdl.getMD5(savePath);
						if (savedMD5 != null)
						{
							Array.Copy(savedMD5, files[i].MD5, savedMD5.Length);
						}
						CommonMdl.g_Status = savePath + " - " + (data.Length - 2).ToString("#,0") + " bytes OK";
						this.DLS.mStrArray.Add(CommonMdl.g_Status);
						this.DispProgressThread(this.DLS);
						CommonMdl.g_iComplete = checked(CommonMdl.g_iComplete + 1);
						CommonMdl.g_iFlag = 1;
                        Application.DoEvents();
						this.DLS.mCurrentCount = checked(i + 1);
						this.DispProgressThread(this.DLS);
					}
				}
				if (!aborted)
				{
					completed = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.ToString(), MsgBoxStyle.OkOnly, null);
				ProjectData.ClearProjectError();
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					reader.Dispose();
				}
				if (verStream != null)
				{
					verStream.Close();
					verStream.Dispose();
				}
			}
			byte[] endResponse = new byte[0];
			try
			{
				http_mod.Req_EndGet(ref endResponse);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
			if (!completed)
			{
				this.DLS.mMessage = "Update failed";
				this.DispProgressThread(this.DLS);
			}
			else if (downloadCount == 0)
			{
				if (!pTI._Exit)
				{
					this.DLS.mMessage = "現在のソフトは最新です。";
					this.DispProgressThread(this.DLS);
				}
			}
			else
			{
				using (StreamWriter writer = new StreamWriter(ConfigModule.USB_TPBOX_DRIVE + "\\pass.ini", false, Encoding.ASCII))
				{
					writer.Write("serial=" + pTI.UserID + "\r\n");
					writer.Write("pass=" + pTI.Password + "\r\n");
				}
				using (FileStream verFile = new FileStream(ConfigModule.USB_TPBOX_DRIVE + "ver.dat", FileMode.Create))
				{
					byte[] buffer = new byte[0];
					this.FileInfoArray2Buff(files, ref buffer);
					verFile.Write(buffer, 0, buffer.Length);
				}
				if (!pTI._Exit)
				{
					this.DLS.mMessage = "アップデート完了";
					this.DispProgressThread(this.DLS);
				}
			}
			return 0;
		}

		private tFileInfo bytes2FileInfo(byte[] bytes)
		{
			tFileInfo result = default(tFileInfo);
			result.Name = new byte[248];
			result.TimeStamp = new byte[15];
			result.MD5 = new byte[16];
			try
			{
				int index = 0;
				int offset = 0;
				checked
				{
					while (true)
					{
						result.Name[index] = bytes[offset];
						index++;
						offset++;
						if (offset > 247)
						{
							break;
						}
					}
					result.Size = ((int)bytes[248] << 24 | (int)bytes[249] << 16 | (int)bytes[250] << 8 | (int)bytes[251]);
					index = 0;
					offset = 252;
					while (true)
					{
						result.TimeStamp[index] = bytes[offset];
						index++;
						offset++;
						if (offset > 266)
						{
							break;
						}
					}
					result.Encrypted = bytes[267];
					index = 0;
					offset = 268;
					while (true)
					{
						result.MD5[index] = bytes[offset];
						index++;
						offset++;
						if (offset > 283)
						{
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				throw;
			}
			return result;
		}

		private void FileInfoArray2Buff(tFileInfo[] pFI, ref byte[] pBuff)
		{
			byte[] record = new byte[0];
			pBuff = new byte[0];
			checked
			{
				int last = pFI.Length - 1;
				for (int i = 0; i <= last; i++)
				{
					this.FileInfo2Buff(pFI[i], ref record);
					int start = pBuff.Length;
					Array.Resize<byte>(ref pBuff, pBuff.Length + record.Length);
					Array.Copy(record, 0, pBuff, start, record.Length);
				}
			}
		}

		private void FileInfo2Buff(tFileInfo pFI, ref byte[] pBuff)
		{
			pBuff = new byte[284];
			checked
			{
				int offset = 0;
				int index = 0;
				while (true)
				{
					pBuff[offset] = pFI.Name[index];
					offset++;
					index++;
					if (index > 247)
					{
						break;
					}
				}
				byte[] sizeBytes = BitConverter.GetBytes(pFI.Size);
				pBuff[248] = sizeBytes[3];
				pBuff[249] = sizeBytes[2];
				pBuff[250] = sizeBytes[1];
				pBuff[251] = sizeBytes[0];
				offset = 252;
				index = 0;
				while (true)
				{
					pBuff[offset] = pFI.TimeStamp[index];
					offset++;
					index++;
					if (index > 14)
					{
						break;
					}
				}
				pBuff[267] = pFI.Encrypted;
				offset = 268;
				index = 0;
				while (true)
				{
					pBuff[offset] = pFI.MD5[index];
					offset++;
					index++;
					if (index > 15)
					{
						break;
					}
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void DispProgress(DLStatus pDLS)
		{
			this.lblMessage.Text = pDLS.mMessage;
			this.pbDL.Maximum = pDLS.mMaxCount;
			this.pbDL.Value = pDLS.mCurrentCount;
			checked
			{
				if (pDLS.mStrArray.Count > 0 && Conversions.ToBoolean(Operators.CompareObjectNotEqual(pDLS.mStrArray[pDLS.mStrArray.Count - 1], this.ListMessage.Items[this.ListMessage.Items.Count - 1], false)))
				{
                    ListMessage.Items.Add(RuntimeHelpers.GetObjectValue(pDLS.mStrArray[pDLS.mStrArray.Count - 1]));
					this.saveUpdateLogLine();
                    ListMessage.TopIndex = (int)Math.Round((double)this.ListMessage.Items.Count - (double)this.ListMessage.Height / (double)this.ListMessage.ItemHeight);
				}
				if (pDLS.mCurrentCount > 0)
				{
					this.lblMessage.Text = string.Concat(new string[]
					{
						this.lblMessage.Text,
						" (",
						Conversions.ToString(pDLS.mCurrentCount),
						"/",
						Conversions.ToString(pDLS.mMaxCount),
						")"
					});
				}
				if (pDLS.mFinishFlag)
				{
					ListMessage.Items.Add(pDLS.mMessage);
					this.saveUpdateLogLine();
					ListMessage.TopIndex = (int)Math.Round((double)this.ListMessage.Items.Count - (double)this.ListMessage.Height / (double)this.ListMessage.ItemHeight);
					this.btnOK.Enabled = true;
				}
				this.Refresh();
			}
		}

		private void DispProgressThread(DLStatus pDLS)
		{
			try
			{
				this.Invoke(this.ThreadDispProgressDelegate, new object[]
				{
					pDLS
				});
			}
			catch (Exception ex) when (this.IsDisposed || !this.IsHandleCreated)
			{
				//ダウンロード中に画面が閉じられた
			}
		}

		public void UploadTree(string dirname)
		{
			this.iError = 0;
			this.WalkDirectory(dirname, "*.*");
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void WalkDirectory(string dirName, string fileMask)
		{
			string currentDirectory = Directory.GetCurrentDirectory();
			if (!(Operators.CompareString(dirName, ".", false) == 0 | Operators.CompareString(dirName, "..", false) == 0))
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(dirName);
				if (!directoryInfo.Exists)
				{
					Directory.CreateDirectory(dirName);
				}
				Directory.SetCurrentDirectory(dirName);
				string entry = FileSystem.Dir(fileMask, FileAttribute.Normal);
				string fullPath = Path.GetFullPath(dirName + "\\" + entry);
				string directoryName = Path.GetDirectoryName(fullPath);
				if (directoryName.Length > 11)
				{
					string serverDir = directoryName;
					serverDir = serverDir.Replace("\\", "/");
					serverDir = serverDir.Replace("*", "");
					try
					{
						byte[] response = new byte[0];
						http_mod.Req_Logsetdir(serverDir, ref response);
					}
					catch (Exception ex)
					{
						ProjectData.SetProjectError(ex);
						ProjectData.ClearProjectError();
						return;
					}
				}
				entry = FileSystem.Dir(fileMask, FileAttribute.Directory);
				ArrayList entries = new ArrayList();
				while (Operators.CompareString(entry, "", false) != 0)
				{
					entries.Add(entry);
					entry = FileSystem.Dir();
				}
				checked
				{
					for (int i = 0; i <= entries.Count - 1; i++)
					{
						string path = Conversions.ToString(Operators.ConcatenateObject(dirName + "\\", entries[i]));
						if (Directory.Exists(path))
						{
							this.WalkDirectory(path, fileMask);
						}
						else if (File.Exists(path))
						{
							byte[] uploadResponse = new byte[0];
							this.iError = 0;
							try
							{
								if (!http_mod.Req_LogUpload(Conversions.ToString(entries[i]), dirName, ref uploadResponse))
								{
									this.iError = 1;
								}
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								this.iError = 1;
								ProjectData.ClearProjectError();
							}
							if (this.iError != 1)
							{
								try
								{
									string errorMessage = string.Empty;
									if (!CommonMdl.DeleteFile(path, errorMessage))
									{
										errorMessage = path + "を削除できませんでした";
									}
									if (Operators.CompareString(errorMessage, "", false) == 0)
									{
										this.DLS.mStrArray.Add(path + "を送信しました");
									}
									else
									{
										this.DLS.mStrArray.Add(errorMessage);
									}
									this.DispProgressThread(this.DLS);
								}
								catch (Exception ex)
								{
									ProjectData.SetProjectError(ex);
									this.iError = 1;
									ProjectData.ClearProjectError();
								}
							}
						}
					}
				}
				try
				{
					Directory.SetCurrentDirectory(currentDirectory);
					CommonMdl.DeleteDirectory(dirName);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					this.iError = 1;
					ProjectData.ClearProjectError();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void AndroidDownloadFunc()
		{
			checked
			{
				try
				{
                    nowDownloadMode = download_mode.AndroidApp;
					this.AndroidVer = http_mod.checkNewAndroidApp();
					if (Operators.CompareString(this.AndroidVer, "", false) != 0)
					{
						string localVersion = CommonMdl.checkLocalAndroidAppVer("android");
						string[] serverParts = Strings.Split(this.AndroidVer, ".", 3, CompareMethod.Binary);
						if (serverParts.Length < 3)
						{
							serverParts = new string[4];
						}
						string[] localParts = Strings.Split(localVersion, ".", 3, CompareMethod.Binary);
						if (localParts.Length < 3)
						{
							localParts = new string[4];
						}
						int[] serverNumbers = new int[3];
						int[] localNumbers = new int[3];
						int i = 0;
						do
						{
							if (!int.TryParse(serverParts[i], out serverNumbers[i]))
							{
								serverNumbers[i] = 0;
							}
							if (!int.TryParse(localParts[i], out localNumbers[i]))
							{
								localNumbers[i] = 0;
							}
							i++;
						}
						while (i <= 2);
						if (serverNumbers[0] > localNumbers[0] | (serverNumbers[0] == localNumbers[0] & serverNumbers[1] > localNumbers[1]) | (serverNumbers[0] == localNumbers[0] & serverNumbers[1] == localNumbers[1] & serverNumbers[2] > localNumbers[2]))
						{
							this.DownloadAndroidAPP();
                            ListMessage.Items.Add("アンドロイド用アプリ(v" + this.AndroidVer + ")をダウンロードします...");
							this.saveUpdateLogLine();
						}
						else
						{
                            ListMessage.Items.Add("アンドロイド用アプリは最新です！");
							this.saveUpdateLogLine();
							if (this.FirmUpdateMode)
							{
								this.AndroidFirmwareDownloadFunc();
							}
							else
							{
								this.getTpSoftWare();
							}
						}
					}
					else
					{
						if (this.FirmUpdateMode)
						{
							this.AndroidFirmwareDownloadFunc();
						}
						else
						{
							this.getTpSoftWare();
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation, null);
					this.Close();
					ProjectData.EndApp();
					ProjectData.ClearProjectError();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void DownloadAndroidAPP()
		{
			string tempPath = Path.GetTempPath();
			string url = "";
			CommonMdl.putexe_logfile("System.IO.Path.GetTempPath = " + tempPath);
			try
			{
				if (http_mod.getNewAndroidFilePath(ref url))
				{
					string saveFile = Path.Combine(tempPath, "workapp.zip");
					if (File.Exists(saveFile))
					{
						CommonMdl.DeleteFile(saveFile, "");
					}
					this.localSaveAndroidZip(url, saveFile);
				}
				else
				{
					Interaction.MsgBox(url, MsgBoxStyle.Exclamation, null);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation, null);
				this.Close();
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private void AndroidFirmwareDownloadFunc()
		{
			checked
			{
				try
				{
					this.nowDownloadMode = HDM9000.DLForm.download_mode.AndroidFirm;
					this.FirmwareVer = http_mod.checkNewAndroidFirmware();
					if (Operators.CompareString(this.FirmwareVer, "", false) != 0)
					{
						string localVersion = CommonMdl.checkLocalAndroidAppVer("firmware");
						string[] serverParts = Strings.Split(this.FirmwareVer, ".", 3, CompareMethod.Binary);
						if (serverParts.Length < 3)
						{
							serverParts = new string[4];
						}
						string[] localParts = Strings.Split(localVersion, ".", 3, CompareMethod.Binary);
						if (localParts.Length < 3)
						{
							localParts = new string[4];
						}
						int[] serverNumbers = new int[4];
						int[] localNumbers = new int[4];
						int i = 0;
						do
						{
							if (!int.TryParse(serverParts[i], out serverNumbers[i]))
							{
								serverNumbers[i] = 0;
							}
							if (!int.TryParse(localParts[i], out localNumbers[i]))
							{
								localNumbers[i] = 0;
							}
							i++;
						}
						while (i <= 2);
						if (serverNumbers[0] > localNumbers[0] | (serverNumbers[0] == localNumbers[0] & serverNumbers[1] > localNumbers[1]) | (serverNumbers[0] == localNumbers[0] & serverNumbers[1] == localNumbers[1] & serverNumbers[2] > localNumbers[2]))
						{
							this.DownloadAndroidFirm();
                            ListMessage.Items.Add("アンドロイド用ファームウェア(v" + this.FirmwareVer + ")をダウンロードします...");
						}
						else
						{
                            ListMessage.Items.Add("アンドロイド用ファームウェアは最新です！");
							this.btnOK.Enabled = true;
						}
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation, null);
					this.Close();
					ProjectData.EndApp();
					ProjectData.ClearProjectError();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void DownloadAndroidFirm()
		{
			string tempPath = Path.GetTempPath();
			string url = "";
			try
			{
				if (http_mod.getNewAndroidFirmPath(ref url))
				{
					string saveFile = Path.Combine(tempPath, "workfirm.zip");
					if (File.Exists(saveFile))
					{
						CommonMdl.DeleteFile(saveFile, "");
					}
					this.localSaveAndroidZip(url, saveFile);
				}
				else
				{
					Interaction.MsgBox(url, MsgBoxStyle.Exclamation, null);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation, null);
				this.Close();
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void DownloadDownloader()
		{
			string tempPath = Path.GetTempPath();
			string url = "";
			try
			{
				if (http_mod.getNewDownloaderFilePath(ref url))
				{
					string saveFile = Path.Combine(tempPath, "work.zip");
					if (File.Exists(saveFile))
					{
						CommonMdl.DeleteFile(saveFile, "");
					}
					this.localSaveAndroidZip(url, saveFile);
				}
				else
				{
					Interaction.MsgBox(url, MsgBoxStyle.Exclamation, null);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation, null);
				this.Close();
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}
		}

		private void localSaveAndroidZip(string pURL, string saveFile)
		{
			Uri address = new Uri(pURL);
			if (this.downloadClient == null)
			{
				this.downloadClient = new WebClient();
				this.downloadClient.Proxy = WebRequest.GetSystemWebProxy();
				if (CommonMdl.NetStatus == 2)
				{
					this.downloadClient.Proxy.Credentials = new NetworkCredential(CommonMdl.ProxyUser, CommonMdl.ProxyPass);
				}
				this.downloadClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.downloadClient_DownloadProgressChanged);
				this.downloadClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.downloadClient_DownloadFileCompleted);
			}
			this.downloadClient.DownloadFileAsync(address, saveFile);
		}

		private void downloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			if (e.TotalBytesToReceive < 0)
			{
				return;
			}
            if (this.pbDL.Maximum != e.TotalBytesToReceive)
			{
				checked
				{
                    this.pbDL.Maximum = (int)e.TotalBytesToReceive;
				}
			}
			checked
			{
                this.pbDL.Value = (int)e.BytesReceived;
			}
            this.pbDL.Refresh();
		}

		private void downloadClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			bool downloaded = false;
			string tempPath = Path.GetTempPath();
			string saveFile = Path.Combine(tempPath, "work.zip");
			if (this.nowDownloadMode == HDM9000.DLForm.download_mode.AndroidApp)
			{
				saveFile = Path.Combine(tempPath, "workapp.zip");
			}
			else if (this.nowDownloadMode == HDM9000.DLForm.download_mode.AndroidFirm)
			{
				saveFile = Path.Combine(tempPath, "workfirm.zip");
			}
			CommonMdl.putexe_logfile("downloadClient_DownloadFileCompleted");
			if (e.Cancelled)
			{
                lblMessage.Text = "キャンセルされました。";
			}
			else if (e.Error != null)
			{
                lblMessage.Text = "エラー:{" + e.Error.Message + "}";
			}
			else
			{
				FileInfo fileInfo = new FileInfo(saveFile);
                lblMessage.Text = "ダウンロードが完了しました。 " + fileInfo.Length.ToString("#,0") + " bytes OK";
				downloaded = true;
			}
            ListMessage.Items.Add(lblMessage.Text);
			this.saveUpdateLogLine();
			this.downloadClient.Dispose();
			this.downloadClient = null;
			if (downloaded)
			{
				string workDir = Path.Combine(tempPath, "zipfolder");
				CommonMdl.putexe_logfile("workDir = " + workDir);
				try
				{
					if (Directory.Exists(workDir))
					{
						CommonMdl.DeleteDirectory(workDir);
					}
					if (!Directory.Exists(workDir))
					{
						Directory.CreateDirectory(workDir);
					}
                    Application.DoEvents();
					CommonMdl.Decompression(saveFile, workDir);
                    Application.DoEvents();
					Thread.Sleep(100);
					CommonMdl.putexe_logfile("コピー先 = " + ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android");
					if (!Directory.Exists(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android"))
					{
						Directory.CreateDirectory(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android");
					}
					if (this.nowDownloadMode == HDM9000.DLForm.download_mode.AndroidFirm)
					{
						if (Directory.Exists(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\firm"))
						{
							CommonMdl.DeleteDirectory(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\firm");
						}
						Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(workDir, ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\firm", Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                        Application.DoEvents();
						Thread.Sleep(100);
						string versionFile = ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\firm\\version.txt";
						if (File.Exists(versionFile))
						{
							CommonMdl.DeleteFile(versionFile, "");
						}
						StreamWriter writer = new StreamWriter(versionFile, false, Encoding.ASCII);
						try
						{
							writer.Write("version=" + this.FirmwareVer);
						}
						finally
						{
							if (writer != null)
							{
								writer.Dispose();
							}
						}
						CommonMdl.DeleteFile(saveFile, "");
						CommonMdl.DeleteDirectory(workDir);
                        ListMessage.Items.Add("アンドロイド用ファームウェアをHDM8000に保存しました。");
					}
					else if (this.nowDownloadMode == HDM9000.DLForm.download_mode.AndroidApp)
					{
						CommonMdl.putexe_logfile("コピー先 = " + ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android");
						if (Directory.Exists(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\apk"))
						{
							CommonMdl.DeleteDirectory(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\apk");
						}
						Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(workDir, ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\apk", Microsoft.VisualBasic.FileIO.UIOption.AllDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.ThrowException);
                        Application.DoEvents();
						Thread.Sleep(100);
						string versionFile = ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\android\\apk\\version.txt";
						if (File.Exists(versionFile))
						{
							CommonMdl.DeleteFile(versionFile, "");
						}
						StreamWriter writer = new StreamWriter(versionFile, false, Encoding.ASCII);
						try
						{
							writer.Write("version=" + this.AndroidVer);
						}
						finally
						{
							if (writer != null)
							{
								writer.Dispose();
							}
						}
						CommonMdl.DeleteFile(saveFile, "");
						CommonMdl.DeleteDirectory(workDir);
                        ListMessage.Items.Add("アンドロイド用アプリをHDM8000に保存しました。");
						this.saveUpdateLogLine();
					}
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ProjectData.ClearProjectError();
				}
			}
			if (this.FirmUpdateMode)
			{
				if (this.nowDownloadMode == HDM9000.DLForm.download_mode.AndroidApp)
				{
					this.AndroidFirmwareDownloadFunc();
				}
				else if (this.nowDownloadMode == HDM9000.DLForm.download_mode.AndroidFirm)
				{
					this.btnOK.Enabled = true;
				}
			}
			else
			{
				this.getTpSoftWare();
			}
		}

		private void getTpSoftWare()
		{
			tThreadInfo pObj = default(tThreadInfo);
			pObj.ModuleName = new byte[256];
			CommonMdl.SetBytesValue(ref pObj.ModuleName, Encoding.ASCII.GetBytes("HDM8000.exe"), 255);
			pObj.UserID = CommonMdl.HDM9000Info.Serial;
			pObj.Password = CommonMdl.HDM9000Info.Pass;
			pObj.NotifyFlag = CommonMdl.gNotifyFlag;
			pObj._Exit = CommonMdl.gExit;
            ListMessage.Items.Add("処理を開始します...");
			this.saveUpdateLogLine();
			this.DLThread = new Thread(new ParameterizedThreadStart(this.DownloadThread));
			this.DLThread.Start(pObj);
		}

		private void uploadHDMLogs()
		{
			try
			{
				string zipFile = "";
				if (this.createLogZip(ref zipFile))
				{
					My.MyProject.Computer.Network.UploadFile(zipFile, http_mod.DRAVIRIA_SERVER + "upload.php");
					File.Delete(zipFile);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		private bool createLogZip(ref string filename)
		{
			bool result = false;
			try
			{
				string tempPath = Path.GetTempPath();
				filename = string.Concat(new string[]
				{
					tempPath,
					CommonMdl.HDM9000Info.Serial,
					"_",
					DateAndTime.Now.ToString("yyyyMMddHHmmss"),
					"_LOG.zip"
				});
				if (File.Exists(filename))
				{
					File.Delete(filename);
				}
				string logDir = ConfigModule.USB_TPBOX_DRIVE + "LOGs";
				bool recurse = true;
				FastZip fastZip = new FastZip();
				fastZip.CreateEmptyDirectories = true;
				fastZip.UseZip64 = UseZip64.Dynamic;
				if (Directory.Exists(logDir))
				{
					fastZip.CreateZip(filename, logDir, recurse, null, null);
					result = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				result = false;
				ProjectData.ClearProjectError();
			}
			return result;
		}

		public void saveUpdateLog()
		{
			try
			{
				string logFile = ConfigModule.USB_TPBOX_DRIVE + "\\update.log";
				if (File.Exists(logFile))
				{
					CommonMdl.DeleteFile(logFile, "");
				}
				using (StreamWriter streamWriter = new StreamWriter(logFile, false, Encoding.UTF8))
				{
					checked
					{
						int last = this.ListMessage.Items.Count - 1;
						for (int i = 0; i <= last; i++)
						{
							streamWriter.Write(this.ListMessage.Items[i].ToString());
							streamWriter.WriteLine();
						}
						streamWriter.Flush();
						streamWriter.Close();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}

		public void saveUpdateLogLine()
		{
			try
			{
				string logFile = ConfigModule.USB_TPBOX_DRIVE + "\\update.log";
				using (StreamWriter streamWriter = new StreamWriter(logFile, true, Encoding.UTF8))
				{
					if (this.ListMessage.Items.Count > 0)
					{
						streamWriter.Write(this.ListMessage.Items[this.ListMessage.Items.Count - 1].ToString());
						streamWriter.WriteLine();
						streamWriter.Flush();
						streamWriter.Close();
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
