using System;
using System.ComponentModel;
using Interfaces.Entities.CLIQ;
using Utilities;

namespace DataModel.Misc.CLIQ
{
	/// <summary>
	/// Whether a local programming device was set up, and when.
	/// </summary>
	public class LocalPDSetupInformation : PropertyChangedNotifierSource, ILocalPDSetupInformation
	{
		private bool _Setup;
		private DateTime _SetupDateTime;

		public bool Setup { get { return _Setup; } set { _Setup = value; Changed(nameof(Setup)); } }
		public DateTime SetupDateTime { get { return _SetupDateTime; } set { _SetupDateTime = value; Changed(nameof(SetupDateTime)); } }

		event PropertyChangedEventHandler ILocalPDSetupInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ILocalPDSetupInformation Clone()
		{
			ILocalPDSetupInformation output = new LocalPDSetupInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ILocalPDSetupInformation target)
		{
			target.Setup = Setup;
			target.SetupDateTime = SetupDateTime;
		}
	}
}
