using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// Which user of which installation has a system in use, and since when.
	/// </summary>
	public class SystemUseInformation : PropertyChangedNotifierSource, ISystemUseInformation
	{
		private int _Ref_IDUser;
		private int _Ref_IDInstallation;
		private bool _InUse;
		private DateTime _InUseSince;

		public int Ref_IDUser { get { return _Ref_IDUser; } set { _Ref_IDUser = value; Changed("Ref_IDUser"); } }
		public int Ref_IDInstallation { get { return _Ref_IDInstallation; } set { _Ref_IDInstallation = value; Changed("Ref_IDInstallation"); } }
		public bool InUse { get { return _InUse; } set { _InUse = value; Changed("InUse"); } }
		public DateTime InUseSince { get { return _InUseSince; } set { _InUseSince = value; Changed("InUseSince"); } }

		event PropertyChangedEventHandler ISystemUseInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemUseInformation Clone()
		{
			ISystemUseInformation output = new SystemUseInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemUseInformation target)
		{
			target.Ref_IDUser = Ref_IDUser;
			target.Ref_IDInstallation = Ref_IDInstallation;
			target.InUse = InUse;
			target.InUseSince = InUseSince;
		}
	}
}
