using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HDM9000.Tests
{
    // The manual (取扱説明書) and the Wi-Fi settings (Wi-Fi設定), through MainForm's button handlers.
    public class ManualAndWifiTests
    {
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        // Calls a MainForm button handler as its Click does (MainForm is not shown: its Load is the start-up; btnWiFi is hidden).
        private static void Click(Ui ui, string handler)
        {
            ui.Run(() =>
            {
                using (var main = new MainForm())
                    typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            });
        }

        // Answers the manual's save dialog with that file name.
        private static Ui SaveAs(string target)
        {
            var ui = new Ui();
            ui.OnForm = form =>
            {
                // Mono's SaveFileDialog is a form: type the file name and press Save.
                if (form.Text != "保存先のファイルを選択してください") return;
                All(form).OfType<ComboBox>().Single(c => c.Text == "HDM9000_manual.pdf").Text = target;
                All(form).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
            };
            return ui;
        }

        [Fact]
        public void TheManualIsSavedWhereTheDialogSays()
        {
            using (var server = new StubServer().Use())
            {
                http_mod.HDM9000_MANUAL_PDF = CommonMdl.HonRoot + "hdm_bin/manual/HDM9000_manual.pdf";
                var target = Path.Combine(Paths.NewTemp(), "manual.pdf");
                try
                {
                    Click(SaveAs(target), "btnManual_Click");
                }
                catch (Exception e) when (e.InnerException?.InnerException is Win32Exception)
                {
                    // Mono 6.8 does not hand a non-executable file to xdg-open (mono/mono#19836): Process.Start of the
                    // saved PDF throws "Access denied". On Windows it opens the PDF.
                    Assert.Contains("Process.Start", e.InnerException.InnerException.StackTrace);
                }
                Assert.Equal(File.ReadAllBytes(Path.Combine(Paths.Root, "stubs", "server", "seed", "files", "HDM9000_manual.pdf")), File.ReadAllBytes(target));
            }
        }

        // A manual that cannot be downloaded (here: not on the server) is said so, and nothing is opened.
        [Fact]
        public void AManualThatCannotBeDownloadedIsSaidSo()
        {
            using (new StubServer().Use())
            {
                http_mod.HDM9000_MANUAL_PDF = CommonMdl.HonRoot + "hdm_bin/manual/none.pdf";
                var target = Path.Combine(Paths.NewTemp(), "manual.pdf");
                var ui = SaveAs(target);
                Click(ui, "btnManual_Click");
                Assert.StartsWith("マニュアルをダウンロードできませんでした。", Assert.Single(ui.Messages));
                Assert.False(File.Exists(target));
            }
        }

        private static uint Djb(byte[] data) => data.Aggregate(5381u, (h, b) => unchecked(h * 33 + b));

        // Opens Wi-Fi設定 through btnWiFi_Click on a drive whose pass.ini getSerial has read; use fills it in and clicks.
        private static List<string> OpenWifi(string drive, Action<WifiConfig> use)
        {
            ConfigModule.USB_TPBOX_DRIVE = drive;
            CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9000123", Pass = "7K4M2Q9X" };
            var used = false;
            var ui = new Ui();
            ui.OnForm = form =>
            {
                if (form is WifiConfig wifi && !used)
                {
                    used = true;
                    try { use(wifi); }
                    catch { wifi.Close(); throw; }
                }
            };
            Click(ui, "btnWiFi_Click");
            Assert.True(used);
            return ui.Messages;
        }

        private static void AssertDefaults(WifiConfig wifi)
        {
            Assert.True(wifi.optModeStandAlone.Checked);
            Assert.True(wifi.optSecurityNone.Checked);
            Assert.False(wifi.txtIPAddress.Enabled);
            Assert.Equal("HDM-9000123", wifi.txtSSID.Text.TrimEnd('\0'));
        }

        [Fact]
        public void WifiSettingsAreSavedReadBackAndReset()
        {
            var drive = Paths.CopyDevice();
            var file = Path.Combine(drive, "wifi", "wifisettings.dat");
            OpenWifi(drive, wifi =>
            {
                Assert.Equal("02:00:00:90:01:23", wifi.lblMACAddress.Text);
                AssertDefaults(wifi);
                wifi.optModeClient.Checked = true;
                wifi.txtSSID.Text = "GarageNet";
                wifi.optSecurityWPA2.Checked = true;
                wifi.txtPassword.Text = "s3cret-key";
                wifi.chkDispPass.Checked = true;
                Assert.Equal('\0', wifi.txtPassword.PasswordChar);
                wifi.optManual.Checked = true;
                wifi.txtIPAddress.Text = "172.16.0.20";
                wifi.btnSave.PerformClick();
            });
            var saved = File.ReadAllBytes(file);
            Assert.Equal(284, saved.Length);
            Assert.Equal(Djb(saved.Take(280).ToArray()), BitConverter.ToUInt32(saved, 280));
            Assert.Equal(0xAC100014u, BitConverter.ToUInt32(saved, 272));
            OpenWifi(drive, wifi =>
            {
                Assert.True(wifi.optModeClient.Checked);
                Assert.True(wifi.optSecurityWPA2.Checked);
                Assert.True(wifi.optManual.Checked);
                Assert.Equal("172.16.0.20", wifi.txtIPAddress.Text);
                Assert.Equal("GarageNet", wifi.txtSSID.Text.TrimEnd('\0'));
                Assert.Equal("s3cret-key", wifi.txtPassword.Text.TrimEnd('\0'));
                wifi.btnReset.PerformClick();
                AssertDefaults(wifi);
                wifi.btnCancel.PerformClick();
            });
            Assert.Equal(saved, File.ReadAllBytes(file));
        }

        // A save that cannot write the drive (here: a file stands where its wifi folder should be) says so and keeps the
        // dialog open with what was typed.
        [Fact]
        public void AWifiSaveThatFailsSaysSoAndStaysOpen()
        {
            var drive = Paths.CopyDevice();
            var open = false;
            var messages = OpenWifi(drive, wifi => wifi.BeginInvoke((Action)(() =>
            {
                Directory.Delete(Path.Combine(drive, "wifi"), true);
                File.WriteAllText(Path.Combine(drive, "wifi"), "");
                wifi.btnSave.PerformClick();
                open = wifi.Visible;
                wifi.btnCancel.PerformClick();
            })));
            Assert.StartsWith("Wi-Fi設定を保存できませんでした。", Assert.Single(messages));
            Assert.True(open);
        }

        // A settings file whose hash does not match its 280 bytes is not used: the defaults are shown.
        [Fact]
        public void AWifiFileWithAWrongHashGivesTheDefaults()
        {
            var drive = Paths.CopyDevice();
            var data = new byte[280];
            data[0] = 1; // client mode
            File.WriteAllBytes(Path.Combine(drive, "wifi", "wifisettings.dat"), data.Concat(BitConverter.GetBytes(Djb(data) + 1)).ToArray());
            OpenWifi(drive, wifi =>
            {
                AssertDefaults(wifi);
                wifi.btnCancel.PerformClick();
            });
        }
    }
}
