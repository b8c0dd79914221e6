/*
 * Holds the state of one CKey programming operation as a subclass of
 * BasedOnSystemExistenceOperationContext, and it only stores values. The constructor fixes the
 * identity and configuration values: installation, system, CKey, company code, group, UID,
 * firmware and downloader choices, options, list sizes and delays. The values behind getter-only
 * properties cannot change after that. The rest are written through property setters while the
 * operation runs, for example the serial number, board firmware details, random numbers, wafer
 * data and the multicommand status. Arrays and objects pass in and out by reference, so every
 * holder of this context sees the same contents.
 */
using System;
using System.Collections.Generic;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.CKeys;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using CLIQAPI.Types.Diagnostics;
using CLIQAPIUtils.DataProtection;
using SecureSessionManagement.MulticommandStatus;
using OnlineSOs.Entities.SubEntities.CLIQ;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{

  public class OperationContextDataProgramCKey : BasedOnSystemExistenceOperationContext
  {

    #region Members

    /// <summary>
    /// Null until the Status setter assigns it, because nothing in this class creates a
    /// MulticommandStatusProgramCKey. A reader that runs before the assignment gets null.
    /// </summary>
    MulticommandStatusProgramCKey _Status;

    int _IDInstallation;
    int _IDSystem;
    int _IDCKey;

    AACompanyCodeSO _CKeyAACompanyCode;
    int _CKeyGroup;
    int _CKeyUID;
    string _CKeyMarking="";
    CKeySOType _CKeyType;

    /// <summary>
    /// There is no initializer, so CommandsSent returns null until a list is assigned through its
    /// setter. Note that the field is named CommandSent and the property CommandsSent.
    /// </summary>
    List<byte[]> _CommandSent;

    CLIQAPIWaferData _WaferData = new CLIQAPIWaferData();
    /// <summary>
    /// The constructor always overwrites this default with its firmwareVersion argument, so after
    /// construction FirmwareVersion returns exactly what the caller passed, null included.
    /// </summary>
    ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();
    bool _FirmwareNeedsToBeUpdated;
    bool _FirmwareDownloaded;

    byte _KeyHardTry;
    ushort _IndicationDelayGoodConditions;
    ushort _IndicationDelayBadConditions;
    /// <summary>
    /// Stays DateTime.MinValue until the setter assigns a time, so comparing against
    /// DateTime.MinValue tells whether a value was ever stored.
    /// </summary>
    DateTime _IndirectAuthenticationRequestForPresenceDateTime = DateTime.MinValue;
    
    int _IDElectronicProduct;
    int _IDFirmware;
    int _IDDownloader;
    /// <summary>
    /// The constructor replaces these 8, 8 and 6 element arrays with the caller's arrays as given,
    /// without copying or length checks. The lengths held afterwards are whatever the caller
    /// supplied.
    /// </summary>
    byte[] _AAOptions = new byte[8];
    byte[] _COptions = new byte[8];
    int[] _ListSizes = new int[6];
    bool _QuartzRequired;
    byte _ExternalMemory = 0;

    /// <summary>
    /// RMode is set by the constructor but also has a public setter, so unlike most constructor
    /// values it can change during the operation.
    /// </summary>
    bool _RMode;

    int _SerialNo;
    byte _HardwareCompVersion;
    AACompanyCodeSO _FirmwareBoardAACode;
    CLIQFCodeSO _FirmwareBoardFCode;
    int _FirmwareBoardFlavorCode;
    byte _FirmwareBoardMajorVersion;
    byte _FirmwareBoardMinorVersion;
    int _FirmwareBoardStamp;
    /// <summary>
    /// Stays DateTime.MinValue until the HardwareBoardDateStamp setter runs.
    /// </summary>
    DateTime _HardwareBoardDateStamp = DateTime.MinValue;

    /// <summary>
    /// Starts at NotSank and changes only through the FirmwareDownloadedStatus setter.
    /// </summary>
    CLIQProgrammingFirmwareDownloadedStatusSO _FirmwareDownloadedStatus 
      = CLIQProgrammingFirmwareDownloadedStatusSO.NotSank;

    /// <summary>
    /// Starts as a wrapper over a zero-length array, so a read before the setter runs gets that
    /// wrapper, not null.
    /// </summary>
    CLIQAPIProtectedBytes _SerialNoEncryptionKey = new CLIQAPIProtectedBytes(new byte[0]);

    /// <summary>
    /// Both random numbers are zero-length arrays, not null, until their setters replace them.
    /// </summary>
    byte[] _RandomNumber1 = new byte[0];
    byte[] _RandomNumber2 = new byte[0];

    /// <summary>
    /// SlaveID starts as a fresh object and ActiveApplicationType as Application, and both change
    /// only through their setters.
    /// </summary>
    CLIQAPIElementIdentityExtended _SlaveID = new CLIQAPIElementIdentityExtended();
    CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.Application;

    double _SecondsUTCOffset;

    /// <summary>
    /// Starts as a nine-element byte array, all zero by C# default. The WaferID setter replaces the
    /// whole array rather than filling it.
    /// </summary>
    byte[] _WaferID = new byte[9];

    bool _IsNewDownloader = false;

    /// <summary>
    /// Starts at 0, and this class never changes it, so any counting happens through the
    /// DownloadFirmwareAttemps setter.
    /// </summary>
    int _DownloadFirmwareAttemps;

    bool _RecoverCKeyFromDownloaderOnly;

    string _DownloaderFilename = "";
    string _FirmwareFilename = "";
    /// <summary>
    /// Kept apart from _FirmwareVersion: that one comes from the constructor and is read-only,
    /// while this starts as a new object and is replaced through CurrentFirmwareVersion.
    /// </summary>
    ElectronicProductVersionSO _CurrentFwVersion = new ElectronicProductVersionSO();

    CLIQAPIHardwareConfigurationData _HardwareConfigurationData = new CLIQAPIHardwareConfigurationData();

    /// <summary>
    /// Both flags default to false, but the constructor always assigns them from its bleRequired
    /// and keyTimeResetAtEveryPOR arguments.
    /// </summary>
    bool _BLERequired = false;
    bool _KeyTimeResetAtEveryPOR = false;

    #endregion

    #region Constructors

    /// <summary>
    /// Copies every argument into its field with no validation, copying or null check, and sets the
    /// inherited CYMENEX. The IDs, CKey type, company code, group, UID, firmware version, key hard
    /// try, both indication delays and the UTC offset have getter-only properties, so these stay as
    /// passed for the life of the context.
    /// </summary>
    public OperationContextDataProgramCKey(
      int idInstallation,
      int idSystem,
      int idcKey,
      string cymenex,
      CKeySOType ckeyType,
      bool rMode,
      AACompanyCodeSO cKeyCompanyCode,
      int cKeyGroup,
      int cKeyUID,
      string cKeyMarking,
      int idElectronicProduct,
      int idDownloader,
      string downloaderFilename,
      int idFirmware,
      string firmwareFilename,
      ElectronicProductVersionSO firmwareVersion,
      byte keyHardTry,
      ushort indicationDelayGoodConditions,
      ushort indicationDelayBadConditions,
      byte[] aaOptions,
      byte[] cOptions,
      int[] listSizes,
      bool quartzRequired,
      byte externalMemory,
      double secondsUTCOffset,
      bool bleRequired,
      bool keyTimeResetAtEveryPOR)
    {
      _IDInstallation = idInstallation;
      _IDSystem = idSystem;
      _IDCKey = idcKey;
      // Sets the inherited CYMENEX member.
      CYMENEX = cymenex;
      _CKeyType = ckeyType;
      _RMode = rMode;

      _CKeyAACompanyCode = cKeyCompanyCode;
      _CKeyGroup = cKeyGroup;
      _CKeyUID = cKeyUID;
      _CKeyMarking = cKeyMarking;

      _IDElectronicProduct = idElectronicProduct;
      _IDDownloader = idDownloader;
      _IDFirmware = idFirmware;
      _DownloaderFilename = downloaderFilename;
      _FirmwareFilename = firmwareFilename;
      _FirmwareVersion = firmwareVersion;

      _KeyHardTry = keyHardTry;
      _IndicationDelayGoodConditions = indicationDelayGoodConditions;
      _IndicationDelayBadConditions = indicationDelayBadConditions;

      _AAOptions = aaOptions;
      _COptions = cOptions;
      _ListSizes = listSizes;

      _QuartzRequired = quartzRequired;
      _ExternalMemory = externalMemory;

      _SecondsUTCOffset = secondsUTCOffset;

      _BLERequired = bleRequired;
      _KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
    }

    #endregion

    #region Properties

    public MulticommandStatusProgramCKey Status
    {
      get { return _Status; }
      set { _Status = value; }
    }

    public int IDInstallation
    {
      get { return _IDInstallation; }
    }

    public int IDSystem
    {
      get { return _IDSystem; }
    }

    public int IDCKey
    {
      get { return _IDCKey; }
    }

    public CKeySOType CKeyType
    {
      get { return _CKeyType; }
    }

    public bool RMode
    {
      get { return _RMode; }
      set { _RMode = value; }
    }

    public AACompanyCodeSO CKeyAACompanyCode
    {
      get { return _CKeyAACompanyCode; }
    }

    public int CKeyGroup
    {
      get { return _CKeyGroup; }
    }

    public int CKeyUID
    {
      get { return _CKeyUID; }
    }

    /// <summary>
    /// CKeyMarking is settable, unlike the company code, group and UID beside it, so the marking
    /// can be replaced after construction.
    /// </summary>
    public string CKeyMarking
    {
      get { return _CKeyMarking; }
      set { _CKeyMarking = value; }
    }

    public int IDElectronicProduct
    {
      get { return _IDElectronicProduct; }
      set { _IDElectronicProduct = value; }
    }

    public List<byte[]> CommandsSent
    {
      get { return _CommandSent; }
      set { _CommandSent = value; }
    }

    public CLIQAPIWaferData WaferData
    {
      get { return _WaferData; }
      set { _WaferData = value; }
    }

    public ElectronicProductVersionSO FirmwareVersion
    {
      get { return _FirmwareVersion; }
    }

    public bool FirmwareDownloaded
    {
      get { return _FirmwareDownloaded; }
      set { _FirmwareDownloaded = value; }
    }

    public bool FirmwareNeedsToBeUpdated
    {
      get { return _FirmwareNeedsToBeUpdated; }
      set { _FirmwareNeedsToBeUpdated = value; }
    }

    public byte KeyHardTry
    {
      get { return _KeyHardTry; }
    }

    public ushort IndicationDelayGoodConditions
    {
      get { return _IndicationDelayGoodConditions; }
    }

    public ushort IndicationDelayBadConditions
    {
      get { return _IndicationDelayBadConditions; }
    }

    public DateTime IndirectAuthenticationRequestForPresenceDateTime
    {
      get { return _IndirectAuthenticationRequestForPresenceDateTime; }
      set { _IndirectAuthenticationRequestForPresenceDateTime = value; }
    }

    /// <summary>
    /// The getter hands out the stored array itself, so a caller writing its elements changes this
    /// context's options directly.
    /// </summary>
    public byte[] AAOptions
    {
      get { return _AAOptions; }
      set { _AAOptions = value; }
    }

    public byte[] COptions
    {
      get { return _COptions; }
      set { _COptions = value; }
    }

    public int[] ListSizes
    {
      get { return _ListSizes; }
      set { _ListSizes = value; }
    }

    public bool QuartzRequired
    {
      get { return _QuartzRequired; }
      set { _QuartzRequired = value; }
    }

    public byte ExternalMemory
    {
      get { return _ExternalMemory; }
      set { _ExternalMemory = value; }
    }

    public int SerialNo
    {
      get { return _SerialNo; }
      set { _SerialNo = value; }
    }

    public byte HardwareCompVersion
    {
      get { return _HardwareCompVersion; }
      set { _HardwareCompVersion = value; }
    }

    public DateTime HardwareBoardDateStamp
    {
      get { return _HardwareBoardDateStamp; }
      set { _HardwareBoardDateStamp = value; }
    }

    public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus
    {
      get { return _FirmwareDownloadedStatus; }
      set { _FirmwareDownloadedStatus = value; }
    }

    public AACompanyCodeSO FirmwareBoardAACode
    {
      get { return _FirmwareBoardAACode; }
      set { _FirmwareBoardAACode = value; }
    }

    public CLIQFCodeSO FirmwareBoardFCode
    {
      get { return _FirmwareBoardFCode; }
      set { _FirmwareBoardFCode = value; }
    }

    public int FirmwareBoardFlavorCode
    {
      get { return _FirmwareBoardFlavorCode; }
      set { _FirmwareBoardFlavorCode = value; }
    }

    public byte FirmwareBoardMajorVersion
    {
      get { return _FirmwareBoardMajorVersion; }
      set { _FirmwareBoardMajorVersion = value; }
    }

    public byte FirmwareBoardMinorVersion
    {
      get { return _FirmwareBoardMinorVersion; }
      set { _FirmwareBoardMinorVersion = value; }
    }

    public int FirmwareBoardStamp
    {
      get { return _FirmwareBoardStamp; }
      set { _FirmwareBoardStamp = value; }
    }

    public CLIQAPIProtectedBytes SerialNoEncryptionKey
    {
      get { return _SerialNoEncryptionKey; }
      set { _SerialNoEncryptionKey = value; }
    }

    public byte[] RandomNumber1
    {
      get { return _RandomNumber1; }
      set { _RandomNumber1 = value; }
    }

    public byte[] RandomNumber2
    {
      get { return _RandomNumber2; }
      set { _RandomNumber2 = value; }
    }

    public CLIQAPIElementIdentityExtended SlaveID
    {
      get { return _SlaveID; }
      set { _SlaveID = value; }
    }

    /// <summary>
    /// A double with no setter, so the offset given at construction is the only value this context
    /// ever reports.
    /// </summary>
    public double SecondsUTCOffset
    {
      get { return _SecondsUTCOffset; }
    }

    public CLIQAPIHardwareConfigurationData HardwareConfigurationData
    {
      get { return _HardwareConfigurationData; }
      set { _HardwareConfigurationData = value; }
    }

    public CLIQAPIActiveApplicationType ActiveApplicationType
    {
      get { return _ActiveApplicationType; }
      set { _ActiveApplicationType = value; }
    }

    public int IDDownloader
    {
      get { return _IDDownloader; }
      set { _IDDownloader = value; }
    }

    public int IDFirmware
    {
      get { return _IDFirmware; }
      set { _IDFirmware = value; }
    }

    public string DownloaderFilename
    {
      get { return _DownloaderFilename; }
      set { _DownloaderFilename = value; }
    }

    public string FirmwareFilename
    {
      get { return _FirmwareFilename; }
      set { _FirmwareFilename = value; }
    }

    public bool IsNewDownloader
    { 
      get { return _IsNewDownloader; } 
      set { _IsNewDownloader = value; }
    }
    
    public bool RecoverCKeyFromDownloaderOnly
    { 
      get { return _RecoverCKeyFromDownloaderOnly; } 
      set { _RecoverCKeyFromDownloaderOnly = value; }
    }
    
    public int DownloadFirmwareAttemps 
    {
      get { return _DownloadFirmwareAttemps; } 
      set { _DownloadFirmwareAttemps = value; }
    }

    public ElectronicProductVersionSO CurrentFirmwareVersion
    {
      get { return _CurrentFwVersion; }
      set { _CurrentFwVersion = value; }
    }

    public bool BLERequired
    {
      get { return _BLERequired; }
      set { _BLERequired = value; }
    }

    public bool KeyTimeResetAtEveryPOR
    {
      get { return _KeyTimeResetAtEveryPOR; }
      set { _KeyTimeResetAtEveryPOR = value; }
    }

    /// <summary>
    /// Returns the stored array itself, and the setter swaps in the caller's array without copying
    /// it.
    /// </summary>
    public byte[] WaferID
    {
      get { return _WaferID; }
      set { _WaferID = value; }
    }
    #endregion
  }
}
