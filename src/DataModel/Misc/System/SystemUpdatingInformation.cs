using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Types.General;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// Who last updated a system, with which program, when, and the version it reached.
	/// </summary>
	public class SystemUpdatingInformation : PropertyChangedNotifierSource, ISystemUpdatingInformation
	{
		private HistoricalProgramType _ProgramType;
		private string _Username;
		private DateTime _DateTime;
		private int _Version;

		public HistoricalProgramType ProgramType { get { return _ProgramType; } set { _ProgramType = value; Changed("ProgramType"); } }
		public string Username { get { return _Username; } set { _Username = value; Changed("Username"); } }
		public DateTime DateTime { get { return _DateTime; } set { _DateTime = value; Changed("DateTime"); } }
		public int Version { get { return _Version; } set { _Version = value; Changed("Version"); } }

		event PropertyChangedEventHandler ISystemUpdatingInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemUpdatingInformation Clone()
		{
			ISystemUpdatingInformation output = new SystemUpdatingInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemUpdatingInformation target)
		{
			target.ProgramType = ProgramType;
			target.Username = Username;
			target.DateTime = DateTime;
			target.Version = Version;
		}
	}
}
