using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// Lock flags of a whole system: calculated, programmed, exported and manually locked.
	/// </summary>
	public class SystemLockings : PropertyChangedNotifierSource, ISystemLockings
	{
		private bool _Calculated;
		private bool _Programmed;
		private bool _Exported;
		private bool _Manually;

		public bool Calculated { get { return _Calculated; } set { _Calculated = value; Changed("Calculated"); } }
		public bool Programmed { get { return _Programmed; } set { _Programmed = value; Changed("Programmed"); } }
		public bool Exported { get { return _Exported; } set { _Exported = value; Changed("Exported"); } }
		public bool Manually { get { return _Manually; } set { _Manually = value; Changed("Manually"); } }

		event PropertyChangedEventHandler ISystemLockings.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemLockings Clone()
		{
			ISystemLockings output = new SystemLockings();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemLockings target)
		{
			target.Calculated = Calculated;
			target.Programmed = Programmed;
			target.Exported = Exported;
			target.Manually = Manually;
		}
	}
}
