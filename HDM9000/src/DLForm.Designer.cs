using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace HDM9000
{
    public partial class DLForm : Form
    {
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pbDL = new ProgressBar();
            btnOK = new Button();
            ListMessage = new ListBox();
            lblMessage = new Label();
            SuspendLayout();
            // 
            // pbDL
            // 
            pbDL.Location = new System.Drawing.Point(12, 12);
            pbDL.Name = "pbDL";
            pbDL.Size = new System.Drawing.Size(445, 31);
            pbDL.TabIndex = 0;
            pbDL.Value = 10;
            // 
            // btnOK
            // 
            btnOK.Location = new System.Drawing.Point(337, 279);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(120, 40);
            btnOK.TabIndex = 13;
            btnOK.Text = "閉じる";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // ListMessage
            // 
            ListMessage.BackColor = System.Drawing.Color.White;
            ListMessage.Font = new Font("Meiryo UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            ListMessage.ForeColor = System.Drawing.Color.Black;
            ListMessage.FormattingEnabled = true;
            ListMessage.ItemHeight = 17;
            ListMessage.Location = new System.Drawing.Point(12, 49);
            ListMessage.Name = "ListMessage";
            ListMessage.ScrollAlwaysVisible = true;
            ListMessage.Size = new System.Drawing.Size(445, 191);
            ListMessage.TabIndex = 15;
            // 
            // lblMessage
            // 
            lblMessage.BackColor = System.Drawing.Color.Ivory;
            lblMessage.BorderStyle = BorderStyle.Fixed3D;
            lblMessage.ForeColor = System.Drawing.Color.Black;
            lblMessage.Location = new System.Drawing.Point(12, 249);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(445, 27);
            lblMessage.TabIndex = 16;
            lblMessage.Text = "lblMessage";
            lblMessage.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DLForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Gold;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(474, 331);
            ControlBox = false;
            Controls.Add(lblMessage);
            Controls.Add(ListMessage);
            Controls.Add(btnOK);
            Controls.Add(pbDL);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "DLForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "診断ソフト更新";
            ResumeLayout(false);
        }

        internal virtual ProgressBar pbDL
        {
            get
            {
                return _pbDL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbDL = value;
            }
        }

        internal virtual Button btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = btnOK_Click;
                if (_btnOK != null)
                    _btnOK.Click -= eventHandler;
                _btnOK = value;
                if (_btnOK != null)
                    _btnOK.Click += eventHandler;
            }
        }

        internal virtual ListBox ListMessage
        {
            get
            {
                return _ListMessage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ListMessage = value;
            }
        }

        internal virtual Label lblMessage
        {
            get
            {
                return _lblMessage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblMessage = value;
            }
        }
    }
}
