using System.IO;
using HDM9000Downloader;
using Xunit;

namespace HDM9000.Tests
{
    // D1: HDM9000Downloader.exe downloads the newest HDM9000.exe and starts it.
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
    }
}
