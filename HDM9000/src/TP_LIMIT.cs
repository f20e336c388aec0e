using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace HDM9000
{
    public class TP_LIMIT
    {
        private string _start_date;
        private string _end_date;
        private string _warran_end_date;
        private bool _opt_euro;
        private bool _opt_truck;
        private bool _opt_aiming;
        public DateTime START_DATE;
        public DateTime END_DATE;

        public DateTime WARRAN_END_DATE;
        public string StartDate
        {
            get
            {
                return _start_date;
            }
            set
            {
                START_DATE = default(DateTime);
                if (value == null)
                {
                    _start_date = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _start_date = "";
                }
                else
                {
                    try
                    {
                        START_DATE = DateTime.Parse(value);
                        _start_date = value;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception ex2 = ex;
                        _start_date = "";
                        ProjectData.ClearProjectError();
                    }
                }
            }
        }
        public string EndDate
        {
            get
            {
                return _end_date;
            }
            set
            {
                END_DATE = default(DateTime);
                if (value == null)
                {
                    _end_date = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _end_date = "";
                }
                else
                {
                    try
                    {
                        END_DATE = DateTime.Parse(value);
                        _end_date = value;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception ex2 = ex;
                        _end_date = "";
                        ProjectData.ClearProjectError();
                    }
                }
            }
        }
        public string WarranEndDate
        {
            get
            {
                return _warran_end_date;
            }
            set
            {
                WARRAN_END_DATE = default(DateTime);
                if (value == null)
                {
                    _warran_end_date = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _warran_end_date = "";
                }
                else
                {
                    try
                    {
                        WARRAN_END_DATE = DateTime.Parse(value);
                        _warran_end_date = value;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Exception ex2 = ex;
                        _warran_end_date = "";
                        ProjectData.ClearProjectError();
                    }
                }
            }
        }
        public bool OptEuro
        {
            get
            {
                return _opt_euro;
            }
            set
            {
                try
                {
                    _opt_euro = value;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    _opt_euro = false;
                    ProjectData.ClearProjectError();
                }
            }
        }
        public bool OptTruck
        {
            get
            {
                return _opt_truck;
            }
            set
            {
                try
                {
                    _opt_truck = value;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    _opt_truck = false;
                    ProjectData.ClearProjectError();
                }
            }
        }
        public bool OptAiming
        {
            get
            {
                return _opt_aiming;
            }
            set
            {
                try
                {
                    _opt_aiming = value;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    Exception ex2 = ex;
                    _opt_aiming = false;
                    ProjectData.ClearProjectError();
                }
            }
        }
        public TP_LIMIT()
        {
            _start_date = string.Empty;
            _end_date = string.Empty;
            _warran_end_date = string.Empty;
            _opt_euro = false;
            _opt_truck = false;
            _opt_aiming = false;
        }
        public void copyFrom(TP_LIMIT pObj)
        {
            _start_date = pObj.StartDate;
            _end_date = pObj.EndDate;
            _warran_end_date = pObj.WarranEndDate;
            _opt_euro = pObj.OptEuro;
            _opt_truck = pObj.OptTruck;
            _opt_aiming = pObj.OptAiming;
        }
    }
}
