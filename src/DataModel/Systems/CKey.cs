using System;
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
using Types.Entities.Systems;
using Utilities;

namespace DataModel.Systems
{
	/// <summary>
	/// A key of a system. The system is the one given to Create when the ids match it, else it is
	/// looked up through the service; installation and assigned product are looked up by id.
	/// </summary>
	public class CKey : PropertyChangedNotifierSource, ICKey
	{
		public static IClassFactory ClassFactory { get; set; }

		private readonly ISystem _GivenSystem;
		private Func<int, int, ISystem> _SystemFinder;
		private int _ID;
		private int _Ref_IDInstallation;
		private int _Ref_IDSystem;
		private string _Name;
		private string _Marking;
		private string _AlternativeMarking;
		private string _Notes;
		private CKeyType _CKeyType;
		private readonly CLIQIdentity _CLIQIdentity = new CLIQIdentity();
		private bool _Deleted;
		private bool _Active;
		private ICLIQProgrammingInformation _CLIQProgrammingInformation;
		private int _Ref_IDElectronicProductAssigned;
		private int _RecordVersion;
		private bool _ForCLIQConnect;
		private bool _NotPublished;
		private string _CatalogNr;
		private IEntityLockings _Lockings = new EntityLockings();

		private CKey(ISystem system)
		{
			_GivenSystem = system;
		}

		public static ICKey Create()
		{
			return new CKey(null);
		}

		public static ICKey Create(ISystem system)
		{
			return new CKey(system) { _Ref_IDInstallation = system?.Ref_IDInstallation ?? 0, _Ref_IDSystem = system?.ID ?? 0 };
		}

		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }
		public int Ref_IDInstallation { get { return _Ref_IDInstallation; } set { _Ref_IDInstallation = value; Changed("Ref_IDInstallation"); } }
		public int Ref_IDSystem { get { return _Ref_IDSystem; } set { _Ref_IDSystem = value; Changed("Ref_IDSystem"); } }
		public int IDSystem { get { return Ref_IDSystem; } set { Ref_IDSystem = value; } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);

		public ISystem System
		{
			get
			{
				if (_GivenSystem?.ID == _Ref_IDSystem && _GivenSystem.Ref_IDInstallation == _Ref_IDInstallation)
				{
					return _GivenSystem;
				}

				_SystemFinder = _SystemFinder ?? FindersFactory.CreateSystemFinder();
				return _SystemFinder(_Ref_IDInstallation, _Ref_IDSystem);
			}
		}

		public string Name { get { return _Name; } set { _Name = value; Changed("Name"); } }
		public string Marking { get { return _Marking; } set { _Marking = value; Changed("Marking"); } }
		public string AlternativeMarking { get { return _AlternativeMarking; } set { _AlternativeMarking = value; Changed("AlternativeMarking"); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed("Notes"); } }
		public CKeyType CKeyType { get { return _CKeyType; } set { _CKeyType = value; Changed("CKeyType"); } }
		public ICLIQIdentity CLIQIdentity => _CLIQIdentity;
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed("Deleted"); } }
		public bool Active { get { return _Active; } set { _Active = value; Changed("Active"); } }
		public ICLIQProgrammingInformation CLIQProgrammingInformation { get { return _CLIQProgrammingInformation; } set { _CLIQProgrammingInformation = value; Changed("CLIQProgrammingInformation"); } }
		public int Ref_IDElectronicProductAssigned { set { _Ref_IDElectronicProductAssigned = value; Changed("ElectronicProductAssigned"); } }
		public IElectronicProduct ElectronicProductAssigned => _Ref_IDElectronicProductAssigned == 0 ? null : DataModel.Systems.System.ClassFactory.Managers.ServiceManager().GetService<IElectronicProductsService>().GetElectronicProductByID(_Ref_IDElectronicProductAssigned);
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed("RecordVersion"); } }
		public bool ForCLIQConnect { get { return _ForCLIQConnect; } set { _ForCLIQConnect = value; Changed("ForCLIQConnect"); } }
		public bool NotPublished { get { return _NotPublished; } set { _NotPublished = value; Changed("NotPublished"); } }
		public string CatalogNr { get { return _CatalogNr; } set { _CatalogNr = value; Changed("CatalogNr"); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed("Lockings"); } }

		event PropertyChangedEventHandler ICKey.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public ICKey Clone()
		{
			ICKey output = new CKey(_GivenSystem);
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Identity and lockings are copied into new objects; the programming information is shared.
		/// </summary>
		public void CopyTo(ICKey target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = Ref_IDInstallation;
			target.Ref_IDSystem = Ref_IDSystem;
			target.Name = Name;
			target.Marking = Marking;
			target.AlternativeMarking = AlternativeMarking;
			target.Notes = Notes;
			target.CKeyType = CKeyType;
			CLIQIdentity.CopyTo(target.CLIQIdentity);
			target.Deleted = Deleted;
			target.Active = Active;
			target.CLIQProgrammingInformation = CLIQProgrammingInformation;
			target.Ref_IDElectronicProductAssigned = _Ref_IDElectronicProductAssigned;
			target.RecordVersion = RecordVersion;
			target.ForCLIQConnect = ForCLIQConnect;
			target.NotPublished = NotPublished;
			target.CatalogNr = CatalogNr;
			target.Lockings = Lockings?.Clone();
		}
	}
}
