using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000Downloader.My
{
	
	[global::System.Runtime.CompilerServices.CompilerGenerated()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
	{
		
		private static bool addedHandler;

		private static MySettings defaultInstance = (MySettings)global::System.Configuration.SettingsBase.Synchronized(new MySettings());

		private static object addedHandlerLockObject = RuntimeHelpers.GetObjectValue(new object());

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public MySettings() : base()
		{
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		private static void AutoSaveSettings(object sender, global::System.EventArgs e)
		{
			if (HDM9000Downloader.My.MyProject.Application.SaveMySettingsOnExit) {
				HDM9000Downloader.My.MySettingsProperty.Settings.Save();
			}
		}
		
		public static HDM9000Downloader.My.MySettings Default {
			get {
				
				if ((addedHandler == false)) {
					object obj = addedHandlerLockObject;
					ObjectFlowControl.CheckForSyncLockOnValueType(obj);
					global::System.Threading.Monitor.Enter(obj);
					try {
						if ((addedHandler == false)) {
							global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase currentApplication = global::HDM9000Downloader.My.MyProject.Application;
							
							// 更新後も設定が保持されるように、終了イベントのハンドラを追加します
							currentApplication.Shutdown += AutoSaveSettings;
							addedHandler = true;
						}
					}
					finally {
						global::System.Threading.Monitor.Exit(obj);
					}
				}
				return defaultInstance;
			}
		}
	}
}

namespace HDM9000Downloader.My
{
	[global::Microsoft.VisualBasic.HideModuleName()]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal sealed class MySettingsProperty
	{
		
		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
		static internal HDM9000Downloader.My.MySettings Settings {
			get {
				return HDM9000Downloader.My.MySettings.Default;
			}
		}
	}
}
