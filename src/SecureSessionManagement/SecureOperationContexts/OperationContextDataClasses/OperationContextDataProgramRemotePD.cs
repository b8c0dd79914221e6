/*
 * Carries the state of one remote PD programming operation across a sequence of device commands.
 * The constructor fixes where the device sits (installation, system, remote PD ID, company code,
 * group, UID) and what should be written to it (firmware and bootloader IDs, files and versions).
 * Readings from the device, update decisions, sent commands and the status are filled in later
 * through setters. Every property only reads or writes its own field, with no checks or side
 * effects. Nothing here enforces an order of calls, and a property returns only what was last
 * written or the field default.
 */
using System.Collections.Generic;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.RemotePD;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.RemotePDs;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Misc;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
	public class OperationContextDataProgramRemotePD : BasedOnSystemExistenceOperationContext
	{
		/// <summary>
		/// None until the caller assigns a status.
		/// </summary>
		MulticommandStatusProgramRemotePD _Status = MulticommandStatusProgramRemotePD.None;

		/// <summary>
		/// Starts as Unknown, but the constructor always overwrites it; unlike the location
		/// identifiers, it stays writable through RemotePDType afterwards.
		/// </summary>
		RemotePDSOType _RemotePDType = RemotePDSOType.Unknown;

		int _IDInstallation = 0;
		int _IDSystem = 0;
		int _IDRemotePD = 0;
		AACompanyCodeSO _RemotePDAACompanyCode = AACompanyCodeSO.Unknown;
		int _RemotePDGroup = 0;
		int _RemotePDUID = 0;
		bool _RMode = false;
		/// <summary>
		/// Starts null and the constructor does not set it, so code reading CommandsSent must
		/// handle null until a list is assigned; the wipe context further down starts with an empty
		/// list instead.
		/// </summary>
		List<byte[]> _CommandSent = null;
		/// <summary>
		/// These three flags start false and change only through their setters, never in the
		/// constructor.
		/// </summary>
		bool _FirmwareNeedsToBeUpdated = false;
		bool _BootloaderNeedsToBeUpdated = false;
		bool _FirmwareDownloaded = false;
		int _IDElectronicProduct = 0;
		int _IDFirmware = 0;
		int _IDBootloader = 0;
		string _FirmwareFilename = "";
		string _BootloaderFilename = "";
		ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();
		ElectronicProductVersionSO _BootloaderVersion = new ElectronicProductVersionSO();
		/// <summary>
		/// This flag and the three version and identity objects below are not set by the
		/// constructor; the objects start as empty instances, not null, until replaced through
		/// their setters.
		/// </summary>
		bool _RemotePDHasFirmware = false;
		CLIQAPIRemotePDVersion _RemotePDHwFwVersion = new CLIQAPIRemotePDVersion();
		CLIQAPIRemotePDBootloaderVersion _RemotePDBootloaderVersion = new CLIQAPIRemotePDBootloaderVersion();
		CLIQAPIElementIdentityExtended _RemotePDPID = new CLIQAPIElementIdentityExtended();
		string _RemotePDMarking = "";
		bool _UseAlternativeFCode = false;
		/// <summary>
		/// The MAC address, the serial number and their key are also left at their defaults by the
		/// constructor: empty strings, and null for the key.
		/// </summary>
		string _MACAddress = "";
		string _SerialNumber = "";
		CLIQAPIProtectedBytes _SerialNoMACAddressEncryptionKey = null;
		ProgramVersionSO _RemotePDAPIVersion = new ProgramVersionSO(0, 0, 0, 0);

		/// <summary>
		/// Stores the arguments as they are, with no validation. A null firmware or bootloader
		/// version replaces the empty default instance with null. The cymenex value goes to the
		/// inherited CYMENEX member, not to a field of this class.
		/// </summary>
		public OperationContextDataProgramRemotePD(ProgramVersionSO remotePDAPIVersion, int idInstallation, int idSystem, int idRemotePD, RemotePDSOType remotePDType, string cymenex, bool rMode, AACompanyCodeSO remotePDCompanyCode, int remotePDGroup, int remotePDUID,
			int idElectronicProduct, int idBootloader, int idFirmware, ElectronicProductVersionSO firmwareVersion, string firmwareFilename,
			ElectronicProductVersionSO bootloaderVersion, string bootloaderFilename, string remotePDMarking, bool useAlternativeFCode)
		{
			this._RemotePDAPIVersion = remotePDAPIVersion;
			this._IDInstallation = idInstallation;
			this._IDSystem = idSystem;
			this._IDRemotePD = idRemotePD;
			this._RemotePDType = remotePDType;
			this.CYMENEX = cymenex;
			this._RMode = rMode;
			this._RemotePDAACompanyCode = remotePDCompanyCode;
			this._RemotePDGroup = remotePDGroup;
			this._RemotePDUID = remotePDUID;
			this._IDElectronicProduct = idElectronicProduct;
			this._IDBootloader = idBootloader;
			this._IDFirmware = idFirmware;
			this._FirmwareVersion = firmwareVersion;
			this._FirmwareFilename = firmwareFilename;
			this._BootloaderVersion = bootloaderVersion;
			this._BootloaderFilename = bootloaderFilename;
			this._RemotePDMarking = remotePDMarking;
			this._UseAlternativeFCode = useAlternativeFCode;
		}

		/// <summary>
		/// Holds a single status value that can be replaced any number of times and is not checked
		/// against the previous one.
		/// </summary>
		public MulticommandStatusProgramRemotePD Status
		{
			get
			{
				return _Status;
			}
			set
			{
				_Status = value;
			}
		}

		/// <summary>
		/// Installation, system and remote PD IDs have getters only, so they keep the constructor's
		/// values for the life of the context.
		/// </summary>
		public int IDInstallation
		{
			get
			{
				return _IDInstallation;
			}
		}

		public int IDSystem
		{
			get
			{
				return _IDSystem;
			}
		}

		public int IDRemotePD
		{
			get
			{
				return _IDRemotePD;
			}
		}

		public RemotePDSOType RemotePDType
		{
			get
			{
				return _RemotePDType;
			}
			set
			{
				_RemotePDType = value;
			}
		}

		public bool RMode
		{
			get
			{
				return _RMode;
			}
			set
			{
				_RMode = value;
			}
		}

		/// <summary>
		/// Company code, group and UID are likewise read-only after construction.
		/// </summary>
		public AACompanyCodeSO RemotePDAACompanyCode
		{
			get
			{
				return _RemotePDAACompanyCode;
			}
		}

		public int RemotePDGroup
		{
			get
			{
				return _RemotePDGroup;
			}
		}

		public int RemotePDUID
		{
			get
			{
				return _RemotePDUID;
			}
		}

		public int IDElectronicProduct
		{
			get
			{
				return _IDElectronicProduct;
			}
			set
			{
				_IDElectronicProduct = value;
			}
		}

		/// <summary>
		/// Hands out the stored list itself, not a copy, so commands a caller adds are seen by
		/// every later reader of this context.
		/// </summary>
		public List<byte[]> CommandsSent
		{
			get
			{
				return _CommandSent;
			}
			set
			{
				_CommandSent = value;
			}
		}

		/// <summary>
		/// Has a getter only, unlike FirmwareFilename, so the target firmware version cannot be
		/// swapped after construction while the filename can.
		/// </summary>
		public ElectronicProductVersionSO FirmwareVersion
		{
			get
			{
				return _FirmwareVersion;
			}
		}

		/// <summary>
		/// The same rule holds for the bootloader: its version is fixed at construction and its
		/// filename stays writable.
		/// </summary>
		public ElectronicProductVersionSO BootloaderVersion
		{
			get
			{
				return _BootloaderVersion;
			}
		}

		public bool FirmwareDownloaded
		{
			get
			{
				return _FirmwareDownloaded;
			}
			set
			{
				_FirmwareDownloaded = value;
			}
		}

		/// <summary>
		/// The firmware and bootloader update flags are independent, so both, either or neither may
		/// be set.
		/// </summary>
		public bool FirmwareNeedsToBeUpdated
		{
			get
			{
				return _FirmwareNeedsToBeUpdated;
			}
			set
			{
				_FirmwareNeedsToBeUpdated = value;
			}
		}

		public bool BootloaderNeedsToBeUpdated
		{
			get
			{
				return _BootloaderNeedsToBeUpdated;
			}
			set
			{
				_BootloaderNeedsToBeUpdated = value;
			}
		}

		public int IDBootloader
		{
			get
			{
				return _IDBootloader;
			}
			set
			{
				_IDBootloader = value;
			}
		}

		public int IDFirmware
		{
			get
			{
				return _IDFirmware;
			}
			set
			{
				_IDFirmware = value;
			}
		}

		/// <summary>
		/// Writable, so the API version given to the constructor can be replaced later; a null
		/// assigned here is stored as is.
		/// </summary>
		public ProgramVersionSO RemotePDAPIVersion
		{
			get
			{
				return _RemotePDAPIVersion;
			}
			set
			{
				_RemotePDAPIVersion = value;
			}
		}

		public bool RemotePDHasFirmware
		{
			get
			{
				return _RemotePDHasFirmware;
			}
			set
			{
				_RemotePDHasFirmware = value;
			}
		}

		/// <summary>
		/// Starts as an empty instance, so it stays non-null unless a caller assigns null.
		/// </summary>
		public CLIQAPIRemotePDVersion RemotePDHwFwVersion
		{
			get
			{
				return _RemotePDHwFwVersion;
			}
			set
			{
				_RemotePDHwFwVersion = value;
			}
		}

		public CLIQAPIRemotePDBootloaderVersion RemotePDBootloaderVersion
		{
			get
			{
				return _RemotePDBootloaderVersion;
			}
			set
			{
				_RemotePDBootloaderVersion = value;
			}
		}

		public CLIQAPIElementIdentityExtended RemotePDPID
		{
			get
			{
				return _RemotePDPID;
			}
			set
			{
				_RemotePDPID = value;
			}
		}

		public string FirmwareFilename
		{
			get
			{
				return _FirmwareFilename;
			}
			set
			{
				_FirmwareFilename = value;
			}
		}

		public string BootloaderFilename
		{
			get
			{
				return _BootloaderFilename;
			}
			set
			{
				_BootloaderFilename = value;
			}
		}

		public string RemotePDMarking
		{
			get
			{
				return _RemotePDMarking;
			}
			set
			{
				_RemotePDMarking = value;
			}
		}

		public bool UseAlternativeFCode
		{
			get
			{
				return _UseAlternativeFCode;
			}
			set
			{
				_UseAlternativeFCode = value;
			}
		}

		public string MACAddress
		{
			get
			{
				return _MACAddress;
			}
			set
			{
				_MACAddress = value;
			}
		}

		public string SerialNumber
		{
			get
			{
				return _SerialNumber;
			}
			set
			{
				_SerialNumber = value;
			}
		}

		/// <summary>
		/// Returns the stored protected-bytes object itself; it is null until assigned.
		/// </summary>
		public CLIQAPIProtectedBytes SerialNoMACAddressEncryptionKey
		{
			get
			{
				return _SerialNoMACAddressEncryptionKey;
			}
			set
			{
				_SerialNoMACAddressEncryptionKey = value;
			}
		}
	}
}
