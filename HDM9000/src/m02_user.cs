using System.Data;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Windows.Forms;
namespace HDM9000
{
    public class m02_user
    {
        private string _id;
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
        private string _memo;
        private string _reg_ymd;
        private string _agree_ymd;
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                if (value == null)
                {
                    _id = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _id = "";
                }
                else
                {
                    _id = value;
                }
            }
        }
        public string ComName
        {
            get
            {
                return _com_name;
            }
            set
            {
                if (value == null)
                {
                    _com_name = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _com_kana;
            }
            set
            {
                if (value == null)
                {
                    _com_kana = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _sec_name;
            }
            set
            {
                if (value == null)
                {
                    _sec_name = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _tantou_name;
            }
            set
            {
                if (value == null)
                {
                    _tantou_name = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _tantou_kana;
            }
            set
            {
                if (value == null)
                {
                    _tantou_kana = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _post;
            }
            set
            {
                if (value == null)
                {
                    _post = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _pref_cd;
            }
            set
            {
                if (value == null)
                {
                    _pref_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _pref_nm;
            }
            set
            {
                if (value == null)
                {
                    _pref_nm = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _city;
            }
            set
            {
                if (value == null)
                {
                    _city = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _tel;
            }
            set
            {
                if (value == null)
                {
                    _tel = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _fax;
            }
            set
            {
                if (value == null)
                {
                    _fax = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _mail;
            }
            set
            {
                if (value == null)
                {
                    _mail = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _mail_kb;
            }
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
            get
            {
                return _user_kb;
            }
            set
            {
                if (value == null)
                {
                    _user_kb = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _pay_kb;
            }
            set
            {
                if (value == null)
                {
                    _pay_kb = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _hc_custmer_cd;
            }
            set
            {
                if (value == null)
                {
                    _hc_custmer_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _hc_sikibetu_cd;
            }
            set
            {
                if (value == null)
                {
                    _hc_sikibetu_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _aps_sitn_cd;
            }
            set
            {
                if (value == null)
                {
                    _aps_sitn_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _aps_cumn_cd;
            }
            set
            {
                if (value == null)
                {
                    _aps_cumn_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _aps_juyo_cd;
            }
            set
            {
                if (value == null)
                {
                    _aps_juyo_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _aps_kyot_cd;
            }
            set
            {
                if (value == null)
                {
                    _aps_kyot_cd = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _aps_jumo;
            }
            set
            {
                if (value == null)
                {
                    _aps_jumo = "";
                }
                else if (Information.IsDBNull(value))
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
            get
            {
                return _status_kb;
            }
            set
            {
                if (value == null)
                {
                    _status_kb = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _status_kb = "";
                }
                else
                {
                    _status_kb = value;
                }
            }
        }
        public string Memo
        {
            get
            {
                return _memo;
            }
            set
            {
                if (value == null)
                {
                    _memo = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _memo = "";
                }
                else
                {
                    _memo = value;
                }
            }
        }
        public string RegYmd
        {
            get
            {
                return _reg_ymd;
            }
            set
            {
                if (value == null)
                {
                    _reg_ymd = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _reg_ymd = "";
                }
                else
                {
                    _reg_ymd = value;
                }
            }
        }
        public string AgreeYmd
        {
            get
            {
                return _agree_ymd;
            }
            set
            {
                if (value == null)
                {
                    _agree_ymd = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _agree_ymd = "";
                }
                else
                {
                    _agree_ymd = value;
                }
            }
        }
        public m02_user()
        {
            _id = "";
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
            _memo = "";
            _reg_ymd = Strings.Format(DateAndTime.Now, "yyyy-MM-dd HH:mm:ss");
            _agree_ymd = "";
        }
        public void copyFrom(m02_user pObj)
        {
            _id = pObj.Id;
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
            _memo = pObj.Memo;
            _reg_ymd = pObj.RegYmd;
            _agree_ymd = pObj.AgreeYmd;
        }
    }
}
