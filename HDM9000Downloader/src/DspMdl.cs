using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000Downloader
{
    internal static class DspMdl
    {
        public static void RedLineDraw(Label pLabel)
        {
            Graphics g = LabelAutoRedraw(pLabel);
            g.DrawRectangle(Pens.DarkGray, 0, 0, pLabel.Width - 1, pLabel.Height - 1);
            g.FillRectangle(Brushes.Crimson, 0, 0, pLabel.Width, 2);
            g.Dispose();
        }

        public static void LabelFrameDraw(Label pLabel)
        {
            LabelFrameDraw(pLabel, Color.DarkGray);
        }

        public static void LabelFrameDraw(Label pLabel, Color pColor)
        {
            Graphics g = LabelAutoRedraw(pLabel);
            Pen p = new Pen(pColor);

            g.DrawRectangle(p, 0, 0, pLabel.Width - 1, pLabel.Height - 1);

            p.Dispose();
            g.Dispose();
        }

        public static void LabelFrameGradient(Label pLabel, Color pColor)
        {
            LabelGradient(pLabel, pColor);

            Graphics g = LabelAutoRedraw(pLabel);
            Pen p = new Pen(pLabel.Parent.BackColor);

            g.DrawRectangle(p, 0, 0, pLabel.Width - 1, pLabel.Height - 1);

            g.DrawLine(Pens.Gray, 1, 0, pLabel.Width - 2, 0);
            g.DrawLine(Pens.Gray, 0, 1, 0, pLabel.Height - 2);
            g.DrawLine(Pens.Gray, pLabel.Width - 1, 1, pLabel.Width - 1, pLabel.Height - 2);
            g.DrawLine(Pens.Gray, 1, pLabel.Height - 1, pLabel.Width - 2, pLabel.Height - 1);
            g.DrawRectangle(Pens.Gray, 1, 1, pLabel.Width - 3, pLabel.Height - 3);

            g.DrawLine(Pens.GhostWhite, 2, 1, pLabel.Width - 3, 1);
            g.DrawLine(Pens.GhostWhite, 1, 2, 1, pLabel.Height - 3);
            g.DrawLine(Pens.GhostWhite, pLabel.Width - 2, 2, pLabel.Width - 2, pLabel.Height - 3);
            g.DrawLine(Pens.GhostWhite, 2, pLabel.Height - 2, pLabel.Width - 3, pLabel.Height - 2);
            g.DrawLine(Pens.GhostWhite, 2, 1, 2, 2);
            g.DrawLine(Pens.GhostWhite, 2, pLabel.Height - 3, 2, pLabel.Height - 2);
            g.DrawLine(Pens.GhostWhite, pLabel.Width - 3, 1, pLabel.Width - 3, 2);
            g.DrawLine(Pens.GhostWhite, pLabel.Width - 3, pLabel.Height - 3, pLabel.Width - 3, pLabel.Height - 2);

            p.Dispose();
            g.Dispose();
        }

        public static void PanelFrameDraw(Panel pPanel, Color pColor)
        {
            Graphics g = PanelAutoRedraw(pPanel);
            Pen p = new Pen(pColor);

            g.DrawRectangle(p, 0, 0, pPanel.Width - 1, pPanel.Height - 1);

            p.Dispose();
            g.Dispose();
        }

        public static void LabelRaiseDraw(Label pLabel)
        {
            Graphics g = LabelAutoRedraw(pLabel);

            g.DrawLine(Pens.Gray, 0, pLabel.Height - 2, pLabel.Width - 2, pLabel.Height - 2);
            g.DrawLine(Pens.Gray, pLabel.Width - 2, 0, pLabel.Width - 2, pLabel.Height - 2);
            g.DrawLine(Pens.Gainsboro, 0, pLabel.Height - 1, pLabel.Width - 1, pLabel.Height - 1);
            g.DrawLine(Pens.Gainsboro, pLabel.Width - 1, 0, pLabel.Width - 1, pLabel.Height - 1);
            g.DrawLine(Pens.White, 0, 0, pLabel.Width - 2, 0);
            g.DrawLine(Pens.White, 0, 0, 0, pLabel.Height - 2);

            g.Dispose();
        }

        public static void LabelSankakuDraw(Label pLabel)
        {
            SolidBrush b;

            Graphics g = LabelAutoRedraw(pLabel);

            g.FillRectangle(Brushes.WhiteSmoke, 65, 7, 20, pLabel.Height - 14);
            g.DrawLine(Pens.Gray, 65, 7, 84, 7);
            g.DrawLine(Pens.Gray, 65, 7, 65, pLabel.Height - 8);

            Point[] pArr = new Point[] { new Point(70, 10), new Point(82, 16), new Point(70, 22) };
            b = new SolidBrush(pLabel.BackColor);
            g.FillPolygon(b, pArr, FillMode.Alternate);

            b.Dispose();
            g.Dispose();
        }

        public static void LikeButtonLabel(Label pLabel)
        {
            LabelButtonDrawBtn(pLabel);
            pLabel.MouseEnter += LabelButtonMouseEnter;
            pLabel.MouseLeave += LabelButtonMouseLeave;
            pLabel.MouseDown += LabelButtonMouseDown;
            pLabel.MouseUp += LabelButtonMouseUp;
            pLabel.EnabledChanged += LabelButtonEnabledChanged;
        }

        private static void LabelButtonDrawBtn(Label pLabel)
        {
            if (pLabel.Enabled)
            {
                LabelGradient(pLabel, Color.WhiteSmoke, pLabel.BackColor);
            }
            else
            {
                LabelGradient(pLabel, Color.WhiteSmoke, Color.WhiteSmoke);
            }

            Graphics g = LabelAutoRedraw(pLabel);
            Pen p = new Pen(pLabel.Parent.BackColor);

            g.DrawRectangle(p, 0, 0, pLabel.Width - 1, pLabel.Height - 1);

            g.DrawLine(Pens.Gray, 1, 0, pLabel.Width - 2, 0);
            g.DrawLine(Pens.Gray, 0, 1, 0, pLabel.Height - 2);
            g.DrawLine(Pens.Gray, pLabel.Width - 1, 1, pLabel.Width - 1, pLabel.Height - 2);
            g.DrawLine(Pens.Gray, 1, pLabel.Height - 1, pLabel.Width - 2, pLabel.Height - 1);
            g.DrawRectangle(Pens.Gray, 1, 1, pLabel.Width - 3, pLabel.Height - 3);

            g.DrawLine(Pens.GhostWhite, 2, 1, pLabel.Width - 3, 1);
            g.DrawLine(Pens.GhostWhite, 1, 2, 1, pLabel.Height - 3);
            g.DrawLine(Pens.GhostWhite, pLabel.Width - 2, 2, pLabel.Width - 2, pLabel.Height - 3);
            g.DrawLine(Pens.GhostWhite, 2, pLabel.Height - 2, pLabel.Width - 3, pLabel.Height - 2);
            g.DrawLine(Pens.GhostWhite, 2, 1, 2, 2);
            g.DrawLine(Pens.GhostWhite, 2, pLabel.Height - 3, 2, pLabel.Height - 2);
            g.DrawLine(Pens.GhostWhite, pLabel.Width - 3, 1, pLabel.Width - 3, 2);
            g.DrawLine(Pens.GhostWhite, pLabel.Width - 3, pLabel.Height - 3, pLabel.Width - 3, pLabel.Height - 2);

            p.Dispose();
            g.Dispose();
        }

        private static void LabelButtonDrawFcs(Label pLabel, Color pColor)
        {
            Graphics g = LabelAutoRedraw(pLabel);
            Pen p = new Pen(pColor);
            
            g.DrawLine(p, 2, 1, pLabel.Width - 3, 1);
            g.DrawLine(p, 1, 2, 1, pLabel.Height - 3);
            g.DrawLine(p, pLabel.Width - 2, 2, pLabel.Width - 2, pLabel.Height - 3);
            g.DrawLine(p, 2, pLabel.Height - 2, pLabel.Width - 3, pLabel.Height - 2);
            g.DrawLine(p, 2, 1, 2, 2);
            g.DrawLine(p, 2, pLabel.Height - 3, 2, pLabel.Height - 2);
            g.DrawLine(p, pLabel.Width - 3, 1, pLabel.Width - 3, 2);
            g.DrawLine(p, pLabel.Width - 3, pLabel.Height - 3, pLabel.Width - 3, pLabel.Height - 2);

            g.Dispose();
            p.Dispose();
        }

        private static void LabelButtonMouseEnter(object sender, EventArgs e)
        {
            LabelButtonDrawFcs((Label)sender, Color.Aqua);
            NewLateBinding.LateCall(sender, null, "Refresh", new object[0] { }, null, null, null, true);
        }

        private static void LabelButtonMouseLeave(object sender, EventArgs e)
        {
            LabelButtonDrawFcs((Label)sender, Color.GhostWhite);
            NewLateBinding.LateCall(sender, null, "Refresh", new object[0] { }, null, null, null, true);
        }

        private static void LabelButtonMouseDown(object sender, EventArgs e)
        {
            LabelButtonDrawFcs((Label)sender, Color.CadetBlue);
            NewLateBinding.LateCall(sender, null, "Refresh", new object[0] { }, null, null, null, true);
        }

        private static void LabelButtonMouseUp(object sender, EventArgs e)
        {
            LabelButtonDrawFcs((Label)sender, Color.GhostWhite);
            NewLateBinding.LateCall(sender, null, "Refresh", new object[0] { }, null, null, null, true);
        }

        private static void LabelButtonEnabledChanged(object sender, EventArgs e)
        {
            LabelButtonDrawBtn((Label)sender);
            NewLateBinding.LateCall(sender, null, "Refresh", new object[0] { }, null, null, null, true);
        }

        public static void LabelGradient(Label pLabel, Color pColor)
        {
            LabelGradient(pLabel, pColor, LinearGradientMode.Vertical);
        }

        public static void LabelGradient(Label pLabel, Color pColor, LinearGradientMode pLiner)
        {
            Graphics gr = LabelAutoRedraw(pLabel);
            LinearGradientBrush brh = new LinearGradientBrush(
                gr.VisibleClipBounds, pLabel.BackColor, pColor, pLiner);

            gr.FillRectangle(brh, gr.VisibleClipBounds);
            brh.Dispose();
            gr.Dispose();
        }

        public static void LabelGradient(Label pLabel, Color pColor1, Color pColor2)
        {
            LabelGradient(pLabel, pColor1, pColor2, LinearGradientMode.Vertical);
        }

        public static void LabelGradient(Label pLabel, Color pColor1, Color pColor2, LinearGradientMode pLiner)
        {
            Graphics gr = LabelAutoRedraw(pLabel);
            LinearGradientBrush brh = new LinearGradientBrush(
                gr.VisibleClipBounds, pColor1, pColor2, pLiner);

            gr.FillRectangle(brh, gr.VisibleClipBounds);
            brh.Dispose();
            gr.Dispose();
        }

        public static void PanelGradient(Panel pPanel, Color pColor)
        {
            PanelGradient(pPanel, pColor, LinearGradientMode.Vertical);
        }

        public static void PanelGradient(Panel pPanel, Color pColor, LinearGradientMode pLiner)
        {
            Graphics gr = PanelAutoRedraw(pPanel);
            LinearGradientBrush brh = new LinearGradientBrush(
                gr.VisibleClipBounds, pPanel.BackColor, pColor, pLiner);

            gr.FillRectangle(brh, gr.VisibleClipBounds);
            brh.Dispose();
            gr.Dispose();
        }

        public static Graphics LabelAutoRedraw(Label pLabel)
        {
            if (pLabel.BackgroundImage == null)
            {
                pLabel.BackgroundImage = new Bitmap(pLabel.ClientRectangle.Width, pLabel.ClientRectangle.Height);
            }
            return Graphics.FromImage(pLabel.BackgroundImage);
        }

        public static Graphics PanelAutoRedraw(Panel pPanel)
        {
            if (pPanel.BackgroundImage == null)
            {
                pPanel.BackgroundImage = new Bitmap(pPanel.ClientRectangle.Width, pPanel.ClientRectangle.Height);
            }
            return Graphics.FromImage(pPanel.BackgroundImage);
        }
    }
}
