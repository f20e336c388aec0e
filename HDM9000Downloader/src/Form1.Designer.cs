using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000Downloader
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {

        // フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        [global::System.Diagnostics.DebuggerNonUserCode()]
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

        // Windows フォーム デザイナーで必要です。
        private global::System.ComponentModel.IContainer components;

        // メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です。
        // Windows フォーム デザイナーを使用して変更できます。  
        // コード エディターを使った変更は行わないでください。
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.PBar = new global::System.Windows.Forms.ProgressBar();
            this.lblMSG = new global::System.Windows.Forms.Label();
            this.PictureBox1 = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // PBar
            // 
            this.PBar.Location = new global::System.Drawing.Point(62, 18);
            this.PBar.Name = "PBar";
            this.PBar.Size = new global::System.Drawing.Size(289, 25);
            this.PBar.TabIndex = 2;
            // 
            // lblMSG
            // 
            this.lblMSG.Location = new global::System.Drawing.Point(14, 50);
            this.lblMSG.Name = "lblMSG";
            this.lblMSG.Size = new global::System.Drawing.Size(337, 23);
            this.lblMSG.TabIndex = 3;
            this.lblMSG.Text = "lblMSG";
            this.lblMSG.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Image = global::HDM9000Downloader.My.Resources.Resources.downloader;
            this.PictureBox1.Location = new global::System.Drawing.Point(14, 11);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new global::System.Drawing.Size(39, 36);
            this.PictureBox1.TabIndex = 4;
            this.PictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(363, 88);
            this.ControlBox = false;
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.lblMSG);
            this.Controls.Add(this.PBar);
            this.Name = "Form1";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HDM9000Downloader";
            ((global::System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
            this.ResumeLayout(false);
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PBar")]
        private global::System.Windows.Forms.ProgressBar _PBar;
        internal virtual global::System.Windows.Forms.ProgressBar PBar
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PBar;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PBar = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblMSG")]
        private global::System.Windows.Forms.Label _lblMSG;
        internal virtual global::System.Windows.Forms.Label lblMSG
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblMSG;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblMSG = value;
            }
        }

        [global::System.Runtime.CompilerServices.AccessedThroughProperty("PictureBox1")]
        private global::System.Windows.Forms.PictureBox _PictureBox1;
        internal virtual global::System.Windows.Forms.PictureBox PictureBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }
    }
}
