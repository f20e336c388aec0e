using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000 {
    internal static class usb_drive {
        public const int WM_DEVICECHANGE = 0x0219;
        public const string USB_HARDWARE_NAME_1 = "HDM9000";
        public const string USB_HARDWARE_NAME_2 = "HDM-9000";
        public const string ANDROID_PATH = "\\wifi\\dl\\android";
        public const string ANDROID_APP_PATH = "\\wifi\\dl\\android\\apk";
        public const string ANDROID_FIRM_PATH = "\\wifi\\dl\\android\\firm";
        public const string SERIAL_FILE = "\\pass.ini";
        public const string UPDATE_LOG = "\\update.log";
        public const string WIFI_SETTINGS_DAT = "\\wifi\\wifisettings.dat";
        public const string MAC_TXT = "\\wifi\\mac.txt";
        public const string APP_LIMIT_DIR = "\\wifi\\dl\\";
        public const string APP_LIMIT_FILE = "limit.ini";

        public static void thread_GetWMI() {
            string wmiReturnString = "";
            try {
                using var searcher = new ManagementObjectSearcher();
                searcher.Query.QueryString = " SELECT * FROM Win32_PnPEntity " + " WHERE " + " (Name Like '%HDM9000%' " + "  OR  " + "   Name Like '%HDM-9000%') " + "  AND  " + "  ConfigManagerErrorCode = 0 ";
                using var info = searcher.Get();
                foreach (ManagementObject device in info) {
                    string usbWorkString = "";
                    DateTime dateTimeWork = default;
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("Caption：", device["Caption"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("ClassGuid：", device["ClassGuid"]), "\r\n")));
                    usbWorkString = usbWorkString + "CompatibleID：";
                    if (device["CompatibleID"] != null) {
                        var compatibleIDArray = (string[])device["CompatibleID"];
                        int loopTo = compatibleIDArray.Length - 1;
                        for (int idx = 0; idx <= loopTo; idx++) {
                            usbWorkString += compatibleIDArray[idx];
                            if (idx != compatibleIDArray.Length - 1) {
                                usbWorkString += ", ";
                            }
                        }
                    }

                    usbWorkString += "\r\n";
                    object configManagerErrorCode = device["ConfigManagerErrorCode"];
                    if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 0, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[0] このデバイスは正常に動作しています。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 1, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[1] このデバイスは正しく構成されていません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 2, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[2] このデバイスのドライバーを読み込めません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 3, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[3] このデバイスのドライバーは壊れているか、あるいはメモリまたは他のリソースが不足している状態でシステムが実行されている可能性があります。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 4, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[4] このデバイスは正常に動作していません。ドライバーまたはレジストリが壊れている可能性があります。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 5, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[5] このデバイスのドライバーには Windows が管理できないリソースが必要です。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 6, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[6] このデバイスのブート構成が他のデバイスと競合しています。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 7, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[7] フィルター処理できません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 8, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[8] デバイスのドライバー ローダーが見つかりません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 9, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[9] このデバイスを制御するファームウェアからリソースが正しく報告されないため、このデバイスは正常に動作していません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 10, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[10] このデバイスを開始できません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 11, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[11] このデバイスはエラーで停止しました。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 12, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[12] このデバイスで使用できる十分な空きリソースが見つかりません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 13, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[13] このデバイスのリソースを確認できません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 14, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[14] コンピューターを再起動するまでこのデバイスは正常に動作しません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 15, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[15] このデバイスは、再列挙に問題が発生している可能性があり、正常に動作していません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 16, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[16] このデバイスで使用される一部のリソースを認識できません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 17, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[17] このデバイスは不明なリソースの種類を要求しています。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 18, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[18] このデバイスのドライバーを再インストールしてください。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 19, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[19] レジストリが壊れている可能性があります。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 20, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[20] VxD ローダーの使用に失敗しました。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 21, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[21] システム エラー: このデバイスのドライバーを変更してみてください。うまくいかない場合はハードウェアのマニュアルを参照してください。このデバイスは削除されます。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 22, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[22] このデバイスは無効になっています。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 23, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[23] システム障害: このデバイスのドライバーを変更してみてください。うまくいかない場合はハードウェアのマニュアルを参照してください。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 24, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[24] このデバイスは存在しないか、正常に動作していないか、または一部のドライバーがインストールされていません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 25, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[25] このデバイスはまだセットアップ処理中です。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 26, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[26] このデバイスはまだセットアップ処理中です。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 27, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[27] このデバイスに有効なログ構成がありません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 28, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[28] このデバイスのドライバーはインストールされていません。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 29, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[29] このデバイスは、必要なリソースがデバイスのファームウェアから提供されなかったため無効になっています。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 30, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[30] このデバイスは、他のデバイスが使用している割り込み要求 (IRQ) リソースを使用しています。";
                    } else if (Operators.ConditionalCompareObjectEqual(configManagerErrorCode, 31, TextCompare: false)) {
                        usbWorkString += "ConfigManagerErrorCode：[31] このデバイスは、このデバイスに必要なドライバーを読み込めないため正常に動作していません。";
                    } else {
                        usbWorkString += "ConfigManagerErrorCode：";
                    }

                    usbWorkString += "\r\n";
                    if (Conversions.ToBoolean(device["ConfigManagerUserConfig"])) {
                        usbWorkString += "ConfigManagerUserConfig：[TRUE] デバイスがユーザー定義の構成を使用しています。";
                    } else {
                        usbWorkString += "ConfigManagerUserConfig：[FALSE] デバイスがユーザー定義の構成を使用していません。";
                    }

                    usbWorkString += "\r\n";
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("CreationClassName：", device["CreationClassName"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("Description：", device["Description"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("DeviceID：", device["DeviceID"]), "\r\n")));
                    if (Conversions.ToBoolean(device["ErrorCleared"])) {
                        usbWorkString += "ErrorCleared：[TRUE] LastErrorCode プロパティで報告されたエラーが現在解決されています。";
                    } else {
                        usbWorkString += "ErrorCleared：[FALSE] LastErrorCode プロパティで報告されたエラーが現在解決されていません。";
                    }

                    usbWorkString += "\r\n";
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("ErrorDescription：", device["ErrorDescription"]), "\r\n")));
                    usbWorkString += "HardwareID：";
                    if (device["HardwareID"] != null) {
                        var hardwareIDArray = (string[])device["HardwareID"];
                        int loopTo1 = hardwareIDArray.Length - 1;
                        for (int idx = 0; idx <= loopTo1; idx++) {
                            usbWorkString += hardwareIDArray[idx];
                            if (idx != hardwareIDArray.Length - 1) {
                                usbWorkString += ", ";
                            }
                        }
                    }

                    usbWorkString += "\r\n";
                    if (device["InstallDate"] == null) {
                        usbWorkString += "InstallDate：";
                    } else {
                        dateTimeWork = ManagementDateTimeConverter.ToDateTime(Conversions.ToString(device["InstallDate"]));
                        usbWorkString += "InstallDate：" + string.Format("{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", dateTimeWork.Year, dateTimeWork.Month, dateTimeWork.Day, dateTimeWork.Hour, dateTimeWork.Minute, dateTimeWork.Second);
                    }

                    usbWorkString += "\r\n";
                    usbWorkString += "LastErrorCode：" + Conversions.ToString(device["LastErrorCode"]) + "\r\n";
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("Manufacturer：", device["Manufacturer"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("Name：", device["Name"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("PNPDeviceID：", device["PNPDeviceID"]), "\r\n")));
                    object powerManagementCapabilities = ((ushort[])device["PowerManagementCapabilities"])?.FirstOrDefault();
                    if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 0, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[0] 不明";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 1, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[1] サポートされていません";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 2, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[2] 無効";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 3, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[3] 有効";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 4, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[4] 自動省電力モード";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 5, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[5] 電源の状態設定可能";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 6, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[6] 電源サイクル サポート";
                    } else if (Operators.ConditionalCompareObjectEqual(powerManagementCapabilities, 7, TextCompare: false)) {
                        usbWorkString += "PowerManagementCapabilities：[7] 時刻指定電源オン サポート";
                    } else {
                        usbWorkString += "PowerManagementCapabilities：";
                    }

                    usbWorkString += "\r\n";
                    if (Conversions.ToBoolean(device["PowerManagementSupported"])) {
                        usbWorkString += "PowerManagementSupported：[TRUE] デバイスの電源管理が可能。";
                    } else {
                        usbWorkString += "PowerManagementSupported：[FALSE] デバイスの電源管理がサポートされていません。";
                    }

                    usbWorkString += "\r\n";
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("Service：", device["Service"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("Status：", device["Status"]), "\r\n")));
                    object statusinfo = device["StatusInfo"];
                    if (Operators.ConditionalCompareObjectEqual(statusinfo, 1, TextCompare: false)) {
                        usbWorkString += "StatusInfo：[1]その他の状態";
                    } else if (Operators.ConditionalCompareObjectEqual(statusinfo, 2, TextCompare: false)) {
                        usbWorkString += "StatusInfo：[2]不明な状態";
                    } else if (Operators.ConditionalCompareObjectEqual(statusinfo, 3, TextCompare: false)) {
                        usbWorkString += "StatusInfo：[3]論理デバイスが有効";
                    } else if (Operators.ConditionalCompareObjectEqual(statusinfo, 4, TextCompare: false)) {
                        usbWorkString += "StatusInfo：[4]無効";
                    } else if (Operators.ConditionalCompareObjectEqual(statusinfo, 5, TextCompare: false)) {
                        usbWorkString += "StatusInfo：[5]該当なし";
                    } else {
                        usbWorkString += "StatusInfo：";
                    }

                    usbWorkString += "\r\n";
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("SystemCreationClassName：", device["SystemCreationClassName"]), "\r\n")));
                    usbWorkString = Conversions.ToString(Operators.ConcatenateObject(usbWorkString, Operators.ConcatenateObject(Operators.ConcatenateObject("SystemName：", device["SystemName"]), "\r\n")));
                    usbWorkString += "\r\n";
                    wmiReturnString = Conversions.ToString(getWMIDriveInfo());
                    break;
                }
            } catch (Exception ex) {
                ProjectData.ClearProjectError();
            }

            if (wmiReturnString == "") {
                ConfigModule.USB_TPBOX_DRIVE = "";
            } else if (ConfigModule.USB_TPBOX_DRIVE.Trim() != wmiReturnString) {
                ConfigModule.USB_TPBOX_DRIVE = wmiReturnString;
            }
        }

        public static object getWMIDriveInfo() {
            object ret = "";
            try {
                using var searcher = new ManagementObjectSearcher();
                searcher.Query.QueryString = "Select * From Win32_LogicalDisk ";
                using var info = searcher.Get();
                string usbInfo = "";
                foreach (ManagementObject disk in info) {
                    usbInfo = Conversions.ToString(Operators.ConcatenateObject(usbInfo, Operators.ConcatenateObject(Operators.ConcatenateObject(disk["Name"], disk["VolumeName"]), "\r\n")));
                    if (Operators.ConditionalCompareObjectEqual(disk["VolumeName"], USB_HARDWARE_NAME_1, TextCompare: false) || Operators.ConditionalCompareObjectEqual(disk["VolumeName"], USB_HARDWARE_NAME_2, TextCompare: false)) {
                        ret = RuntimeHelpers.GetObjectValue(disk["Name"]);
                        break;
                    }
                }

                ConfigModule.ShowCheckDlg(usbInfo);
            } catch (Exception ex) {
                ConfigModule.ShowCheckDlg("USBドライブを認識できません");
                ProjectData.ClearProjectError();
            }

            return ret;
        }

        public static void CheckWifiConfigFile() {
            if (new FileInfo(ConfigModule.USB_TPBOX_DRIVE + WIFI_SETTINGS_DAT).Exists) {
                return;
            }

            string filepath = ConfigModule.USB_TPBOX_DRIVE + WIFI_SETTINGS_DAT;
            string dir = Path.GetDirectoryName(filepath);
            Stream fs = null;
            BinaryWriter writer = null;


            WifiConfig cfg = null;
            try {
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }

                cfg = new WifiConfig();
                cfg.LoadDefaultSettings();
                cfg.ParseWifiSettings(true);
                cfg.ParseDialogInput();
                var wifiSettingBytes = new byte[] {  };
                fs = File.Open(filepath, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(fs);
                wifiSettingBytes = cfg.wifiSetting2Bytes(cfg.WifiSetting);
                writer.Write(wifiSettingBytes);
                var djbhash = cfg.DJBHash(5381U, ref wifiSettingBytes);
                writer.Write(djbhash);
            } catch (Exception ex) {
                ProjectData.ClearProjectError();
            } finally {
                writer?.Close();
                writer?.Dispose();
                fs?.Close();
                fs?.Dispose();
                cfg?.Dispose();
            }
        }
    }
}
