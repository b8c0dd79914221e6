using System;
using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Types.General;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// Who imported a system, with which program and when.
	/// </summary>
	public class SystemImportingInformation : PropertyChangedNotifierSource, ISystemImportingInformation
	{
		private HistoricalProgramType _ProgramType;
		private string _Username;
		private DateTime _DateTime;

		public HistoricalProgramType ProgramType { get { return _ProgramType; } set { _ProgramType = value; Changed("ProgramType"); } }
		public string Username { get { return _Username; } set { _Username = value; Changed("Username"); } }
		public DateTime DateTime { get { return _DateTime; } set { _DateTime = value; Changed("DateTime"); } }

		event PropertyChangedEventHandler ISystemImportingInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemImportingInformation Clone()
		{
			ISystemImportingInformation output = new SystemImportingInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemImportingInformation target)
		{
			target.ProgramType = ProgramType;
			target.Username = Username;
			target.DateTime = DateTime;
		}
	}
}
