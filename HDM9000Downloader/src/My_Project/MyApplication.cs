namespace HDM9000Downloader.My
{
    // VB アプリケーション フレームワークの起動クラス (メイン フォーム: Form1)
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        [global::System.STAThread()]
        internal static void Main(string[] Args)
        {
            global::System.Windows.Forms.Application.EnableVisualStyles();
            MyProject.Application.Run(Args);
        }

        protected override void OnCreateMainForm()
        {
            MainForm = MyProject.Forms.Form1;
        }
    }
}
