using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000
{
    // パスワードカードの登録：カードの内容を REQ_SETLIMIT でライセンスサーバーへ送る
    [DesignerGenerated()]
    public class SetLimit : Form
    {
        internal Label lblLicDate;
        internal TextBox txtLicDate;
        internal Button btnSend;
        internal Button btnClose;

        public SetLimit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblLicDate = new Label();
            txtLicDate = new TextBox();
            btnSend = new Button();
            btnClose = new Button();
            SuspendLayout();
            lblLicDate.Location = new Point(12, 15);
            lblLicDate.Size = new Size(120, 20);
            lblLicDate.Text = "パスワード";
            txtLicDate.Location = new Point(140, 12);
            txtLicDate.Name = "txtLicDate";
            txtLicDate.Size = new Size(200, 19);
            btnSend.Location = new Point(184, 45);
            btnSend.Name = "btnSend";
            btnSend.Size = new Size(75, 30);
            btnSend.Text = "登録";
            btnSend.Click += btnSend_Click;
            btnClose.Location = new Point(265, 45);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 30);
            btnClose.Text = "閉じる";
            btnClose.Click += btnClose_Click;
            ClientSize = new Size(352, 87);
            Controls.AddRange(new Control[] { lblLicDate, txtLicDate, btnSend, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SetLimit";
            StartPosition = FormStartPosition.CenterParent;
            Text = "ﾊﾟｽﾜｰﾄﾞｶｰﾄﾞの登録";
            ResumeLayout(false);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                http_mod.REQ_SETLIMIT(txtLicDate.Text.Trim());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox("サーバーからの応答がありません。", MsgBoxStyle.Exclamation);
                ProjectData.ClearProjectError();
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
