using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Types.Entities.Misc;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// The last backup of a system, its last failed attempt and the state of the backup request.
	/// </summary>
	public class SystemBackupInformation : PropertyChangedNotifierSource, ISystemBackupInformation
	{
		private DateTime _LastBackupDateTime;
		private DateTime _LastFailedBackupAttemptDateTime;
		private int _LastFailedBackupAttemptResultCode;
		private BackupRequestStatus _Status;

		public DateTime LastBackupDateTime { get { return _LastBackupDateTime; } set { _LastBackupDateTime = value; Changed("LastBackupDateTime"); } }
		public DateTime LastFailedBackupAttemptDateTime { get { return _LastFailedBackupAttemptDateTime; } set { _LastFailedBackupAttemptDateTime = value; Changed("LastFailedBackupAttemptDateTime"); } }
		public int LastFailedBackupAttemptResultCode { get { return _LastFailedBackupAttemptResultCode; } set { _LastFailedBackupAttemptResultCode = value; Changed("LastFailedBackupAttemptResultCode"); } }
		public BackupRequestStatus Status { get { return _Status; } set { _Status = value; Changed("Status"); } }

		event PropertyChangedEventHandler ISystemBackupInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemBackupInformation Clone()
		{
			ISystemBackupInformation output = new SystemBackupInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemBackupInformation target)
		{
			target.LastBackupDateTime = LastBackupDateTime;
			target.LastFailedBackupAttemptDateTime = LastFailedBackupAttemptDateTime;
			target.LastFailedBackupAttemptResultCode = LastFailedBackupAttemptResultCode;
			target.Status = Status;
		}
	}
}
