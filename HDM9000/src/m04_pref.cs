using System;
using System.Data;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace HDM9000
{
    public class m04_pref
    {
        private string _id;
        private string _name;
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
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value == null)
                {
                    _name = "";
                }
                else if (Information.IsDBNull(value))
                {
                    _name = "";
                }
                else
                {
                    _name = value;
                }
            }
        }
        public m04_pref()
        {
            _id = "";
            _name = "";
        }
        public void copyFrom(m04_pref pObj)
        {
            _id = pObj.Id;
            _name = pObj.Name;
        }

        public void setObjValue(ref object pObj)
        {
            try
            {
                Id = Conversions.ToString(CommonMdl.chkNullValue(RuntimeHelpers.GetObjectValue(pObj), "m04_id", CommonMdl.jsFieldType._STRING));

                Name = Conversions.ToString(CommonMdl.chkNullValue(RuntimeHelpers.GetObjectValue(pObj), "m04_name", CommonMdl.jsFieldType._STRING));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
