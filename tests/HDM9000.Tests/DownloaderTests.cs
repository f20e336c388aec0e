using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using HDM9000Downloader;
using Xunit;

namespace HDM9000.Tests
{
    // HDM9000Downloader.exe downloads the newest HDM9000.exe and starts it.
    public class DownloaderTests
    {
        [Fact]
        public void DownloadsTheOfferedExeAndStartsIt()
        {
            var offered = Path.Combine(Paths.Bin, "HDM9000.exe");
            using (var server = new StubServer("--exe", offered, "--exe-version", "1.1.0"))
            {
                var dir = Child.CopyBin();
                try
                {
                    File.Delete(Path.Combine(dir, "HDM9000.exe"));
                    var answered = Child.Run(dir, "HDM9000Downloader.exe", "", server);
                    Assert.True(answered >= 1);
                    Assert.Equal(File.ReadAllBytes(offered), File.ReadAllBytes(Path.Combine(dir, "HDM9000.exe")));
                    Assert.True(server.Saw("tp_connect.php"), "HDM9000.exe was not started");
                }
                finally
                {
                    Child.KillAll(dir);
                }
            }
        }

        // A "false" from get_new_exe.php is asked again: after one, the download follows; when it lasts, the downloader
        // gives up with its message instead of asking forever.
        [Theory]
        [InlineData(1, true)]
        [InlineData(int.MaxValue, false)]
        public void AFalseAnswerIsAskedAgainAFewTimes(int falses, bool downloaded)
        {
            var offered = Path.Combine(Paths.Bin, "HDM9000.exe");
            var count = 0;
            using (var server = new StubServer("--exe", offered, "--exe-version", "1.1.0"))
            using (var tamper = new Tamper(server, (path, body) => path.EndsWith("get_new_exe.php") && Interlocked.Increment(ref count) <= falses ? Encoding.UTF8.GetBytes("[\"false\", null, \"\"]") : null))
            {
                var dir = Child.CopyBin();
                try
                {
                    File.Delete(Path.Combine(dir, "HDM9000.exe"));
                    Child.Run(dir, "HDM9000Downloader.exe", "", server, proxy: tamper.Proxy);
                    Assert.Equal(downloaded, File.Exists(Path.Combine(dir, "HDM9000.exe")));
                    Assert.Equal(downloaded ? 2 : 1 + HDM9000Downloader.http_mod.RETRY_MAX, count);
                }
                finally
                {
                    Child.KillAll(dir);
                }
            }
        }

        // Any argument other than v=… or TST: start the HDM9000.exe beside it, exit, download nothing.
        [Fact]
        public void OtherArgumentStartsTheExistingExeWithoutDownloading()
        {
            var offered = Path.Combine(Paths.Bin, "HDM9000Downloader.exe");
            using (var server = new StubServer("--exe", offered, "--exe-version", "1.1.0"))
            {
                var dir = Child.CopyBin();
                try
                {
                    Child.Run(dir, "HDM9000Downloader.exe", "run", server);
                    Assert.True(server.Saw("tp_connect.php"), "HDM9000.exe was not started");
                    Assert.False(server.Saw("get_new_exe.php", 1), "the downloader asked for a download");
                    Assert.Equal(File.ReadAllBytes(Path.Combine(Paths.Bin, "HDM9000.exe")), File.ReadAllBytes(Path.Combine(dir, "HDM9000.exe")));
                }
                finally
                {
                    Child.KillAll(dir);
                }
            }
        }

        // The connection check: 407 from the proxy → 2 (ProxyAuth follows), no answer at all → -1.
        [Fact]
        public void ConnectionCheckTellsProxyAuthenticationFromNoConnection()
        {
            Common.gTestFlag = false;
            using (new StubServer("--proxy-user", "u", "--proxy-pass", "p").Use())
            {
                int status = 0;
                new Ui().Run(() => { using (var form = new Form1()) status = form.checkWebConnect(); });
                Assert.Equal(2, status);
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            new Ui().Run(() => { using (var form = new Form1()) Assert.Equal(-1, form.checkWebConnect()); });
        }

        // No file on offer: getNewProgramFilePath is false and hands back the server's reason (shown to the user).
        [Fact]
        public void NoFileOfferedGivesTheServersReason()
        {
            using (new StubServer().Use())
            {
                Common.gTestFlag = false;
                Common.NetStatus = 0;
                var path = "";
                Assert.False(HDM9000Downloader.http_mod.getNewProgramFilePath(new[] { "HDM9000Downloader.exe" }, ref path));
                Assert.Equal("現在ダウンロードできるHDM9000.exeはありません。", path);
            }
        }
    }
}
