// Stand-in for Microsoft's VB runtime (Microsoft.VisualBasic.dll), written from the callers in
// HDM9000 and HDM9000Downloader: what My.Application, My.User and the MyApplication start class use.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.ApplicationServices
{
    public delegate void ShutdownEventHandler(object sender, EventArgs e);

    // My.User: constructed by the My providers; nothing here reads it.
    public class User
    {
        public User() { }
    }

    public class AssemblyInfo
    {
        private readonly Assembly assembly;

        public AssemblyInfo(Assembly currentAssembly)
        {
            if (currentAssembly == null) throw new ArgumentNullException("currentAssembly");
            assembly = currentAssembly;
        }

        public string DirectoryPath
        {
            get { return Path.GetDirectoryName(assembly.Location); }
        }
    }

    public class ApplicationBase
    {
        private AssemblyInfo info;

        public ApplicationBase() { }

        // The application's assembly: the one that defines My.MyApplication.
        public AssemblyInfo Info
        {
            get { return info ?? (info = new AssemblyInfo(GetType().Assembly)); }
        }
    }

    public class WindowsFormsApplicationBase : ApplicationBase
    {
        public event ShutdownEventHandler Shutdown;

        protected Form MainForm { get; set; }

        public bool SaveMySettingsOnExit { get; set; }

        protected virtual void OnCreateMainForm() { }

        // OnCreateMainForm, the message loop until the main form closes, then Shutdown.
        public void Run(string[] commandLine)
        {
            OnCreateMainForm();
            if (MainForm == null) throw new InvalidOperationException("No startup form: OnCreateMainForm did not set MainForm.");
            Application.Run(MainForm);
            ShutdownEventHandler handler = Shutdown;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
