namespace HDM9000;

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HDM9000.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;

public partial class MainForm : Form
{
    public MainForm()
    {
        Load += MainForm_Load;
        NotifyFlag = false;
        InitializeComponent();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        ServicePointManager.Expect100Continue = false;
        FormClear();
        appInitialize();
        if (CommonMdl.gUserStatus == _USER_STATUS.NO_REGIST_DRAVIRIA)
        {
            btn_CHANGEUSER_Click(btn_CHANGEUSER, new EventArgs());
        }
    }

    private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        LinkLabel1.LinkVisited = true;
        Process.Start(LinkLabel1.Text);
    }

    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    private void btn_OK_Click(object sender, EventArgs e)
    {
        Close();
        ProjectData.EndApp();
    }

    private void btn_START_Click(object sender, EventArgs e)
    {
        if (Operators.CompareString(CommonMdl.gCustomerInfo.M02AgreeYmd, "", false) == 0)
        {
            Interaction.MsgBox(
                "\"ユーザ情報編集\"ボタンから\r\n「個人情報保護方針に同意する」をチェックして\r\n登録を行ってください。",
                MsgBoxStyle.Exclamation | MsgBoxStyle.OkOnly);
        }
        else
        {
            var dlForm = new DLForm(false);
            dlForm.ShowDialog();
            dlForm.Dispose();
        }
    }

    private void btn_CHANGEUSER_Click(object sender, EventArgs e)
    {
        var accForm = new AccForm();
        accForm.btn_OK.Text = "ユーザ情報\r\n登録";
        accForm.lblComment.Text = "HDM9000の使用の前に、ユーザ情報の登録を行ってください。";
        accForm.ShowDialog();
        accForm.Dispose();
        if (CommonMdl.gUserStatus >= _USER_STATUS.NO_GET_LIMIT)
        {
            if (getAppLimit())
            {
                lblLimit.Text = Conversions.ToString(CommonMdl.gTpLimitInfo.START_DATE) + " ～ " + Conversions.ToString(CommonMdl.gTpLimitInfo.END_DATE);
                lblWarantee.Text = " ～ " + CommonMdl.gTpLimitInfo.WarranEndDate;
            }
            else
            {
                lblLimit.Text = "取得できません";
                lblWarantee.Text = "取得できません";
            }
        }

        lblCompany.Text = CommonMdl.gCustomerInfo.ComName;
        lblPhone.Text = CommonMdl.gCustomerInfo.Tel;
        lblBuyPlace.Text = CommonMdl.gCustomerInfo.BuyPlace;
        UpdateUserStatusControl();
    }

    private void btnManual_Click(object sender, EventArgs e)
    {
        var saveFileDialog = new SaveFileDialog();
        saveFileDialog.FileName = "HDM9000_manual.pdf";
        saveFileDialog.InitialDirectory = Environment.GetFolderPath(
            Environment.SpecialFolder.Personal);
        saveFileDialog.Filter = "pdfファイル|*.pdf";
        saveFileDialog.FilterIndex = 1;
        saveFileDialog.Title = "保存先のファイルを選択してください";
        saveFileDialog.RestoreDirectory = true;
        saveFileDialog.OverwritePrompt = true;
        saveFileDialog.CheckPathExists = true;
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            try
            {
                MyProject.Computer.Network.DownloadFile(http_mod.HDM9000_MANUAL_PDF,
                    saveFileDialog.FileName, "", "", true, 60000, true, UICancelOption.DoNothing);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("マニュアルをダウンロードできませんでした。\r\n" + ex.Message, MsgBoxStyle.Exclamation);
                return;
            }

            if (File.Exists(saveFileDialog.FileName))
            {
                var process = Process.Start(saveFileDialog.FileName);
            }
        }
    }

    private void btnOpt_Click(object sender, EventArgs e)
    {
        var addOptForm = new AddOptForm();
        if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, "name", new object[0],
                    null, null, null), btnOptEU.Name, false))
        {
            addOptForm.OptType = AddOptForm.OptTypeEnum.EU;
            addOptForm.lblSoftName.Text = "■輸入車ソフト追加申込";
            addOptForm.lblComent.Text =
                "輸入車ソフト追加をご希望のお客様は、振込用紙発行ボタンを押下してください。";
            addOptForm.lblComent.Text = addOptForm.lblComent.Text + "弊社より、後日振込用紙を送付させていただきます。";
        }
        else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, "name", new object[0],
                     null, null, null), btnOptDPF.Name, false))
        {
            addOptForm.OptType = AddOptForm.OptTypeEnum.DPF;
            addOptForm.lblSoftName.Text = "■国産トラックDPFソフト追加申込";
            addOptForm.lblComent.Text =
                "国産トラックDPFソフト追加をご希望のお客様は、振込用紙発行ボタンを押下してください。";
            addOptForm.lblComent.Text = addOptForm.lblComent.Text + "弊社より、後日振込用紙を送付させていただきます。";
        }
        else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, "name", new object[0],
                     null, null, null), btnOptAIM.Name, false))
        {
            addOptForm.OptType = AddOptForm.OptTypeEnum.AIM;
            addOptForm.lblSoftName.Text = "■エーミングモードソフト追加申込";
            addOptForm.lblComent.Text =
                "エーミングモードソフト追加をご希望のお客様は、振込用紙発行ボタンを押下してください。";
            addOptForm.lblComent.Text = addOptForm.lblComent.Text + "弊社より、後日振込用紙を送付させていただきます。";
        }

        addOptForm.ShowDialog();
        addOptForm.Dispose();
        UpdateUserStatusControl();
    }

    private void btn_FirmUPDATE_Click(object sender, EventArgs e)
    {
        var dlForm = new DLForm(true);
        dlForm.ShowDialog();
        dlForm.Dispose();
    }

    private void btnWiFi_Click(object sender, EventArgs e)
    {
        var wifiConfig = new WifiConfig();
        wifiConfig.ShowDialog();
        wifiConfig.Dispose();
    }

    private void btnExtend_Click(object sender, EventArgs e)
    {
        var setLimit = new SetLimit();
        setLimit.ShowDialog();
        setLimit.Dispose();
        if (getAppLimit())
        {
            lblLimit.Text = Conversions.ToString(CommonMdl.gTpLimitInfo.START_DATE) + " ～ " + Conversions.ToString(CommonMdl.gTpLimitInfo.END_DATE);
        }
    }

    protected override void WndProc(ref Message m)
    {
        switch (m.Msg)
        {
            case usb_drive.WM_DEVICECHANGE:
            {
                var thread = new Thread(usb_drive.thread_GetWMI);
                thread.Start();
                break;
            }
            default:
                base.WndProc(ref m);
                break;
        }
    }

    public void FormClear()
    {
        lblCompany.Text = "";
        lblPhone.Text = "";
        lblBuyPlace.Text = "";
        lblSerial.Text = "";
        lblPass.Text = "";
        lblLimit.Text = "";
        LblVer.Text = "";
        LinkLabel1.Text = "";
        lblWarantee.Text = "";
        lblOptEU.Text = "";
        lblOptDPF.Text = "";
        lblOptAIM.Text = "";
        CommonMdl.gNotifyFlag = NotifyFlag;
        CommonMdl.gExecute = false;
        CommonMdl.gExit = false;
        btn_CHANGEUSER.Enabled = false;
        btn_OK.Enabled = true;
        btn_START.Enabled = false;
        btnManual.Enabled = true;
        btnOptEU.Enabled = false;
        btnOptDPF.Enabled = false;
        if (File.Exists("hdm8000_dl_log.txt"))
        {
            File.Delete("hdm8000_dl_log.txt");
        }

        SetFormColor();
    }

    private void SetFormColor()
    {
        Button[] buttons =
        {
            btn_START, btn_CHANGEUSER, btn_FirmUPDATE, btn_OK, btnExtend, btnManual, btnOptAIM, btnOptDPF, btnOptEU,
            btnWiFi
        };
        Label[] labels =
        {
            lblBuyPlace, lblCompany, lblLimit, lblOptAIM, lblOptDPF, lblOptEU, lblPass, lblPhone, lblSerial,
            lblWarantee
        };
        foreach (var button in buttons)
        {
            button.BackColor = Color.FromArgb(224, 224, 224);
            button.ForeColor = Color.FromArgb(0, 0, 0);
        }

        foreach (var label in labels)
        {
            label.BackColor = Color.FromArgb(255, 210, 4);
            label.ForeColor = Color.FromArgb(0, 0, 0);
        }

        Label9.ForeColor = Color.Black;
        LinkLabel1.ForeColor = Color.Black;
        LinkLabel1.LinkColor = Color.Blue;
    }

    private void UpdateUserStatusControl()
    {
        btn_OK.Enabled = true;
        switch (CommonMdl.gUserStatus)
        {
            case _USER_STATUS.NO_CONNECT:
                btn_CHANGEUSER.Enabled = false;
                btn_START.Enabled = false;
                btn_FirmUPDATE.Enabled = false;
                btnExtend.Enabled = false;
                btnWiFi.Enabled = false;
                break;
            case _USER_STATUS.NO_ADD_TP:
                btn_CHANGEUSER.Enabled = false;
                btn_START.Enabled = false;
                btn_FirmUPDATE.Enabled = true;
                btnExtend.Enabled = false;
                btnWiFi.Enabled = true;
                break;
            case _USER_STATUS.NO_REGIST_DRAVIRIA:
                btn_CHANGEUSER.Enabled = true;
                btn_START.Enabled = false;
                btn_FirmUPDATE.Enabled = true;
                btnExtend.Enabled = false;
                btnWiFi.Enabled = true;
                break;
            case _USER_STATUS.NO_GET_LIMIT:
                btn_CHANGEUSER.Enabled = true;
                btn_START.Enabled = false;
                btn_FirmUPDATE.Enabled = true;
                btnExtend.Enabled = true;
                btnWiFi.Enabled = true;
                break;
            case _USER_STATUS.OUT_LIMIT:
                btn_CHANGEUSER.Enabled = true;
                btn_START.Enabled = false;
                btn_FirmUPDATE.Enabled = true;
                btnExtend.Enabled = true;
                btnWiFi.Enabled = true;
                break;
            case _USER_STATUS.NORMAL:
                btn_CHANGEUSER.Enabled = true;
                btn_START.Enabled = true;
                btn_FirmUPDATE.Enabled = true;
                btnExtend.Enabled = true;
                btnWiFi.Enabled = true;
                break;
        }

        lblOptEU.Text = CommonMdl.gAPSStatusInfo.OptEuro;
        lblOptDPF.Text = CommonMdl.gAPSStatusInfo.OptTruck;
        lblOptAIM.Text = CommonMdl.gAPSStatusInfo.OptAiming;
        if (Operators.CompareString(CommonMdl.gAPSStatusInfo.OptEuro.Trim(), string.Empty, false) == 0)
        {
            btnOptEU.Enabled = true;
        }
        else
        {
            btnOptEU.Enabled = false;
        }

        if (Operators.CompareString(CommonMdl.gAPSStatusInfo.OptTruck.Trim(), string.Empty, false) == 0)
        {
            btnOptDPF.Enabled = true;
        }
        else
        {
            btnOptDPF.Enabled = false;
        }

        if (Operators.CompareString(CommonMdl.gAPSStatusInfo.OptAiming.Trim(), string.Empty, false) == 0)
        {
            btnOptAIM.Enabled = true;
        }
        else
        {
            btnOptAIM.Enabled = false;
        }
    }

    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    public void appInitialize()
    {
        CommonMdl.gUserStatus = _USER_STATUS.NO_CONNECT;
        switch (ConfigModule.EnvSwitch)
        {
            case _APP_ENV._HONBAN:
                CommonMdl.DocRoot = CommonMdl.HonRoot;
                break;
            case _APP_ENV._TEST:
                CommonMdl.DocRoot = CommonMdl.TSTRoot;
                break;
            case _APP_ENV._DEVELOP:
                CommonMdl.DocRoot = CommonMdl.DevRoot;
                break;
            default:
                CommonMdl.DocRoot = CommonMdl.HonRoot;
                break;
        }

        http_mod.DRAVIRIA_SERVER = CommonMdl.DocRoot + "hdm9000/";
        LinkLabel1.Text = CommonMdl.HonRoot + "hdm_usr/";
        http_mod.HDM9000_MANUAL_PDF = CommonMdl.DocRoot + "hdm_bin/manual/HDM9000_manual.pdf";
        CommonMdl.gMachineInfo = new m01_machine();
        CommonMdl.gUserInfo = new m02_user();
        CommonMdl.gCustomerInfo = new UserInfo();
        CommonMdl.HDM9000Info = new HDM9000_INFO();
        CommonMdl.gTpLimitInfo = new TP_LIMIT();
        CommonMdl.gAPSStatusInfo = new APSStatus();
        var authInfo = new Auth_Info();
        CommonMdl.NetStatus = CommonMdl.checkWebConnect();
        switch (CommonMdl.NetStatus)
        {
            case -1:
                Interaction.MsgBox("インターネットへの接続が確認できませんでした。\r\n終了します。", MsgBoxStyle.Critical);
                Close();
                ProjectData.EndApp();
                break;
            case 0:
                break;
            case 2:
            {
                CommonMdl.ProxyUser = "";
                CommonMdl.ProxyPass = "";
                var proxyAuth = new ProxyAuth();
                proxyAuth.ShowDialog();
                proxyAuth.Dispose();
                if (!CommonMdl.checkProxyInfo())
                {
                    Interaction.MsgBox("入力されたプロキシ設定での接続が確認できません。\r\n終了します。", MsgBoxStyle.Critical);
                    Close();
                    ProjectData.EndApp();
                }

                break;
            }
        }

        http_mod.DRAVIRIA2TPCONNECT = http_mod.SERVER_TPCONNECT();
        Assembly executingAssembly = Assembly.GetExecutingAssembly();
        Version version = executingAssembly.GetName().Version;
        LblVer.Text = version.ToString();
        bool admin = authInfo.Admin;
        try
        {
            if (http_mod.checkNewHDM9000Exe(version))
            {
                string arguments = "v=" + version.Major + "." + version.Minor + "." + version.Revision;
                if (ConfigModule.EnvSwitch != _APP_ENV._HONBAN)
                {
                    arguments = arguments + " " + "TST";
                }

                if (File.Exists("HDM9000Downloader.exe"))
                {
                    Process.Start("HDM9000Downloader.exe", arguments);
                    Close();
                    ProjectData.EndApp();
                }
                else
                {
                    Interaction.MsgBox("HDM9000Downloader.exe が見つかりません");
                }
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation);
            Close();
            ProjectData.EndApp();
            ProjectData.ClearProjectError();
        }

        try
        {
            var appPath = CommonMdl.GetAppPath();
            var path = Path.Combine(appPath, "ICSharpCode.SharpZipLib.dll");
            if (!File.Exists(path))
            {
                var requestUriString = "https://downloads.example/hdm_bin/ICSharpCode.SharpZipLib.dll";
                var request = WebRequest.Create(requestUriString);
                var response = request.GetResponse();
                var responseStream = response.GetResponseStream();
                var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                var buffer = new byte[1024];
                while (true)
                {
                    var count = responseStream.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                    {
                        break;
                    }

                    fileStream.Write(buffer, 0, count);
                }

                fileStream.Close();
                responseStream.Close();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ProjectData.ClearProjectError();
        }

        Show();
        Application.DoEvents();
        switch (ConfigModule.EnvSwitch)
        {
            case _APP_ENV._HONBAN:
                ConfigModule.ShowCheckDlg("USB_TPBOX_DRIVE=" + ConfigModule.USB_TPBOX_DRIVE);
                break;
            case _APP_ENV._TEST:
                ConfigModule.USB_TPBOX_DRIVE = MyProject.Application.Info.DirectoryPath + "\\";
                break;
            case _APP_ENV._DEVELOP:
                ConfigModule.USB_TPBOX_DRIVE = MyProject.Application.Info.DirectoryPath + "\\";
                break;
            default:
                ConfigModule.ShowCheckDlg("USB_TPBOX_DRIVE=" + ConfigModule.USB_TPBOX_DRIVE);
                break;
        }

        if (Operators.CompareString(ConfigModule.USB_TPBOX_DRIVE.Trim(), "", false) == 0)
        {
            ConfigModule.USB_TPBOX_DRIVE = Conversions.ToString(usb_drive.getWMIDriveInfo());
        }
        else if (!Directory.Exists(ConfigModule.USB_TPBOX_DRIVE))
        {
            Directory.CreateDirectory(ConfigModule.USB_TPBOX_DRIVE);
        }

        ConfigModule.ShowCheckDlg("USB_TPBOX_DRIVE=" + ConfigModule.USB_TPBOX_DRIVE);
        if (Operators.CompareString(ConfigModule.USB_TPBOX_DRIVE.Trim(), "", false) != 0)
        {
            CommonMdl.gUserStatus = _USER_STATUS.NO_ADD_TP;
            if (Conversions.ToBoolean(getSerial()))
            {
                CommonMdl.gUserStatus = _USER_STATUS.NO_REGIST_DRAVIRIA;
                lblSerial.Text = CommonMdl.HDM9000Info.Serial;
                lblPass.Text = CommonMdl.HDM9000Info.Pass;
                if (Operators.ConditionalCompareObjectEqual(http_mod.checkMachineRegist(), false, false))
                {
                    Close();
                    ProjectData.EndApp();
                }

                checkRegistInfo();
                if (CommonMdl.gUserStatus >= _USER_STATUS.NO_GET_LIMIT)
                {
                    if (getAppLimit())
                    {
                        lblLimit.Text = Conversions.ToString(CommonMdl.gTpLimitInfo.START_DATE) + " ～ " +
                                        Conversions.ToString(CommonMdl.gTpLimitInfo.END_DATE);
                        lblWarantee.Text = " ～ " + CommonMdl.gTpLimitInfo.WarranEndDate;
                    }
                    else
                    {
                        lblLimit.Text = "取得できません";
                        lblWarantee.Text = "取得できません";
                    }

                    if (getAPSStatus())
                    {
                        lblOptEU.Text = CommonMdl.gAPSStatusInfo.OptEuro;
                        lblOptDPF.Text = CommonMdl.gAPSStatusInfo.OptTruck;
                        lblOptAIM.Text = CommonMdl.gAPSStatusInfo.OptAiming;
                    }
                    else
                    {
                        lblOptEU.Text = "取得できません";
                        lblOptDPF.Text = "取得できません";
                        lblOptAIM.Text = "取得できません";
                    }
                }
            }
            else
            {
                Interaction.MsgBox("シリアル番号が取得できませんでした。", MsgBoxStyle.Exclamation);
                Close();
                ProjectData.EndApp();
            }
        }
        else
        {
            Interaction.MsgBox(
                "機器の接続が確認できません。\r\nHDM9000 をUSBケーブルでＰＣに接続してください。", MsgBoxStyle.Exclamation);
        }

        UpdateUserStatusControl();
    }

    private object getSerial()
    {
        object result = false;
        var text = ConfigModule.USB_TPBOX_DRIVE + "\\pass.ini";
        ConfigModule.ShowCheckDlg(text + " 存在チェック：" + Conversions.ToString(File.Exists(text)));
        try
        {
            if (File.Exists(text))
            {
                var streamReader = new StreamReader(text, Encoding.Default);
                while (streamReader.Peek() >= 0)
                {
                    var text2 = streamReader.ReadLine();
                    ConfigModule.ShowCheckDlg(text2);
                    text2 = text2.Trim();
                    text2 = text2.Trim('\r');
                    text2 = text2.Trim('\r');
                    text2 = text2.Trim('\n');
                    if (Operators.CompareString(text2, "", false) != 0)
                    {
                        var array = text2.Split('=');
                        ConfigModule.ShowCheckDlg(array[1]);
                        switch (array[0].ToLower())
                        {
                            case "serial":
                                CommonMdl.HDM9000Info.Serial = array[1];
                                result = true;
                                break;
                            case "pass":
                                CommonMdl.HDM9000Info.Pass = array[1];
                                result = true;
                                break;
                        }
                    }
                }

                streamReader.Close();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            ConfigModule.ShowCheckDlg("pass.iniが読み込みできません");
            ProjectData.ClearProjectError();
        }

        return result;
    }

    [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
    private void checkRegistInfo()
    {
        CommonMdl.gCustomerInfo = new UserInfo();
        try
        {
            if (Conversions.ToBoolean(http_mod.getUserInfoData(ref CommonMdl.gCustomerInfo)))
            {
                CommonMdl.gUserStatus = _USER_STATUS.NO_GET_LIMIT;
                lblCompany.Text = CommonMdl.gCustomerInfo.ComName;
                lblPhone.Text = CommonMdl.gCustomerInfo.Tel;
                lblBuyPlace.Text = CommonMdl.gCustomerInfo.BuyPlace;
                btn_CHANGEUSER.Text = "ユーザ情報\r\n編集";
                if (Operators.CompareString(CommonMdl.gCustomerInfo.M02AgreeYmd, "", false) == 0)
                {
                    Interaction.MsgBox(
                        "\"ユーザ情報編集\"ボタンから\r\n「個人情報保護方針に同意する」をチェックして\r\n登録を行ってください。",
                        MsgBoxStyle.Exclamation | MsgBoxStyle.OkOnly);
                }
            }
            else
            {
                CommonMdl.gUserStatus = _USER_STATUS.NO_REGIST_DRAVIRIA;
                btn_CHANGEUSER.Text = "ユーザ情報\r\n登録";
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Interaction.MsgBox("サーバーからの応答がありません。\r\n終了します。", MsgBoxStyle.Exclamation);
            Close();
            ProjectData.EndApp();
            ProjectData.ClearProjectError();
        }
    }

    private bool getAppLimit()
    {
        var flag = false;
        var path = ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\limit.ini";
        CommonMdl.gTpLimitInfo = new TP_LIMIT();
        try
        {
            if (CommonMdl.NetStatus >= 0)
            {
                flag = CommonMdl.checkLimitServer();
            }
            else if (Directory.Exists(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\"))
            {
                if (File.Exists(path))
                {
                    var streamReader = new StreamReader(path, Encoding.Default);
                    while (streamReader.Peek() >= 0)
                    {
                        var text = streamReader.ReadLine();
                        text = text.Trim();
                        text = text.Trim('\r');
                        text = text.Trim('\r');
                        text = text.Trim('\n');
                        if (Operators.CompareString(text, "", false) != 0)
                        {
                            var array = text.Split('=');
                            switch (array[0].ToLower())
                            {
                                case "start_date":
                                    if (Operators.CompareString(array[1].Trim(), "", false) != 0)
                                    {
                                        CommonMdl.gTpLimitInfo.StartDate = array[1];
                                    }

                                    break;
                                case "end_date":
                                    if (Operators.CompareString(array[1].Trim(), "", false) != 0)
                                    {
                                        CommonMdl.gTpLimitInfo.EndDate = array[1];
                                    }

                                    break;
                                case "warran_end_date":
                                    if (Operators.CompareString(array[1].Trim(), "", false) != 0)
                                    {
                                        CommonMdl.gTpLimitInfo.WarranEndDate = array[1];
                                    }

                                    break;
                                case "opt_euro":
                                    if (Operators.CompareString(array[1].Trim(), "", false) != 0 &&
                                        Operators.CompareString(Strings.UCase(array[1]), "TRUE", false) == 0)
                                    {
                                        CommonMdl.gTpLimitInfo.OptEuro = true;
                                    }

                                    break;
                                case "opt_truck":
                                {
                                    if (Operators.CompareString(array[1].Trim(), "", false) != 0 &&
                                        Operators.CompareString(Strings.UCase(array[1]), "TRUE", false) == 0)
                                    {
                                        CommonMdl.gTpLimitInfo.OptTruck = true;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    if (!(Operators.CompareString(CommonMdl.gTpLimitInfo.EndDate.Trim(), "", false) == 0) &
                        !(Operators.CompareString(CommonMdl.gTpLimitInfo.StartDate.Trim(), "", false) == 0) &
                        !(Operators.CompareString(CommonMdl.gTpLimitInfo.WarranEndDate.Trim(), "", false) == 0) &
                        !Information.IsNothing(CommonMdl.gTpLimitInfo.OptEuro) &
                        !Information.IsNothing(CommonMdl.gTpLimitInfo.OptTruck))
                    {
                        flag = true;
                    }

                    streamReader.Close();
                }
            }
            else
            {
                Directory.CreateDirectory(ConfigModule.USB_TPBOX_DRIVE + "\\wifi\\dl\\");
                flag = CommonMdl.checkLimitServer();
            }

            if (!flag)
            {
                flag = CommonMdl.checkLimitServer();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            var ex2 = ex;
            Interaction.MsgBox(ConfigModule.USB_TPBOX_DRIVE + "ドライブの読み書きができません。\r\nもしくは、インターネットへの接続ができません。", MsgBoxStyle.Exclamation);
            ProjectData.ClearProjectError();
        }

        if (flag)
        {
            try
            {
                if (DateTime.Compare(DateTime.Parse(CommonMdl.gTpLimitInfo.EndDate), DateTime.Now) >= 0)
                {
                    CommonMdl.gUserStatus = _USER_STATUS.NORMAL;
                }
                else
                {
                    CommonMdl.gUserStatus = _USER_STATUS.OUT_LIMIT;
                }
            }
            catch (Exception ex3)
            {
                ProjectData.SetProjectError(ex3);
                var ex4 = ex3;
                flag = false;
                CommonMdl.gUserStatus = _USER_STATUS.NO_GET_LIMIT;
                ProjectData.ClearProjectError();
            }
        }

        return flag;
    }

    private bool getAPSStatus()
    {
        var flag = false;
        CommonMdl.gAPSStatusInfo = new APSStatus();
        try
        {
            if (CommonMdl.NetStatus >= 0)
            {
                flag = CommonMdl.checkApsStatus();
            }

            if (!flag)
            {
                flag = CommonMdl.checkApsStatus();
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            Interaction.MsgBox("インターネットへの接続ができません。", MsgBoxStyle.Exclamation);
            ProjectData.ClearProjectError();
        }

        return flag;
    }
}
