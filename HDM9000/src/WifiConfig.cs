using System;
using System.Text;
using System.Windows.Forms;

namespace HDM9000
{
    public partial class WifiConfig
    {
        public WifiConfig()
        {
            Load += WifiConfig_Load;
            _WIFISETTING_LEN = 280;
            InitializeComponent();
            ShowInTaskbar = false;
            Dialog_Init();
        }

        public _WifiSettings WifiSetting;
        public int _WIFISETTING_LEN;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void WifiConfig_Load(object sender, EventArgs e)
        {
            if (tpmx_read_wifi_settings(ref WifiSetting, ConfigModule.USB_TPBOX_DRIVE + @"\wifi\wifisettings.dat") != 0)
            {
                RemoveInvalidChars(ref WifiSetting.ap.essid);
                RemoveInvalidChars(ref WifiSetting.ap.pass);
                RemoveInvalidChars(ref WifiSetting.cli.essid);
                RemoveInvalidChars(ref WifiSetting.cli.pass);
            }
            else
            {
                LoadDefaultSettings();
            }
            getMacAddr();
            ParseWifiSettings();
        }

        private void Dialog_Init()
        {
            WifiSetting.ap.essid = new byte[(64)];
            WifiSetting.ap.pass = new byte[(64)];
            WifiSetting.cli.essid = new byte[(64)];
            WifiSetting.cli.pass = new byte[(64)];
            for (int i = 0, loopTo = 63; i <= loopTo; i++)
            {
                WifiSetting.ap.essid[i] = 0;
                WifiSetting.ap.pass[i] = 0;
                WifiSetting.cli.essid[i] = 0;
                WifiSetting.cli.pass[i] = 0;
            }
            WifiSetting.mode = _WifiMode._WIFIMODE_INVALID;
            WifiSetting.ap.security_type = _SecurityType._SECTYPE_INVALID;
            WifiSetting.cli.security_type = _SecurityType._SECTYPE_INVALID;
            WifiSetting.cli.ip_mode = _IPMode._IPMODE_INVALID;
            WifiSetting.cli.static_ip = 0;
            WifiSetting.cli.netmask = 0;

            optModeClient.Checked = false;
            optModeStandAlone.Checked = false;
            chkDispPass.Checked = false;
        }

        private bool ConvertIpAddress(ref uint ip)
        {
            var ipText = txtIPAddress.Text.Trim();
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(ipText, "", false) == 0)
                return false;

            var ipAddr = ipText.Split('.');
            if (ipAddr.Length < 4)
                return false;

            uint ip1, ip2, ip3, ip4;
            try
            {
                ip1 = checked((uint)Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(ipAddr[0]));
                ip2 = checked((uint)Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(ipAddr[1]));
                ip3 = checked((uint)Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(ipAddr[2]));
                ip4 = checked((uint)Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(ipAddr[3]));
            }
            catch (Exception ex)
            {
                return false;
            }
            if (ip1 > 255 | ip2 > 255 | ip3 > 255 | ip4 > 255)
                return false;

            ip = ip1 << 24 | ip2 << 16 | ip3 << 8 | ip4;
            return true;
        }

        public uint DJBHash(uint hash, ref byte[] buff)
        {
            ulong djbHash = hash;
            try
            {
                for (uint i = 0u, loopTo = (uint)(buff.Length - 1); i <= loopTo; i++)
                {
                    var tmp = djbHash << 5;
                    tmp = tmp & 0xFFFFFFFFL;
                    uint k = buff[(int)i];
                    djbHash = tmp + djbHash + k;
                    djbHash = djbHash & 0xFFFFFFFFL;
                }
            }
            catch (Exception ex)
            {
            }

            return (uint)djbHash;
        }

        private int tpmx_read_wifi_settings(ref _WifiSettings settings, string file)
        {
            System.IO.Stream fs = null;
            System.IO.BinaryReader reader = default;
            byte[] data = new byte[_WIFISETTING_LEN];
            uint checksum;
            uint csum_calc;

            csum_calc = 5381;
            reader = null;
            data = new byte[(_WIFISETTING_LEN)];
            if (System.IO.File.Exists(file) == false)
                return 0;
            try
            {
                fs = System.IO.File.Open(file, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                reader = new System.IO.BinaryReader(fs);
                data = reader.ReadBytes(_WIFISETTING_LEN);
                checksum = reader.ReadUInt32();
                reader.Close();
                reader.Dispose();
                fs.Close();
                fs.Dispose();

                csum_calc = DJBHash(csum_calc, ref data);
                if (csum_calc != checksum)
                    return 0;
                WifiSetting = bytes2wifisetting(data);
            }
            catch (Exception ex)
            {
                fs?.Close();
                return 0;
            }

            return -1;
        }

        private void RemoveInvalidChars(ref byte[] ptr)
        {
            var loopTo = (ptr.Length - 1);
            for (int i = 0; i <= loopTo; i++)
            {
                switch (ptr[i])
                {
                    case 10:
                        {
                            ptr[i] = 0;
                            break;
                        }

                    case 13:
                        {
                            ptr[i] = 0;
                            break;
                        }
                }
            }
        }

        public void LoadDefaultSettings()
        {
            WifiSetting.mode = _WifiMode._WIFIMODE_AP;
            WifiSetting.ap.security_type = _SecurityType._SECTYPE_OPEN;
            var defaultSSID = "HDM-" + CommonMdl.HDM9000Info.Serial;
            CommonMdl.SetBytesValue(ref WifiSetting.ap.essid, System.Text.Encoding.ASCII.GetBytes(defaultSSID), 64);
            WifiSetting.cli.ip_mode = _IPMode._IPMODE_DHCP;
            WifiSetting.cli.security_type = _SecurityType._SECTYPE_OPEN;
        }

        private bool getMacAddr()
        {
            System.IO.StreamReader sr;
            var ret = false;
            sr = null;
            var buffer = string.Empty;
            try
            {
                sr = new System.IO.StreamReader(ConfigModule.USB_TPBOX_DRIVE + @"\wifi\mac.txt", System.Text.Encoding.ASCII);
                buffer = sr.ReadLine() ?? string.Empty;
                ret = true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                }
            }
            lblMACAddress.Text = buffer.Trim();
            return ret;
        }

        public void ParseWifiSettings(bool iUpdateText = true)
        {
            string essid;
            string passwd = string.Empty;

            // to avoid bc30525, need to initialize essid
            essid = string.Empty;

            switch (WifiSetting.mode)
            {
                case _WifiMode._WIFIMODE_AP:
                    {
                        // Settings for standalone AP mode
                        optModeStandAlone.Checked = true;
                        txtIPAddress.Enabled = false;
                        optDHCP.Enabled = false;
                        optManual.Enabled = false;

                        ParseSecType((int)WifiSetting.ap.security_type);
                        essid = System.Text.Encoding.ASCII.GetString(WifiSetting.ap.essid);
                        passwd = System.Text.Encoding.ASCII.GetString(WifiSetting.ap.pass);
                        break;
                    }

                case _WifiMode._WIFIMODE_CLIENT:
                    {
                        // Settings for client mode
                        optModeClient.Checked = true;
                        txtIPAddress.Enabled = true;
                        optDHCP.Enabled = true;
                        optManual.Enabled = true;
                        ParseSecType((int)WifiSetting.cli.security_type);
                        essid = System.Text.Encoding.ASCII.GetString(WifiSetting.cli.essid);
                        passwd = System.Text.Encoding.ASCII.GetString(WifiSetting.cli.pass);
                        ParseIpMode((int)WifiSetting.cli.ip_mode);
                        break;
                    }

                case _WifiMode._WIFIMODE_INVALID:
                    {
                        break;
                    }
            }

            if (iUpdateText)
            {
                txtSSID.Text = essid;
                txtPassword.Text = passwd;
            }
            this.Refresh();
        }

        public void ParseDialogInput()
        {
            if (optModeStandAlone.Checked)
            {
                // AP Mode
                WifiSetting.mode = _WifiMode._WIFIMODE_AP;
                if (optSecurityNone.Checked)
                {
                    WifiSetting.ap.security_type = _SecurityType._SECTYPE_OPEN;
                }
                else if (optSecurityWPA.Checked)
                {
                    WifiSetting.ap.security_type = _SecurityType._SECTYPE_WPA;
                }
                else if (optSecurityWPA2.Checked)
                {
                    WifiSetting.ap.security_type = _SecurityType._SECTYPE_WPA2;
                }

                CommonMdl.SetBytesValue(ref WifiSetting.ap.essid, System.Text.Encoding.ASCII.GetBytes(txtSSID.Text), 64);
                CommonMdl.SetBytesValue(ref WifiSetting.ap.pass, System.Text.Encoding.ASCII.GetBytes(txtPassword.Text), 64);
            }
            else if (optModeClient.Checked)
            {
                // Client mode
                WifiSetting.mode = _WifiMode._WIFIMODE_CLIENT;
                if (optSecurityNone.Checked)
                {
                    WifiSetting.cli.security_type = _SecurityType._SECTYPE_OPEN;
                }
                else if (optSecurityWPA.Checked)
                {
                    WifiSetting.cli.security_type = _SecurityType._SECTYPE_WPA;
                }
                else if (optSecurityWPA2.Checked)
                {
                    WifiSetting.cli.security_type = _SecurityType._SECTYPE_WPA2;
                }

                CommonMdl.SetBytesValue(ref WifiSetting.cli.essid, System.Text.Encoding.ASCII.GetBytes(txtSSID.Text), 64);
                CommonMdl.SetBytesValue(ref WifiSetting.cli.pass, System.Text.Encoding.ASCII.GetBytes(txtPassword.Text), 64);
                if (optDHCP.Checked)
                {
                    WifiSetting.cli.ip_mode = _IPMode._IPMODE_DHCP;
                }
                else if (optManual.Checked)
                {
                    WifiSetting.cli.ip_mode = _IPMode._IPMODE_STATIC;
                }
                ConvertIpAddress(ref WifiSetting.cli.static_ip);
            }
        }

        private void ParseSecType(int iType)
        {
            switch (iType)
            {
                case (int)_SecurityType._SECTYPE_OPEN:
                    {
                        optSecurityNone.Checked = true;
                        txtPassword.Enabled = false;
                        chkDispPass.Enabled = false;
                        break;
                    }

                case (int)_SecurityType._SECTYPE_WPA:
                    {
                        optSecurityWPA.Checked = true;
                        txtPassword.Enabled = true;
                        chkDispPass.Enabled = true;
                        break;
                    }

                case (int)_SecurityType._SECTYPE_WPA2:
                case (int)_SecurityType._SECTYPE_WPA_WPA2:
                    {
                        optSecurityWPA2.Checked = true;
                        txtPassword.Enabled = true;
                        chkDispPass.Enabled = true;
                        break;
                    }
            }
        }

        private void ParseIpMode(int iMode)
        {
            switch (iMode)
            {
                case (int)_IPMode._IPMODE_DHCP:
                    {
                        optDHCP.Checked = true;
                        txtIPAddress.Enabled = false;
                        break;
                    }

                case (int)_IPMode._IPMODE_STATIC:
                    {
                        optManual.Checked = true;
                        txtIPAddress.Enabled = true;
                        ParseIpAddress(WifiSetting.cli.static_ip);
                        break;
                    }
            }
        }

        private void ParseIpAddress(uint ip)
        {
            int ip1, ip2, ip3, ip4;
            string ipStr = string.Empty;

            try
            {
                ip1 = (int)((ip >> 24) & 0xFF);
                ip2 = (int)((ip >> 16) & 0xFF);
                ip3 = (int)((ip >> 8) & 0xFF);
                ip4 = (int)(ip & 0xFF);
                ipStr = ip1.ToString() + "." + ip2.ToString() + "." + ip3.ToString() + "." + ip4.ToString();
            }
            catch (Exception ex)
            {
            }
            txtIPAddress.Text = ipStr;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            LoadDefaultSettings();
            ParseWifiSettings();
            this.Refresh();
        }

        private void optModeStandAlone_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                // save client parameter
                if (WifiSetting.mode == _WifiMode._WIFIMODE_CLIENT)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtSSID.Text, "", false) != 0)
                    {
                        CommonMdl.SetBytesValue(ref WifiSetting.cli.essid, System.Text.Encoding.ASCII.GetBytes(txtSSID.Text), 64);
                    }
                    if (WifiSetting.cli.security_type != _SecurityType._SECTYPE_OPEN)
                    {
                        CommonMdl.SetBytesValue(ref WifiSetting.cli.pass, System.Text.Encoding.ASCII.GetBytes(txtPassword.Text), 64);
                    }
                }
                WifiSetting.mode = _WifiMode._WIFIMODE_AP;
                ParseWifiSettings();
            }
        }

        private void optModeClient_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                // save AP mode parameter
                if (WifiSetting.mode == _WifiMode._WIFIMODE_AP)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(txtSSID.Text, "", false) != 0)
                    {
                        CommonMdl.SetBytesValue(ref WifiSetting.ap.essid, System.Text.Encoding.ASCII.GetBytes(txtSSID.Text), 64);
                    }
                    if (WifiSetting.ap.security_type != _SecurityType._SECTYPE_OPEN)
                    {
                        CommonMdl.SetBytesValue(ref WifiSetting.ap.pass, System.Text.Encoding.ASCII.GetBytes(txtPassword.Text), 64);
                    }
                }
                WifiSetting.mode = _WifiMode._WIFIMODE_CLIENT;
                ParseWifiSettings();
            }
        }

        private void optSecurityNone_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                switch (WifiSetting.mode)
                {
                    case _WifiMode._WIFIMODE_AP:
                        {
                            WifiSetting.ap.security_type = _SecurityType._SECTYPE_OPEN;
                            break;
                        }

                    case _WifiMode._WIFIMODE_CLIENT:
                        {
                            WifiSetting.cli.security_type = _SecurityType._SECTYPE_OPEN;
                            break;
                        }
                }
                ParseWifiSettings(false);
            }
        }

        private void optSecurityWPA_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                switch (WifiSetting.mode)
                {
                    case _WifiMode._WIFIMODE_AP:
                        {
                            WifiSetting.ap.security_type = _SecurityType._SECTYPE_WPA;
                            break;
                        }

                    case _WifiMode._WIFIMODE_CLIENT:
                        {
                            WifiSetting.cli.security_type = _SecurityType._SECTYPE_WPA;
                            break;
                        }
                }
                ParseWifiSettings(false);
            }
        }

        private void optSecurityWPA2_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                switch (WifiSetting.mode)
                {
                    case _WifiMode._WIFIMODE_AP:
                        {
                            WifiSetting.ap.security_type = _SecurityType._SECTYPE_WPA2;
                            break;
                        }

                    case _WifiMode._WIFIMODE_CLIENT:
                        {
                            WifiSetting.cli.security_type = _SecurityType._SECTYPE_WPA2;
                            break;
                        }
                }
                ParseWifiSettings(false);
            }
        }

        private void optDHCP_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                WifiSetting.cli.ip_mode = _IPMode._IPMODE_DHCP;
                ParseWifiSettings(false);
            }
        }

        private void optManual_CheckedChanged(object sender, EventArgs e)
        {
            if (Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, "Checked", new object[0], null, null, null).Equals(true))
            {
                WifiSetting.cli.ip_mode = _IPMode._IPMODE_STATIC;
                ParseWifiSettings(false);
            }
        }

        private void chkDispPass_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDispPass.Checked == true)
            {
                txtPassword.PasswordChar = '\0';
            }
            else
            {
                txtPassword.PasswordChar = '●';
            }
            this.Refresh();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            System.IO.BinaryWriter writer;
            string file;
            uint csum_calc;

            csum_calc = 5381;
            {
                file = ConfigModule.USB_TPBOX_DRIVE + @"\wifi\wifisettings.dat";
                string dir = System.IO.Path.GetDirectoryName(file);

                System.IO.Stream fs = null;
                writer = null;
                try
                {
                    if (System.IO.Directory.Exists(dir) == false)
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                    ParseDialogInput();
                    byte[] data = new byte[(0)];
                    fs = System.IO.File.Open(file, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    writer = new System.IO.BinaryWriter(fs);

                    data = wifiSetting2Bytes(WifiSetting);
                    writer.Write(data);
                    csum_calc = DJBHash(csum_calc, ref data);

                    writer.Write(csum_calc);
                }
                catch (Exception ex)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Wi-Fi設定を保存できませんでした。\r\n" + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Exclamation);
                    return;
                }
                finally
                {
                    if (writer != null)
                    {
                        writer.Close();
                        writer.Dispose();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
            Close();
        }

        public byte[] wifiSetting2Bytes(_WifiSettings ws)
        {
            var retbuff = new byte[_WIFISETTING_LEN];
            try
            {
                for (int i = 0; i <= 63; i++)
                {
                    retbuff[0 + 4 + i] = ws.ap.essid[i];
                    retbuff[0 + 64 + 4 + i] = ws.ap.pass[i];
                    retbuff[0 + 128 + 8 + i] = ws.cli.essid[i];
                    retbuff[0 + 192 + 8 + i] = ws.cli.pass[i];
                }
                var modeBytes = BitConverter.GetBytes(((int)ws.mode));
                var apSecurityBytes = BitConverter.GetBytes(((int)ws.ap.security_type));
                var cliSecurityBytes = BitConverter.GetBytes(((int)ws.cli.security_type));
                var ipModeBytes = BitConverter.GetBytes(((int)ws.cli.ip_mode));
                var staticIpBytes = BitConverter.GetBytes((ws.cli.static_ip));
                var netmaskBytes = BitConverter.GetBytes((ws.cli.netmask));
                for (int i = 0; i <= 3; i++)
                {
                    retbuff[0 + i] = modeBytes[i];
                    retbuff[0 + 128 + 4 + i] = apSecurityBytes[i];
                    retbuff[0 + 256 + 8 + i] = cliSecurityBytes[i];
                    retbuff[0 + 256 + 12 + i] = ipModeBytes[i];
                    retbuff[0 + 256 + 16 + i] = staticIpBytes[i];
                    retbuff[0 + 256 + 20 + i] = netmaskBytes[i];
                }
            }
            catch (Exception ex)
            {
            }
            return retbuff;
        }

        private _WifiSettings bytes2wifisetting(byte[] arr)
        {
            _WifiSettings ws = new _WifiSettings();
            ws.ap.essid = new byte[(64)];
            ws.ap.pass = new byte[(64)];
            ws.cli.essid = new byte[(64)];
            ws.cli.pass = new byte[(64)];
            try
            {
                ws.mode = (_WifiMode)BitConverter.ToUInt32(arr, 0);
                for (int i = 0; i <= 63; i++)
                {
                    ws.ap.essid[i] = arr[0 + 4 + i];
                    ws.ap.pass[i] = arr[0 + 64 + 4 + i];
                    ws.cli.essid[i] = arr[0 + 128 + 8 + i];
                    ws.cli.pass[i] = arr[0 + 192 + 8 + i];
                }
                ws.ap.security_type = (_SecurityType)BitConverter.ToUInt32(arr, 0 + 128 + 4);
                ws.cli.security_type = (_SecurityType)BitConverter.ToUInt32(arr, 0 + 256 + 8);
                ws.cli.ip_mode = (_IPMode)BitConverter.ToUInt32(arr, 0 + 256 + 12);
                ws.cli.static_ip = BitConverter.ToUInt32(arr, 0 + 256 + 16);
                ws.cli.netmask = BitConverter.ToUInt32(arr, 0 + 256 + 20);
            }
            catch (Exception ex)
            {
            }
            return ws;
        }
    }
}
