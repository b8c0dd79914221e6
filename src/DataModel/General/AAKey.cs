using System.ComponentModel;
using DataModel.Misc;
using DataModel.Systems;
using DataModel.Systems.CLIQ;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Misc;
using Interfaces.Managers;
using Interfaces.Services;
using Types.Entities.General;
using Types.General;
using Utilities;

namespace DataModel.General
{
	/// <summary>
	/// An access key of an installation. Installation, assigned product and user are looked up by
	/// their ids through the services when read; the identity and lockings start empty, not null.
	/// </summary>
	public class AAKey : PropertyChangedNotifierSource, IAAKey
	{
		public static IClassFactory ClassFactory { get; set; }

		private int _ID;
		private int _Ref_IDInstallation;
		private string _Name;
		private string _Marking;
		private string _AlternativeMarking;
		private string _Notes;
		private AACompanyCode _AACompanyCode;
		private KeyType _KeyType;
		private KeyMode _KeyMode;
		private readonly CLIQIdentity _CLIQIdentity = new CLIQIdentity();
		private bool _Deleted;
		private ICLIQProgrammingInformation _CLIQProgrammingInformation;
		private int _Ref_IDElectronicProductAssigned;
		private bool _Active;
		private int _Ref_IDUser;
		private int _RecordVersion;
		private IEntityLockings _Lockings = new EntityLockings();

		private static IServiceManager Services => Systems.System.ClassFactory.Managers.ServiceManager();

		public int ID { get { return _ID; } set { _ID = value; Changed("ID"); } }
		public int Ref_IDInstallation { get { return _Ref_IDInstallation; } set { _Ref_IDInstallation = value; Changed("Ref_IDInstallation"); } }
		public IInstallation Installation => FindersFactory.CreateInstallationFinder()(_Ref_IDInstallation);
		public string Name { get { return _Name; } set { _Name = value; Changed("Name"); } }
		public string Marking { get { return _Marking; } set { _Marking = value; Changed("Marking"); } }
		public string AlternativeMarking { get { return _AlternativeMarking; } set { _AlternativeMarking = value; Changed("AlternativeMarking"); } }
		public string Notes { get { return _Notes; } set { _Notes = value; Changed("Notes"); } }
		public AACompanyCode AACompanyCode { get { return _AACompanyCode; } set { _AACompanyCode = value; Changed("AACompanyCode"); } }
		public KeyType KeyType { get { return _KeyType; } set { _KeyType = value; Changed("KeyType"); } }
		public KeyMode KeyMode { get { return _KeyMode; } set { _KeyMode = value; Changed("KeyMode"); } }
		public ICLIQIdentity CLIQIdentity => _CLIQIdentity;
		public bool Deleted { get { return _Deleted; } set { _Deleted = value; Changed("Deleted"); } }
		public ICLIQProgrammingInformation CLIQProgrammingInformation { get { return _CLIQProgrammingInformation; } set { _CLIQProgrammingInformation = value; Changed("CLIQProgrammingInformation"); } }
		public int Ref_IDElectronicProductAssigned { set { _Ref_IDElectronicProductAssigned = value; Changed("ElectronicProductAssigned"); } }
		public IElectronicProduct ElectronicProductAssigned => _Ref_IDElectronicProductAssigned == 0 ? null : Services.GetService<IElectronicProductsService>().GetElectronicProductByID(_Ref_IDElectronicProductAssigned);
		public bool Active { get { return _Active; } set { _Active = value; Changed("Active"); } }
		public int Ref_IDUser { get { return _Ref_IDUser; } set { _Ref_IDUser = value; Changed("Ref_IDUser"); } }
		public IUser User => _Ref_IDUser == 0 ? null : Services.GetService<IUsersService>().GetUserByID(_Ref_IDInstallation, _Ref_IDUser);
		public int RecordVersion { get { return _RecordVersion; } set { _RecordVersion = value; Changed("RecordVersion"); } }
		public IEntityLockings Lockings { get { return _Lockings; } set { _Lockings = value; Changed("Lockings"); } }

		event PropertyChangedEventHandler IAAKey.OnChanged
		{
			add { PropertyChanged += value; }
			remove { PropertyChanged -= value; }
		}

		public IAAKey Clone()
		{
			IAAKey output = new AAKey();
			CopyTo(output);
			return output;
		}

		/// <summary>
		/// Identity and lockings are copied into new objects; the programming information is shared.
		/// </summary>
		public void CopyTo(IAAKey target)
		{
			target.ID = ID;
			target.Ref_IDInstallation = Ref_IDInstallation;
			target.Name = Name;
			target.Marking = Marking;
			target.AlternativeMarking = AlternativeMarking;
			target.Notes = Notes;
			target.AACompanyCode = AACompanyCode;
			target.KeyType = KeyType;
			target.KeyMode = KeyMode;
			CLIQIdentity.CopyTo(target.CLIQIdentity);
			target.Deleted = Deleted;
			target.CLIQProgrammingInformation = CLIQProgrammingInformation;
			target.Ref_IDElectronicProductAssigned = _Ref_IDElectronicProductAssigned;
			target.Active = Active;
			target.Ref_IDUser = Ref_IDUser;
			target.RecordVersion = RecordVersion;
			target.Lockings = Lockings?.Clone();
		}
	}
}
