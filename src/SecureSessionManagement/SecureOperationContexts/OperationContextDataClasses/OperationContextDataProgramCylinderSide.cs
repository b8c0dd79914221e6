/*
 * Holds the state of one programming operation for a single side of a cylinder, as a subclass of
 * BasedOnSystemExistenceOperationContext that only stores values. It has the same shape as the
 * CKey programming context. The constructor fixes the identity, firmware choice, options and motor
 * settings, and setters carry the values gathered while the operation runs, such as the serial
 * number, board firmware details, random numbers and the multicommand status. It adds the cylinder
 * side, motor driver data, a LOAKLOUK summary and a reprogram flag. Its wafer ID stays null until
 * set. Objects and arrays are shared by reference with whoever passes or reads them.
 */
using System;
using System.Collections.Generic;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Programming;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using CLIQAPI.Types.Diagnostics;
using CLIQAPIUtils.DataProtection;
using SecureSessionManagement.MulticommandStatus;
using OnlineSOs.Entities.SubEntities.CLIQ;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{

  public class OperationContextDataProgramCylinderSide : BasedOnSystemExistenceOperationContext
  {

    #region Members

    /// <summary>
    /// Null until the Status setter assigns it, because nothing here creates a
    /// MulticommandStatusProgramCylinderSide.
    /// </summary>
    MulticommandStatusProgramCylinderSide _Status;

    int _IDInstallation;
    int _IDSystem;
    int _IDCylinder;
    /// <summary>
    /// The constructor always assigns side, so the Primary default never survives construction.
    /// Side has no setter, so one context serves exactly one side.
    /// </summary>
    ProgrammingCylinderSideSO _Side = ProgrammingCylinderSideSO.Primary;
    AACompanyCodeSO _CylinderAACompanyCode;
    int _CylinderGroup;
    int _CylinderUID;
    string _CylinderMarking = "";

    /// <summary>
    /// There is no initializer, so CommandsSent returns null until a list is assigned.
    /// </summary>
    List<byte[]> _CommandSent;

    CLIQAPIWaferData _WaferData = new CLIQAPIWaferData();
    /// <summary>
    /// The constructor overwrites this default with firmwareVersion, so FirmwareVersion returns
    /// what the caller passed, null included.
    /// </summary>
    ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();
    bool _FirmwareNeedsToBeUpdated;
    bool _FirmwareDownloaded;

    /// <summary>
    /// The constructor replaces this sixteen-byte default with the caller's motorDriverOptions
    /// array as given, so its length is not checked here.
    /// </summary>
    byte[] _MotorDriverOptions = new byte[16];
    /// <summary>
    /// The motor driver, hard try and direction are set only by the constructor and exposed
    /// read-only.
    /// </summary>
    short _MotorDriver;
    short _MotorHardTry;
    MotorDirectionTypeSO _MotorDirection;

    /// <summary>
    /// Stays DateTime.MinValue until the setter assigns a time, so that value marks that nothing
    /// was stored.
    /// </summary>
    DateTime _IndirectAuthenticationRequestForPresenceDateTime = DateTime.MinValue;

    int _IDElectronicProduct;
    int _IDFirmware;
    int _IDDownloader;    
    /// <summary>
    /// The constructor replaces these defaults with the caller's arrays by reference, so the 8, 8
    /// and 6 lengths are not enforced.
    /// </summary>
    byte[] _AAOptions = new byte[8];
    byte[] _COptions = new byte[8];
    int[] _ListSizes = new int[6];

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

    double _SecondsUTCOffset;
    /// <summary>
    /// The constructor replaces this default with its loakLOUKInfo argument. LOAKLOUKInfo has no
    /// setter but returns the object itself.
    /// </summary>
    CLIQProgrammingLOAKLOUKSummarySO _LOAKLOUKInfo = new CLIQProgrammingLOAKLOUKSummarySO();

    /// <summary>
    /// A read before the setter runs gets a wrapper over a zero-length array, not null.
    /// </summary>
    CLIQAPIProtectedBytes _SerialNoEncryptionKey = new CLIQAPIProtectedBytes(new byte[0]);

    /// <summary>
    /// Both are zero-length arrays, not null, until their setters replace them.
    /// </summary>
    byte[] _RandomNumber1 = new byte[0];
    byte[] _RandomNumber2 = new byte[0];   

    CLIQAPIElementIdentityExtended _SlaveID = new CLIQAPIElementIdentityExtended();
    CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.Application;

    bool _IsNewDownloader = false;
    /// <summary>
    /// Starts at 0, and this class never changes it, so any count comes through the
    /// DownloadFirmwareAttemps setter.
    /// </summary>
    int _DownloadFirmwareAttemps;
    bool _RecoverCylinderFromDownloaderOnly;

    string _DownloaderFilename = "";
    string _FirmwareFilename = "";
    ElectronicProductVersionSO _CurrentFwVersion = new ElectronicProductVersionSO();

    /// <summary>
    /// Unlike the CKey context there is no initializer here, so WaferID returns null until the
    /// setter assigns an array.
    /// </summary>
    byte[] _WaferID;
    /// <summary>
    /// The default of false matches the constructor's optional reprogramCyl parameter, so callers
    /// that omit it get false. The ReprogramCyl setter can still change it later.
    /// </summary>
    bool _ReprogramCyl = false;

    #endregion

    #region Constructors

    /// <summary>
    /// CYMENEX is a member of the base context and is set here together with the identifiers. The
    /// arrays and objects are stored by reference, so later changes by the caller show up in this
    /// context.
    /// </summary>
    public OperationContextDataProgramCylinderSide(
      int idInstallation,
      int idSystem,
      int idCylinder,
      ProgrammingCylinderSideSO side,
      string cymenex,
      bool rMode,
      AACompanyCodeSO cylinderCompanyCode,
      int cylinderGroup,
      int cylinderUID,
      string cylinderMarking,
      int idElectronicProduct,
      int idDownloader,
      string downloaderFilename,
      int idFirmware,
      string firmwareFilename,      
      ElectronicProductVersionSO firmwareVersion,
      byte[] aaOptions,
      byte[] cOptions,
      int[] listSizes,
      short motorDriver,
      MotorDirectionTypeSO motorDirection,
      short motorHardTry,
      byte[] motorDriverOptions,
      double secondsUTCOffset,
      CLIQProgrammingLOAKLOUKSummarySO loakLOUKInfo,
      bool reprogramCyl = false)
    {
      // Every argument is stored as passed, without validation or null checks. reprogramCyl is the
      // only argument a caller may leave out.
      _IDInstallation = idInstallation;
      _IDSystem = idSystem;
      _IDCylinder = idCylinder;
      _Side = side;
      // Sets the inherited CYMENEX member.
      CYMENEX = cymenex;
      _RMode = rMode;

      _CylinderAACompanyCode = cylinderCompanyCode;
      _CylinderGroup = cylinderGroup;
      _CylinderUID = cylinderUID;
      _CylinderMarking = cylinderMarking;

      _IDElectronicProduct = idElectronicProduct;
      _IDDownloader = idDownloader;
      _IDFirmware = idFirmware;
      _DownloaderFilename = downloaderFilename;
      _FirmwareFilename = firmwareFilename;
      _FirmwareVersion = firmwareVersion;

      _MotorDriver = motorDriver;
      _MotorDirection = motorDirection;
      _MotorHardTry = motorHardTry;
      _MotorDriverOptions = motorDriverOptions;
      
      _AAOptions = aaOptions;
      _COptions = cOptions;
      _ListSizes = listSizes;

      _SecondsUTCOffset = secondsUTCOffset;

      _LOAKLOUKInfo = loakLOUKInfo;

      _ReprogramCyl = reprogramCyl;
    }

    #endregion

    #region Properties

    public MulticommandStatusProgramCylinderSide Status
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

    public int IDCylinder
    {
      get { return _IDCylinder; }
    }

    public ProgrammingCylinderSideSO Side
    {
      get { return _Side; }
    }

    /// <summary>
    /// RMode comes from the constructor but keeps a public setter, so it can change during the
    /// operation.
    /// </summary>
    public bool RMode
    {
      get { return _RMode; }
      set { _RMode = value; }
    }

    public AACompanyCodeSO CylinderAACompanyCode
    {
      get { return _CylinderAACompanyCode; }
    }

    public int CylinderGroup
    {
      get { return _CylinderGroup; }
    }

    public int CylinderUID
    {
      get { return _CylinderUID; }
    }

    /// <summary>
    /// The marking is settable, while the company code, group and UID stay as constructed.
    /// </summary>
    public string CylinderMarking
    {
      get { return _CylinderMarking; }
      set { _CylinderMarking = value; }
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

    public short MotorDriver
    {
      get { return _MotorDriver; }
    }

    public short MotorHardTry
    {
      get { return _MotorHardTry; }
    }

    public MotorDirectionTypeSO MotorDirection
    {
      get { return _MotorDirection; }
    }

    /// <summary>
    /// Getter-only, but it returns the stored array, so element writes by a caller reach this
    /// context.
    /// </summary>
    public byte[] MotorDriverOptions
    {
      get { return _MotorDriverOptions; }
    }

    public DateTime IndirectAuthenticationRequestForPresenceDateTime
    {
      get { return _IndirectAuthenticationRequestForPresenceDateTime; }
      set { _IndirectAuthenticationRequestForPresenceDateTime = value; }
    }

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

    /// <summary>
    /// No setter, so the offset passed at construction is the only value this context reports.
    /// </summary>
    public double SecondsUTCOffset
    {
      get { return _SecondsUTCOffset; }
    }

    public CLIQProgrammingLOAKLOUKSummarySO LOAKLOUKInfo
    {
      get { return _LOAKLOUKInfo; }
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

    public int DownloadFirmwareAttemps
    {
      get { return _DownloadFirmwareAttemps; }
      set { _DownloadFirmwareAttemps = value; }
    }

    public bool RecoverCylinderFromDownloaderOnly
    {
      get { return _RecoverCylinderFromDownloaderOnly; }
      set { _RecoverCylinderFromDownloaderOnly = value; }
    }

    public ElectronicProductVersionSO CurrentFirmwareVersion
    {
      get { return _CurrentFwVersion; }
      set { _CurrentFwVersion = value; }
    }

    /// <summary>
    /// May return null until set, so callers must check it before indexing.
    /// </summary>
    public byte[] WaferID
    {
      get { return _WaferID; }
      set { _WaferID = value; }
    }

    public bool ReprogramCyl
    {
      get { return _ReprogramCyl; }
      set { _ReprogramCyl = value; }
    }
    
    #endregion

  }

}
