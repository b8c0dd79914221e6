using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Types.Entities.Misc;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// When a restore of a system was requested and the state of that request.
	/// </summary>
	public class SystemRestoreInformation : PropertyChangedNotifierSource, ISystemRestoreInformation
	{
		private DateTime _RequestedDateTime;
		private BackupRequestStatus _Status;

		public DateTime RequestedDateTime { get { return _RequestedDateTime; } set { _RequestedDateTime = value; Changed("RequestedDateTime"); } }
		public BackupRequestStatus Status { get { return _Status; } set { _Status = value; Changed("Status"); } }

		event PropertyChangedEventHandler ISystemRestoreInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemRestoreInformation Clone()
		{
			ISystemRestoreInformation output = new SystemRestoreInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemRestoreInformation target)
		{
			target.RequestedDateTime = RequestedDateTime;
			target.Status = Status;
		}
	}
}
