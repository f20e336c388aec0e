using System.IO;
using System.Net;
using Newtonsoft.Json;
using Xunit;

namespace HDM9000.Tests
{
    // The rules of CommonMdl that the start-up, the proxy authentication, the user registration (rows from the server),
    // the software update (file list, MD5) and the Wi-Fi settings (Wi-Fi bytes) rest on.
    public class CommonMdlTests
    {
        // Proxy authentication: 407 → 2; the entered credentials are checked (wrong → false, right → true); no answer at all → -1.
        [Fact]
        public void ConnectionAndProxyCredentialChecks()
        {
            http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
            using (new StubServer("--proxy-user", "alice", "--proxy-pass", "s3cret").Use())
            {
                Assert.Equal(2, CommonMdl.checkWebConnect());
                CommonMdl.ProxyUser = "alice";
                CommonMdl.ProxyPass = "wrong";
                Assert.False(CommonMdl.checkProxyInfo());
                CommonMdl.ProxyPass = "s3cret";
                Assert.True(CommonMdl.checkProxyInfo());
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            Assert.Equal(-1, CommonMdl.checkWebConnect());
        }

        // A row as Json.NET reads the server's answer: null and missing fields give "" (string) or 0 (integer).
        [Theory]
        [InlineData("com", false, "見本")]
        [InlineData("id", false, "12")]
        [InlineData("id", true, 12)]
        [InlineData("fax", false, "")]
        [InlineData("fax", true, 0)]
        [InlineData("empty", true, 0)]
        [InlineData("missing", false, "")]
        public void NullValuesOfAServerRow(string name, bool integer, object expected)
        {
            var row = JsonConvert.DeserializeObject("{\"com\":\"見本\",\"id\":12,\"fax\":null,\"empty\":\"\"}");
            Assert.Equal(expected, CommonMdl.chkNullValue(row, name, integer ? CommonMdl.jsFieldType._INTEGER : CommonMdl.jsFieldType._STRING));
        }

        // Fixed-length fields: padded with zeros (nothing left of an older, longer value), cut when too long; clipping.
        [Fact]
        public void FixedLengthBytes()
        {
            var field = new byte[] { 9, 9, 9, 9, 9 };
            CommonMdl.SetBytesValue(ref field, new byte[] { 1, 2 }, 5);
            Assert.Equal(new byte[] { 1, 2, 0, 0, 0 }, field);
            CommonMdl.SetBytesValue(ref field, new byte[] { 1, 2, 3, 4, 5, 6 }, 4);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, field);
            var record = new byte[] { 0, 1, 2, 3, 4, 5 };
            byte[] part = null;
            CommonMdl.ClippingBytes(ref record, ref part, 2, 3);
            Assert.Equal(new byte[] { 2, 3, 4 }, part);
        }

        // The software update compares these with the update server's MD5: a file not on the drive has none.
        [Fact]
        public void Md5OfAFileOrNoneWhenMissing()
        {
            var file = Path.Combine(Paths.NewTemp(), "a.dat");
            File.WriteAllText(file, "abc");
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", string.Concat(System.Array.ConvertAll(CommonMdl.getMD5(file), b => b.ToString("x2"))));
            Assert.Null(CommonMdl.getMD5(file + ".missing"));
        }

        // The licence server refuses: no period, false, and no limit.ini written on the drive.
        [Fact]
        public void RefusedLicenceLeavesThePeriodUnset()
        {
            using (new StubServer().Use())
            {
                http_mod.DRAVIRIA_SERVER = CommonMdl.HonRoot + "hdm9000/";
                http_mod.DRAVIRIA2TPCONNECT = true;
                CommonMdl.NetStatus = 0;
                ConfigModule.USB_TPBOX_DRIVE = Paths.CopyDevice();
                CommonMdl.HDM9000Info = new HDM9000_INFO { Serial = "9000123", Pass = "7K4M2Q9X" };
                CommonMdl.gTpLimitInfo = new TP_LIMIT();
                Assert.False(CommonMdl.checkLimitServer());
                Assert.Equal("", CommonMdl.gTpLimitInfo.StartDate);
                Assert.Equal("", CommonMdl.gTpLimitInfo.EndDate);
                Assert.Equal("", CommonMdl.gTpLimitInfo.WarranEndDate);
                Assert.False(File.Exists(ConfigModule.USB_TPBOX_DRIVE + "wifi/dl/limit.ini"));
            }
        }
    }
}
