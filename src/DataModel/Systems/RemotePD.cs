using System.ComponentModel;
using DataModel.Misc;
using DataModel.Systems.CLIQ;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Types.Entities.CLIQ;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// A remote programming device of a system. Installation, system and assigned product are
	/// looked up by their ids when read (no product for id 0); Ref_IDSystem and IDSystem are one
	/// value; the identity and lockings start empty, not null.
	/// </summary>
	public class RemotePD : PropertyChangedNotifierSource, IRemotePD
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private int _Ref_IDInstallation;
		private int _IDSystem;
		private int _Ref_IDElectronicProductAssigned;
		private string _Name;
		private string _Marking;
		private string _Label;
		private string _Notes;
		private RemotePDType _RemotePDType;
		private readonly CLIQIdentity _CLIQIdentity = new CLIQIdentity();
		private bool _Deleted;
		private IRemotePDCLIQProgrammingInformation _CLIQProgrammingInformation;
		private int _RecordVersion;
		private bool _NotPublished;
		private string _CatalogNr;
		private IEntityLockings _Lockings = new EntityLockings();

		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public int Ref_IDInstallation { get { return _Ref_IDInstallation; } set { _Ref_IDInstallation = value; Changed(nameof(Ref_IDInstallation)); Changed(nameof(Installation)); } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public int Ref_IDSystem { get { return IDSystem; } set { IDSystem = value; } }
		public int IDSystem { get { return _IDSystem; } set { _IDSystem = value; Changed(nameof(IDSystem)); Changed(nameof(System)); } }
		public ISystem System => FindersFactory.CreateSystemFinder()(_Ref_IDInstallation, _IDSystem);
		public int Ref_IDElectronicProductAssigned { set { _Ref_IDElectronicProductAssigned = value; Changed(nameof(ElectronicProductAssigned)); } }
		public IElectronicProduct ElectronicProductAssigned => _Ref_IDElectronicProductAssigned == 0 ? null
			: Systems.System.ClassFactory.Managers.ServiceManager().GetService<IElectronicProductsService>().GetElectronicProductByID(_Ref_IDElectronicProductAssigned);
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public string Marking { get { return _Marking; } set { _Marking = value; Changed(nameof(Marking)); } }
		public string Label { get { return _Label; } set { _Label = value; Changed(nameof(Label)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public RemotePDType RemotePDType { get { return _RemotePDType; } set { _RemotePDType = value; Changed(nameof(RemotePDType)); } }
		public ICLIQIdentity CLIQIdentity => _CLIQIdentity;
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public IRemotePDCLIQProgrammingInformation CLIQProgrammingInformation { get { return _CLIQProgrammingInformation; } set { _CLIQProgrammingInformation = value; Changed(nameof(CLIQProgrammingInformation)); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed(nameof(RecordVersion)); } }
		public bool NotPublished { get { return _NotPublished; } set { _NotPublished = value; Changed(nameof(NotPublished)); } }
		public string CatalogNr { get { return _CatalogNr; } set { _CatalogNr = value; Changed(nameof(CatalogNr)); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed(nameof(Lockings)); } }

		event PropertyChangedEventHandler IRemotePD.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IRemotePD Clone()
		{
			IRemotePD output = new RemotePD();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Identity and lockings are copied into new objects; the programming information is shared.
		/// </summary>
		public void CopyTo(IRemotePD target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = Ref_IDInstallation;
			target.IDSystem = IDSystem;
			target.Ref_IDElectronicProductAssigned = _Ref_IDElectronicProductAssigned;
			target.Name = Name;
			target.Marking = Marking;
			target.Label = Label;
			target.Notes = Notes;
			target.RemotePDType = RemotePDType;
			CLIQIdentity.CopyTo(target.CLIQIdentity);
			target.Deleted = Deleted;
			target.CLIQProgrammingInformation = CLIQProgrammingInformation;
			target.RecordVersion = RecordVersion;
			target.NotPublished = NotPublished;
			target.CatalogNr = CatalogNr;
			target.Lockings = Lockings?.Clone();
		}
	}
}
