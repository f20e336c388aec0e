using System;
using System.Drawing;
using System.Windows.Forms;

namespace HDM9000
{
    // オプション追加申込：振込用紙発行で RegistEntryOption を送る
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class AddOptForm : Form
    {
        public enum OptTypeEnum
        {
            EU,
            DPF,
            AIM
        }

        public OptTypeEnum OptType;
        internal Label lblSoftName;
        internal Label lblComent;
        internal Button btnEntry;
        internal Button btnClose;

        public AddOptForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblSoftName = new Label();
            lblComent = new Label();
            btnEntry = new Button();
            btnClose = new Button();
            SuspendLayout();
            lblSoftName.Location = new Point(12, 12);
            lblSoftName.Name = "lblSoftName";
            lblSoftName.Size = new Size(400, 20);
            lblComent.Location = new Point(12, 40);
            lblComent.Name = "lblComent";
            lblComent.Size = new Size(400, 60);
            btnEntry.Location = new Point(230, 110);
            btnEntry.Name = "btnEntry";
            btnEntry.Size = new Size(100, 30);
            btnEntry.Text = "振込用紙発行";
            btnEntry.Click += btnEntry_Click;
            btnClose.Location = new Point(337, 110);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 30);
            btnClose.Text = "閉じる";
            btnClose.Click += btnClose_Click;
            ClientSize = new Size(424, 152);
            Controls.AddRange(new Control[] { lblSoftName, lblComent, btnEntry, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddOptForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "オプション追加申込";
            ResumeLayout(false);
        }

        private void btnEntry_Click(object sender, EventArgs e)
        {
            if (http_mod.RegistEntryOption(CommonMdl.HDM9000Info.Serial, OptType))
            {
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
