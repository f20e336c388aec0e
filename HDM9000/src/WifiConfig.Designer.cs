using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class WifiConfig : global::System.Windows.Forms.Form
	{
		[global::System.Diagnostics.DebuggerNonUserCode]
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

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			Panel1 = new global::System.Windows.Forms.Panel();
			chkDispPass = new global::System.Windows.Forms.CheckBox();
			txtPassword = new global::System.Windows.Forms.TextBox();
			txtSSID = new global::System.Windows.Forms.TextBox();
			Label2 = new global::System.Windows.Forms.Label();
			Label1 = new global::System.Windows.Forms.Label();
			btnCancel = new global::System.Windows.Forms.Button();
			btnSave = new global::System.Windows.Forms.Button();
			btnReset = new global::System.Windows.Forms.Button();
			grpMode = new global::System.Windows.Forms.GroupBox();
			optModeClient = new global::System.Windows.Forms.RadioButton();
			optModeStandAlone = new global::System.Windows.Forms.RadioButton();
			grpSecurity = new global::System.Windows.Forms.GroupBox();
			optSecurityWPA2 = new global::System.Windows.Forms.RadioButton();
			optSecurityWPA = new global::System.Windows.Forms.RadioButton();
			optSecurityNone = new global::System.Windows.Forms.RadioButton();
			Label3 = new global::System.Windows.Forms.Label();
			lblMACAddress = new global::System.Windows.Forms.Label();
			grpIPAddress = new global::System.Windows.Forms.GroupBox();
			txtIPAddress = new global::System.Windows.Forms.TextBox();
			optManual = new global::System.Windows.Forms.RadioButton();
			optDHCP = new global::System.Windows.Forms.RadioButton();
			Panel1.SuspendLayout();
			grpMode.SuspendLayout();
			grpSecurity.SuspendLayout();
			grpIPAddress.SuspendLayout();
			this.SuspendLayout();

			Panel1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			Panel1.Controls.Add(chkDispPass);
			Panel1.Controls.Add(txtPassword);
			Panel1.Controls.Add(txtSSID);
			Panel1.Controls.Add(Label2);
			Panel1.Controls.Add(Label1);
			Panel1.Location = new global::System.Drawing.Point(12, 121);
			Panel1.Name = "Panel1";
			Panel1.Size = new global::System.Drawing.Size(331, 78);
			Panel1.TabIndex = 4;

			chkDispPass.AutoSize = true;
			chkDispPass.Location = new global::System.Drawing.Point(201, 51);
			chkDispPass.Name = "chkDispPass";
			chkDispPass.Size = new global::System.Drawing.Size(123, 16);
			chkDispPass.TabIndex = 16;
			chkDispPass.Text = "パスワードを表示する";
			chkDispPass.UseVisualStyleBackColor = true;

			txtPassword.Location = new global::System.Drawing.Point(111, 26);
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '●';
			txtPassword.Size = new global::System.Drawing.Size(213, 19);
			txtPassword.TabIndex = 9;
			txtSSID.Location = new global::System.Drawing.Point(111, 2);
			txtSSID.Name = "txtSSID";
			txtSSID.Size = new global::System.Drawing.Size(213, 19);
			txtSSID.TabIndex = 8;
			Label2.Location = new global::System.Drawing.Point(6, 28);
			Label2.Name = "Label2";
			Label2.Size = new global::System.Drawing.Size(99, 17);
			Label2.TabIndex = 4;
			Label2.Text = "パスワード";
			Label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
			Label1.Location = new global::System.Drawing.Point(6, 2);
			Label1.Name = "Label1";
			Label1.Size = new global::System.Drawing.Size(99, 17);
			Label1.TabIndex = 3;
			Label1.Text = "SSID";
			Label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

			btnCancel.Location = new global::System.Drawing.Point(191, 307);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new global::System.Drawing.Size(152, 24);
			btnCancel.TabIndex = 13;
			btnCancel.Text = "キャンセル";
			btnCancel.UseVisualStyleBackColor = true;
			btnSave.Location = new global::System.Drawing.Point(12, 307);
			btnSave.Name = "btnSave";
			btnSave.Size = new global::System.Drawing.Size(152, 24);
			btnSave.TabIndex = 14;
			btnSave.Text = "保存";
			btnSave.UseVisualStyleBackColor = true;
			btnReset.Location = new global::System.Drawing.Point(12, 277);
			btnReset.Name = "btnReset";
			btnReset.Size = new global::System.Drawing.Size(331, 24);
			btnReset.TabIndex = 16;
			btnReset.Text = "設定リセット";
			btnReset.UseVisualStyleBackColor = true;

			grpMode.Controls.Add(optModeClient);
			grpMode.Controls.Add(optModeStandAlone);
			grpMode.Location = new global::System.Drawing.Point(12, 8);
			grpMode.Name = "grpMode";
			grpMode.Size = new global::System.Drawing.Size(152, 65);
			grpMode.TabIndex = 17;
			grpMode.TabStop = false;
			grpMode.Text = "モード";
			optModeClient.AutoSize = true;
			optModeClient.Location = new global::System.Drawing.Point(15, 40);
			optModeClient.Name = "optModeClient";
			optModeClient.Size = new global::System.Drawing.Size(74, 16);
			optModeClient.TabIndex = 1;
			optModeClient.TabStop = true;
			optModeClient.Text = "クライアント";
			optModeClient.UseVisualStyleBackColor = true;
			optModeStandAlone.AutoSize = true;
			optModeStandAlone.Location = new global::System.Drawing.Point(15, 18);
			optModeStandAlone.Name = "optModeStandAlone";
			optModeStandAlone.Size = new global::System.Drawing.Size(85, 16);
			optModeStandAlone.TabIndex = 0;
			optModeStandAlone.TabStop = true;
			optModeStandAlone.Text = "スタンドアロン";
			optModeStandAlone.UseVisualStyleBackColor = true;

			grpSecurity.Controls.Add(optSecurityWPA2);
			grpSecurity.Controls.Add(optSecurityWPA);
			grpSecurity.Controls.Add(optSecurityNone);
			grpSecurity.Location = new global::System.Drawing.Point(170, 8);
			grpSecurity.Name = "grpSecurity";
			grpSecurity.Size = new global::System.Drawing.Size(173, 89);
			grpSecurity.TabIndex = 18;
			grpSecurity.TabStop = false;
			grpSecurity.Text = "セキュリティ";
			optSecurityWPA2.AutoSize = true;
			optSecurityWPA2.Location = new global::System.Drawing.Point(21, 61);
			optSecurityWPA2.Name = "optSecurityWPA2";
			optSecurityWPA2.Size = new global::System.Drawing.Size(53, 16);
			optSecurityWPA2.TabIndex = 2;
			optSecurityWPA2.TabStop = true;
			optSecurityWPA2.Text = "WPA2";
			optSecurityWPA2.UseVisualStyleBackColor = true;
			optSecurityWPA.AutoSize = true;
			optSecurityWPA.Location = new global::System.Drawing.Point(20, 40);
			optSecurityWPA.Name = "optSecurityWPA";
			optSecurityWPA.Size = new global::System.Drawing.Size(47, 16);
			optSecurityWPA.TabIndex = 1;
			optSecurityWPA.TabStop = true;
			optSecurityWPA.Text = "WPA";
			optSecurityWPA.UseVisualStyleBackColor = true;
			optSecurityNone.AutoSize = true;
			optSecurityNone.Location = new global::System.Drawing.Point(20, 18);
			optSecurityNone.Name = "optSecurityNone";
			optSecurityNone.Size = new global::System.Drawing.Size(42, 16);
			optSecurityNone.TabIndex = 0;
			optSecurityNone.TabStop = true;
			optSecurityNone.Text = "なし";
			optSecurityNone.UseVisualStyleBackColor = true;

			Label3.AutoSize = true;
			Label3.Location = new global::System.Drawing.Point(15, 83);
			Label3.Name = "Label3";
			Label3.Size = new global::System.Drawing.Size(68, 12);
			Label3.TabIndex = 19;
			Label3.Text = "MACアドレス:";
			lblMACAddress.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			lblMACAddress.Location = new global::System.Drawing.Point(12, 95);
			lblMACAddress.Name = "lblMACAddress";
			lblMACAddress.Size = new global::System.Drawing.Size(152, 23);
			lblMACAddress.TabIndex = 20;
			lblMACAddress.Text = "88:88:88:88:88:88";
			lblMACAddress.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

			grpIPAddress.Controls.Add(txtIPAddress);
			grpIPAddress.Controls.Add(optManual);
			grpIPAddress.Controls.Add(optDHCP);
			grpIPAddress.Location = new global::System.Drawing.Point(12, 205);
			grpIPAddress.Name = "grpIPAddress";
			grpIPAddress.Size = new global::System.Drawing.Size(326, 66);
			grpIPAddress.TabIndex = 21;
			grpIPAddress.TabStop = false;
			grpIPAddress.Text = "IPアドレス";
			txtIPAddress.Location = new global::System.Drawing.Point(68, 39);
			txtIPAddress.Name = "txtIPAddress";
			txtIPAddress.Size = new global::System.Drawing.Size(142, 19);
			txtIPAddress.TabIndex = 9;
			txtIPAddress.Text = "255.255.255.255";
			optManual.AutoSize = true;
			optManual.Location = new global::System.Drawing.Point(15, 40);
			optManual.Name = "optManual";
			optManual.Size = new global::System.Drawing.Size(47, 16);
			optManual.TabIndex = 1;
			optManual.TabStop = true;
			optManual.Text = "手動";
			optManual.UseVisualStyleBackColor = true;
			optDHCP.AutoSize = true;
			optDHCP.Location = new global::System.Drawing.Point(15, 18);
			optDHCP.Name = "optDHCP";
			optDHCP.Size = new global::System.Drawing.Size(47, 16);
			optDHCP.TabIndex = 0;
			optDHCP.TabStop = true;
			optDHCP.Text = "自動";
			optDHCP.UseVisualStyleBackColor = true;

			global::System.Drawing.SizeF scaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleDimensions = scaleDimensions;
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			global::System.Drawing.Size formClientSize = new global::System.Drawing.Size(355, 340);
			this.ClientSize = formClientSize;
			this.ControlBox = false;
			this.Controls.Add(grpIPAddress);
			this.Controls.Add(lblMACAddress);
			this.Controls.Add(Label3);
			this.Controls.Add(grpSecurity);
			this.Controls.Add(grpMode);
			this.Controls.Add(btnReset);
			this.Controls.Add(btnSave);
			this.Controls.Add(btnCancel);
			this.Controls.Add(Panel1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "WifiConfig";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wi-Fi設定";
			Panel1.ResumeLayout(false);
			Panel1.PerformLayout();
			grpMode.ResumeLayout(false);
			grpMode.PerformLayout();
			grpSecurity.ResumeLayout(false);
			grpSecurity.PerformLayout();
			grpIPAddress.ResumeLayout(false);
			grpIPAddress.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private global::System.Windows.Forms.Panel _Panel1;
		internal virtual global::System.Windows.Forms.Panel Panel1 { get { return _Panel1; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _Panel1 = value; } }
		private global::System.Windows.Forms.TextBox _txtPassword;
		internal virtual global::System.Windows.Forms.TextBox txtPassword { get { return _txtPassword; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _txtPassword = value; } }
		private global::System.Windows.Forms.TextBox _txtSSID;
		internal virtual global::System.Windows.Forms.TextBox txtSSID { get { return _txtSSID; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _txtSSID = value; } }
		private global::System.Windows.Forms.Label _Label2;
		internal virtual global::System.Windows.Forms.Label Label2 { get { return _Label2; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _Label2 = value; } }
		private global::System.Windows.Forms.Label _Label1;
		internal virtual global::System.Windows.Forms.Label Label1 { get { return _Label1; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _Label1 = value; } }
		private global::System.Windows.Forms.Button _btnCancel;
		internal virtual global::System.Windows.Forms.Button btnCancel { get { return _btnCancel; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = btnCancel_Click; if (_btnCancel != null) { _btnCancel.Click -= handler; } _btnCancel = value; if (_btnCancel != null) { _btnCancel.Click += handler; } } }
		private global::System.Windows.Forms.Button _btnSave;
		internal virtual global::System.Windows.Forms.Button btnSave { get { return _btnSave; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = btnSave_Click; if (_btnSave != null) { _btnSave.Click -= handler; } _btnSave = value; if (_btnSave != null) { _btnSave.Click += handler; } } }
		private global::System.Windows.Forms.CheckBox _chkDispPass;
		internal virtual global::System.Windows.Forms.CheckBox chkDispPass { get { return _chkDispPass; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = chkDispPass_CheckedChanged; if (_chkDispPass != null) { _chkDispPass.CheckedChanged -= handler; } _chkDispPass = value; if (_chkDispPass != null) { _chkDispPass.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.Button _btnReset;
		internal virtual global::System.Windows.Forms.Button btnReset { get { return _btnReset; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = btnReset_Click; if (_btnReset != null) { _btnReset.Click -= handler; } _btnReset = value; if (_btnReset != null) { _btnReset.Click += handler; } } }
		private global::System.Windows.Forms.GroupBox _grpMode;
		internal virtual global::System.Windows.Forms.GroupBox grpMode { get { return _grpMode; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _grpMode = value; } }
		private global::System.Windows.Forms.RadioButton _optModeClient;
		internal virtual global::System.Windows.Forms.RadioButton optModeClient { get { return _optModeClient; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optModeClient_CheckedChanged; if (_optModeClient != null) { _optModeClient.CheckedChanged -= handler; } _optModeClient = value; if (_optModeClient != null) { _optModeClient.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.RadioButton _optModeStandAlone;
		internal virtual global::System.Windows.Forms.RadioButton optModeStandAlone { get { return _optModeStandAlone; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optModeStandAlone_CheckedChanged; if (_optModeStandAlone != null) { _optModeStandAlone.CheckedChanged -= handler; } _optModeStandAlone = value; if (_optModeStandAlone != null) { _optModeStandAlone.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.GroupBox _grpSecurity;
		internal virtual global::System.Windows.Forms.GroupBox grpSecurity { get { return _grpSecurity; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _grpSecurity = value; } }
		private global::System.Windows.Forms.RadioButton _optSecurityWPA2;
		internal virtual global::System.Windows.Forms.RadioButton optSecurityWPA2 { get { return _optSecurityWPA2; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optSecurityWPA2_CheckedChanged; if (_optSecurityWPA2 != null) { _optSecurityWPA2.CheckedChanged -= handler; } _optSecurityWPA2 = value; if (_optSecurityWPA2 != null) { _optSecurityWPA2.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.RadioButton _optSecurityWPA;
		internal virtual global::System.Windows.Forms.RadioButton optSecurityWPA { get { return _optSecurityWPA; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optSecurityWPA_CheckedChanged; if (_optSecurityWPA != null) { _optSecurityWPA.CheckedChanged -= handler; } _optSecurityWPA = value; if (_optSecurityWPA != null) { _optSecurityWPA.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.RadioButton _optSecurityNone;
		internal virtual global::System.Windows.Forms.RadioButton optSecurityNone { get { return _optSecurityNone; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optSecurityNone_CheckedChanged; if (_optSecurityNone != null) { _optSecurityNone.CheckedChanged -= handler; } _optSecurityNone = value; if (_optSecurityNone != null) { _optSecurityNone.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.Label _Label3;
		internal virtual global::System.Windows.Forms.Label Label3 { get { return _Label3; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _Label3 = value; } }
		private global::System.Windows.Forms.Label _lblMACAddress;
		internal virtual global::System.Windows.Forms.Label lblMACAddress { get { return _lblMACAddress; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _lblMACAddress = value; } }
		private global::System.Windows.Forms.GroupBox _grpIPAddress;
		internal virtual global::System.Windows.Forms.GroupBox grpIPAddress { get { return _grpIPAddress; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _grpIPAddress = value; } }
		private global::System.Windows.Forms.TextBox _txtIPAddress;
		internal virtual global::System.Windows.Forms.TextBox txtIPAddress { get { return _txtIPAddress; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _txtIPAddress = value; } }
		private global::System.Windows.Forms.RadioButton _optManual;
		internal virtual global::System.Windows.Forms.RadioButton optManual { get { return _optManual; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optManual_CheckedChanged; if (_optManual != null) { _optManual.CheckedChanged -= handler; } _optManual = value; if (_optManual != null) { _optManual.CheckedChanged += handler; } } }
		private global::System.Windows.Forms.RadioButton _optDHCP;
		internal virtual global::System.Windows.Forms.RadioButton optDHCP { get { return _optDHCP; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { global::System.EventHandler handler = optDHCP_CheckedChanged; if (_optDHCP != null) { _optDHCP.CheckedChanged -= handler; } _optDHCP = value; if (_optDHCP != null) { _optDHCP.CheckedChanged += handler; } } }
	}
}
