using System.ComponentModel;
using Interfaces.Entities.Misc.System;
using Interfaces.Entities.Misc.System.SystemExportingTypes;
using Utilities;

namespace DataModel.Misc.System
{
	/// <summary>
	/// How a system was last exported; today only the CMX export is recorded, and a change inside
	/// it is reported as a change of ExportingInformation_CMX.
	/// </summary>
	public class SystemExportingInformation : PropertyChangedNotifierSource, ISystemExportingInformation
	{
		private ISystemExportingCMXInformation _ExportingInformation_CMX;

		public SystemExportingInformation()
		{
			_ExportingInformation_CMX = new SystemExportingCMXInformation();
			_ExportingInformation_CMX.OnChanged += (sender, e) => Changed("ExportingInformation_CMX");
		}

		public ISystemExportingCMXInformation ExportingInformation_CMX
		{
			get { return _ExportingInformation_CMX; }
			set { _ExportingInformation_CMX = value; Changed("ExportingInformation_CMX"); }
		}

		event PropertyChangedEventHandler ISystemExportingInformation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ISystemExportingInformation Clone()
		{
			ISystemExportingInformation output = new SystemExportingInformation();
			CopyTo(output);
			return output;
		}

		public void CopyTo(ISystemExportingInformation target)
		{
			target.ExportingInformation_CMX = ExportingInformation_CMX.Clone();
		}
	}
}
