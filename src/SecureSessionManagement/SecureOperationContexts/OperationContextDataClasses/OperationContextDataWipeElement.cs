/*
 * Holds the state of one wipe operation on an element across several device commands. The
 * constructor fixes the company code, the element type and the downloader and firmware files to
 * use. Everything else starts at a default and is filled in later through setters: identities
 * exchanged with master and slave, random numbers, the serial number and its key, recovery flags
 * and wafer data. Unlike the remote PD context, it has no base class and keeps CYMENEX in its own
 * field. All properties only read or write one field, so no order of calls is enforced.
 */
using System;
using System.Collections.Generic;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Wipe;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
	public class OperationContextDataWipeElement
	{
		/// <summary>
		/// Starts at None, and only the Status setter changes it.
		/// </summary>
		MulticommandStatusWipeElement _Status = MulticommandStatusWipeElement.None;

		AACompanyCodeSO _AACompanyCode = AACompanyCodeSO.Unknown;
		WipeElementTypeSO _ElementType = WipeElementTypeSO.Unknown;
		/// <summary>
		/// Starts as an empty list, so CommandsSent is non-null until a caller assigns null.
		/// </summary>
		List<byte[]> _CommandSent = new List<byte[]>();
		string _CYMENEX = "";
		/// <summary>
		/// Stays MinValue until a time is assigned, so a caller can compare with DateTime.MinValue
		/// to tell whether one was set.
		/// </summary>
		DateTime _AuthenticationRequestForPresenceDateTime = DateTime.MinValue;
		/// <summary>
		/// The identities and random numbers start null and are not set by the constructor, so
		/// readers must check for null before use.
		/// </summary>
		CLIQAPIPublicIdentity _MasterElementPID = null;
		CLIQAPIElementIdentityExtended _MasterElementIdentity = null;
		CLIQAPIElementIdentityExtended _SlaveIdentity = null;
		byte[] _RandomNumber1 = null;
		byte[] _RandomNumber2 = null;
		bool _UnreleasedFirmware = false;
		CLIQAPIElementIdentityExtended _ElementIdentityToWipe = null;
		CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.Unknown;
		bool _IsNewDownloader = false;
		bool _RecoverFromDownloaderOnly = false;
		/// <summary>
		/// The serial number starts at zero and its key at null; the constructor sets neither.
		/// </summary>
		int _SerialNo = 0;
		CLIQAPIProtectedBytes _SerialNoEncryptionKey = null;
		bool _FirmwareDownloaded = false;

		int _IDDownloader = 0;
		int _IDFirmware = 0;
		string _DownloaderFilename = "";
		string _FirmwareFilename = "";
		/// <summary>
		/// Two separate flags, one per recovery kind, both false until set, so a recovery of one
		/// kind does not mark the other as tried.
		/// </summary>
		bool _DownloaderRecoveryAttemptedFactory = false;
		bool _DownloaderRecoveryAttemptedExpress = false;

		/// <summary>
		/// The constructor sets FirmwareVersion from its argument, while CurrentFirmwareVersion
		/// stays null until assigned.
		/// </summary>
		ElectronicProductVersionSO _FirmwareVersion = null;
		ElectronicProductVersionSO _CurrentFirmwareVersion = null;

		public OperationContextDataWipeElement(AACompanyCodeSO aaCompanyCode, WipeElementTypeSO elementType, int idDownloader, string downloaderFilename,
			int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion)
		{
			this._AACompanyCode = aaCompanyCode;
			this._ElementType = elementType;
			this._IDDownloader = idDownloader;
			this._DownloaderFilename = downloaderFilename;
			this._IDFirmware = idFirmware;
			this._FirmwareFilename = firmwareFilename;
			this._FirmwareVersion = firmwareVersion;
		}

		public MulticommandStatusWipeElement Status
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
		/// Has a getter only, so the company code keeps the constructor's value.
		/// </summary>
		public AACompanyCodeSO AACompanyCode
		{
			get
			{
				return _AACompanyCode;
			}
		}

		public WipeElementTypeSO ElementType
		{
			get
			{
				return _ElementType;
			}
			set
			{
				_ElementType = value;
			}
		}

		/// <summary>
		/// Returns the stored list itself, so items a caller adds are kept in this context.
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
		/// A field of this class, read and written with no checks; it starts empty and the
		/// constructor does not set it.
		/// </summary>
		public string CYMENEX
		{
			get
			{
				return _CYMENEX;
			}
			set
			{
				_CYMENEX = value;
			}
		}

		public DateTime AuthenticationRequestForPresenceDateTime
		{
			get
			{
				return _AuthenticationRequestForPresenceDateTime;
			}
			set
			{
				_AuthenticationRequestForPresenceDateTime = value;
			}
		}

		public CLIQAPIPublicIdentity MasterElementPID
		{
			get
			{
				return _MasterElementPID;
			}
			set
			{
				_MasterElementPID = value;
			}
		}

		public CLIQAPIElementIdentityExtended MasterElementIdentity
		{
			get
			{
				return _MasterElementIdentity;
			}
			set
			{
				_MasterElementIdentity = value;
			}
		}

		public CLIQAPIElementIdentityExtended SlaveIdentity
		{
			get
			{
				return _SlaveIdentity;
			}
			set
			{
				_SlaveIdentity = value;
			}
		}

		public byte[] RandomNumber1
		{
			get
			{
				return _RandomNumber1;
			}
			set
			{
				_RandomNumber1 = value;
			}
		}

		public byte[] RandomNumber2
		{
			get
			{
				return _RandomNumber2;
			}
			set
			{
				_RandomNumber2 = value;
			}
		}

		public bool UnreleasedFirmware
		{
			get
			{
				return _UnreleasedFirmware;
			}
			set
			{
				_UnreleasedFirmware = value;
			}
		}

		public CLIQAPIElementIdentityExtended ElementIdentityToWipe
		{
			get
			{
				return _ElementIdentityToWipe;
			}
			set
			{
				_ElementIdentityToWipe = value;
			}
		}

		public CLIQAPIActiveApplicationType ActiveApplicationType
		{
			get
			{
				return _ActiveApplicationType;
			}
			set
			{
				_ActiveApplicationType = value;
			}
		}

		public bool IsNewDownloader
		{
			get
			{
				return _IsNewDownloader;
			}
			set
			{
				_IsNewDownloader = value;
			}
		}

		public bool RecoverFromDownloaderOnly
		{
			get
			{
				return _RecoverFromDownloaderOnly;
			}
			set
			{
				_RecoverFromDownloaderOnly = value;
			}
		}

		public int SerialNo
		{
			get
			{
				return _SerialNo;
			}
			set
			{
				_SerialNo = value;
			}
		}

		public CLIQAPIProtectedBytes SerialNoEncryptionKey
		{
			get
			{
				return _SerialNoEncryptionKey;
			}
			set
			{
				_SerialNoEncryptionKey = value;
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

		public int IDDownloader
		{
			get
			{
				return _IDDownloader;
			}
			set
			{
				_IDDownloader = value;
			}
		}


		public string DownloaderFilename
		{
			get
			{
				return _DownloaderFilename;
			}
			set
			{
				_DownloaderFilename = value;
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

		public bool DownloaderRecoveryAttemptedFactory
		{
			get
			{
				return _DownloaderRecoveryAttemptedFactory;
			}
			set
			{
				_DownloaderRecoveryAttemptedFactory = value;
			}
		}

		public bool DownloaderRecoveryAttemptedExpress
		{
			get
			{
				return _DownloaderRecoveryAttemptedExpress;
			}
			set
			{
				_DownloaderRecoveryAttemptedExpress = value;
			}
		}

		public ElectronicProductVersionSO FirmwareVersion
		{
			get
			{
				return _FirmwareVersion;
			}
			set
			{
				_FirmwareVersion = value;
			}
		}

		public ElectronicProductVersionSO CurrentFirmwareVersion
		{
			get
			{
				return _CurrentFirmwareVersion;
			}
			set
			{
				_CurrentFirmwareVersion = value;
			}
		}

		/// <summary>
		/// Declared after the properties, but still initialized before the constructor body runs,
		/// as every field initializer is.
		/// </summary>
		CLIQAPIWaferData _WaferData = new CLIQAPIWaferData();
		/// <summary>
		/// Starts as a nine-byte, zero-filled array; the setter accepts an array of any length, or
		/// null.
		/// </summary>
		byte[] _WaferID = new byte[9];

		public CLIQAPIWaferData WaferData
		{
			get
			{
				return _WaferData;
			}
			set
			{
				_WaferData = value;
			}
		}

		/// <summary>
		/// Returns the array itself, so writing into the returned bytes changes this context's
		/// wafer ID.
		/// </summary>
		public byte[] WaferID
		{
			get
			{
				return _WaferID;
			}
			set
			{
				_WaferID = value;
			}
		}
	}
}
