/*
 * Holds one system's record and raises a change notification through Changed whenever a property
 * is set. The installation, customer and branding code are kept as IDs and loaded on first read
 * through finder delegates that the Create overloads build with FindersFactory; setting an ID
 * drops the cached object, so the next read looks it up again. The constructor creates the
 * sub-entities and forwards their OnChanged to a notification named after the owning property.
 * Clone builds a new instance holding fresh sub-entity copies, while CopyTo writes into another
 * system and copies sub-entities into the target's own instances.
 */
using System;
using Interfaces.ClassFactory;
using Interfaces.Entities;
using Interfaces.Entities.General;
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Misc;
using Types.Accesses;
using Types.Entities.Systems;
using Utilities;
using Interfaces.Entities.Misc.System;
using System.Threading.Tasks;
using Optional.Unsafe;
using System.Threading;
using Optional;
using DataModel.Misc;
using DataModel.Misc.System;

namespace DataModel.Systems
{
	public class System : PropertyChangedNotifierSource, ISystem
	{
		/// <summary>
		/// Finder delegates are fixed at construction; only the cached results are reset when an ID
		/// changes.
		/// </summary>
		private readonly Func<int, IInstallation> _installationFinder;
		private readonly Func<int, Task<ICustomer>> _customerFinder;
		private int _Ref_IDInstallation;
		private int _Ref_IDBrandingCode;
		/// <summary>
		/// Null means the system has no customer; Customer then returns None without calling the
		/// finder.
		/// </summary>
		private int? _Ref_IDCustomer = null;
		private IInstallation _Installation;
		private int _ID;
		private string _SystemNo = string.Empty;
		private string _Project = string.Empty;
		private SystemType _SystemType;
		private byte[] _Image = null;
		private string _Notes = string.Empty;
		private string _PrivateNotes;
		private int _DCS_ID;
		private string _DCS_DeploymentEnvironment = string.Empty;
		private string _ActivationCodeRandomPart = string.Empty;
		private int _MaxNumberOfCLIQGoCylinders = 50;
		private string _SystemTimeZone = string.Empty;
		private KeyAccessesMode _KeyAccessesMode = KeyAccessesMode.Normal;
		private SystemCylinderType _SystemCylinderType = SystemCylinderType.PaperFactorySystemJob;
		private IAddress _Address;
		private ISystemCreationInformation _CreationInfo;
		private ISystemUpdatingInformation _UpdatingInfo;
		private ISystemImportingInformation _ImportingInfo;
		private ISystemUseInformation _UseInfo;
		private ISystemExportingInformation _ExportingInfo;
		private ISystemBackupInformation _BackupInfo;
		private ISystemRestoreInformation _RestoreInfo;
		private ISystemStatistics _Statistics;
		private ISystemLockings _Lockings;
		/// <summary>
		/// Cache filled by BrandingCode; after a failed lookup it holds the fallback code.
		/// </summary>
		private IBrandingCode _BrandingCode;
		private ICustomer _Customer;
		private bool _PendingChangesToDCS = false;
		private int _IDInstallationInControl;
		private readonly Func<int, IBrandingCode> _brandingCodeFinder;
		private string _customerNumber = string.Empty;


		/// <summary>
		/// The given installation, customer and branding code are answered from memory when their
		/// keys match, so reading them back needs no service call; other keys still go to the
		/// services.
		/// </summary>
		public static System Create(IInstallation installation, Option<ICustomer> customer, IBrandingCode brandingCode)
		{
			return new System(FindersFactory.CreateInstallationFinder(installation),
							FindersFactory.CreateCustomerFinder(customer),
							FindersFactory.CreateBrandingCodeFinder(brandingCode));
		}

		/// <summary>
		/// Only the installation is served from memory; customer and branding code lookups always
		/// go through their services.
		/// </summary>
		public static System Create(IInstallation installation)
		{
			return new System(FindersFactory.CreateInstallationFinder(installation),
							FindersFactory.CreateCustomerFinder(),
							FindersFactory.CreateBrandingCodeFinder());
		}

		/// <summary>
		/// Every lookup goes through the services. Clone uses this overload, so a clone does not
		/// keep the in-memory entities its source was created with.
		/// </summary>
		public static System Create()
		{
			return new System(FindersFactory.CreateInstallationFinder(),
							FindersFactory.CreateCustomerFinder(),
							FindersFactory.CreateBrandingCodeFinder());
		}

		/// <summary>
		/// Each sub-entity is created and subscribed here, so a change inside one raises a
		/// notification for its property on this system. Replacing a sub-entity through its setter
		/// does not subscribe the new one.
		/// </summary>
		private System(Func<int, IInstallation> installationFinder, Func<int, Task<ICustomer>> customerFinder, Func<int, IBrandingCode> brandingCodeFinder)
		{
			_installationFinder = installationFinder;
			_customerFinder = customerFinder;
			_Address = new Address();
			_Address.OnChanged += this.OnAddressChanged;
			_CreationInfo = new SystemCreationInformation();
			_CreationInfo.OnChanged += this.OnCreationInfoChanged;
			_UpdatingInfo = new SystemUpdatingInformation();
			_UpdatingInfo.OnChanged += this.OnUpdatingInfoChanged;
			_ImportingInfo = new SystemImportingInformation();
			_ImportingInfo.OnChanged += this.OnImportingInfoChanged;
			_ExportingInfo = new SystemExportingInformation();
			_ExportingInfo.OnChanged += this.OnExportingInfoChanged;
			_BackupInfo = new SystemBackupInformation();
			_BackupInfo.OnChanged += this.OnBackupInfoChanged;
			_RestoreInfo = new SystemRestoreInformation();
			_RestoreInfo.OnChanged += this.OnRestoreInfoChanged;
			_UseInfo = new SystemUseInformation();
			_UseInfo.OnChanged += this.OnUseInfoChanged;
			_Statistics = new SystemStatistics();
			_Statistics.OnChanged += OnStatisticsChanged;
			_Lockings = new SystemLockings();
			_Lockings.OnChanged += this.OnLockingsChanged;
			_brandingCodeFinder = brandingCodeFinder;
		}

		/// <summary>
		/// Shared by every instance and read by FindersFactory and DefaultBrandingCode, so it must
		/// be set before any Create call or branding fallback.
		/// </summary>
		public static IClassFactory ClassFactory { get; set; }

		public int IDInstallationInControl
		{
			get { return _IDInstallationInControl; }
			// Raises a notification on every set, even when the value is unchanged.
			set
			{
				_IDInstallationInControl = value;
				Changed(nameof(IDInstallationInControl));
			}
		}

		public int Ref_IDInstallation
		{
			get { return _Ref_IDInstallation; }
			set
			{
				// Only a real change clears the cached installation, so setting the same ID keeps
				// it. The notification is raised for Installation, the property whose value
				// changes.
				if (_Ref_IDInstallation != value)
				{
					_Ref_IDInstallation = value;
					_Installation = null;
					Changed(nameof(Installation));
				}
			}
		}

		public int? Ref_IDCustomer
		{
			get { return _Ref_IDCustomer; }
			set
			{
				if (_Ref_IDCustomer != value)
				{
					// Clearing the cached customer makes the next Customer read look up the new
					// ID.
					_Ref_IDCustomer = value;
					_Customer = null;
					Changed(nameof(Ref_IDCustomer));
					Changed(nameof(Customer));
				}
			}
		}

		public Option<ICustomer> Customer
		{
			get
			{
				if (!Ref_IDCustomer.HasValue)
					return Option.None<ICustomer>();
				// Runs the asynchronous finder on the thread pool and blocks on its result, so a
				// read can wait for the service and a failure surfaces as an AggregateException. A
				// null result is not cached, so the next read calls the finder again.
				if (_Customer == null)
					_Customer = Task.Run(() => _customerFinder(_Ref_IDCustomer.Value)).Result;
				return Option.Some(_Customer);
			}
			set
			{
				// Only the cache changes and Ref_IDCustomer stays as it is: with no ID the getter
				// still returns None, and setting None clears the cache so the next read reloads
				// by ID.
				_Customer = value.ValueOr((ICustomer)null);
				Changed(nameof(Customer));
			}
		}

		/// <summary>
		/// EnsureInitialized calls the finder only while the cache is null and throws
		/// InvalidOperationException if the finder returns null. Example: after Ref_IDInstallation
		/// changes from 1 to 2 the cache is null, so the next read loads installation 2.
		/// </summary>
		public IInstallation Installation => LazyInitializer.EnsureInitialized(ref _Installation, () => _installationFinder(_Ref_IDInstallation));

		public int ID
		{
			get { return _ID; }
			set
			{
				_ID = value;
				Changed(nameof(ID));
			}
		}

		public string SystemTimeZone
		{
			get { return _SystemTimeZone; }
			set
			{
				_SystemTimeZone = value;
				Changed(nameof(SystemTimeZone));
			}
		}

		public KeyAccessesMode KeyAccessesMode
		{
			get { return _KeyAccessesMode; }
			set
			{
				_KeyAccessesMode = value;
				Changed(nameof(KeyAccessesMode));
			}
		}

		public SystemCylinderType SystemCylinderType
		{
			get { return _SystemCylinderType; }
			set
			{
				_SystemCylinderType = value;
				Changed(nameof(SystemCylinderType));
			}
		}

		public string SystemNo
		{
			get { return _SystemNo; }
			set
			{
				_SystemNo = value;
				Changed(nameof(SystemNo));
			}
		}

		public string Project
		{
			get { return _Project; }
			set
			{
				_Project = value;
				Changed(nameof(Project));
			}
		}

		public SystemType SystemType
		{
			get { return _SystemType; }
			set
			{
				_SystemType = value;
				Changed(nameof(SystemType));
			}
		}

		public byte[] Image
		{
			get { return _Image; }
			set
			{
				_Image = value;
				Changed(nameof(Image));
			}
		}

		public string Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				Changed(nameof(Notes));
			}
		}

		public string PrivateNotes
		{
			get { return _PrivateNotes; }
			set
			{
				_PrivateNotes = value;
				Changed(nameof(PrivateNotes));
			}
		}

        public string CustomerNumber
        {
            get { return _customerNumber; }
            set
            {
                _customerNumber = value;
                Changed(nameof(CustomerNumber));
            }
        }
        
        public bool PendingChangesToDCS
        {
            get { return _PendingChangesToDCS; }
            set
            {
                _PendingChangesToDCS = value;
                Changed(nameof(PendingChangesToDCS));
            }
        }

		#region Sub-entities

		public IAddress Address
		{
			get { return _Address; }
			set
			{
				_Address = value;
				Changed(nameof(Address));
			}
		}

		public ISystemCreationInformation CreationInformation
		{
			get { return _CreationInfo; }
			set
			{
				_CreationInfo = value;
				Changed(nameof(CreationInformation));
			}
		}

		public ISystemUpdatingInformation UpdatingInformation
		{
			get { return _UpdatingInfo; }
			set
			{
				_UpdatingInfo = value;
				Changed(nameof(UpdatingInformation));
			}
		}

		public ISystemImportingInformation ImportingInformation
		{
			get { return _ImportingInfo; }
			set
			{
				_ImportingInfo = value;
				Changed(nameof(ImportingInformation));
			}
		}

		public ISystemExportingInformation ExportingInformation
		{
			get { return _ExportingInfo; }
			set
			{
				_ExportingInfo = value;
				Changed(nameof(ExportingInformation));
			}
		}

		public ISystemBackupInformation BackupInformation
		{
			get { return _BackupInfo; }
			set
			{
				_BackupInfo = value;
				Changed(nameof(BackupInformation));
			}
		}

		public ISystemRestoreInformation RestoreInformation
		{
			get { return _RestoreInfo; }
			set
			{
				_RestoreInfo = value;
				Changed(nameof(RestoreInformation));
			}
		}

		public ISystemUseInformation UseInformation
		{
			get { return _UseInfo; }
			set
			{
				_UseInfo = value;
				Changed(nameof(UseInformation));
			}
		}

		public ISystemStatistics Statistics
		{
			get { return _Statistics; }
			set
			{
				_Statistics = value;
				Changed(nameof(Statistics));
			}
		}

		public ISystemLockings Lockings
		{
			get { return _Lockings; }
			set
			{
				_Lockings = value;
				Changed(nameof(Lockings));
			}
		}

		/// <summary>
		/// Set only; the value is read back through BrandingCode.Code. Until it is set it is 0, so
		/// the first lookup asks for code 0.
		/// </summary>
		public int Ref_IDBrandingCode
		{
			set
			{
				// Setting the same value keeps the cached branding code, including a fallback left
				// by an earlier failed lookup.
				if (_Ref_IDBrandingCode != value)
				{
					_Ref_IDBrandingCode = value;
					_BrandingCode = null;
					Changed(nameof(BrandingCode));
				}
			}
		}

		public IBrandingCode BrandingCode
		{
			get
			{
				// A null cache triggers a lookup. After a failure the cache holds the fallback
				// with code -1, so the lookup is not retried until Ref_IDBrandingCode changes.
				if (_BrandingCode == null)
					BrandingCodeFinder();
				return _BrandingCode;
			}
		}
		#endregion

		#region DCS
		public int DCS_ID
		{
			get { return _DCS_ID; }
			set
			{
				_DCS_ID = value;
				Changed(nameof(DCS_ID));
			}
		}

		public string DCS_DeploymentEnvironment
		{
			get { return _DCS_DeploymentEnvironment; }
			set
			{
				_DCS_DeploymentEnvironment = value;
				Changed(nameof(DCS_DeploymentEnvironment));
			}
		}

		public string ActivationCodeRandomPart
		{
			get { return _ActivationCodeRandomPart; }
			set
			{
				_ActivationCodeRandomPart = value;
				Changed(nameof(ActivationCodeRandomPart));
			}
		}

		public int MaxNumberOfCLIQGoCylinders
		{
			get { return _MaxNumberOfCLIQGoCylinders; }
			set
			{
				_MaxNumberOfCLIQGoCylinders = value;
				Changed(nameof(MaxNumberOfCLIQGoCylinders));
			}
		}
		#endregion

		public bool IsCLIQSystem
		{
			get
			{
				// Only these three types count; any other SystemType returns false.
				switch (this.SystemType)
				{
					case SystemType.CLIQLocalSystem:
					case SystemType.CLIQRemoteSystem:
					case SystemType.CLIQWebRemoteSystem:
						return true;
				}

				return false;
			}
		}

		public int RecordVersion { get; set; }

		public bool Deleted { get; set; }
		public bool IsImported { get; set; }

		public Option<string> InUseByUsername { get; set; }

		public bool CylinderGroupsEnabled { get; set; }

		/// <summary>
		/// None gives null and Some gives the customer's ID, matching the nullable Ref_IDCustomer.
		/// </summary>
		private static int? GetCustomerId(Option<ICustomer> customer) => customer.Map(c => c.ID).ToNullable();

		/// <summary>
		/// Builds a new instance with service finders and copies each value through its setter, so
		/// reading Installation, BrandingCode and Customer here may first call the services on this
		/// instance.
		/// </summary>
		public ISystem Clone()
		{
			System clone = Create();

			// Reads the loaded installation's ID, not _Ref_IDInstallation, so this loads the
			// installation if it is not cached yet.
			clone.Ref_IDInstallation = this.Installation.ID;
			clone.ID = this.ID;
			clone.SystemNo = this.SystemNo;
			clone.Project = this.Project;
			clone.SystemType = this.SystemType;
			clone.Image = this.Image;
			clone.Notes = this.Notes;
			clone.PrivateNotes = this.PrivateNotes;
			clone.SystemTimeZone = this.SystemTimeZone;
			clone.Address = this.Address.Clone();
			clone.CreationInformation = this.CreationInformation.Clone();
			clone.UpdatingInformation = this.UpdatingInformation.Clone();
			clone.ImportingInformation = this.ImportingInformation.Clone();
			clone.ExportingInformation = this.ExportingInformation.Clone();
			clone.BackupInformation = this.BackupInformation.Clone();
			clone.RestoreInformation = this.RestoreInformation.Clone();
			clone.UseInformation = this.UseInformation.Clone();
			clone.Lockings = this.Lockings.Clone();
			// If the branding lookup failed, the fallback code -1 is copied.
			clone.Ref_IDBrandingCode = this.BrandingCode.Code;
			clone.MaxNumberOfCLIQGoCylinders = this.MaxNumberOfCLIQGoCylinders;
			clone.KeyAccessesMode = this.KeyAccessesMode;
			clone.SystemCylinderType = this.SystemCylinderType;
			// Reading Customer can block on the customer lookup; a source with no customer ID
			// gives the clone a null ID.
			clone.Ref_IDCustomer = GetCustomerId(Customer);
			clone.DCS_ID = this.DCS_ID;
			clone.DCS_DeploymentEnvironment = this.DCS_DeploymentEnvironment;
			clone.ActivationCodeRandomPart = this.ActivationCodeRandomPart;

			// The clone's replaced sub-entities report to the clone, so changing them raises
			// notifications on the clone only.
			clone.Address.OnChanged += clone.OnAddressChanged;
			clone.CreationInformation.OnChanged += clone.OnCreationInfoChanged;
			clone.UpdatingInformation.OnChanged += clone.OnUpdatingInfoChanged;
			clone.ImportingInformation.OnChanged += clone.OnImportingInfoChanged;
			clone.ExportingInformation.OnChanged += clone.OnExportingInfoChanged;
			clone.BackupInformation.OnChanged += clone.OnBackupInfoChanged;
			clone.RestoreInformation.OnChanged += clone.OnRestoreInfoChanged;
			clone.UseInformation.OnChanged += clone.OnUseInfoChanged;
			// Statistics already reports to the clone from its constructor.
			clone.Lockings.OnChanged += clone.OnLockingsChanged;

			clone.RecordVersion = this.RecordVersion;
			clone.Deleted = this.Deleted;
			clone.IsImported = this.IsImported;
            clone.CustomerNumber = this.CustomerNumber;
            clone.InUseByUsername = this.InUseByUsername;
			return clone;
		}

		/// <summary>
		/// Sub-entities are copied into the target's existing instances rather than replaced, so
		/// handlers the target has on them stay attached.
		/// </summary>
		public void CopyTo(ISystem target)
		{
			// Setting the same installation ID keeps the target's cached installation; a different
			// one makes it reload on next read.
			target.Ref_IDInstallation = this.Installation.ID;
			target.ID = this.ID;
			target.SystemNo = this.SystemNo;
			target.Project = this.Project;
			target.SystemType = this.SystemType;
			target.Image = this.Image;
			target.Notes = this.Notes;
			target.SystemTimeZone = this.SystemTimeZone;
			target.PrivateNotes = this.PrivateNotes;
			this.Address.CopyTo(target.Address);
			this.CreationInformation.CopyTo(target.CreationInformation);
			this.UpdatingInformation.CopyTo(target.UpdatingInformation);
			this.ImportingInformation.CopyTo(target.ImportingInformation);
			this.ExportingInformation.CopyTo(target.ExportingInformation);
			this.BackupInformation.CopyTo(target.BackupInformation);
			this.RestoreInformation.CopyTo(target.RestoreInformation);
			this.UseInformation.CopyTo(target.UseInformation);
			this.Lockings.CopyTo(target.Lockings);
			// Stores the code, not the object, so the target looks up its branding again.
			target.Ref_IDBrandingCode = this.BrandingCode.Code;
			target.MaxNumberOfCLIQGoCylinders = this.MaxNumberOfCLIQGoCylinders;
			target.KeyAccessesMode = this.KeyAccessesMode;
			target.SystemCylinderType = this.SystemCylinderType;
			// A different ID clears the target's cached customer, so the target loads it through
			// its own finder.
			target.Ref_IDCustomer = GetCustomerId(Customer);
			target.DCS_ID = this.DCS_ID;
			target.DCS_DeploymentEnvironment = this.DCS_DeploymentEnvironment;
			target.ActivationCodeRandomPart = this.ActivationCodeRandomPart;
			target.RecordVersion = this.RecordVersion;
			target.Deleted = this.Deleted;
			target.IsImported = this.IsImported;
            target.CustomerNumber = this.CustomerNumber;
            target.InUseByUsername = this.InUseByUsername;
        }

		/// <summary>
		/// Each handler maps a sub-entity change to the name of the property holding it; the inner
		/// property name in the event arguments is dropped.
		/// </summary>
		private void OnAddressChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(Address));

		private void OnStatisticsChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(Statistics));

		private void OnLockingsChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(Lockings));

		private void OnCreationInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(CreationInformation));

		private void OnUpdatingInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(UpdatingInformation));

		private void OnImportingInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(ImportingInformation));

		private void OnExportingInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(ExportingInformation));

		private void OnBackupInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(BackupInformation));

		private void OnUseInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(UseInformation));

		private void OnRestoreInfoChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e) => Changed(nameof(RestoreInformation));

		/// <summary>
		/// Any exception from the finder, not-found or other, leaves the fallback branding code
		/// cached and shows the exception message, so the lookup's exception never escapes from
		/// reading BrandingCode.
		/// </summary>
		private void BrandingCodeFinder()
		{
			try
			{
				_BrandingCode = _brandingCodeFinder(_Ref_IDBrandingCode);
			}
			catch (CustomExceptions.Entities.BrandingCodes.BrandingCodeNotFoundException e)
			{
				_BrandingCode = DefaultBrandingCode();
				ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
			}
			catch (Exception e)
			{
				_BrandingCode = DefaultBrandingCode();
				ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(e);
			}
		}

		/// <summary>
		/// Needs the static ClassFactory to be set. Code -1 and an empty brand form the fallback
		/// used when no branding code could be loaded.
		/// </summary>
		static private IBrandingCode DefaultBrandingCode()
		{
			var brandingCode = ClassFactory.Entities.GenerateEntity<IBrandingCode>();
			brandingCode.Code = -1;
			brandingCode.Brand = String.Empty;

			return brandingCode;
		}
	}
}
