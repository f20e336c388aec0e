using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace HDM9000.Tests
{
    // User registration and edit (AccForm, opened by MainForm).
    public class AccFormTests
    {
        // Starts MainForm in this process on a copy of the device, as the program starts it (MainForm_Load runs in Show).
        internal static MainForm StartMain(string drive)
        {
            ConfigModule.USB_TPBOX_DRIVE = drive;
            var main = new MainForm();
            main.Show();
            return main;
        }

        // Runs the action once for that form, from its message loop rather than inside the harness's timer tick, so that the
        // message boxes that it opens are answered.
        internal static void Once(Form form, Action action)
        {
            if (form.Tag != null) return;
            form.Tag = "seen";
            form.BeginInvoke(action);
        }

        private static void Fill(AccForm f)
        {
            f.lblComName.Text = "試験工業株式会社";
            f.lblComKana.Text = "ｼｹﾝｺｳｷﾞｮｳ";
            f.lblTantouName.Text = "試験 太郎";
            f.lblTantouKana.Text = "シケン　タロウ";
            f.lblPost.Text = "100-0001";
            f.cmbPref.SelectedIndex = 12;
            f.lblCity.Text = "千代田区千代田1-1";
            f.lblTel.Text = "03-1111-2222";
            f.lblMail.Text = "taro@shiken.example";
            f.lblBuyPlace.Text = "試験商会";
        }

        [Fact]
        public void RegistersANewUserThenEditsThePhone()
        {
            using (var server = new StubServer().Use())
            {
                var drive = Paths.CopyDevice("9000456", "3F8R6T1W");
                var seen = new List<string>();
                var ui = new Ui();
                ui.OnForm = form =>
                {
                    if (form is AccForm acc) Once(acc, () =>
                    {
                        seen.Add(acc.cmbPref.Items.Count + "|" + acc.cmbPref.Text + "|" + acc.lblComName.Text + "|" + acc.PanelQuestion.Visible);
                        if (acc.lblComName.Text == "")
                        {
                            // First registration (MainForm opened it by itself).
                            Fill(acc);
                            acc.cmbQuestion1.SelectedIndex = 1;
                            acc.LinkAgree.LinkVisited = true;
                            acc.cbAgree.Checked = true;
                            // The program would show the activation message and exit here; take the edit path to stay in-process.
                            CommonMdl.gUserStatus = _USER_STATUS.NO_GET_LIMIT;
                        }
                        else
                        {
                            acc.btn_DispQuestion.PerformClick();
                            seen.Add(acc.PanelQuestion.Visible + "|" + acc.cmbQuestion1.Text);
                            acc.lblTel.Text = "03-9876-5432";
                        }
                        acc.btn_OK.PerformClick();
                    });
                };
                var labels = new List<string>();
                ui.Run(() =>
                {
                    using (var main = StartMain(drive))
                        labels.Add(main.lblCompany.Text + "|" + main.lblPhone.Text + "|" + main.lblBuyPlace.Text);
                    using (var main = StartMain(drive))
                    {
                        labels.Add(main.lblCompany.Text + "|" + main.lblPhone.Text + "|" + main.lblBuyPlace.Text);
                        main.btn_CHANGEUSER.PerformClick();
                        labels.Add(main.lblPhone.Text);
                    }
                });
                Assert.Empty(ui.Messages);
                Assert.Equal(new[] { "47|||True", "47|東京都|試験工業株式会社|False", "True|指定工場（分解整備）" }, seen);
                Assert.Equal(new[] { "試験工業株式会社|03-1111-2222|試験商会", "試験工業株式会社|03-1111-2222|試験商会", "03-9876-5432" }, labels);
                Assert.Equal(new[] { "試験工業株式会社|ｼｹﾝｺｳｷﾞｮｳ|13|東京都|03-9876-5432|試験商会|1|指定工場（分解整備）" },
                    server.Sql("SELECT m02_com_name, m02_com_kana, m02_pref_cd, m02_pref_nm, m02_tel, m01_buy_place, m02_agree_ymd != '', t11_answer_1" +
                               " FROM m01_machine JOIN m02_user ON m02_id = m01_user_id JOIN t11_question ON t11_serial_no = m01_serial_no WHERE m01_serial_no = '9000456'"));
            }
        }

        [Fact]
        public void AsksForThePrivacyAgreementBeforeTheCheck()
        {
            using (new StubServer().Use())
            {
                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9000456" };
                var ui = new Ui();
                ui.OnForm = form =>
                {
                    if (form is AccForm acc) Once(acc, () =>
                    {
                        acc.btn_OK.PerformClick();
                        acc.LinkAgree.LinkVisited = true;
                        acc.btn_OK.PerformClick();
                        acc.cbAgree.Checked = true;
                        acc.btn_OK.PerformClick();
                        acc.btn_CANCEL.PerformClick();
                    });
                };
                ui.Run(() =>
                {
                    using (var acc = new AccForm())
                        acc.ShowDialog();
                });
                var agree = "登録前に、個人情報保護方針の確認と同意をお願いします。";
                Assert.Equal(new[] { agree, agree, "会社名を入力してください。" }, ui.Messages);
            }
        }

        // Failing answers to what AccForm asks when it opens: a "false" is asked again (after one the prefectures come;
        // when it lasts the list stays empty, rather than asking forever), and an empty answer leaves the fields empty.
        [Theory]
        [InlineData("get_data.php", "[\"false\", null, \"\"]", 1, "47|見本自動車株式会社")]
        [InlineData("get_data.php", "[\"false\", null, \"\"]", int.MaxValue, "0|見本自動車株式会社")]
        [InlineData("get_user_data.php", "", 1, "47|")]
        public void FailingAnswersLeaveTheFormUsable(string action, string answer, int times, string expected)
        {
            var count = 0;
            using (var server = new StubServer())
            using (new Tamper(server, (path, body) => path.EndsWith(action) && Interlocked.Increment(ref count) <= times ? Encoding.UTF8.GetBytes(answer) : null).Use())
            {
                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9000123" };
                string seen = null;
                var ui = new Ui();
                ui.OnForm = form =>
                {
                    if (form is AccForm acc) Once(acc, () =>
                    {
                        seen = acc.cmbPref.Items.Count + "|" + acc.lblComName.Text;
                        acc.btn_CANCEL.PerformClick();
                    });
                };
                ui.Run(() =>
                {
                    using (var acc = new AccForm())
                        acc.ShowDialog();
                });
                Assert.Equal(expected, seen);
            }
        }

        // A registration that the server refuses (here: a serial it does not know) shows its reason and keeps the form open.
        [Fact]
        public void ARefusedRegistrationKeepsTheFormOpen()
        {
            using (new StubServer().Use())
            {
                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9999999" };
                bool? closedByOk = null;
                var ui = new Ui();
                ui.OnForm = form =>
                {
                    if (form is AccForm acc) Once(acc, () =>
                    {
                        Fill(acc);
                        acc.LinkAgree.LinkVisited = true;
                        acc.cbAgree.Checked = true;
                        var closing = false;
                        acc.FormClosing += (s, e) => closing = true;
                        acc.btn_OK.PerformClick();
                        closedByOk = closing;
                        acc.btn_CANCEL.PerformClick();
                    });
                };
                ui.Run(() =>
                {
                    using (var acc = new AccForm())
                        acc.ShowDialog();
                });
                Assert.Equal(new[] { "この機器は登録されていません。販売店にお問い合わせください。" }, ui.Messages);
                Assert.False(closedByOk);
            }
        }

        // A value "x*N" stands for x repeated N times.
        [Theory]
        [InlineData("ComName", "", "会社名を入力してください。")]
        [InlineData("ComName", "会*129", "会社名を128文字以下で入力してください。")]
        [InlineData("ComKana", "", "会社カナを入力してください。")]
        [InlineData("ComKana", "しけん", "会社カナをカタカナで入力してください。")]
        [InlineData("ComKana", "ア*129", "会社カナを128文字以下で入力してください。")]
        [InlineData("ComKana", "シケンコウギョウ", null)]
        [InlineData("SecName", "部*65", "部署を64文字以下で入力してください。")]
        [InlineData("SecName", "", null)]
        [InlineData("TantouName", "", "担当者名を入力してください。")]
        [InlineData("TantouName", "太*33", "担当者名を32文字以下で入力してください。")]
        [InlineData("TantouKana", "", "担当者名カナを入力してください。")]
        [InlineData("TantouKana", "Taro", "担当者名カナをカタカナで入力してください。")]
        [InlineData("TantouKana", "ｱ*33", "担当者名カナを32文字以下で入力してください。")]
        [InlineData("Post", "", "郵便番号を入力してください。")]
        [InlineData("Post", "1000001", "郵便番号は000-0000の形式で入力してください。")]
        [InlineData("Post", "１００-０００１", "郵便番号は000-0000の形式で入力してください。")]
        [InlineData("PrefCd", "", "都道府県を選択してください。")]
        [InlineData("City", "", "住所を入力してください。")]
        [InlineData("Tel", "", "電話番号を正しく入力してください。")]
        [InlineData("Tel", "03-1234", "電話番号を正しく入力してください。")]
        [InlineData("Tel", "01-2-345", "電話番号を正しく入力してください。")]
        [InlineData("Tel", "tel 03-1234-5678", "電話番号を正しく入力してください。")]
        [InlineData("Tel", "090-1234-5678", null)]
        [InlineData("Tel", "0312345678", null)]
        [InlineData("Fax", "03-1234", "FAX番号を正しく入力してください。")]
        [InlineData("Fax", "", null)]
        [InlineData("Mail", "", "メールアドレスを正しく入力してください。")]
        [InlineData("Mail", "taro@shiken", "メールアドレスを正しく入力してください。")]
        [InlineData("Mail", "taro shiken@example.jp", "メールアドレスを正しく入力してください。")]
        [InlineData("BuyPlace", "店*31", "購入場所を30文字以下で入力してください。")]
        public void FormCheckNamesTheFirstWrongField(string field, string value, string expected)
        {
            var info = new UserInfo
            {
                ComName = "試験工業株式会社", ComKana = "ｼｹﾝｺｳｷﾞｮｳ", SecName = "整備部", TantouName = "試験 太郎", TantouKana = "シケン　タロウ",
                Post = "100-0001", PrefCd = "13", City = "千代田区千代田1-1", Tel = "03-1111-2222", Fax = "03-1111-2223",
                Mail = "taro@shiken.example", BuyPlace = "試験商会"
            };
            var parts = value.Split('*');
            typeof(UserInfo).GetProperty(field).SetValue(info, parts.Length == 2 ? string.Concat(Enumerable.Repeat(parts[0], int.Parse(parts[1]))) : value);
            // FormCheck uses nothing of the form: call it on an instance whose constructor (which asks the server) is not run.
            var form = FormatterServices.GetUninitializedObject(typeof(AccForm));
            GC.SuppressFinalize(form);
            var args = new object[] { info, null };
            var ok = (bool)typeof(AccForm).GetMethod("FormCheck", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            Assert.Equal(expected ?? "", args[1]);
            Assert.Equal(expected == null, ok);
        }
    }
}
