using System;
using System.Drawing;
using System.Windows.Forms;

namespace HDM9000
{
    // プロキシ認証：入力されたユーザとパスワードを CommonMdl.ProxyUser / ProxyPass に渡す
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ProxyAuth : Form
    {
        internal Label lblUser;
        internal Label lblPass;
        internal TextBox txtUser;
        internal TextBox txtPass;
        internal Button btnOK;

        public ProxyAuth()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblUser = new Label();
            lblPass = new Label();
            txtUser = new TextBox();
            txtPass = new TextBox();
            btnOK = new Button();
            SuspendLayout();
            lblUser.Location = new Point(12, 15);
            lblUser.Size = new Size(80, 20);
            lblUser.Text = "ユーザ名";
            txtUser.Location = new Point(100, 12);
            txtUser.Name = "txtUser";
            txtUser.Size = new Size(180, 19);
            lblPass.Location = new Point(12, 45);
            lblPass.Size = new Size(80, 20);
            lblPass.Text = "パスワード";
            txtPass.Location = new Point(100, 42);
            txtPass.Name = "txtPass";
            txtPass.Size = new Size(180, 19);
            txtPass.PasswordChar = '*';
            btnOK.Location = new Point(205, 75);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            AcceptButton = btnOK;
            ClientSize = new Size(294, 110);
            Controls.AddRange(new Control[] { lblUser, txtUser, lblPass, txtPass, btnOK });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProxyAuth";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "プロキシ認証";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            CommonMdl.ProxyUser = txtUser.Text;
            CommonMdl.ProxyPass = txtPass.Text;
            Close();
        }
    }
}
