using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System.SystemExportingTypes;
using Types.Entities.Misc;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// Who last exported a system to CMX, when, at which version, and the state and result of that
	/// publishing request.
	/// </summary>
	public class SystemExportingCMXInformation : PropertyChangedNotifierSource, ISystemExportingCMXInformation
	{
		private string _Username;
		private DateTime _DateTime;
		private int _Version;
		private PublishingRequestStatus _Status;
		private int _ResultCode;

		public string Username { get { return _Username; } set { _Username = value; Changed("Username"); } }
		public DateTime DateTime { get { return _DateTime; } set { _DateTime = value; Changed("DateTime"); } }
		public int Version { get { return _Version; } set { _Version = value; Changed("Version"); } }
		public PublishingRequestStatus Status { get { return _Status; } set { _Status = value; Changed("Status"); } }
		public int ResultCode { get { return _ResultCode; } set { _ResultCode = value; Changed("ResultCode"); } }

		event PropertyChangedEventHandler ISystemExportingCMXInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemExportingCMXInformation Clone()
		{
			ISystemExportingCMXInformation output = new SystemExportingCMXInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemExportingCMXInformation target)
		{
			target.Username = Username;
			target.DateTime = DateTime;
			target.Version = Version;
			target.Status = Status;
			target.ResultCode = ResultCode;
		}
	}
}
