using System;
using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using Types.General;
using Utilities;

namespace DataModel.Installation
{
	/// <summary>
	/// An installation: the company site that owns systems and users. Its reseller is looked up
	/// through the resellers service on first read, by Ref_IDReseller.
	/// </summary>
	public class Installation : PropertyChangedNotifierSource, IInstallation
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private string _Name;
		private string _Notes;
		private InstallationType _InstallationType;
		private AACompanyCode _AACompanyCode;
		private bool _IsMaster;
		private int _Ref_IDReseller;
		private bool _Active;
		private int _RecordVersion;
		private Guid _Guid;
		private IReseller _Reseller;

		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }
		public string Name { get { return _Name; } set { _Name = value; Changed("Name"); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed("Notes"); } }
		public InstallationType InstallationType { get { return _InstallationType; } set { _InstallationType = value; Changed("InstallationType"); } }
		public AACompanyCode AACompanyCode { get { return _AACompanyCode; } set { _AACompanyCode = value; Changed("AACompanyCode"); } }
		public bool IsMaster { get { return _IsMaster; } set { _IsMaster = value; Changed("IsMaster"); } }
		public bool Active { get { return _Active; } set { _Active = value; Changed("Active"); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed("RecordVersion"); } }
		public Guid Guid { get { return _Guid; } set { _Guid = value; Changed("Guid"); } }

		/// <summary>
		/// A new reseller id drops the reseller looked up for the old one.
		/// </summary>
		public int Ref_IDReseller
		{
			get { return _Ref_IDReseller; }
			set { _Ref_IDReseller = value; _Reseller = null; Changed("Ref_IDReseller"); }
		}

		public IReseller Reseller =>
			_Reseller ?? (_Reseller = ClassFactory.Managers.ServiceManager().GetService<IResellersService>().GetResellerByID(_Ref_IDReseller));

		event PropertyChangedEventHandler IInstallation.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IInstallation Clone()
		{
			IInstallation output = new Installation();
			Copyto(output);
			return output;
		}

		public void Copyto(IInstallation target)
		{
			target.ID = ID;
			target.Name = Name;
			target.Notes = Notes;
			target.InstallationType = InstallationType;
			target.AACompanyCode = AACompanyCode;
			target.IsMaster = IsMaster;
			target.Ref_IDReseller = Ref_IDReseller;
			target.Active = Active;
			target.RecordVersion = RecordVersion;
			target.Guid = Guid;
		}
	}
}
