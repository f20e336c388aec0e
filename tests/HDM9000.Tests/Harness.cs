using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HDM9000.Tests
{
    // Paths of the checkout and of bin/, where the programs and these tests are built.
    public static class Paths
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(Paths).Assembly.Location);
        public static readonly string Root = Path.GetDirectoryName(Bin);
        public static readonly string Device = Path.Combine(Root, "stubs", "device");

        public static string NewTemp()
        {
            var dir = Path.Combine(Path.GetTempPath(), "hdm-test-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // A copy of the device stand-in, as the drive setting wants it (ending in a separator).
        public static string CopyDevice(string serial = null, string pass = null)
        {
            var dir = NewTemp();
            foreach (var file in Directory.GetFiles(Device, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(dir, file.Substring(Device.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            if (serial != null)
                File.WriteAllText(Path.Combine(dir, "pass.ini"), "serial=" + serial + "\r\npass=" + pass + "\r\n");
            return dir + "/";
        }
    }

    // The server stand-in (stubs/server/server.py) on a free port of this machine, with its own working folder.
    public sealed class StubServer : IDisposable
    {
        private readonly Process process;
        public readonly int Port;
        public readonly string Work = Paths.NewTemp();
        private readonly List<string> requests = new List<string>();
        public string Proxy => "http://127.0.0.1:" + Port;

        public StubServer(params string[] args)
        {
            var info = new ProcessStartInfo("python3", "\"" + Path.Combine(Paths.Root, "stubs", "server", "server.py") + "\" --port 0 --work \"" + Work + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            process = Process.Start(info);
            process.ErrorDataReceived += (s, e) => { lock (requests) requests.Add(e.Data); };
            process.BeginErrorReadLine();
            var line = process.StandardOutput.ReadLine() ?? throw new InvalidOperationException("server stand-in did not start");
            Port = int.Parse(line.Substring(line.LastIndexOf(' ') + 1));
        }

        // Makes this process reach the servers through this stand-in (the default and the system proxy).
        public StubServer Use()
        {
            Environment.SetEnvironmentVariable("http_proxy", Proxy);
            WebRequest.DefaultWebProxy = new WebProxy(Proxy);
            return this;
        }

        // Waits until the stand-in has logged a request line holding that text (a path such as "tp_connect.php").
        public bool Saw(string text, int timeoutSeconds = 20)
        {
            var end = DateTime.Now.AddSeconds(timeoutSeconds);
            do
            {
                lock (requests)
                    if (requests.Any(r => r != null && r.Contains(text))) return true;
                Thread.Sleep(200);
            } while (DateTime.Now < end);
            return false;
        }

        // Runs one SQL query on the stand-in's data; one line a row, columns joined by '|'.
        public string[] Sql(string query)
        {
            var info = new ProcessStartInfo("python3", "-c \"import sqlite3,sys; [print('|'.join('' if v is None else str(v) for v in r)) for r in sqlite3.connect(sys.argv[1]).execute(sys.argv[2])]\" \"" + Path.Combine(Work, "server.sqlite3") + "\" \"" + query + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            using (var p = Process.Start(info))
            {
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public void Dispose()
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    // A proxy in front of the server stand-in that plays a failing server: Answer (the URL's path and the request's body)
    // gives the body of a 200 answer of its own, or null to hand the request on to the stand-in.
    public sealed class Tamper : IDisposable
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly StubServer server;
        private readonly Func<string, string, byte[]> answer;
        private readonly List<TcpClient> clients = new List<TcpClient>();
        public string Proxy => "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        private static readonly Encoding Raw = Encoding.GetEncoding(28591);

        public Tamper(StubServer server, Func<string, string, byte[]> answer)
        {
            this.server = server;
            this.answer = answer;
            listener.Start();
            new Thread(() =>
            {
                try { while (true) { var client = listener.AcceptTcpClient(); new Thread(() => Serve(client)) { IsBackground = true }.Start(); } }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();
        }

        public Tamper Use()
        {
            Environment.SetEnvironmentVariable("http_proxy", Proxy);
            WebRequest.DefaultWebProxy = new WebProxy(Proxy);
            return this;
        }

        // Serves the requests of one connection until the client closes it, or Dispose does.
        private void Serve(TcpClient client)
        {
            lock (clients) clients.Add(client);
            using (client)
                try { while (ServeOne(client.GetStream())) { } }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException) { }
        }

        private bool ServeOne(NetworkStream stream)
        {
            var head = new StringBuilder();
            for (var b = 0; !head.ToString().EndsWith("\r\n\r\n"); head.Append((char)b))
                if ((b = stream.ReadByte()) < 0) return false;
            var lines = head.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var length = lines.Where(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)).Select(l => int.Parse(l.Substring(15))).FirstOrDefault();
            if (lines.RemoveAll(l => l.StartsWith("Expect:", StringComparison.OrdinalIgnoreCase)) > 0)
                stream.Write(Raw.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
            var body = new byte[length];
            for (int read = 0, n; read < length; read += n)
                if ((n = stream.Read(body, read, length - read)) == 0) return false;
            var own = answer(new Uri(lines[0].Split(' ')[1]).AbsolutePath, Encoding.UTF8.GetString(body));
            byte[] reply;
            if (own != null)
                reply = Raw.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/html\r\nContent-Length: " + own.Length + "\r\n\r\n").Concat(own).ToArray();
            else
                using (var up = new TcpClient("127.0.0.1", server.Port))
                using (var copy = new MemoryStream())
                {
                    // One request for each connection to the stand-in, whose answers always carry their length.
                    lines.RemoveAll(l => l.StartsWith("Connection:", StringComparison.OrdinalIgnoreCase));
                    var request = Raw.GetBytes(string.Join("\r\n", lines) + "\r\nConnection: close\r\n\r\n").Concat(body).ToArray();
                    up.GetStream().Write(request, 0, request.Length);
                    up.GetStream().CopyTo(copy);
                    reply = copy.ToArray();
                }
            stream.Write(reply, 0, reply.Length);
            return true;
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients) clients.ForEach(c => c.Close());
        }
    }

    // Runs program code on its own UI thread. While it runs, every message box is recorded (its text) and answered
    // (by Answer, else its first button), and every other open form is handed to OnForm, which may fill it in and close it.
    public sealed class Ui
    {
        public readonly List<string> Messages = new List<string>();
        public Func<string, string> Answer = text => null;
        public Action<Form> OnForm = form => { };

        public void Run(Action body, int timeoutSeconds = 90)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var seen = new HashSet<Form>();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            if (!seen.Add(form)) continue;
                            var text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                            Messages.Add(text);
                            var buttons = form.Controls.OfType<Button>().ToList();
                            var answer = Answer(text);
                            (answer == null ? buttons.First() : buttons.First(b => b.Text == answer)).PerformClick();
                        }
                        else
                        {
                            OnForm(form);
                        }
                    }
                };
                timer.Start();
                try { body(); }
                catch (Exception ex) { failure = ex; }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(timeoutSeconds * 1000), "the program did not finish in time");
            if (failure != null) throw new Exception("the program failed", failure);
        }
    }

    // Runs a program of bin/ as a child process from a copy of bin/ (with its own config), as a person would start it,
    // pressing Return on its message boxes (windows titled with the program's name) until it ends.
    public static class Child
    {
        public static string CopyBin(string drive = null)
        {
            var dir = Paths.NewTemp();
            foreach (var file in Directory.GetFiles(Paths.Bin))
                File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            if (drive != null)
            {
                var config = Path.Combine(dir, "HDM9000.exe.config");
                File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(config), "key=\"USB_TPBOX_DRIVE\" value=\"[^\"]*\"", "key=\"USB_TPBOX_DRIVE\" value=\"" + drive + "\""));
            }
            return dir;
        }

        // Returns how many message boxes were answered.
        public static int Run(string dir, string exe, string args, StubServer server, int timeoutSeconds = 60, string proxy = null)
        {
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, exe) + "\" " + args)
            {
                UseShellExecute = false, WorkingDirectory = dir
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_PATH"] = dir;
            info.EnvironmentVariables["http_proxy"] = proxy ?? server.Proxy;
            var title = Path.GetFileNameWithoutExtension(exe);
            var answered = 0;
            using (var p = Process.Start(info))
            {
                var end = DateTime.Now.AddSeconds(timeoutSeconds);
                while (!p.WaitForExit(500))
                {
                    Assert.True(DateTime.Now < end, exe + " did not end in time");
                    foreach (var window in Xdotool("search --name ^" + title + "$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Xdotool("key --window " + window + " Return");
                        answered++;
                    }
                }
            }
            return answered;
        }

        // Ends what the program started from that folder (HDM9000.exe started by the downloader, and the reverse).
        public static void KillAll(string dir)
        {
            using (var p = Process.Start(new ProcessStartInfo("pkill", "-f \"" + dir + "\"") { UseShellExecute = false }))
                p.WaitForExit();
            foreach (var id in Running(dir).Keys)
                using (var p = Process.Start(new ProcessStartInfo("kill", id.ToString()) { UseShellExecute = false, RedirectStandardError = true }))
                    p.WaitForExit();
        }

        // Command lines, by process id, of the programs running from that folder (by their MONO_PATH, as HDM9000.exe
        // starts "HDM9000Downloader.exe" without the folder in its command line).
        public static Dictionary<int, string> Running(string dir)
        {
            var found = new Dictionary<int, string>();
            var info = new ProcessStartInfo("sh", "-c \"grep -lzxF MONO_PATH=$0 /proc/[0-9]*/environ 2>/dev/null\" \"" + dir + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            using (var p = Process.Start(info))
                foreach (var environ in p.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    try { found[int.Parse(environ.Split('/')[2])] = File.ReadAllText(environ.Replace("environ", "cmdline")).Replace('\0', ' ').Trim(); }
                    catch (IOException) { }
            return found;
        }

        private static string Xdotool(string args)
        {
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
