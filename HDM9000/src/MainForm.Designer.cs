namespace HDM9000;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using HDM9000.My;
using HDM9000.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

[DesignerGenerated]
public partial class MainForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;

    [AccessedThroughProperty("btn_OK")]
    private Button _btn_OK;

    [AccessedThroughProperty("Panel1")]
    private Panel _Panel1;

    [AccessedThroughProperty("lblPass")]
    private Label _lblPass;

    [AccessedThroughProperty("lblSerial")]
    private Label _lblSerial;

    [AccessedThroughProperty("Label2")]
    private Label _Label2;

    [AccessedThroughProperty("Label1")]
    private Label _Label1;

    [AccessedThroughProperty("btn_START")]
    private Button _btn_START;

    [AccessedThroughProperty("LblVer")]
    private Label _LblVer;

    [AccessedThroughProperty("lblLimit")]
    private Label _lblLimit;

    [AccessedThroughProperty("Label4")]
    private Label _Label4;

    [AccessedThroughProperty("Panel2")]
    private Panel _Panel2;

    [AccessedThroughProperty("lblBuyPlace")]
    private Label _lblBuyPlace;

    [AccessedThroughProperty("lblPhone")]
    private Label _lblPhone;

    [AccessedThroughProperty("lblCompany")]
    private Label _lblCompany;

    [AccessedThroughProperty("btn_CHANGEUSER")]
    private Button _btn_CHANGEUSER;

    [AccessedThroughProperty("btnExtend")]
    private Button _btnExtend;

    [AccessedThroughProperty("btnWiFi")]
    private Button _btnWiFi;

    [AccessedThroughProperty("LinkLabel1")]
    private LinkLabel _LinkLabel1;

    [AccessedThroughProperty("btn_FirmUPDATE")]
    private Button _btn_FirmUPDATE;

    [AccessedThroughProperty("label")]
    private Label _label;

    [AccessedThroughProperty("lblWarantee")]
    private Label _lblWarantee;

    [AccessedThroughProperty("Label5")]
    private Label _Label5;

    [AccessedThroughProperty("btnManual")]
    private Button _btnManual;

    [AccessedThroughProperty("btnOptEU")]
    private Button _btnOptEU;

    [AccessedThroughProperty("lblOptDPF")]
    private Label _lblOptDPF;

    [AccessedThroughProperty("lblOptEU")]
    private Label _lblOptEU;

    [AccessedThroughProperty("btnOptDPF")]
    private Button _btnOptDPF;

    [AccessedThroughProperty("Label6")]
    private Label _Label6;

    [AccessedThroughProperty("Panel3")]
    private Panel _Panel3;

    [AccessedThroughProperty("PictureBox1")]
    private PictureBox _PictureBox1;

    [AccessedThroughProperty("Label9")]
    private Label _Label9;

    [AccessedThroughProperty("btnOptAIM")]
    private Button _btnOptAIM;

    [AccessedThroughProperty("lblOptAIM")]
    private Label _lblOptAIM;

    [AccessedThroughProperty("Label7")]
    private Label _Label7;

    public bool NotifyFlag;

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        btn_OK = new Button();
        Panel1 = new Panel();
        lblOptAIM = new Label();
        Label7 = new Label();
        lblOptDPF = new Label();
        lblOptEU = new Label();
        Label6 = new Label();
        label = new Label();
        lblWarantee = new Label();
        Label5 = new Label();
        lblLimit = new Label();
        Label4 = new Label();
        lblPass = new Label();
        lblSerial = new Label();
        Label2 = new Label();
        Label1 = new Label();
        btnOptDPF = new Button();
        btnOptEU = new Button();
        btn_START = new Button();
        LblVer = new Label();
        Panel2 = new Panel();
        lblBuyPlace = new Label();
        lblPhone = new Label();
        lblCompany = new Label();
        btn_CHANGEUSER = new Button();
        btnExtend = new Button();
        btnWiFi = new Button();
        LinkLabel1 = new LinkLabel();
        btn_FirmUPDATE = new Button();
        btnManual = new Button();
        Panel3 = new Panel();
        PictureBox1 = new PictureBox();
        Label9 = new Label();
        btnOptAIM = new Button();
        Panel1.SuspendLayout();
        Panel2.SuspendLayout();
        Panel3.SuspendLayout();
        ((ISupportInitialize)PictureBox1).BeginInit();
        SuspendLayout();
        btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btn_OK.Location = new Point(340, 213);
        btn_OK.Name = "btn_OK";
        btn_OK.Size = new Size(120, 40);
        btn_OK.TabIndex = 0;
        btn_OK.Text = "終了";
        btn_OK.UseVisualStyleBackColor = true;
        Panel1.BackColor = Color.Black;
        Panel1.BorderStyle = BorderStyle.Fixed3D;
        Panel1.Controls.Add(lblOptAIM);
        Panel1.Controls.Add(Label7);
        Panel1.Controls.Add(lblOptDPF);
        Panel1.Controls.Add(lblOptEU);
        Panel1.Controls.Add(Label6);
        Panel1.Controls.Add(label);
        Panel1.Controls.Add(lblWarantee);
        Panel1.Controls.Add(Label5);
        Panel1.Controls.Add(lblLimit);
        Panel1.Controls.Add(Label4);
        Panel1.Controls.Add(lblPass);
        Panel1.Controls.Add(lblSerial);
        Panel1.Controls.Add(Label2);
        Panel1.Controls.Add(Label1);
        Panel1.Location = new Point(10, 133);
        Panel1.Name = "Panel1";
        Panel1.Size = new Size(320, 124);
        Panel1.TabIndex = 3;
        lblOptAIM.BackColor = Color.FromArgb(255, 210, 4);
        lblOptAIM.BorderStyle = BorderStyle.Fixed3D;
        lblOptAIM.Location = new Point(147, 179);
        lblOptAIM.Name = "lblOptAIM";
        lblOptAIM.Size = new Size(160, 17);
        lblOptAIM.TabIndex = 18;
        lblOptAIM.Text = "lblOptAIM";
        lblOptAIM.TextAlign = ContentAlignment.MiddleLeft;
        lblOptAIM.Visible = false;
        Label7.BackColor = Color.Transparent;
        Label7.ForeColor = Color.WhiteSmoke;
        Label7.Location = new Point(3, 179);
        Label7.Name = "Label7";
        Label7.Size = new Size(135, 17);
        Label7.TabIndex = 17;
        Label7.Text = "エーミングモードソフト";
        Label7.TextAlign = ContentAlignment.MiddleRight;
        Label7.Visible = false;
        lblOptDPF.BackColor = Color.FromArgb(255, 210, 4);
        lblOptDPF.BorderStyle = BorderStyle.Fixed3D;
        lblOptDPF.Location = new Point(147, 150);
        lblOptDPF.Name = "lblOptDPF";
        lblOptDPF.Size = new Size(160, 17);
        lblOptDPF.TabIndex = 16;
        lblOptDPF.Text = "lblOptDPF";
        lblOptDPF.TextAlign = ContentAlignment.MiddleLeft;
        lblOptDPF.Visible = false;
        lblOptEU.BackColor = Color.FromArgb(255, 210, 4);
        lblOptEU.BorderStyle = BorderStyle.Fixed3D;
        lblOptEU.Location = new Point(147, 120);
        lblOptEU.Name = "lblOptEU";
        lblOptEU.Size = new Size(160, 17);
        lblOptEU.TabIndex = 15;
        lblOptEU.Text = "lblOptEU";
        lblOptEU.TextAlign = ContentAlignment.MiddleLeft;
        lblOptEU.Visible = false;
        Label6.BackColor = Color.Transparent;
        Label6.ForeColor = Color.WhiteSmoke;
        Label6.Location = new Point(3, 150);
        Label6.Name = "Label6";
        Label6.Size = new Size(135, 17);
        Label6.TabIndex = 13;
        Label6.Text = "国産トラックDPFソフト";
        Label6.TextAlign = ContentAlignment.MiddleRight;
        Label6.Visible = false;
        label.BackColor = Color.Transparent;
        label.ForeColor = Color.WhiteSmoke;
        label.Location = new Point(2, 120);
        label.Name = "label";
        label.Size = new Size(135, 17);
        label.TabIndex = 11;
        label.Text = "輸入車ソフト";
        label.TextAlign = ContentAlignment.MiddleRight;
        label.Visible = false;
        lblWarantee.BackColor = Color.FromArgb(255, 210, 4);
        lblWarantee.BorderStyle = BorderStyle.Fixed3D;
        lblWarantee.Location = new Point(147, 92);
        lblWarantee.Name = "lblWarantee";
        lblWarantee.Size = new Size(160, 17);
        lblWarantee.TabIndex = 10;
        lblWarantee.Text = "lblWarantee";
        lblWarantee.TextAlign = ContentAlignment.MiddleLeft;
        Label5.BackColor = Color.Transparent;
        Label5.ForeColor = Color.WhiteSmoke;
        Label5.Location = new Point(3, 92);
        Label5.Name = "Label5";
        Label5.Size = new Size(135, 17);
        Label5.TabIndex = 9;
        Label5.Text = "保証期限";
        Label5.TextAlign = ContentAlignment.MiddleRight;
        lblLimit.BackColor = Color.FromArgb(255, 210, 4);
        lblLimit.BorderStyle = BorderStyle.Fixed3D;
        lblLimit.Location = new Point(147, 64);
        lblLimit.Name = "lblLimit";
        lblLimit.Size = new Size(160, 17);
        lblLimit.TabIndex = 8;
        lblLimit.Text = "lblLimit";
        lblLimit.TextAlign = ContentAlignment.MiddleLeft;
        Label4.BackColor = Color.Transparent;
        Label4.ForeColor = Color.WhiteSmoke;
        Label4.Location = new Point(3, 64);
        Label4.Name = "Label4";
        Label4.Size = new Size(135, 17);
        Label4.TabIndex = 7;
        Label4.Text = "使用期限";
        Label4.TextAlign = ContentAlignment.MiddleRight;
        lblPass.BackColor = Color.FromArgb(255, 210, 4);
        lblPass.BorderStyle = BorderStyle.Fixed3D;
        lblPass.Location = new Point(147, 38);
        lblPass.Name = "lblPass";
        lblPass.Size = new Size(160, 17);
        lblPass.TabIndex = 6;
        lblPass.Text = "lblPass";
        lblPass.TextAlign = ContentAlignment.MiddleLeft;
        lblSerial.BackColor = Color.FromArgb(255, 210, 4);
        lblSerial.BorderStyle = BorderStyle.Fixed3D;
        lblSerial.Location = new Point(147, 12);
        lblSerial.Name = "lblSerial";
        lblSerial.Size = new Size(160, 17);
        lblSerial.TabIndex = 5;
        lblSerial.Text = "lblSerial";
        lblSerial.TextAlign = ContentAlignment.MiddleLeft;
        Label2.BackColor = Color.Transparent;
        Label2.ForeColor = Color.WhiteSmoke;
        Label2.Location = new Point(3, 38);
        Label2.Name = "Label2";
        Label2.Size = new Size(135, 17);
        Label2.TabIndex = 4;
        Label2.Text = "パスワード";
        Label2.TextAlign = ContentAlignment.MiddleRight;
        Label1.BackColor = Color.Transparent;
        Label1.ForeColor = Color.WhiteSmoke;
        Label1.Location = new Point(3, 12);
        Label1.Name = "Label1";
        Label1.Size = new Size(135, 17);
        Label1.TabIndex = 3;
        Label1.Text = "本体シリアル番号";
        Label1.TextAlign = ContentAlignment.MiddleRight;
        btnOptDPF.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnOptDPF.Location = new Point(340, 188);
        btnOptDPF.Name = "btnOptDPF";
        btnOptDPF.Size = new Size(120, 40);
        btnOptDPF.TabIndex = 14;
        btnOptDPF.Text = "国産トラックDPFソフト\r\n追加申込";
        btnOptDPF.UseVisualStyleBackColor = true;
        btnOptDPF.Visible = false;
        btnOptEU.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnOptEU.Location = new Point(340, 142);
        btnOptEU.Name = "btnOptEU";
        btnOptEU.Size = new Size(120, 40);
        btnOptEU.TabIndex = 12;
        btnOptEU.Text = "輸入車ソフト\r\n追加申込";
        btnOptEU.UseVisualStyleBackColor = true;
        btnOptEU.Visible = false;
        btn_START.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btn_START.BackColor = Color.FromArgb(224, 224, 224);
        btn_START.Location = new Point(340, 50);
        btn_START.Name = "btn_START";
        btn_START.Size = new Size(120, 40);
        btn_START.TabIndex = 7;
        btn_START.Text = "HDM9000更新";
        btn_START.UseVisualStyleBackColor = false;
        LblVer.BackColor = Color.Transparent;
        LblVer.Location = new Point(343, 24);
        LblVer.Name = "LblVer";
        LblVer.Size = new Size(77, 17);
        LblVer.TabIndex = 8;
        LblVer.Text = "LblVer";
        LblVer.TextAlign = ContentAlignment.MiddleRight;
        Panel2.BackColor = Color.Black;
        Panel2.BorderStyle = BorderStyle.Fixed3D;
        Panel2.Controls.Add(lblBuyPlace);
        Panel2.Controls.Add(lblPhone);
        Panel2.Controls.Add(lblCompany);
        Panel2.Location = new Point(10, 28);
        Panel2.Name = "Panel2";
        Panel2.Size = new Size(320, 100);
        Panel2.TabIndex = 9;
        lblBuyPlace.BackColor = Color.FromArgb(255, 210, 4);
        lblBuyPlace.BorderStyle = BorderStyle.Fixed3D;
        lblBuyPlace.Location = new Point(10, 64);
        lblBuyPlace.Name = "lblBuyPlace";
        lblBuyPlace.Size = new Size(296, 17);
        lblBuyPlace.TabIndex = 11;
        lblBuyPlace.Text = "lblBuyPlace";
        lblBuyPlace.TextAlign = ContentAlignment.MiddleLeft;
        lblPhone.BackColor = Color.FromArgb(255, 210, 4);
        lblPhone.BorderStyle = BorderStyle.Fixed3D;
        lblPhone.Location = new Point(10, 38);
        lblPhone.Name = "lblPhone";
        lblPhone.Size = new Size(296, 17);
        lblPhone.TabIndex = 10;
        lblPhone.Text = "lblPhone";
        lblPhone.TextAlign = ContentAlignment.MiddleLeft;
        lblCompany.BackColor = Color.FromArgb(255, 210, 4);
        lblCompany.BorderStyle = BorderStyle.Fixed3D;
        lblCompany.Location = new Point(10, 12);
        lblCompany.Name = "lblCompany";
        lblCompany.Size = new Size(296, 17);
        lblCompany.TabIndex = 9;
        lblCompany.Text = "lblCompany";
        lblCompany.TextAlign = ContentAlignment.MiddleLeft;
        btn_CHANGEUSER.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btn_CHANGEUSER.Location = new Point(340, 96);
        btn_CHANGEUSER.Name = "btn_CHANGEUSER";
        btn_CHANGEUSER.Size = new Size(120, 40);
        btn_CHANGEUSER.TabIndex = 5;
        btn_CHANGEUSER.Text = "ユーザ情報\r\n編集";
        btn_CHANGEUSER.UseVisualStyleBackColor = true;
        btnExtend.Location = new Point(5, 39);
        btnExtend.Name = "btnExtend";
        btnExtend.Size = new Size(120, 24);
        btnExtend.TabIndex = 11;
        btnExtend.Text = "ﾊﾟｽﾜｰﾄﾞｶｰﾄﾞの登録";
        btnExtend.UseVisualStyleBackColor = true;
        btnExtend.Visible = false;
        btnWiFi.Location = new Point(5, 69);
        btnWiFi.Name = "btnWiFi";
        btnWiFi.Size = new Size(120, 24);
        btnWiFi.TabIndex = 12;
        btnWiFi.Text = "Wi-Fi設定";
        btnWiFi.UseVisualStyleBackColor = true;
        btnWiFi.Visible = false;
        LinkLabel1.BackColor = Color.Transparent;
        LinkLabel1.ForeColor = SystemColors.ControlText;
        LinkLabel1.Location = new Point(53, 3);
        LinkLabel1.Name = "LinkLabel1";
        LinkLabel1.Size = new Size(274, 19);
        LinkLabel1.TabIndex = 13;
        LinkLabel1.TabStop = true;
        LinkLabel1.Text = "LinkLabel1";
        LinkLabel1.TextAlign = ContentAlignment.BottomRight;
        btn_FirmUPDATE.Location = new Point(5, 9);
        btn_FirmUPDATE.Name = "btn_FirmUPDATE";
        btn_FirmUPDATE.Size = new Size(120, 24);
        btn_FirmUPDATE.TabIndex = 14;
        btn_FirmUPDATE.Text = "タブレットファーム更新";
        btn_FirmUPDATE.UseVisualStyleBackColor = true;
        btn_FirmUPDATE.Visible = false;
        btnManual.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnManual.Location = new Point(340, 168);
        btnManual.Name = "btnManual";
        btnManual.Size = new Size(120, 40);
        btnManual.TabIndex = 15;
        btnManual.Text = "取扱説明書";
        btnManual.UseVisualStyleBackColor = true;
        Panel3.Controls.Add(btn_FirmUPDATE);
        Panel3.Controls.Add(btnExtend);
        Panel3.Controls.Add(btnWiFi);
        Panel3.Location = new Point(12, 294);
        Panel3.Name = "Panel3";
        Panel3.Size = new Size(41, 32);
        Panel3.TabIndex = 16;
        Panel3.Visible = false;
        PictureBox1.BackColor = Color.Transparent;
        PictureBox1.Image = Resources.icon_base;
        PictureBox1.Location = new Point(426, 7);
        PictureBox1.Name = "PictureBox1";
        PictureBox1.Size = new Size(36, 36);
        PictureBox1.TabIndex = 17;
        PictureBox1.TabStop = false;
        Label9.BackColor = Color.Transparent;
        Label9.Location = new Point(343, 6);
        Label9.Name = "Label9";
        Label9.Size = new Size(77, 17);
        Label9.TabIndex = 18;
        Label9.Text = "Version";
        Label9.TextAlign = ContentAlignment.MiddleRight;
        btnOptAIM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnOptAIM.Location = new Point(340, 234);
        btnOptAIM.Name = "btnOptAIM";
        btnOptAIM.Size = new Size(120, 40);
        btnOptAIM.TabIndex = 19;
        btnOptAIM.Text = "エーミングモードソフト\r\n追加申込";
        btnOptAIM.UseVisualStyleBackColor = true;
        btnOptAIM.Visible = false;
        AutoScaleDimensions = new SizeF(6f, 12f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.Gold;
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(474, 267);
        ControlBox = false;
        Controls.Add(btnOptAIM);
        Controls.Add(Label9);
        Controls.Add(PictureBox1);
        Controls.Add(Panel3);
        Controls.Add(btnOptDPF);
        Controls.Add(btnManual);
        Controls.Add(btnOptEU);
        Controls.Add(btn_CHANGEUSER);
        Controls.Add(LinkLabel1);
        Controls.Add(Panel2);
        Controls.Add(LblVer);
        Controls.Add(btn_START);
        Controls.Add(Panel1);
        Controls.Add(btn_OK);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "MainForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "HDM-9000アップデートツール";
        Panel1.ResumeLayout(false);
        Panel2.ResumeLayout(false);
        Panel3.ResumeLayout(false);
        ((ISupportInitialize)PictureBox1).EndInit();
        ResumeLayout(false);
    }

    internal virtual Button btn_OK
    {
        get
        {
            return _btn_OK;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btn_OK_Click;
            if (_btn_OK != null)
            {
                _btn_OK.Click -= eventHandler;
            }

            _btn_OK = value;
            if (_btn_OK != null)
            {
                _btn_OK.Click += eventHandler;
            }
        }
    }

    internal virtual Panel Panel1
    {
        get
        {
            return _Panel1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Panel1 = value;
        }
    }

    internal virtual Label lblPass
    {
        get
        {
            return _lblPass;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblPass = value;
        }
    }

    internal virtual Label lblSerial
    {
        get
        {
            return _lblSerial;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblSerial = value;
        }
    }

    internal virtual Label Label2
    {
        get
        {
            return _Label2;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label2 = value;
        }
    }

    internal virtual Label Label1
    {
        get
        {
            return _Label1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label1 = value;
        }
    }

    internal virtual Button btn_START
    {
        get
        {
            return _btn_START;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btn_START_Click;
            if (_btn_START != null)
            {
                _btn_START.Click -= eventHandler;
            }

            _btn_START = value;
            if (_btn_START != null)
            {
                _btn_START.Click += eventHandler;
            }
        }
    }

    internal virtual Label LblVer
    {
        get
        {
            return _LblVer;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _LblVer = value;
        }
    }
    internal virtual Label lblLimit
    {
        get
        {
            return _lblLimit;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblLimit = value;
        }
    }

    internal virtual Label Label4
    {
        get
        {
            return _Label4;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label4 = value;
        }
    }

    internal virtual Panel Panel2
    {
        get
        {
            return _Panel2;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Panel2 = value;
        }
    }

    internal virtual Label lblBuyPlace
    {
        get
        {
            return _lblBuyPlace;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblBuyPlace = value;
        }
    }

    internal virtual Label lblPhone
    {
        get
        {
            return _lblPhone;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblPhone = value;
        }
    }

    internal virtual Label lblCompany
    {
        get
        {
            return _lblCompany;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblCompany = value;
        }
    }

    internal virtual Button btn_CHANGEUSER
    {
        get
        {
            return _btn_CHANGEUSER;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btn_CHANGEUSER_Click;
            if (_btn_CHANGEUSER != null)
            {
                _btn_CHANGEUSER.Click -= eventHandler;
            }

            _btn_CHANGEUSER = value;
            if (_btn_CHANGEUSER != null)
            {
                _btn_CHANGEUSER.Click += eventHandler;
            }
        }
    }

    internal virtual Button btnExtend
    {
        get
        {
            return _btnExtend;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnExtend_Click;
            if (_btnExtend != null)
            {
                _btnExtend.Click -= eventHandler;
            }

            _btnExtend = value;
            if (_btnExtend != null)
            {
                _btnExtend.Click += eventHandler;
            }
        }
    }

    internal virtual Button btnWiFi
    {
        get
        {
            return _btnWiFi;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnWiFi_Click;
            if (_btnWiFi != null)
            {
                _btnWiFi.Click -= eventHandler;
            }

            _btnWiFi = value;
            if (_btnWiFi != null)
            {
                _btnWiFi.Click += eventHandler;
            }
        }
    }

    internal virtual LinkLabel LinkLabel1
    {
        get
        {
            return _LinkLabel1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = LinkLabel1_LinkClicked;
            if (_LinkLabel1 != null)
            {
                _LinkLabel1.LinkClicked -= linkLabelLinkClickedEventHandler;
            }

            _LinkLabel1 = value;
            if (_LinkLabel1 != null)
            {
                _LinkLabel1.LinkClicked += linkLabelLinkClickedEventHandler;
            }
        }
    }

    internal virtual Button btn_FirmUPDATE
    {
        get
        {
            return _btn_FirmUPDATE;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btn_FirmUPDATE_Click;
            if (_btn_FirmUPDATE != null)
            {
                _btn_FirmUPDATE.Click -= eventHandler;
            }

            _btn_FirmUPDATE = value;
            if (_btn_FirmUPDATE != null)
            {
                _btn_FirmUPDATE.Click += eventHandler;
            }
        }
    }

    internal virtual Label label
    {
        get
        {
            return _label;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _label = value;
        }
    }

    internal virtual Label lblWarantee
    {
        get
        {
            return _lblWarantee;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblWarantee = value;
        }
    }

    internal virtual Label Label5
    {
        get
        {
            return _Label5;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label5 = value;
        }
    }

    internal virtual Button btnManual
    {
        get
        {
            return _btnManual;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnManual_Click;
            if (_btnManual != null)
            {
                _btnManual.Click -= eventHandler;
            }

            _btnManual = value;
            if (_btnManual != null)
            {
                _btnManual.Click += eventHandler;
            }
        }
    }

    internal virtual Button btnOptEU
    {
        get
        {
            return _btnOptEU;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnOpt_Click;
            if (_btnOptEU != null)
            {
                _btnOptEU.Click -= eventHandler;
            }

            _btnOptEU = value;
            if (_btnOptEU != null)
            {
                _btnOptEU.Click += eventHandler;
            }
        }
    }

    internal virtual Label lblOptDPF
    {
        get
        {
            return _lblOptDPF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblOptDPF = value;
        }
    }

    internal virtual Label lblOptEU
    {
        get
        {
            return _lblOptEU;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblOptEU = value;
        }
    }

    internal virtual Button btnOptDPF
    {
        get
        {
            return _btnOptDPF;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnOpt_Click;
            if (_btnOptDPF != null)
            {
                _btnOptDPF.Click -= eventHandler;
            }

            _btnOptDPF = value;
            if (_btnOptDPF != null)
            {
                _btnOptDPF.Click += eventHandler;
            }
        }
    }

    internal virtual Label Label6
    {
        get
        {
            return _Label6;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label6 = value;
        }
    }

    internal virtual Panel Panel3
    {
        get
        {
            return _Panel3;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Panel3 = value;
        }
    }

    internal virtual PictureBox PictureBox1
    {
        get
        {
            return _PictureBox1;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _PictureBox1 = value;
        }
    }

    internal virtual Label Label9
    {
        get
        {
            return _Label9;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label9 = value;
        }
    }

    internal virtual Button btnOptAIM
    {
        get
        {
            return _btnOptAIM;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler eventHandler = btnOpt_Click;
            if (_btnOptAIM != null)
            {
                _btnOptAIM.Click -= eventHandler;
            }

            _btnOptAIM = value;
            if (_btnOptAIM != null)
            {
                _btnOptAIM.Click += eventHandler;
            }
        }
    }

    internal virtual Label lblOptAIM
    {
        get
        {
            return _lblOptAIM;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _lblOptAIM = value;
        }
    }

    internal virtual Label Label7
    {
        get
        {
            return _Label7;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _Label7 = value;
        }
    }
}
