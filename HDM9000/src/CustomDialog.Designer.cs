using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace HDM9000 {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class CustomDialog : Form {
        private IContainer components;
        private Label _Label;
        internal virtual Label Label { get => _Label; [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Label = value;
        }

        private Panel _Panel1;
        internal virtual Panel Panel1 { get => _Panel1; [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Panel1 = value;
        }

        private Button _Button1;
        internal virtual Button Button1 { get => _Button1; [MethodImpl(MethodImplOptions.Synchronized)]
            set => _Button1 = value;
        }

        public CustomDialog() {
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null)
                    components.Dispose();
            } finally {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent() {
            Label = new Label();
            Panel1 = new Panel();
            Button1 = new Button();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // Label
            // 
            Label.Location = new Point(12, 9);
            Label.Name = "Label";
            Label.Size = new Size(459, 197);
            Label.TabIndex = 0;
            Label.Text = "Label";
            // 
            // Panel1
            // 
            Panel1.Controls.Add(Button1);
            Panel1.Location = new Point(0, 209);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(483, 69);
            Panel1.TabIndex = 1;
            // 
            // Button1
            // 
            Button1.Location = new Point(396, 34);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 23);
            Button1.TabIndex = 0;
            Button1.Text = "Button1";
            Button1.UseVisualStyleBackColor = true;
            // 
            // CustomDialog
            // 
            AutoScaleDimensions = new SizeF(6.0F, 12.0F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(483, 278);
            ControlBox = false;
            Controls.Add(Panel1);
            Controls.Add(Label);
            Name = "CustomDialog";
            StartPosition = FormStartPosition.CenterParent;
            Panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
