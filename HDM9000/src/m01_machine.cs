using Microsoft.VisualBasic;
namespace HDM9000
{
    // 機器マスタ (m01_machine)
    public class m01_machine
    {
        private string _id;
        private string _kb;
        private string _user_id;
        private string _lisence_key;
        private string _pass_key;
        private string _serial_no;
        private string _limit_ymd;
        private string _ap_level;
        private string _reg_key;
        private string _sendmail_ymd;
        private string _free_limit_ymd;
        private string _reg_ymd;
        private string _buy_ymd;
        private string _buy_place;
        private string _memo;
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
        public string Kb
        {
            get
            {
                return _kb;
            }
            set
            {
                if (value == null)
                {
                    _kb = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _kb = "";
                }
                else
                {
                    _kb = value;
                }
            }
        }
        public string UserId
        {
            get
            {
                return _user_id;
            }
            set
            {
                if (value == null)
                {
                    _user_id = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _user_id = "";
                }
                else
                {
                    _user_id = value;
                }
            }
        }
        public string LisenceKey
        {
            get
            {
                return _lisence_key;
            }
            set
            {
                if (value == null)
                {
                    _lisence_key = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _lisence_key = "";
                }
                else
                {
                    _lisence_key = value;
                }
            }
        }
        public string PassKey
        {
            get
            {
                return _pass_key;
            }
            set
            {
                if (value == null)
                {
                    _pass_key = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _pass_key = "";
                }
                else
                {
                    _pass_key = value;
                }
            }
        }
        public string SerialNo
        {
            get
            {
                return _serial_no;
            }
            set
            {
                if (value == null)
                {
                    _serial_no = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _serial_no = "";
                }
                else
                {
                    _serial_no = value;
                }
            }
        }
        public string LimitYmd
        {
            get
            {
                return _limit_ymd;
            }
            set
            {
                if (value == null)
                {
                    _limit_ymd = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _limit_ymd = "";
                }
                else
                {
                    _limit_ymd = value;
                }
            }
        }
        public string ApLevel
        {
            get
            {
                return _ap_level;
            }
            set
            {
                if (value == null)
                {
                    _ap_level = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _ap_level = "";
                }
                else
                {
                    _ap_level = value;
                }
            }
        }
        public string RegKey
        {
            get
            {
                return _reg_key;
            }
            set
            {
                if (value == null)
                {
                    _reg_key = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _reg_key = "";
                }
                else
                {
                    _reg_key = value;
                }
            }
        }
        public string SendmailYmd
        {
            get
            {
                return _sendmail_ymd;
            }
            set
            {
                if (value == null)
                {
                    _sendmail_ymd = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _sendmail_ymd = "";
                }
                else
                {
                    _sendmail_ymd = value;
                }
            }
        }
        public string FreeLimitYmd
        {
            get
            {
                return _free_limit_ymd;
            }
            set
            {
                if (value == null)
                {
                    _free_limit_ymd = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _free_limit_ymd = "";
                }
                else
                {
                    _free_limit_ymd = value;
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
        public string BuyYmd
        {
            get
            {
                return _buy_ymd;
            }
            set
            {
                if (value == null)
                {
                    _buy_ymd = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _buy_ymd = "";
                }
                else
                {
                    _buy_ymd = value;
                }
            }
        }
        public string BuyPlace
        {
            get
            {
                return _buy_place;
            }
            set
            {
                if (value == null)
                {
                    _buy_place = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _buy_place = "";
                }
                else
                {
                    _buy_place = value;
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
        public m01_machine()
        {
            _id = "";
            _kb = "";
            _user_id = "";
            _lisence_key = "";
            _pass_key = "";
            _serial_no = "";
            _limit_ymd = "";
            _ap_level = "";
            _reg_key = "";
            _sendmail_ymd = "";
            _free_limit_ymd = "";
            _reg_ymd = "";
            _buy_ymd = "";
            _buy_place = "";
            _memo = "";
        }
    }
}
