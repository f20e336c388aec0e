using System.Collections.Generic;
using Xunit;

namespace HDM9000.Tests
{
    // Option application (AddOptForm) and password card registration (SetLimit), opened by MainForm's hidden buttons.
    public class OptionTests
    {
        [Fact]
        public void AppliesForEachOptionThroughMainForm()
        {
            using (var server = new StubServer().Use())
            {
                var drive = Paths.CopyDevice();
                var dialogs = new List<string>();
                var ui = new Ui();
                ui.OnForm = form =>
                {
                    if (form is AddOptForm opt) AccFormTests.Once(opt, () =>
                    {
                        dialogs.Add(opt.lblSoftName.Text + "|" + opt.lblComent.Text);
                        opt.btnEntry.PerformClick();
                    });
                };
                var state = new List<string>();
                ui.Run(() =>
                {
                    using (var main = AccFormTests.StartMain(drive))
                    {
                        foreach (var button in new[] { main.btnOptEU, main.btnOptDPF, main.btnOptAIM })
                        {
                            button.Visible = true;
                            button.PerformClick();
                        }
                        state.Add(main.lblOptEU.Text + "|" + main.btnOptEU.Enabled);
                        state.Add(main.lblOptDPF.Text + "|" + main.btnOptDPF.Enabled);
                        state.Add(main.lblOptAIM.Text + "|" + main.btnOptAIM.Enabled);
                    }
                });
                Assert.Empty(ui.Messages);
                Assert.Equal(3, dialogs.Count);
                Assert.Equal("■輸入車ソフト追加申込|輸入車ソフト追加をご希望のお客様は、振込用紙発行ボタンを押下してください。弊社より、後日振込用紙を送付させていただきます。", dialogs[0]);
                Assert.StartsWith("■国産トラックDPFソフト追加申込|", dialogs[1]);
                Assert.StartsWith("■エーミングモードソフト追加申込|", dialogs[2]);
                Assert.Equal(new[] { "申込済|False", "申込済|False", "申込済|False" }, state);
                Assert.Equal(new[] { "0|申込済", "1|申込済", "2|申込済" },
                    server.Sql("SELECT t12_opt, t12_status FROM t12_option WHERE t12_serial_no = '9000123' ORDER BY t12_opt"));
            }
        }

        [Fact]
        public void ShowsTheServersRefusalOfAnOption()
        {
            using (var server = new StubServer().Use())
            {
                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                CommonMdl.gAPSStatusInfo = new APSStatus();
                var ui = new Ui();
                var ok = true;
                ui.Run(() => ok = http_mod.RegistEntryOption("9999999", AddOptForm.OptTypeEnum.EU));
                Assert.False(ok);
                Assert.Equal(new[] { "この機器は登録されていません。販売店にお問い合わせください。" }, ui.Messages);
                Assert.Equal("", CommonMdl.gAPSStatusInfo.OptEuro);
                Assert.Empty(server.Sql("SELECT * FROM t12_option"));
            }
        }

        [Fact]
        public void SendsThePasswordCardAndKeepsTheRefusedPeriod()
        {
            using (var server = new StubServer().Use())
            {
                var drive = Paths.CopyDevice();
                var ui = new Ui();
                ui.OnForm = form =>
                {
                    if (form is SetLimit card) AccFormTests.Once(card, () =>
                    {
                        card.txtLicDate.Text = "ABCD-EFGH-2345";
                        card.btnSend.PerformClick();
                    });
                };
                string limit = null;
                var start = true;
                ui.Run(() =>
                {
                    using (var main = AccFormTests.StartMain(drive))
                    {
                        main.Panel3.Visible = main.btnExtend.Visible = true;
                        main.btnExtend.PerformClick();
                        limit = main.lblLimit.Text;
                        start = main.btn_START.Enabled;
                    }
                });
                Assert.Empty(ui.Messages);
                Assert.True(server.Saw("www.downloads.example/hdm9000/setlimit.php"));
                Assert.Equal("取得できません", limit);
                Assert.False(start);
            }
        }
    }
}
