using System.ComponentModel;
using System.Threading.Tasks;
using DataModel.Misc;
using DataModel.Systems.CLIQ;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.Misc;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// An electronic key of a system. The installation and system ids come from the system it
	/// belongs to; mechanical position and assigned product are looked up by their ids when read
	/// (none for id 0); the identity and lockings start empty, not null.
	/// </summary>
	public class ElectronicKey : PropertyChangedNotifierSource, IElectronicKey
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private ISystem _System;
		private int _Ref_IDMechanicalPosition;
		private int _Ref_IDKeyGroup;
		private string _Name;
		private string _Marking;
		private string _AlternativeMarking;
		private string _Notes;
		private KeyGroupType _ElectronicKeyType;
		private readonly CLIQIdentity _CLIQIdentity = new CLIQIdentity();
		private bool _Deleted;
		private ICLIQProgrammingInformation _CLIQProgrammingInformation;
		private IDaylightSavingTimeInformation _DaylightSavingTimeInformation;
		private int _Ref_IDElectronicProductAssigned;
		private bool _Replaced;
		private int _RecordVersion;
		private bool _ForCLIQConnect;
		private bool _NotPublished;
		private string _CatalogNr;
		private IEntityLockings _Lockings = new EntityLockings();

		public ElectronicKey(ISystem system)
		{
			_System = system;
		}

		private static IServiceManager Services => Systems.System.ClassFactory.Managers.ServiceManager();

		public int ID { get { return _ID; } set { _ID = value; Changed(nameof(ID)); } }
		public int Ref_IDInstallation => _System?.Ref_IDInstallation ?? 0;
		public int IDSystem => _System?.ID ?? 0;
		public ISystem System { get { return _System; } set { _System = value; Changed(nameof(System)); } }
		public int Ref_IDMechanicalPosition { set { _Ref_IDMechanicalPosition = value; Changed(nameof(MechanicalPosition)); } }
		public IMechanicalPosition MechanicalPosition => _Ref_IDMechanicalPosition == 0 ? null
			: Task.Run(() => Services.GetService<IMechanicalPositionsService>().GetAllMechanicalPositions()).Result.GetByID(_Ref_IDMechanicalPosition);
		public int Ref_IDKeyGroup { get { return _Ref_IDKeyGroup; } set { _Ref_IDKeyGroup = value; Changed(nameof(Ref_IDKeyGroup)); } }
		public string Name { get { return _Name; } set { _Name = value; Changed(nameof(Name)); } }
		public string Marking { get { return _Marking; } set { _Marking = value; Changed(nameof(Marking)); } }
		public string AlternativeMarking { get { return _AlternativeMarking; } set { _AlternativeMarking = value; Changed(nameof(AlternativeMarking)); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed(nameof(Notes)); } }
		public KeyGroupType ElectronicKeyType { get { return _ElectronicKeyType; } set { _ElectronicKeyType = value; Changed(nameof(ElectronicKeyType)); } }
		public ICLIQIdentity CLIQIdentity => _CLIQIdentity;
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed(nameof(Deleted)); } }
		public ICLIQProgrammingInformation CLIQProgrammingInformation { get { return _CLIQProgrammingInformation; } set { _CLIQProgrammingInformation = value; Changed(nameof(CLIQProgrammingInformation)); } }
		public IDaylightSavingTimeInformation DaylightSavingTimeInformation { get { return _DaylightSavingTimeInformation; } set { _DaylightSavingTimeInformation = value; Changed(nameof(DaylightSavingTimeInformation)); } }
		public int Ref_IDElectronicProductAssigned { set { _Ref_IDElectronicProductAssigned = value; Changed(nameof(ElectronicProductAssigned)); } }
		public IElectronicProduct ElectronicProductAssigned => _Ref_IDElectronicProductAssigned == 0 ? null : Services.GetService<IElectronicProductsService>().GetElectronicProductByID(_Ref_IDElectronicProductAssigned);
		public bool Replaced { get { return _Replaced; } set { _Replaced = value; Changed(nameof(Replaced)); } }
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed(nameof(RecordVersion)); } }
		public bool ForCLIQConnect { get { return _ForCLIQConnect; } set { _ForCLIQConnect = value; Changed(nameof(ForCLIQConnect)); } }
		public bool NotPublished { get { return _NotPublished; } set { _NotPublished = value; Changed(nameof(NotPublished)); } }
		public string CatalogNr { get { return _CatalogNr; } set { _CatalogNr = value; Changed(nameof(CatalogNr)); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed(nameof(Lockings)); } }

		event PropertyChangedEventHandler IElectronicKey.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IElectronicKey Clone()
		{
			IElectronicKey output = new ElectronicKey(_System);
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// The target keeps its own system; identity, daylight saving time and lockings are copied
		/// into new objects, the programming information is shared.
		/// </summary>
		public void CopyTo(IElectronicKey target)
		{
			target.ID = ID;
			target.Ref_IDMechanicalPosition = _Ref_IDMechanicalPosition;
			target.Ref_IDKeyGroup = Ref_IDKeyGroup;
			target.Name = Name;
			target.Marking = Marking;
			target.AlternativeMarking = AlternativeMarking;
			target.Notes = Notes;
			target.ElectronicKeyType = ElectronicKeyType;
			CLIQIdentity.CopyTo(target.CLIQIdentity);
			target.Deleted = Deleted;
			target.CLIQProgrammingInformation = CLIQProgrammingInformation;
			target.DaylightSavingTimeInformation = DaylightSavingTimeInformation?.Clone();
			target.Ref_IDElectronicProductAssigned = _Ref_IDElectronicProductAssigned;
			target.Replaced = Replaced;
			target.RecordVersion = RecordVersion;
			target.ForCLIQConnect = ForCLIQConnect;
			target.NotPublished = NotPublished;
			target.CatalogNr = CatalogNr;
			target.Lockings = Lockings?.Clone();
		}
	}
}
