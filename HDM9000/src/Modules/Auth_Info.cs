using System.Security.Principal;
using Microsoft.VisualBasic;

namespace HDM9000
{
	public class Auth_Info
	{
		private string _mName;

		private bool _mAdmin;

		private bool _mUser;

		public string Name
		{
			get
			{
				return _mName;
			}
			set
			{
				if (Information.IsNothing(value))
				{
					_mName = "";
				}
				else if (Information.IsDBNull(value))
				{
					_mName = "";
				}
				else
				{
					_mName = value;
				}
			}
		}

		public bool Admin
		{
			get
			{
				return _mAdmin;
			}
			set
			{
				if (Information.IsNothing(value))
				{
					_mAdmin = false;
				}
				else if (Information.IsDBNull(value))
				{
					_mAdmin = false;
				}
				else
				{
					_mAdmin = value;
				}
			}
		}

		public bool User
		{
			get
			{
				return _mUser;
			}
			set
			{
				if (Information.IsNothing(value))
				{
					_mUser = false;
				}
				else if (Information.IsDBNull(value))
				{
					_mUser = false;
				}
				else
				{
					_mUser = value;
				}
			}
		}

		public Auth_Info()
		{
			_mName = string.Empty;
			_mAdmin = false;
			_mUser = false;
			getPrincipal();
		}

		public void copyFrom(Auth_Info pObj)
		{
			_mName = pObj.Name;
			_mAdmin = pObj.Admin;
			_mUser = pObj.User;
		}

		public WindowsPrincipal getPrincipal()
		{
			WindowsIdentity current = WindowsIdentity.GetCurrent();
			WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
			_mName = windowsPrincipal.Identity.Name;
			_mAdmin = windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
			_mUser = windowsPrincipal.IsInRole(WindowsBuiltInRole.User);
			return windowsPrincipal;
		}
	}
}
