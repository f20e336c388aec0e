namespace HDM9000.My {
    using System;
    using Microsoft.VisualBasic.ApplicationServices;

    // My 名前空間 (My.Computer, My.Application, My.Forms)
    [Microsoft.VisualBasic.HideModuleName()]
    internal static class MyProject {
        private static MyComputer m_Computer;
        private static MyApplication m_Application;
        private static MyForms m_Forms;

        internal static MyComputer Computer {
            get { return m_Computer ?? (m_Computer = new MyComputer()); }
        }

        internal static MyApplication Application {
            get { return m_Application ?? (m_Application = new MyApplication()); }
        }

        internal static MyForms Forms {
            get { return m_Forms ?? (m_Forms = new MyForms()); }
        }

        internal sealed class MyForms {
            private HDM9000.MainForm m_MainForm;

            // 既定のインスタンス
            public HDM9000.MainForm MainForm {
                get {
                    if (m_MainForm == null || m_MainForm.IsDisposed)
                        m_MainForm = new HDM9000.MainForm();
                    return m_MainForm;
                }
            }
        }
    }

    // VB アプリケーション フレームワークの起動クラス (メイン フォーム: MainForm)
    internal class MyApplication : WindowsFormsApplicationBase {
        [STAThread]
        internal static void Main(string[] Args) {
            System.Windows.Forms.Application.EnableVisualStyles();
            MyProject.Application.Run(Args);
        }

        protected override void OnCreateMainForm() {
            MainForm = MyProject.Forms.MainForm;
        }
    }

    internal class MyComputer : Microsoft.VisualBasic.Devices.Computer {
    }

    [Microsoft.VisualBasic.HideModuleName()]
    internal static class MySettingsProperty {
        internal static MySettings Settings {
            get { return MySettings.Default; }
        }
    }
}
