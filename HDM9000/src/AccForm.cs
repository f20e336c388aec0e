using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using HDM9000.My;

namespace HDM9000
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class AccForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        [AccessedThroughProperty("Panel1")]
        private System.Windows.Forms.Panel _Panel1;

        [AccessedThroughProperty("lblFax")]
        private System.Windows.Forms.TextBox _lblFax;

        [AccessedThroughProperty("lblTel")]
        private System.Windows.Forms.TextBox _lblTel;

        [AccessedThroughProperty("lblCity")]
        private System.Windows.Forms.TextBox _lblCity;

        [AccessedThroughProperty("lblComName")]
        private System.Windows.Forms.TextBox _lblComName;

        [AccessedThroughProperty("lblTantouName")]
        private System.Windows.Forms.TextBox _lblTantouName;

        [AccessedThroughProperty("Label7")]
        private System.Windows.Forms.Label _Label7;

        [AccessedThroughProperty("Label8")]
        private System.Windows.Forms.Label _Label8;

        [AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;

        [AccessedThroughProperty("Label6")]
        private System.Windows.Forms.Label _Label6;

        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;

        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;

        [AccessedThroughProperty("lblPost")]
        private System.Windows.Forms.TextBox _lblPost;

        [AccessedThroughProperty("Label10")]
        private System.Windows.Forms.Label _Label10;

        [AccessedThroughProperty("lblTantouKana")]
        private System.Windows.Forms.TextBox _lblTantouKana;

        [AccessedThroughProperty("Label9")]
        private System.Windows.Forms.Label _Label9;

        [AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;

        [AccessedThroughProperty("lblSecName")]
        private System.Windows.Forms.TextBox _lblSecName;

        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;

        [AccessedThroughProperty("lblComKana")]
        private System.Windows.Forms.TextBox _lblComKana;

        [AccessedThroughProperty("Label11")]
        private System.Windows.Forms.Label _Label11;

        [AccessedThroughProperty("Label12")]
        private System.Windows.Forms.Label _Label12;

        [AccessedThroughProperty("cmbPref")]
        private System.Windows.Forms.ComboBox _cmbPref;

        [AccessedThroughProperty("lblBuyPlace")]
        private System.Windows.Forms.TextBox _lblBuyPlace;

        [AccessedThroughProperty("lblMail")]
        private System.Windows.Forms.TextBox _lblMail;

        [AccessedThroughProperty("lblComment")]
        private System.Windows.Forms.Label _lblComment;

        [AccessedThroughProperty("PanelQuestion")]
        private System.Windows.Forms.Panel _PanelQuestion;

        [AccessedThroughProperty("cmbQuestion2")]
        private System.Windows.Forms.ComboBox _cmbQuestion2;

        [AccessedThroughProperty("cmbQuestion1")]
        private System.Windows.Forms.ComboBox _cmbQuestion1;

        [AccessedThroughProperty("Label16")]
        private System.Windows.Forms.Label _Label16;

        [AccessedThroughProperty("lblQuestion2")]
        private System.Windows.Forms.Label _lblQuestion2;

        [AccessedThroughProperty("lblQuestion1")]
        private System.Windows.Forms.Label _lblQuestion1;

        [AccessedThroughProperty("Label13")]
        private System.Windows.Forms.Label _Label13;

        [AccessedThroughProperty("btn_OK")]
        private System.Windows.Forms.Button _btn_OK;

        [AccessedThroughProperty("btn_CANCEL")]
        private System.Windows.Forms.Button _btn_CANCEL;

        [AccessedThroughProperty("cbMail")]
        private System.Windows.Forms.CheckBox _cbMail;

        [AccessedThroughProperty("btn_DispQuestion")]
        private System.Windows.Forms.Button _btn_DispQuestion;

        [AccessedThroughProperty("cbAgree")]
        private System.Windows.Forms.CheckBox _cbAgree;

        [AccessedThroughProperty("LinkAgree")]
        private System.Windows.Forms.LinkLabel _LinkAgree;

        [AccessedThroughProperty("cbAgreeBox")]
        private System.Windows.Forms.CheckBox _cbAgreeBox;

        [DebuggerNonUserCode()]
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

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Panel1 = new System.Windows.Forms.Panel();
            this.PanelQuestion = new System.Windows.Forms.Panel();
            this.cmbQuestion2 = new System.Windows.Forms.ComboBox();
            this.cmbQuestion1 = new System.Windows.Forms.ComboBox();
            this.Label16 = new System.Windows.Forms.Label();
            this.lblQuestion2 = new System.Windows.Forms.Label();
            this.lblQuestion1 = new System.Windows.Forms.Label();
            this.Label13 = new System.Windows.Forms.Label();
            this.lblBuyPlace = new System.Windows.Forms.TextBox();
            this.Label12 = new System.Windows.Forms.Label();
            this.cmbPref = new System.Windows.Forms.ComboBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.lblPost = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.lblTantouKana = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.lblSecName = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.lblComKana = new System.Windows.Forms.TextBox();
            this.lblMail = new System.Windows.Forms.TextBox();
            this.lblFax = new System.Windows.Forms.TextBox();
            this.lblTel = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.TextBox();
            this.lblComName = new System.Windows.Forms.TextBox();
            this.lblTantouName = new System.Windows.Forms.TextBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_CANCEL = new System.Windows.Forms.Button();
            this.cbMail = new System.Windows.Forms.CheckBox();
            this.btn_DispQuestion = new System.Windows.Forms.Button();
            this.cbAgree = new System.Windows.Forms.CheckBox();
            this.LinkAgree = new System.Windows.Forms.LinkLabel();
            this.cbAgreeBox = new System.Windows.Forms.CheckBox();
            this.Panel1.SuspendLayout();
            this.PanelQuestion.SuspendLayout();
            this.SuspendLayout();
            //
            //Panel1
            //
            this.Panel1.BackColor = System.Drawing.Color.Black;
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Panel1.Controls.Add(this.PanelQuestion);
            this.Panel1.Controls.Add(this.lblBuyPlace);
            this.Panel1.Controls.Add(this.Label12);
            this.Panel1.Controls.Add(this.cmbPref);
            this.Panel1.Controls.Add(this.Label11);
            this.Panel1.Controls.Add(this.lblPost);
            this.Panel1.Controls.Add(this.Label10);
            this.Panel1.Controls.Add(this.lblTantouKana);
            this.Panel1.Controls.Add(this.Label9);
            this.Panel1.Controls.Add(this.Label4);
            this.Panel1.Controls.Add(this.lblSecName);
            this.Panel1.Controls.Add(this.Label3);
            this.Panel1.Controls.Add(this.lblComKana);
            this.Panel1.Controls.Add(this.lblMail);
            this.Panel1.Controls.Add(this.lblFax);
            this.Panel1.Controls.Add(this.lblTel);
            this.Panel1.Controls.Add(this.lblCity);
            this.Panel1.Controls.Add(this.lblComName);
            this.Panel1.Controls.Add(this.lblTantouName);
            this.Panel1.Controls.Add(this.Label7);
            this.Panel1.Controls.Add(this.Label8);
            this.Panel1.Controls.Add(this.Label5);
            this.Panel1.Controls.Add(this.Label6);
            this.Panel1.Controls.Add(this.Label2);
            this.Panel1.Controls.Add(this.Label1);
            this.Panel1.Location = new System.Drawing.Point(10, 25);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(387, 440);
            this.Panel1.TabIndex = 4;
            //
            //PanelQuestion
            //
            this.PanelQuestion.Controls.Add(this.cmbQuestion2);
            this.PanelQuestion.Controls.Add(this.cmbQuestion1);
            this.PanelQuestion.Controls.Add(this.Label16);
            this.PanelQuestion.Controls.Add(this.lblQuestion2);
            this.PanelQuestion.Controls.Add(this.lblQuestion1);
            this.PanelQuestion.Controls.Add(this.Label13);
            this.PanelQuestion.Location = new System.Drawing.Point(17, 282);
            this.PanelQuestion.Name = "PanelQuestion";
            this.PanelQuestion.Size = new System.Drawing.Size(343, 152);
            this.PanelQuestion.TabIndex = 30;
            //
            //cmbQuestion2
            //
            this.cmbQuestion2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuestion2.FormattingEnabled = true;
            this.cmbQuestion2.Location = new System.Drawing.Point(205, 113);
            this.cmbQuestion2.Name = "cmbQuestion2";
            this.cmbQuestion2.Size = new System.Drawing.Size(123, 20);
            this.cmbQuestion2.TabIndex = 32;
            //
            //cmbQuestion1
            //
            this.cmbQuestion1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuestion1.FormattingEnabled = true;
            this.cmbQuestion1.Location = new System.Drawing.Point(88, 53);
            this.cmbQuestion1.Name = "cmbQuestion1";
            this.cmbQuestion1.Size = new System.Drawing.Size(240, 20);
            this.cmbQuestion1.TabIndex = 31;
            //
            //Label16
            //
            this.Label16.AutoSize = true;
            this.Label16.ForeColor = System.Drawing.Color.White;
            this.Label16.Location = new System.Drawing.Point(35, 116);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(96, 12);
            this.Label16.TabIndex = 3;
            this.Label16.Text = "整備主任者を含む";
            //
            //lblQuestion2
            //
            this.lblQuestion2.AutoSize = true;
            this.lblQuestion2.ForeColor = System.Drawing.Color.White;
            this.lblQuestion2.Location = new System.Drawing.Point(18, 90);
            this.lblQuestion2.Name = "lblQuestion2";
            this.lblQuestion2.Size = new System.Drawing.Size(216, 12);
            this.lblQuestion2.TabIndex = 2;
            this.lblQuestion2.Text = "２．貴社の整備要員人数をお聞かせ下さい。";
            //
            //lblQuestion1
            //
            this.lblQuestion1.AutoSize = true;
            this.lblQuestion1.ForeColor = System.Drawing.Color.White;
            this.lblQuestion1.Location = new System.Drawing.Point(18, 38);
            this.lblQuestion1.Name = "lblQuestion1";
            this.lblQuestion1.Size = new System.Drawing.Size(168, 12);
            this.lblQuestion1.TabIndex = 1;
            this.lblQuestion1.Text = "１．貴社の業態をお聞かせ下さい。";
            //
            //Label13
            //
            this.Label13.AutoSize = true;
            this.Label13.ForeColor = System.Drawing.Color.White;
            this.Label13.Location = new System.Drawing.Point(18, 14);
            this.Label13.Name = "Label13";
            this.Label13.Size = new System.Drawing.Size(242, 12);
            this.Label13.TabIndex = 0;
            this.Label13.Text = "お手数ですが、アンケートのご協力をお願いします。";
            //
            //lblBuyPlace
            //
            this.lblBuyPlace.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lblBuyPlace.Location = new System.Drawing.Point(105, 257);
            this.lblBuyPlace.MaxLength = 45;
            this.lblBuyPlace.Name = "lblBuyPlace";
            this.lblBuyPlace.Size = new System.Drawing.Size(240, 19);
            this.lblBuyPlace.TabIndex = 29;
            this.lblBuyPlace.Text = "lblBuyPlace";
            //
            //Label12
            //
            this.Label12.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label12.Location = new System.Drawing.Point(15, 258);
            this.Label12.Name = "Label12";
            this.Label12.Size = new System.Drawing.Size(84, 17);
            this.Label12.TabIndex = 28;
            this.Label12.Text = "購入店";
            this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //cmbPref
            //
            this.cmbPref.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPref.FormattingEnabled = true;
            this.cmbPref.Location = new System.Drawing.Point(105, 129);
            this.cmbPref.Name = "cmbPref";
            this.cmbPref.Size = new System.Drawing.Size(163, 20);
            this.cmbPref.TabIndex = 7;
            //
            //Label11
            //
            this.Label11.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label11.Location = new System.Drawing.Point(15, 131);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(84, 17);
            this.Label11.TabIndex = 26;
            this.Label11.Text = "都道府県";
            this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lblPost
            //
            this.lblPost.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lblPost.Location = new System.Drawing.Point(105, 110);
            this.lblPost.MaxLength = 8;
            this.lblPost.Name = "lblPost";
            this.lblPost.Size = new System.Drawing.Size(240, 19);
            this.lblPost.TabIndex = 6;
            this.lblPost.Text = "lblPost";
            //
            //Label10
            //
            this.Label10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label10.Location = new System.Drawing.Point(15, 111);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(84, 17);
            this.Label10.TabIndex = 24;
            this.Label10.Text = "〒";
            this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lblTantouKana
            //
            this.lblTantouKana.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.lblTantouKana.Location = new System.Drawing.Point(105, 85);
            this.lblTantouKana.MaxLength = 32;
            this.lblTantouKana.Name = "lblTantouKana";
            this.lblTantouKana.Size = new System.Drawing.Size(240, 19);
            this.lblTantouKana.TabIndex = 5;
            this.lblTantouKana.Text = "lblTantouKana";
            //
            //Label9
            //
            this.Label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label9.Location = new System.Drawing.Point(15, 86);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(84, 17);
            this.Label9.TabIndex = 22;
            this.Label9.Text = "担当者カナ";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Label4
            //
            this.Label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label4.Location = new System.Drawing.Point(15, 48);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(84, 17);
            this.Label4.TabIndex = 21;
            this.Label4.Text = "部署";
            this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lblSecName
            //
            this.lblSecName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lblSecName.Location = new System.Drawing.Point(105, 47);
            this.lblSecName.MaxLength = 32;
            this.lblSecName.Name = "lblSecName";
            this.lblSecName.Size = new System.Drawing.Size(240, 19);
            this.lblSecName.TabIndex = 3;
            this.lblSecName.Text = "lblSecName";
            //
            //Label3
            //
            this.Label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label3.Location = new System.Drawing.Point(15, 29);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(84, 17);
            this.Label3.TabIndex = 19;
            this.Label3.Text = "会社カナ";
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lblComKana
            //
            this.lblComKana.ImeMode = System.Windows.Forms.ImeMode.Katakana;
            this.lblComKana.Location = new System.Drawing.Point(105, 28);
            this.lblComKana.MaxLength = 32;
            this.lblComKana.Name = "lblComKana";
            this.lblComKana.Size = new System.Drawing.Size(240, 19);
            this.lblComKana.TabIndex = 2;
            this.lblComKana.Text = "lblComKana";
            //
            //lblMail
            //
            this.lblMail.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lblMail.Location = new System.Drawing.Point(105, 231);
            this.lblMail.MaxLength = 160;
            this.lblMail.Name = "lblMail";
            this.lblMail.Size = new System.Drawing.Size(240, 19);
            this.lblMail.TabIndex = 11;
            this.lblMail.Text = "lblMail";
            //
            //lblFax
            //
            this.lblFax.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lblFax.Location = new System.Drawing.Point(105, 212);
            this.lblFax.MaxLength = 20;
            this.lblFax.Name = "lblFax";
            this.lblFax.Size = new System.Drawing.Size(240, 19);
            this.lblFax.TabIndex = 10;
            this.lblFax.Text = "lblFax";
            //
            //lblTel
            //
            this.lblTel.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lblTel.Location = new System.Drawing.Point(105, 193);
            this.lblTel.MaxLength = 20;
            this.lblTel.Name = "lblTel";
            this.lblTel.Size = new System.Drawing.Size(240, 19);
            this.lblTel.TabIndex = 9;
            this.lblTel.Text = "lblTel";
            //
            //lblCity
            //
            this.lblCity.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lblCity.Location = new System.Drawing.Point(105, 149);
            this.lblCity.MaxLength = 120;
            this.lblCity.Multiline = true;
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(240, 38);
            this.lblCity.TabIndex = 8;
            this.lblCity.Text = "lblCity";
            //
            //lblComName
            //
            this.lblComName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lblComName.Location = new System.Drawing.Point(105, 9);
            this.lblComName.MaxLength = 32;
            this.lblComName.Name = "lblComName";
            this.lblComName.Size = new System.Drawing.Size(240, 19);
            this.lblComName.TabIndex = 1;
            this.lblComName.Text = "lblComName";
            //
            //lblTantouName
            //
            this.lblTantouName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.lblTantouName.Location = new System.Drawing.Point(105, 66);
            this.lblTantouName.MaxLength = 32;
            this.lblTantouName.Name = "lblTantouName";
            this.lblTantouName.Size = new System.Drawing.Size(240, 19);
            this.lblTantouName.TabIndex = 4;
            this.lblTantouName.Text = "lblTantouName";
            //
            //Label7
            //
            this.Label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label7.Location = new System.Drawing.Point(15, 232);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(84, 17);
            this.Label7.TabIndex = 10;
            this.Label7.Text = "メールアドレス";
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Label8
            //
            this.Label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label8.Location = new System.Drawing.Point(15, 213);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(84, 17);
            this.Label8.TabIndex = 9;
            this.Label8.Text = "ファックス";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Label5
            //
            this.Label5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label5.Location = new System.Drawing.Point(15, 194);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(84, 17);
            this.Label5.TabIndex = 8;
            this.Label5.Text = "電話";
            this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Label6
            //
            this.Label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label6.Location = new System.Drawing.Point(15, 150);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(84, 17);
            this.Label6.TabIndex = 7;
            this.Label6.Text = "住所";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Label2
            //
            this.Label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label2.Location = new System.Drawing.Point(15, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(84, 17);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "会社名";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Label1
            //
            this.Label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.Label1.Location = new System.Drawing.Point(15, 67);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(84, 17);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "担当者名";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //lblComment
            //
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)128);
            this.lblComment.Location = new System.Drawing.Point(10, 2);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(442, 16);
            this.lblComment.TabIndex = 31;
            this.lblComment.Text = "HDM9000の使用の前に、ユーザ情報の登録を行ってください。";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //btn_OK
            //
            this.btn_OK.Location = new System.Drawing.Point(409, 126);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(120, 40);
            this.btn_OK.TabIndex = 13;
            this.btn_OK.Text = "更新";
            this.btn_OK.UseVisualStyleBackColor = true;
            //
            //btn_CANCEL
            //
            this.btn_CANCEL.Location = new System.Drawing.Point(409, 172);
            this.btn_CANCEL.Name = "btn_CANCEL";
            this.btn_CANCEL.Size = new System.Drawing.Size(120, 40);
            this.btn_CANCEL.TabIndex = 14;
            this.btn_CANCEL.Text = "キャンセル";
            this.btn_CANCEL.UseVisualStyleBackColor = true;
            //
            //cbMail
            //
            this.cbMail.AutoSize = true;
            this.cbMail.BackColor = System.Drawing.Color.Transparent;
            this.cbMail.Location = new System.Drawing.Point(421, 104);
            this.cbMail.Name = "cbMail";
            this.cbMail.Size = new System.Drawing.Size(106, 16);
            this.cbMail.TabIndex = 30;
            this.cbMail.TabStop = false;
            this.cbMail.Text = "登録メールを送る";
            this.cbMail.UseVisualStyleBackColor = false;
            //
            //btn_DispQuestion
            //
            this.btn_DispQuestion.Location = new System.Drawing.Point(409, 236);
            this.btn_DispQuestion.Name = "btn_DispQuestion";
            this.btn_DispQuestion.Size = new System.Drawing.Size(120, 69);
            this.btn_DispQuestion.TabIndex = 32;
            this.btn_DispQuestion.Text = "アンケート\r\n回答修正";
            this.btn_DispQuestion.UseVisualStyleBackColor = true;
            //
            //cbAgree
            //
            this.cbAgree.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAgree.BackColor = System.Drawing.Color.Transparent;
            this.cbAgree.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAgree.Location = new System.Drawing.Point(434, 14);
            this.cbAgree.Name = "cbAgree";
            this.cbAgree.Size = new System.Drawing.Size(95, 59);
            this.cbAgree.TabIndex = 41;
            this.cbAgree.TabStop = false;
            this.cbAgree.Text = "個人情報\r\n保護方針に\r\n同意する";
            this.cbAgree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAgree.UseVisualStyleBackColor = false;
            //
            //LinkAgree
            //
            this.LinkAgree.BackColor = System.Drawing.Color.Transparent;
            this.LinkAgree.Location = new System.Drawing.Point(409, 70);
            this.LinkAgree.Name = "LinkAgree";
            this.LinkAgree.Size = new System.Drawing.Size(120, 19);
            this.LinkAgree.TabIndex = 43;
            this.LinkAgree.TabStop = true;
            this.LinkAgree.Text = "個人情報保護方針";
            this.LinkAgree.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            //
            //cbAgreeBox
            //
            this.cbAgreeBox.AutoSize = true;
            this.cbAgreeBox.BackColor = System.Drawing.Color.Transparent;
            this.cbAgreeBox.Location = new System.Drawing.Point(409, 37);
            this.cbAgreeBox.Name = "cbAgreeBox";
            this.cbAgreeBox.Size = new System.Drawing.Size(15, 14);
            this.cbAgreeBox.TabIndex = 42;
            this.cbAgreeBox.TabStop = false;
            this.cbAgreeBox.UseVisualStyleBackColor = false;
            //
            //AccForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gold;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(537, 476);
            this.ControlBox = false;
            this.Controls.Add(this.cbAgree);
            this.Controls.Add(this.LinkAgree);
            this.Controls.Add(this.cbAgreeBox);
            this.Controls.Add(this.btn_DispQuestion);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.cbMail);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.btn_CANCEL);
            this.Controls.Add(this.btn_OK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ユーザー登録情報";
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.PanelQuestion.ResumeLayout(false);
            this.PanelQuestion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual System.Windows.Forms.Panel Panel1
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

        internal virtual System.Windows.Forms.TextBox lblFax
        {
            get
            {
                return _lblFax;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFax = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblTel
        {
            get
            {
                return _lblTel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTel = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblCity
        {
            get
            {
                return _lblCity;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblCity = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblComName
        {
            get
            {
                return _lblComName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblComName = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblTantouName
        {
            get
            {
                return _lblTantouName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTantouName = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label7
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

        internal virtual System.Windows.Forms.Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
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

        internal virtual System.Windows.Forms.Label Label6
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

        internal virtual System.Windows.Forms.Label Label2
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

        internal virtual System.Windows.Forms.Label Label1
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

        internal virtual System.Windows.Forms.TextBox lblPost
        {
            get
            {
                return _lblPost;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPost = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label10
        {
            get
            {
                return _Label10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblTantouKana
        {
            get
            {
                return _lblTantouKana;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTantouKana = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label9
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

        internal virtual System.Windows.Forms.Label Label4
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

        internal virtual System.Windows.Forms.TextBox lblSecName
        {
            get
            {
                return _lblSecName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSecName = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblComKana
        {
            get
            {
                return _lblComKana;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblComKana = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label11
        {
            get
            {
                return _Label11;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label11 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label12
        {
            get
            {
                return _Label12;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label12 = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox cmbPref
        {
            get
            {
                return _cmbPref;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmbPref = value;
            }
        }

        internal virtual System.Windows.Forms.TextBox lblBuyPlace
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

        internal virtual System.Windows.Forms.TextBox lblMail
        {
            get
            {
                return _lblMail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblMail = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblComment
        {
            get
            {
                return _lblComment;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblComment = value;
            }
        }

        internal virtual System.Windows.Forms.Panel PanelQuestion
        {
            get
            {
                return _PanelQuestion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PanelQuestion = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox cmbQuestion2
        {
            get
            {
                return _cmbQuestion2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmbQuestion2 = value;
            }
        }

        internal virtual System.Windows.Forms.ComboBox cmbQuestion1
        {
            get
            {
                return _cmbQuestion1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmbQuestion1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label16
        {
            get
            {
                return _Label16;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label16 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblQuestion2
        {
            get
            {
                return _lblQuestion2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblQuestion2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label lblQuestion1
        {
            get
            {
                return _lblQuestion1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblQuestion1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label13
        {
            get
            {
                return _Label13;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label13 = value;
            }
        }

        internal virtual System.Windows.Forms.Button btn_OK
        {
            get
            {
                return _btn_OK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.btn_OK_Click;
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

        internal virtual System.Windows.Forms.Button btn_CANCEL
        {
            get
            {
                return _btn_CANCEL;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.btn_CANCEL_Click;
                if (_btn_CANCEL != null)
                {
                    _btn_CANCEL.Click -= eventHandler;
                }
                _btn_CANCEL = value;
                if (_btn_CANCEL != null)
                {
                    _btn_CANCEL.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox cbMail
        {
            get
            {
                return _cbMail;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cbMail = value;
            }
        }

        internal virtual System.Windows.Forms.Button btn_DispQuestion
        {
            get
            {
                return _btn_DispQuestion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.btn_DispQuestion_Click;
                if (_btn_DispQuestion != null)
                {
                    _btn_DispQuestion.Click -= eventHandler;
                }
                _btn_DispQuestion = value;
                if (_btn_DispQuestion != null)
                {
                    _btn_DispQuestion.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox cbAgree
        {
            get
            {
                return _cbAgree;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.cbAgree_CheckedChanged;
                if (_cbAgree != null)
                {
                    _cbAgree.CheckedChanged -= eventHandler;
                }
                _cbAgree = value;
                if (_cbAgree != null)
                {
                    _cbAgree.CheckedChanged += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.LinkLabel LinkAgree
        {
            get
            {
                return _LinkAgree;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler linkLabelLinkClickedEventHandler = this.LinkAgree_LinkClicked;
                if (_LinkAgree != null)
                {
                    _LinkAgree.LinkClicked -= linkLabelLinkClickedEventHandler;
                }
                _LinkAgree = value;
                if (_LinkAgree != null)
                {
                    _LinkAgree.LinkClicked += linkLabelLinkClickedEventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.CheckBox cbAgreeBox
        {
            get
            {
                return _cbAgreeBox;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = this.cbAgreeBox_CheckedChanged;
                if (_cbAgreeBox != null)
                {
                    _cbAgreeBox.CheckedChanged -= eventHandler;
                }
                _cbAgreeBox = value;
                if (_cbAgreeBox != null)
                {
                    _cbAgreeBox.CheckedChanged += eventHandler;
                }
            }
        }

        private ArrayList m04list;
        public bool ChangedStatus;
        private bool DispQuestion;


        public AccForm() :base()
        {
            this.KeyDown += new KeyEventHandler(AccForm_KeyDown);
            this.ChangedStatus = false;
            this.DispQuestion = false;
            this.InitializeComponent();
            this.KeyPreview = true;
            this.ShowInTaskbar = false;

            FormInit();
            getMastData();
            this.getInfoData();
            this.dispQuestionArea();
        }

        private void FormInit()
        {
            this.lblComName.Text = "";
            this.lblComKana.Text = "";
            this.lblSecName.Text = "";
            this.lblTantouName.Text = "";
            this.lblTantouKana.Text = "";
            this.lblPost.Text = "";
            this.cmbPref.Text = "";
            this.lblCity.Text = "";
            this.lblTel.Text = "";
            this.lblFax.Text = "";
            this.lblMail.Text = "";
            this.lblBuyPlace.Text = "";

            this.cbAgree.Checked = false;
            this.cbAgreeBox.Checked = false;
            this.LinkAgree.LinkVisited = false;

            ComboBox wCMB;
            wCMB = this.cmbQuestion1;
            wCMB.Items.Clear();
            wCMB.Items.Add("");
            wCMB.Items.Add("指定工場（分解整備）");//1
            wCMB.Items.Add("認証工場（分解整備、除く指定工場）"); //2
            wCMB.Items.Add("特定整備指定工場");//3
            wCMB.Items.Add("特定整備指定工場（電子制御装置整備のみ）");//4
            wCMB.Items.Add("特定整備認証工場（分解整備のみ）");//5
            wCMB.Items.Add("優良工場（塗装、板金、ガラス）");//6
            wCMB.Items.Add("タイヤ");//7
            wCMB.Items.Add("その他");//8
            wCMB = null;

            wCMB = this.cmbQuestion2;
            wCMB.Items.Clear();
            wCMB.Items.Add("");
            wCMB.Items.Add("2～4人");
            wCMB.Items.Add("5～12人");
            wCMB.Items.Add("13～20人");
            wCMB.Items.Add("21人～");
            wCMB = null;

            this.SetFormColor();

            this.m04list = new ArrayList();
        }

        private void getMastData()
        {
            this.cmbPref.Items.Clear();
            try
            {
                if (http_mod.getPrefMaster(ref m04list))
                {
                    foreach (m04_pref wM04 in m04list)
                    {
                        cmbPref.Items.Add(wM04);
                    }
                }

            }
            catch (Exception ex)
            {

            }

        }

        private void getInfoData()
        {
            CommonMdl.gCustomerInfo = new UserInfo();

            if (Microsoft.VisualBasic.CompilerServices.Conversions.ToBoolean(http_mod.getUserInfoData(ref CommonMdl.gCustomerInfo)))
            {
                this.lblComName.Text = CommonMdl.gCustomerInfo.ComName;
                this.lblComKana.Text = CommonMdl.gCustomerInfo.ComKana;
                this.lblSecName.Text = CommonMdl.gCustomerInfo.SecName;
                this.lblTantouName.Text = CommonMdl.gCustomerInfo.TantouName;
                this.lblTantouKana.Text = CommonMdl.gCustomerInfo.TantouKana;
                this.lblPost.Text = CommonMdl.gCustomerInfo.Post;
                for (int idx = 0; idx <= cmbPref.Items.Count - 1; idx++)
                {
                    if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(((m04_pref)cmbPref.Items[idx]).Id, CommonMdl.gCustomerInfo.PrefCd, false))
                    {
                        this.cmbPref.SelectedIndex = idx;
                        break;
                    }
                }

                this.lblCity.Text = CommonMdl.gCustomerInfo.City;
                this.lblTel.Text = CommonMdl.gCustomerInfo.Tel;
                this.lblFax.Text = CommonMdl.gCustomerInfo.Fax;
                this.lblMail.Text = CommonMdl.gCustomerInfo.Mail;
                this.lblBuyPlace.Text = CommonMdl.gCustomerInfo.BuyPlace;

                if (CommonMdl.gCustomerInfo.M02AgreeYmd != "")
                {
                    this.LinkAgree.LinkVisited = true;
                    this.cbAgree.Checked = true;

                    this.cbAgree.Visible = false;
                    this.cbAgreeBox.Visible = false;
                }

                this.cmbQuestion1.Text = CommonMdl.gCustomerInfo.Answer1;
                this.cmbQuestion2.Text = CommonMdl.gCustomerInfo.Answer2;

                this.cbMail.Visible = true;
            }
            else
            {
                this.cbMail.Visible = false;
                this.btn_DispQuestion.Visible = false;

                this.DispQuestion = true;
            }

        }

        private void btn_CANCEL_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (!this.LinkAgree.LinkVisited | !this.cbAgree.Checked)
            {
                Interaction.MsgBox("登録前に、個人情報保護方針の確認と同意をお願いします。", MsgBoxStyle.Exclamation);
                return;
            }

            UserInfo wUI = new UserInfo();
            string wMsg;

            bool wSendmail = false;
            if (this.cbMail.Visible)
            {
                wSendmail = this.cbMail.Checked;
            }
            else
            {
                wSendmail = true; //常に送るように。
            }

            wUI.SerialNo = CommonMdl.HDM9000Info.Serial;

            wUI.ComName = this.lblComName.Text.Trim();
            wUI.ComKana = this.lblComKana.Text.Trim();
            wUI.SecName = this.lblSecName.Text.Trim();
            wUI.TantouName = this.lblTantouName.Text.Trim();
            wUI.TantouKana = this.lblTantouKana.Text.Trim();
            wUI.Post = this.lblPost.Text.Trim();
            if (this.cmbPref.SelectedItem is null)
            {
                wUI.PrefCd = "";
                wUI.PrefNm = "";
            }
            else
            {   
                wUI.PrefCd = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(((m04_pref)this.cmbPref.SelectedItem).Id);
                wUI.PrefNm = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(((m04_pref)this.cmbPref.SelectedItem).Name);
            }
            wUI.City = this.lblCity.Text.Trim();
            wUI.Tel = this.lblTel.Text.Trim();
            wUI.Fax = this.lblFax.Text.Trim();
            wUI.Mail = this.lblMail.Text.Trim();

            wUI.BuyPlace = this.lblBuyPlace.Text;

            if (DispQuestion)
            {
                wUI.Question1 = this.lblQuestion1.Text;
                if (this.cmbQuestion1.SelectedIndex > 0)
                {
                    wUI.Answer1 = this.cmbQuestion1.SelectedItem.ToString();
                }
                else
                {
                    wUI.Answer1 = "";
                }
                wUI.Question2 = this.lblQuestion2.Text;
                if (this.cmbQuestion2.SelectedIndex > 0)
                {
                    wUI.Answer2 = this.cmbQuestion2.SelectedItem.ToString();
                }
                else
                {
                    wUI.Answer2 = "";
                }
            }

            wMsg = "";
            if (!FormCheck(wUI, ref wMsg))
            {
                Interaction.MsgBox(wMsg, MsgBoxStyle.Exclamation);
                return;
            }

            try
            {
                if (http_mod.RegistUserInfo(ref wUI, wSendmail))
                {
                    CommonMdl.gCustomerInfo.copyFrom(wUI);

                    if (CommonMdl.gUserStatus <= _USER_STATUS.NO_SET_LIMIT)
                    {
                        CommonMdl.gUserStatus = _USER_STATUS.NO_GET_LIMIT;

                        Interaction.MsgBox("アクティベートを行います。\r\nメールを確認してください。\r\nOKを押すと本プログラムを終了します。", MsgBoxStyle.Exclamation);
                        Close();
                        My.MyProject.Forms.MainForm.Close();
                        Microsoft.VisualBasic.CompilerServices.ProjectData.EndApp();
                    }
                }
                else
                {
                    return;
                }

                this.ChangedStatus = true;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("サーバーからの応答がありません。", MsgBoxStyle.Exclamation);
            }
            Close();
        }

        private void AccForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                //すべてのコントロールを列挙して、次のTextBoxにフォーカスを移動する
                string wCLS = this.ActiveControl.GetType().Name.ToUpper();

                switch (wCLS)
                {
                    case "TEXTBOX":
                    case "COMBOBOX":
                        e.Handled = true;
                        bool next = false;
                        int idx = this.ActiveControl.TabIndex + 1;
                        foreach (var wCon in Panel1.Controls)
                        {
                            //テキストボックス、かつ、NextTabIndexと同じであればフォーカスを移動
                            //このままでは一番初めのTextBoxにフォーカスが移動するので、Panel1のみ指定する

                            if (wCon.GetType().Name.ToUpper() == "TEXTBOX" | wCon.GetType().Name.ToUpper() == "COMBOBOX" && ((Control)wCon).TabIndex == idx)
                            {
                                next = true;
                                this.ActiveControl = (Control)wCon;
                                break;
                            }
                        }
                        if (!next)
                        {
                            this.ActiveControl = this.lblComName;
                        }
                        break;
                }
            }
        }
        private bool FormCheck(UserInfo pUI, ref string pMsg)
        {
            bool functionReturnValue = false;

            pMsg = string.Empty;

            if (pUI.ComName.Trim() == "")
            {
                pMsg = "会社名を入力してください。";
            }
            else if (pUI.ComName.Length > 128)
            {
                pMsg = "会社名を128文字以下で入力してください。";
            }
            else if (pUI.ComKana.Trim() == "")
            {
                pMsg = "会社カナを入力してください。";
            }
            else if ((!InputCheck.CheckZenKANA(pUI.ComKana)) && (!InputCheck.CheckHanKANA(pUI.ComKana)))
            {
                pMsg = "会社カナをカタカナで入力してください。";
            }
            else if (pUI.ComKana.Length > 128)
            {
                pMsg = "会社カナを128文字以下で入力してください。";
            }
            else if (pUI.SecName.Trim() != "" & pUI.SecName.Length > 64)
            {
                pMsg = "部署を64文字以下で入力してください。";
            }
            else if (pUI.TantouName.Trim() == "")
            {
                pMsg = "担当者名を入力してください。";
            }
            else if (pUI.TantouName.Length > 32)
            {
                pMsg = "担当者名を32文字以下で入力してください。";
            }
            else if (pUI.TantouKana.Trim() == "")
            {
                pMsg = "担当者名カナを入力してください。";
            }
            else if ((!InputCheck.CheckZenKANA(pUI.TantouKana)) && (!InputCheck.CheckHanKANA(pUI.TantouKana)))
            {
                pMsg = "担当者名カナをカタカナで入力してください。";
            }
            else if (pUI.TantouKana.Length > 32)
            {
                pMsg = "担当者名カナを32文字以下で入力してください。";
            }
            else if (pUI.Post.Trim() == "")
            {
                pMsg = "郵便番号を入力してください。";
            }
            else if (!InputCheck.CheckPOST(pUI.Post))
            {
                pMsg = "郵便番号は000-0000の形式で入力してください。";
            }
            else if (pUI.PrefCd.Trim() == "")
            {
                pMsg = "都道府県を選択してください。";
            }
            else if (pUI.City.Trim() == "")
            {
                pMsg = "住所を入力してください。";
            }
            else if (!InputCheck.CheckPhoneNumber(pUI.Tel))
            {
                pMsg = "電話番号を正しく入力してください。";
            }
            else if (pUI.Fax.Trim() != "" & !InputCheck.CheckPhoneNumber(pUI.Fax))
            {
                pMsg = "FAX番号を正しく入力してください。";
            }
            else if (!InputCheck.CheckMailAddress(pUI.Mail))
            {
                pMsg = "メールアドレスを正しく入力してください。";
            }
            else if (pUI.BuyPlace.Trim() != "" & pUI.BuyPlace.Length > 30)
            {
                pMsg = "購入場所を30文字以下で入力してください。";
            }
            else
            {
                functionReturnValue = true;
            }
            return functionReturnValue;
        }

        private void SetFormColor()
        {
            this.BackColor = System.Drawing.Color.FromArgb(255, 215, 0);

            TextBox[] w_EBBox = { this.lblCity, this.lblBuyPlace, this.lblComKana, this.lblComName, this.lblFax, this.lblMail, this.lblPost, this.lblSecName, this.lblTantouKana, this.lblTantouName, this.lblTel };
            foreach (TextBox wEBBox in w_EBBox)
            {
                wEBBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
                wEBBox.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            }

            Button[] w_EBButt = { this.btn_CANCEL, this.btn_OK, this.btn_DispQuestion };
            ComboBox[] w_EBCmb = { this.cmbPref, this.cmbQuestion1, this.cmbQuestion2 };

            foreach (var wEBButt in w_EBButt)
            {
                wEBButt.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                wEBButt.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

            }

            foreach (var wEBCmb in w_EBCmb)
            {
                wEBCmb.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
                wEBCmb.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

            }
            this.cbMail.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);

        }

        private void btn_DispQuestion_Click(object sender, EventArgs e)
        {
            this.DispQuestion = !DispQuestion;
            dispQuestionArea();
        }
        private void dispQuestionArea()
        {
            if (this.DispQuestion)
            {
                this.btn_DispQuestion.Text = "アンケート\r\n非表示";
                this.Height = 505;
                this.Panel1.Height = 440;
                this.PanelQuestion.Visible = true;
            }
            else
            {
                this.PanelQuestion.Visible = false;
                this.btn_DispQuestion.Text = "アンケート\r\n回答修正";
                this.Panel1.Height = 304;
                this.Height = 354;
            }
        }

        private void LinkAgree_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vendor.example/docs/privacy_policy.pdf");
            this.LinkAgree.LinkVisited = true;
        }

        private void cbAgree_CheckedChanged(object sender, EventArgs e)
        {
            this.cbAgreeBox.Checked = this.cbAgree.Checked;
            if (this.cbAgree.Checked && !this.LinkAgree.LinkVisited)
            {
                Process.Start("https://www.vendor.example/docs/privacy_policy.pdf");
                this.LinkAgree.LinkVisited = true;

            }
        }

        private void cbAgreeBox_CheckedChanged(object sender, EventArgs e)
        {
            this.cbAgree.Checked = this.cbAgreeBox.Checked;
        }
    }
}
