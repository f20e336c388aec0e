using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000
{
    // ユーザ情報クラス
    public class UserInfo : m01_machine
    {
        // プロパティ変数
        private string _m02_id;
        private string _com_name;
        private string _com_kana;
        private string _sec_name;
        private string _tantou_name;
        private string _tantou_kana;
        private string _post;
        private string _pref_cd;
        private string _pref_nm;
        private string _city;
        private string _tel;
        private string _fax;
        private string _mail;
        private int _mail_kb;
        private string _user_kb;
        private string _pay_kb;
        private string _hc_custmer_cd;
        private string _hc_sikibetu_cd;
        private string _aps_sitn_cd;
        private string _aps_cumn_cd;
        private string _aps_juyo_cd;
        private string _aps_kyot_cd;
        private string _aps_jumo;
        private string _status_kb;
        private string _m02_memo;
        private string _m02_reg_ymd;
        private string _m02_agree_ymd;
        // セキュリティ質問（追加） 2025/04/21
        private string _question_1;
        private string _answer_1;
        private string _question_2;
        private string _answer_2;

        /// ****** プロパティ ************/
        public string M02Id
        {
            get => _m02_id;
            set
            {
                if ((value == null))
                {
                    _m02_id = "";
                }
                else if ((value == null))
                {
                    _m02_id = "";
                }
                else
                {
                    _m02_id = value;
                }
            }
        }

        public string ComName
        {
            get => _com_name;
            set
            {
                if ((value == null))
                {
                    _com_name = "";
                }
                else if ((value == null))
                {
                    _com_name = "";
                }
                else
                {
                    _com_name = value;
                }
            }
        }

        public string ComKana
        {
            get => _com_kana;
            set
            {
                if ((value == null))
                {
                    _com_kana = "";
                }
                else if ((value == null))
                {
                    _com_kana = "";
                }
                else
                {
                    _com_kana = value;
                }
            }
        }

        public string SecName
        {
            get => _sec_name;
            set
            {
                if ((value == null))
                {
                    _sec_name = "";
                }
                else if ((value == null))
                {
                    _sec_name = "";
                }
                else
                {
                    _sec_name = value;
                }
            }
        }

        public string TantouName
        {
            get => _tantou_name;
            set
            {
                if ((value == null))
                {
                    _tantou_name = "";
                }
                else if ((value == null))
                {
                    _tantou_name = "";
                }
                else
                {
                    _tantou_name = value;
                }
            }
        }

        public string TantouKana
        {
            get => _tantou_kana;
            set
            {
                if ((value == null))
                {
                    _tantou_kana = "";
                }
                else if ((value == null))
                {
                    _tantou_kana = "";
                }
                else
                {
                    _tantou_kana = value;
                }
            }
        }

        public string Post
        {
            get => _post;
            set
            {
                if ((value == null))
                {
                    _post = "";
                }
                else if ((value == null))
                {
                    _post = "";
                }
                else
                {
                    _post = value;
                }
            }
        }

        public string PrefCd
        {
            get => _pref_cd;
            set
            {
                if ((value == null))
                {
                    _pref_cd = "";
                }
                else if ((value == null))
                {
                    _pref_cd = "";
                }
                else
                {
                    _pref_cd = value;
                }
            }
        }

        public string PrefNm
        {
            get => _pref_nm;
            set
            {
                if ((value == null))
                {
                    _pref_nm = "";
                }
                else if ((value == null))
                {
                    _pref_nm = "";
                }
                else
                {
                    _pref_nm = value;
                }
            }
        }

        public string City
        {
            get => _city;
            set
            {
                if ((value == null))
                {
                    _city = "";
                }
                else if ((value == null))
                {
                    _city = "";
                }
                else
                {
                    _city = value;
                }
            }
        }

        public string Tel
        {
            get => _tel;
            set
            {
                if ((value == null))
                {
                    _tel = "";
                }
                else if ((value == null))
                {
                    _tel = "";
                }
                else
                {
                    _tel = value;
                }
            }
        }

        public string Fax
        {
            get => _fax;
            set
            {
                if ((value == null))
                {
                    _fax = "";
                }
                else if ((value == null))
                {
                    _fax = "";
                }
                else
                {
                    _fax = value;
                }
            }
        }

        public string Mail
        {
            get => _mail;
            set
            {
                if ((value == null))
                {
                    _mail = "";
                }
                else if ((value == null))
                {
                    _mail = "";
                }
                else
                {
                    _mail = value;
                }
            }
        }

        public int MailKb
        {
            get => _mail_kb;
            set
            {
                if (Information.IsNothing(value))
                {
                    _mail_kb = 0;
                }
                else if (Information.IsDBNull(value))
                {
                    _mail_kb = 0;
                }
                else
                {
                    _mail_kb = value;
                }
            }
        }

        public string UserKb
        {
            get => _user_kb;
            set
            {
                if ((value == null))
                {
                    _user_kb = "";
                }
                else if ((value == null))
                {
                    _user_kb = "";
                }
                else
                {
                    _user_kb = value;
                }
            }
        }

        public string PayKb
        {
            get => _pay_kb;
            set
            {
                if ((value == null))
                {
                    _pay_kb = "";
                }
                else if ((value == null))
                {
                    _pay_kb = "";
                }
                else
                {
                    _pay_kb = value;
                }
            }
        }

        public string HcCustmerCd
        {
            get => _hc_custmer_cd;
            set
            {
                if ((value == null))
                {
                    _hc_custmer_cd = "";
                }
                else if ((value == null))
                {
                    _hc_custmer_cd = "";
                }
                else
                {
                    _hc_custmer_cd = value;
                }
            }
        }

        public string HcSikibetuCd
        {
            get => _hc_sikibetu_cd;
            set
            {
                if ((value == null))
                {
                    _hc_sikibetu_cd = "";
                }
                else if ((value == null))
                {
                    _hc_sikibetu_cd = "";
                }
                else
                {
                    _hc_sikibetu_cd = value;
                }
            }
        }

        public string ApsSitnCd
        {
            get => _aps_sitn_cd;
            set
            {
                if ((value == null))
                {
                    _aps_sitn_cd = "";
                }
                else if ((value == null))
                {
                    _aps_sitn_cd = "";
                }
                else
                {
                    _aps_sitn_cd = value;
                }
            }
        }

        public string ApsCumnCd
        {
            get => _aps_cumn_cd;
            set
            {
                if ((value == null))
                {
                    _aps_cumn_cd = "";
                }
                else if ((value == null))
                {
                    _aps_cumn_cd = "";
                }
                else
                {
                    _aps_cumn_cd = value;
                }
            }
        }

        public string ApsJuyoCd
        {
            get => _aps_juyo_cd;
            set
            {
                if ((value == null))
                {
                    _aps_juyo_cd = "";
                }
                else if ((value == null))
                {
                    _aps_juyo_cd = "";
                }
                else
                {
                    _aps_juyo_cd = value;
                }
            }
        }

        public string ApsKyotCd
        {
            get => _aps_kyot_cd;
            set
            {
                if ((value == null))
                {
                    _aps_kyot_cd = "";
                }
                else if ((value == null))
                {
                    _aps_kyot_cd = "";
                }
                else
                {
                    _aps_kyot_cd = value;
                }
            }
        }

        public string ApsJumo
        {
            get => _aps_jumo;
            set
            {
                if ((value == null))
                {
                    _aps_jumo = "";
                }
                else if ((value == null))
                {
                    _aps_jumo = "";
                }
                else
                {
                    _aps_jumo = value;
                }
            }
        }

        public string StatusKb
        {
            get => _status_kb;
            set
            {
                if ((value == null))
                {
                    _status_kb = "";
                }
                else if ((value == null))
                {
                    _status_kb = "";
                }
                else
                {
                    _status_kb = value;
                }
            }
        }

        public string M02Memo
        {
            get => _m02_memo;
            set
            {
                if ((value == null))
                {
                    _m02_memo = "";
                }
                else if ((value == null))
                {
                    _m02_memo = "";
                }
                else
                {
                    _m02_memo = value;
                }
            }
        }

        public string M02RegYmd
        {
            get => _m02_reg_ymd;
            set
            {
                if ((value == null))
                {
                    _m02_reg_ymd = "";
                }
                else if ((value == null))
                {
                    _m02_reg_ymd = "";
                }
                else
                {
                    _m02_reg_ymd = value;
                }
            }
        }

        public string M02AgreeYmd
        {
            get => _m02_agree_ymd;
            set
            {
                if ((value == null))
                {
                    _m02_agree_ymd = "";
                }
                else if ((value == null))
                {
                    _m02_agree_ymd = "";
                }
                else
                {
                    _m02_agree_ymd = value;
                }
            }
        }

        /// <summary>
        /// セキュリティ質問（追加） 2025/04/21
        /// </summary>
        public string Question1
        {
            get => _question_1;
            set
            {
                if ((value == null))
                {
                    _question_1 = "";
                }
                else if ((value == null))
                {
                    _question_1 = "";
                }
                else
                {
                    _question_1 = value;
                }
            }
        }

        /// <summary>
        /// セキュリティ回答（追加） 2025/04/21
        /// </summary>
        public string Answer1
        {
            get => _answer_1;
            set
            {
                if ((value == null))
                {
                    _answer_1 = "";
                }
                else if ((value == null))
                {
                    _answer_1 = "";
                }
                else
                {
                    _answer_1 = value;
                }
            }
        }

        /// <summary>
        /// セキュリティ質問（追加） 2025/04/21
        /// </summary>
        public string Question2
        {
            get => _question_2;
            set
            {
                if ((value == null))
                {
                    _question_2 = "";
                }
                else if ((value == null))
                {
                    _question_2 = "";
                }
                else
                {
                    _question_2 = value;
                }
            }
        }

        /// <summary>
        /// セキュリティ回答（追加） 2025/04/21
        /// </summary>
        public string Answer2
        {
            get => _answer_2;
            set
            {
                if ((value == null))
                {
                    _answer_2 = "";
                }
                else if ((value == null))
                {
                    _answer_2 = "";
                }
                else
                {
                    _answer_2 = value;
                }
            }
        }

        /// <summary>
        /// ********** コンストラクタ *******************
        /// </summary>
        public UserInfo() // 基本コンストラクタ
        {
            _m02_id = "";
            _com_name = "";
            _com_kana = "";
            _sec_name = "";
            _tantou_name = "";
            _tantou_kana = "";
            _post = "";
            _pref_cd = "";
            _pref_nm = "";
            _city = "";
            _tel = "";
            _fax = "";
            _mail = "";
            _mail_kb = 0;
            _user_kb = "";
            _pay_kb = "";
            _hc_custmer_cd = "";
            _hc_sikibetu_cd = "";
            _aps_sitn_cd = "";
            _aps_cumn_cd = "";
            _aps_juyo_cd = "";
            _aps_kyot_cd = "";
            _aps_jumo = "";
            _status_kb = "";
            _m02_memo = "";
            _m02_reg_ymd = Strings.Format(DateAndTime.Now, "yyyy-MM-dd HH:mm:ss");
            _m02_agree_ymd = "";
            _question_1 = string.Empty;
            _answer_1 = string.Empty;
            _question_2 = string.Empty;
            _answer_2 = string.Empty;
        }

        /// <summary>
        /// データコピー
        /// </summary>
        /// <param name="pObj"></param>
        public void copyFrom(UserInfo pObj)
        {
            // 親クラスのコピー
            Id = pObj.Id;
            Kb = pObj.Kb;
            UserId = pObj.UserId;
            LisenceKey = pObj.LisenceKey;
            PassKey = pObj.PassKey;
            SerialNo = pObj.SerialNo;
            LimitYmd = pObj.LimitYmd;
            ApLevel = pObj.ApLevel;
            RegKey = pObj.RegKey;
            SendmailYmd = pObj.SendmailYmd;
            FreeLimitYmd = pObj.FreeLimitYmd;
            RegYmd = pObj.RegYmd;
            BuyYmd = pObj.BuyYmd;
            BuyPlace = pObj.BuyPlace;
            Memo = pObj.Memo;

            // 自クラス
            _m02_id = pObj.M02Id;
            _com_name = pObj.ComName;
            _com_kana = pObj.ComKana;
            _sec_name = pObj.SecName;
            _tantou_name = pObj.TantouName;
            _tantou_kana = pObj.TantouKana;
            _post = pObj.Post;
            _pref_cd = pObj.PrefCd;
            _pref_nm = pObj.PrefNm;
            _city = pObj.City;
            _tel = pObj.Tel;
            _fax = pObj.Fax;
            _mail = pObj.Mail;
            _mail_kb = pObj.MailKb;
            _user_kb = pObj.UserKb;
            _pay_kb = pObj.PayKb;
            _hc_custmer_cd = pObj.HcCustmerCd;
            _hc_sikibetu_cd = pObj.HcSikibetuCd;
            _aps_sitn_cd = pObj.ApsSitnCd;
            _aps_cumn_cd = pObj.ApsCumnCd;
            _aps_juyo_cd = pObj.ApsJuyoCd;
            _aps_kyot_cd = pObj.ApsKyotCd;
            _aps_jumo = pObj.ApsJumo;
            _status_kb = pObj.StatusKb;
            _m02_memo = pObj.M02Memo;
            _m02_reg_ymd = pObj.M02RegYmd;
            _m02_agree_ymd = pObj.M02AgreeYmd;
            _question_1 = pObj.Question1;
            _answer_1 = pObj.Answer1;
            _question_2 = pObj.Question2;
            _answer_2 = pObj.Answer2;
        }

        /// <summary>
        /// インスタンスに値をセット
        /// </summary>
        public void setObjValue(ref object pObj)
        {
            Id = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_id", CommonMdl.jsFieldType._STRING));
            Kb = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_kb", CommonMdl.jsFieldType._STRING));
            UserId = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_user_id", CommonMdl.jsFieldType._STRING));
            LisenceKey = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_lisence_key", CommonMdl.jsFieldType._STRING));
            PassKey = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_pass_key", CommonMdl.jsFieldType._STRING));
            SerialNo = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_serial_no", CommonMdl.jsFieldType._STRING));
            LimitYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_limit_ymd", CommonMdl.jsFieldType._STRING));
            ApLevel = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_ap_level", CommonMdl.jsFieldType._STRING));
            RegKey = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_reg_key", CommonMdl.jsFieldType._STRING));
            SendmailYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_sendmail_ymd", CommonMdl.jsFieldType._STRING));
            FreeLimitYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_free_limit_ymd", CommonMdl.jsFieldType._STRING));
            RegYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_reg_ymd", CommonMdl.jsFieldType._STRING));
            BuyYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_buy_ymd", CommonMdl.jsFieldType._STRING));
            BuyPlace = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_buy_place", CommonMdl.jsFieldType._STRING));
            Memo = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m01_memo", CommonMdl.jsFieldType._STRING));
            M02Id = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_id", CommonMdl.jsFieldType._STRING));
            ComName = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_com_name", CommonMdl.jsFieldType._STRING));
            ComKana = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_com_kana", CommonMdl.jsFieldType._STRING));
            SecName = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_sec_name", CommonMdl.jsFieldType._STRING));
            TantouName = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_tantou_name", CommonMdl.jsFieldType._STRING));
            TantouKana = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_tantou_kana", CommonMdl.jsFieldType._STRING));
            Post = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_post", CommonMdl.jsFieldType._STRING));
            PrefCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_pref_cd", CommonMdl.jsFieldType._STRING));
            PrefNm = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_pref_nm", CommonMdl.jsFieldType._STRING));
            City = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_city", CommonMdl.jsFieldType._STRING));
            Tel = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_tel", CommonMdl.jsFieldType._STRING));
            Fax = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_fax", CommonMdl.jsFieldType._STRING));
            Mail = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_mail", CommonMdl.jsFieldType._STRING));
            MailKb = Conversions.ToInteger(CommonMdl.chkNullValue(pObj, "m02_mail_kb", CommonMdl.jsFieldType._INTEGER));
            UserKb = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_user_kb", CommonMdl.jsFieldType._STRING));
            PayKb = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_pay_kb", CommonMdl.jsFieldType._STRING));
            HcCustmerCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_hc_custmer_cd", CommonMdl.jsFieldType._STRING));
            HcSikibetuCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_hc_sikibetu_cd", CommonMdl.jsFieldType._STRING));
            ApsSitnCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_aps_sitn_cd", CommonMdl.jsFieldType._STRING));
            ApsCumnCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_aps_cumn_cd", CommonMdl.jsFieldType._STRING));
            ApsJuyoCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_aps_juyo_cd", CommonMdl.jsFieldType._STRING));
            ApsKyotCd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_aps_kyot_cd", CommonMdl.jsFieldType._STRING));
            ApsJumo = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_aps_jumo", CommonMdl.jsFieldType._STRING));
            StatusKb = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_status_kb", CommonMdl.jsFieldType._STRING));
            M02Memo = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_memo", CommonMdl.jsFieldType._STRING));
            M02RegYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_reg_ymd", CommonMdl.jsFieldType._STRING));
            M02AgreeYmd = Conversions.ToString(CommonMdl.chkNullValue(pObj, "m02_agree_ymd", CommonMdl.jsFieldType._STRING));
            Question1 = Conversions.ToString(CommonMdl.chkNullValue(pObj, "t11_question_1", CommonMdl.jsFieldType._STRING));
            Answer1 = Conversions.ToString(CommonMdl.chkNullValue(pObj, "t11_answer_1", CommonMdl.jsFieldType._STRING));
            Question2 = Conversions.ToString(CommonMdl.chkNullValue(pObj, "t11_question_2", CommonMdl.jsFieldType._STRING));
            Answer2 = Conversions.ToString(CommonMdl.chkNullValue(pObj, "t11_answer_2", CommonMdl.jsFieldType._STRING));
        }
    }
}
