using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;

namespace HDM9000.Tests
{
    // The software and tablet firmware updates: DLForm uploads the drive's logs and brings the update server's files onto the drive.
    public class UpdateTests
    {
        private const string Serial = "9000123", Pass = "7K4M2Q9X";

        // Opens DLForm as btn_START_Click (firm false) or btn_FirmUPDATE_Click (firm true) does, with what appInitialize
        // and getSerial set before; waits for 閉じる, then returns the list's lines and, last, the progress bar as "value/maximum".
        // With close, the window is closed as soon as it shows, as a user may do while the update runs.
        private static List<string> RunUpdate(string drive, string serial, string pass, bool firm = false, bool close = false)
        {
            ConfigModule.USB_TPBOX_DRIVE = drive;
            CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = serial, Pass = pass };
            CommonMdl.NetStatus = 0;
            CommonMdl.gNotifyFlag = CommonMdl.gExit = false;
            http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
            var list = new List<string>();
            var ui = new Ui();
            ui.OnForm = form =>
            {
                if (form is DLForm shown && close)
                    shown.Close();
                else if (form is DLForm dl && dl.btnOK.Enabled && list.Count == 0)
                {
                    list.AddRange(dl.ListMessage.Items.Cast<object>().Select(o => o.ToString()));
                    list.Add(dl.pbDL.Value + "/" + dl.pbDL.Maximum);
                    dl.btnOK.PerformClick();
                }
            };
            ui.Run(() => { using (var dl = new DLForm(firm)) dl.ShowDialog(); });
            Assert.Empty(ui.Messages);
            return list;
        }

        private static int Downloads(List<string> list) => list.Count(l => l.EndsWith(" bytes OK"));
        private static string Outcome(List<string> list) => list[list.Count - 2];

        [Fact]
        public void UploadsTheLogsDownloadsTheOfferAndThenSaysUpToDate()
        {
            using (var server = new StubServer().Use())
            {
                var drive = Paths.CopyDevice();
                var offer = Path.Combine(server.Work, "files", "update");
                var list = RunUpdate(drive, Serial, Pass);

                var zip = Directory.GetFiles(Path.Combine(server.Work, "uploads"), Serial + "_*_LOG.zip").Single();
                Assert.Contains("diag_20260101.log", Encoding.ASCII.GetString(File.ReadAllBytes(zip)));
                var log = Directory.GetFiles(Path.Combine(server.Work, "logs"), "diag_20260101.log", SearchOption.AllDirectories).Single();
                Assert.Equal(File.ReadAllBytes(Path.Combine(Paths.Device, "LOGs", "diag_20260101.log")), File.ReadAllBytes(log));
                Assert.False(File.Exists(Path.Combine(drive, "LOGs", "diag_20260101.log")));
                foreach (var name in new[] { "version.txt", Path.Combine("DATA", "vehicle.dat") })
                    Assert.Equal(File.ReadAllBytes(Path.Combine(offer, name)), File.ReadAllBytes(Path.Combine(drive, name)));
                Assert.Equal(2 * 284, new FileInfo(Path.Combine(drive, "ver.dat")).Length);
                Assert.Equal("serial=" + Serial + "\r\npass=" + Pass + "\r\n", File.ReadAllText(Path.Combine(drive, "pass.ini")));
                Assert.Equal(2, Downloads(list));
                Assert.Equal("アップデート完了", Outcome(list));
                Assert.Equal("2/2", list.Last());
                Assert.Equal(list.Take(list.Count - 1), File.ReadAllLines(Path.Combine(drive, "update.log")));

                Assert.Equal("現在のソフトは最新です。", Outcome(RunUpdate(drive, Serial, Pass, firm: true)));

                File.AppendAllText(Path.Combine(offer, "version.txt"), "version=1.0.1\n");
                list = RunUpdate(drive, Serial, Pass);
                Assert.Equal(File.ReadAllBytes(Path.Combine(offer, "version.txt")), File.ReadAllBytes(Path.Combine(drive, "version.txt")));
                Assert.Equal(1, Downloads(list));
            }
        }

        // The size alone does not decide: a local file of the offered size with other content is downloaded again.
        [Fact]
        public void AFileOfTheSameSizeWithOtherContentIsDownloadedAgain()
        {
            using (var server = new StubServer().Use())
            {
                var drive = Paths.CopyDevice();
                RunUpdate(drive, Serial, Pass);
                var local = Path.Combine(drive, "DATA", "vehicle.dat");
                var served = File.ReadAllBytes(local);
                File.WriteAllBytes(local, new byte[served.Length]);
                Assert.Equal(1, Downloads(RunUpdate(drive, Serial, Pass)));
                Assert.Equal(served, File.ReadAllBytes(local));
            }
        }

        // An answer of get.php without its "BF" header (an error page) ends the update: nothing is written over the files.
        [Fact]
        public void AnAnswerWithoutItsHeaderIsNotWritten()
        {
            using (var server = new StubServer())
            using (new Tamper(server, (path, body) => path.EndsWith("get.php") && body != "f=-1" ? Encoding.ASCII.GetBytes("<html>error</html>") : null).Use())
            {
                var drive = Paths.CopyDevice();
                Assert.Equal("Update failed", Outcome(RunUpdate(drive, Serial, Pass)));
                Assert.False(File.Exists(Path.Combine(drive, "version.txt")));
            }
        }

        // A window closed while the update server is slow to answer: the update goes on and brings the files onto the drive.
        [Fact]
        public void ClosingTheWindowDuringTheUpdateLetsItFinish()
        {
            using (var server = new StubServer())
            using (new Tamper(server, (path, body) => { if (path.EndsWith("update.php")) Thread.Sleep(2000); return null; }).Use())
            {
                var drive = Paths.CopyDevice();
                RunUpdate(drive, Serial, Pass, close: true);
                var end = DateTime.Now.AddSeconds(30);
                while (!File.Exists(Path.Combine(drive, "ver.dat")) && DateTime.Now < end)
                    Thread.Sleep(200);
                Assert.Equal(File.ReadAllBytes(Path.Combine(server.Work, "files", "update", "version.txt")), File.ReadAllBytes(Path.Combine(drive, "version.txt")));
            }
        }

        // The update server's refusals (I: wrong password, U: unknown machine) and a drive without serial end the
        // update with their message, before anything is downloaded or the LOGs files are sent.
        [Theory]
        [InlineData(Serial, "WRONGPWD", "本体とカードが一致しません。")]
        [InlineData("9999999", Pass, "アップデートするためには認証作業が必要です。")]
        [InlineData("", "", "IDとパスワードを確認してください。")]
        public void ARefusalEndsTheUpdateWithItsMessage(string serial, string pass, string message)
        {
            using (var server = new StubServer().Use())
            {
                var drive = Paths.CopyDevice();
                var list = RunUpdate(drive, serial, pass);
                Assert.Equal(message, Outcome(list));
                Assert.False(File.Exists(Path.Combine(drive, "ver.dat")));
                Assert.False(File.Exists(Path.Combine(drive, "version.txt")));
                Assert.True(File.Exists(Path.Combine(drive, "LOGs", "diag_20260101.log")));
            }
        }

        // ver.dat's 284-byte records, as update.php lays them out: name 248, size 4 big-endian, time stamp 15,
        // encrypted flag 1, MD5 16. bytes2FileInfo and FileInfo2Buff are private: reached by reflection.
        [Fact]
        public void AFileRecordReadsAndWritesBackTheSame()
        {
            var record = new byte[284];
            Encoding.ASCII.GetBytes("DATA\\vehicle.dat").CopyTo(record, 0);
            new byte[] { 1, 2, 3, 4 }.CopyTo(record, 248);
            Encoding.ASCII.GetBytes("20260101120000").CopyTo(record, 252);
            record[267] = 1;
            for (var i = 0; i < 16; i++) record[268 + i] = (byte)(0xA0 + i);
            var form = new DLForm();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var info = (tFileInfo)typeof(DLForm).GetMethod("bytes2FileInfo", flags).Invoke(form, new object[] { record });
            Assert.Equal("DATA\\vehicle.dat", Encoding.ASCII.GetString(info.Name).TrimEnd('\0'));
            Assert.Equal(0x01020304, info.Size);
            Assert.Equal("20260101120000", Encoding.ASCII.GetString(info.TimeStamp).TrimEnd('\0'));
            Assert.Equal(1, info.Encrypted);
            Assert.Equal(record.Skip(268), info.MD5);
            var args = new object[] { info, null };
            typeof(DLForm).GetMethod("FileInfo2Buff", flags).Invoke(form, args);
            Assert.Equal(record, (byte[])args[1]);
        }
    }
}
