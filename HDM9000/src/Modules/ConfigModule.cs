using System;
using System.Configuration;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000
{
	/// <summary>
	/// 実行環境の設定 (HDM9000.exe.config の appSettings)
	/// </summary>
	[StandardModule]
	internal sealed class ConfigModule
	{
		public static _APP_ENV EnvSwitch = (_APP_ENV)Enum.Parse(typeof(_APP_ENV), ConfigurationManager.AppSettings["EnvSwitch"] ?? "_HONBAN");
		public static string USB_TPBOX_DRIVE = ConfigurationManager.AppSettings["USB_TPBOX_DRIVE"] ?? "";
		public static bool CheckDlg = Conversions.ToBoolean(ConfigurationManager.AppSettings["CheckDlg"] ?? "False");

		/// <summary>
		/// 確認用ダイアログ(CheckDlg が True のときだけ表示)
		/// </summary>
		public static void ShowCheckDlg(string pMsg)
		{
			if (!CheckDlg)
			{
				return;
			}
			var dialog = new CustomDialog();
			dialog.Label.Text = pMsg;
			dialog.Button1.Text = "OK";
			dialog.Button1.Click += (sender, e) => dialog.Close();
			dialog.ShowDialog();
			dialog.Dispose();
		}
	}
}
