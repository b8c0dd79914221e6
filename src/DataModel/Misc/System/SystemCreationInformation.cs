using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Types.General;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// Who created a system, with which program and when; a system counts as created once a creation time is recorded.
	/// </summary>
	public class SystemCreationInformation : PropertyChangedNotifierSource, ISystemCreationInformation
	{
		private HistoricalProgramType _ProgramType;
		private string _Username;
		private DateTime _DateTime;
		private int _IDInstallationCreated;

		public HistoricalProgramType ProgramType { get { return _ProgramType; } set { _ProgramType = value; Changed("ProgramType"); } }
		public string Username { get { return _Username; } set { _Username = value; Changed("Username"); } }
		public DateTime DateTime { get { return _DateTime; } set { _DateTime = value; Changed("DateTime"); } }
		public int IDInstallationCreated { get { return _IDInstallationCreated; } set { _IDInstallationCreated = value; Changed("IDInstallationCreated"); } }

		public bool IsSystemCreated { get { return DateTime != default(DateTime); } }

		event PropertyChangedEventHandler ISystemCreationInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemCreationInformation Clone()
		{
			ISystemCreationInformation output = new SystemCreationInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemCreationInformation target)
		{
			target.ProgramType = ProgramType;
			target.Username = Username;
			target.DateTime = DateTime;
			target.IDInstallationCreated = IDInstallationCreated;
		}
	}
}
