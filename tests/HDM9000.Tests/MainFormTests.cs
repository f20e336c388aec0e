using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HDM9000.My;
using Xunit;

namespace HDM9000.Tests
{
    // Start-up and status, proxy authentication, the web link: MainForm as the program opens it.
    public class MainFormTests
    {
        // Shows MainForm (Load runs appInitialize) on the Ui thread, hands it to check, then closes it.
        private static void ShowMainForm(Ui ui, Action<MainForm> check)
        {
            ui.Run(() =>
            {
                var form = MyProject.Forms.MainForm;
                form.Show();
                try { check(form); }
                finally { form.Close(); }
            });
        }

        // Start-up (and the web link): a registered machine with a user; the licence server refuses.
        [Fact]
        public void ShowsTheMachineUserAndStatus()
        {
            using (new StubServer().Use())
            {
                ConfigModule.USB_TPBOX_DRIVE = Paths.CopyDevice();
                var ui = new Ui();
                ShowMainForm(ui, form =>
                {
                    Assert.Equal("9000123", form.lblSerial.Text);
                    Assert.Equal("7K4M2Q9X", form.lblPass.Text);
                    Assert.Equal("見本自動車株式会社", form.lblCompany.Text);
                    Assert.Equal("03-1234-5678", form.lblPhone.Text);
                    Assert.Equal("見本商会", form.lblBuyPlace.Text);
                    Assert.Equal("取得できません", form.lblLimit.Text);
                    Assert.Equal("取得できません", form.lblWarantee.Text);
                    Assert.False(form.btn_START.Enabled);
                    Assert.True(form.btn_CHANGEUSER.Enabled);
                    Assert.True(form.btnManual.Enabled);
                    Assert.Equal("1.1.0.0", form.LblVer.Text);
                    Assert.Equal(CommonMdl.HonRoot + "hdm_usr/", form.LinkLabel1.Text);
                });
                Assert.Empty(ui.Messages);
            }
        }

        // Proxy authentication: the proxy answers 407; ProxyAuth asks, and with the right credentials the start-up goes on.
        [Fact]
        public void ProxyDemandingCredentialsAsksForThemAndGoesOn()
        {
            using (new StubServer("--proxy-user", "alice", "--proxy-pass", "s3cret").Use())
            {
                ConfigModule.USB_TPBOX_DRIVE = Paths.CopyDevice();
                var asked = 0;
                var ui = new Ui
                {
                    OnForm = f =>
                    {
                        if (!(f is ProxyAuth auth) || !auth.Visible) return;
                        asked++;
                        auth.txtUser.Text = "alice";
                        auth.txtPass.Text = "s3cret";
                        auth.btnOK.PerformClick();
                    }
                };
                ShowMainForm(ui, form =>
                {
                    Assert.Equal("9000123", form.lblSerial.Text);
                    Assert.Equal("見本自動車株式会社", form.lblCompany.Text);
                    Assert.Equal("取得できません", form.lblLimit.Text);
                });
                Assert.Equal(1, asked);
                Assert.Empty(ui.Messages);
            }
        }

        // Start-up: a newer version on offer → HDM9000.exe starts HDM9000Downloader.exe with v=… and exits; the downloader,
        // forced to overwrite by v=, replaces HDM9000.exe with the offered file (whose message box is left unanswered).
        [Fact]
        public void NewerVersionStartsTheDownloaderAndExits()
        {
            var offered = Path.Combine(Paths.NewTemp(), "offered.exe");
            File.WriteAllText(offered, "offered HDM9000.exe");
            using (var server = new StubServer("--exe", offered, "--exe-version", "1.1.1"))
            {
                var dir = Child.CopyBin(Paths.CopyDevice());
                try
                {
                    Child.Run(dir, "HDM9000.exe", "", server);
                    Assert.True(server.Saw("get_new_exe.php"), "the downloader was not started");
                    Assert.EndsWith("HDM9000Downloader.exe v=1.1.0", Child.Running(dir).Values.Single(c => c.Contains("HDM9000Downloader")));
                    var exe = Path.Combine(dir, "HDM9000.exe");
                    var end = DateTime.Now.AddSeconds(20);
                    while (!(File.Exists(exe) && File.ReadAllText(exe) == "offered HDM9000.exe") && DateTime.Now < end)
                        Thread.Sleep(200);
                    Assert.Equal("offered HDM9000.exe", File.ReadAllText(exe));
                    Assert.False(server.Saw("get_machine_data.php", 1), "HDM9000.exe went on after starting the downloader");
                }
                finally
                {
                    Child.KillAll(dir);
                }
            }
        }

        // The start-up's questions when the server first answers "false": asked again, and the second answer counts.
        [Fact]
        public void AFalseAnswerIsAskedAgainAndItsAnswerCounts()
        {
            var failed = new HashSet<string>();
            using (var server = new StubServer("--exe", Path.Combine(Paths.Bin, "HDM9000.exe"), "--exe-version", "1.1.1"))
            using (new Tamper(server, (path, body) => { lock (failed) return failed.Add(path) ? Encoding.UTF8.GetBytes("[\"false\", null, \"\"]") : null; }).Use())
            {
                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                CommonMdl.NetStatus = 0;
                CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9000123", Pass = "7K4M2Q9X" };
                object registered = null;
                var newer = false;
                new Ui().Run(() =>
                {
                    registered = http_mod.checkMachineRegist();
                    newer = http_mod.checkNewHDM9000Exe(new Version(1, 1, 0, 0));
                });
                Assert.Equal(true, registered);
                Assert.True(newer);
            }
        }

        // Start-up: a serial the server does not know → the server's message, and the program ends there.
        [Fact]
        public void UnregisteredSerialEndsWithTheServersMessage()
        {
            using (var server = new StubServer().Use())
            {
                var dir = Child.CopyBin(Paths.CopyDevice("9000999", "ZZZZZZZZ"));
                Assert.True(Child.Run(dir, "HDM9000.exe", "", server) >= 1);
                Assert.True(server.Saw("get_machine_data.php"));
                Assert.False(server.Saw("get_user_data.php", 1), "HDM9000.exe went on after the message");

                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                CommonMdl.NetStatus = 0;
                CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9000999", Pass = "ZZZZZZZZ" };
                var ui = new Ui();
                object registered = null;
                ui.Run(() => registered = http_mod.checkMachineRegist());
                Assert.Equal(false, registered);
                Assert.Equal(new[] { "この機器は登録されていません。販売店にお問い合わせください。" }, ui.Messages.ToArray());
            }
        }
    }
}
