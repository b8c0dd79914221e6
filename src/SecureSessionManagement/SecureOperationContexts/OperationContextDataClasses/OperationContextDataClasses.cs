/*
 * Holds the per-operation state objects for the secure session workflows: programming an AA key,
 * reading a range of audit events, creating or deleting systems, firmware, downloaders and keys,
 * generating PIN code batches and logging in. Each class takes its identifying inputs through its
 * constructor, mostly exposed through getter-only properties, while values learned as the
 * operation advances go into settable properties. None of the classes check their inputs, and
 * arrays and lists are handed out by reference rather than copied, so changes made through a
 * getter alter the stored state.
 */
using System;
using System.Collections.Generic;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.IDCards;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Installation;
using OnlineSOs.Entities.AuditEvents;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Misc;
using OnlineSOs.Misc.Systems;
using SecureSessionManagement.MulticommandStatus;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Enumerations.ASIC;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Carries the state of an AA key programming run: the key's identity and configuration from
    /// the constructor, plus firmware, downloader, hardware and credential details that start at
    /// the defaults below and are filled in through setters as the run proceeds.
    /// </summary>
    public class OperationContextDataProgramAAKey
    {
        private MulticommandStatusProgramAAKey _Status;

        /// <summary>
        /// The id, company code, group and UID come only from the constructor and have no setters,
        /// so the key's identity cannot change during the run.
        /// </summary>
        private int _IDAAKey;
        //AA
        private AACompanyCodeSO _AAKeyAACompanyCode;
        private int _AAKeyGroup;
        private int _AAKeyUID;
        private string _AAKeyMarking = "";
        /// <summary>
        /// Left null until CommandsSent is assigned; the constructor never sets it, so readers must
        /// expect null.
        /// </summary>
        private List<byte[]> _CommandSent;
        private CLIQAPIWaferData _WaferData = new CLIQAPIWaferData();
        private ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();
        /// <summary>
        /// Both firmware flags start false and change only through their setters.
        /// </summary>
        private bool _FirmwareNeedsToBeUpdated;
        private bool _FirmwareDownloaded;
        /// <summary>
        /// KeyHardTry and the two indication delays are fixed by the constructor; the delays are
        /// unsigned 16-bit values, so they range from 0 to 65535.
        /// </summary>
        private byte _KeyHardTry;
        private UInt16 _IndicationDelayGoodConditions;
        private UInt16 _IndicationDelayBadConditions;
        /// <summary>
        /// Starts at DateTime.MinValue and keeps it until the setter assigns a time; the hardware
        /// board date stamp below follows the same pattern.
        /// </summary>
        private DateTime _IndirectAuthenticationRequestForPresenceDateTime = DateTime.MinValue;
        /// <summary>
        /// These default arrays of 8, 8 and 6 elements are always replaced by the constructor's
        /// arguments, which are stored without a length check or copy, so the sizes here never
        /// reach a caller.
        /// </summary>
        private byte[] _AAOptions = new byte[8];
        private byte[] _COptions = new byte[8];
        private int[] _ListSizes = new int[6];
        /// <summary>
        /// Stored as a double, so fractional seconds are kept as given and returned unchanged.
        /// </summary>
        private double _SecondsUTCOffset;
        private DateTime _HardwareBoardDateStamp = DateTime.MinValue;
        /// <summary>
        /// Starts as NotApplicable; no constructor argument sets it, so it changes only through
        /// FirmwareDownloadedStatus.
        /// </summary>
        private CLIQProgrammingFirmwareDownloadedStatusSO _FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.NotApplicable;
        private AACompanyCodeSO _FirmwareBoardAACode;
        private CLIQFCodeSO _FirmwareBoardFCode;       
        private int _FirmwareBoardFlavorCode;
        private byte _FirmwareBoardMajorVersion;
        private byte _FirmwareBoardMinorVersion;
        private int _FirmwareBoardStamp;
        private int _IDElectronicProduct;

        private bool _IsNewDownloader;
        /// <summary>
        /// PIN and PUK start as protected wrappers around empty arrays rather than null, so callers
        /// can read them before real credentials are set.
        /// </summary>
        private CLIQAPIProtectedBytes _PIN = new CLIQAPIProtectedBytes(new byte[0]);
        private CLIQAPIProtectedBytes _PUK = new CLIQAPIProtectedBytes(new byte[0]);
        /// <summary>
        /// The active application defaults to FirmwareDownloader until the setter reports
        /// otherwise.
        /// </summary>
        private CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.FirmwareDownloader;
        private int _IDDownloader;
        private int _IDFirmware;
        /// <summary>
        /// Both file names start empty but the constructor overwrites them, so a null argument
        /// leaves them null.
        /// </summary>
        private string _DownloaderFilename = "";
        private string _FirmwareFilename = "";
        private int _SerialNo;
        private byte _HardwareCompVersion;
        private bool _RecoverElectronicKeyFromDownloaderOnly;
        /// <summary>
        /// Separate from _FirmwareVersion: the constructor supplies _FirmwareVersion, while this
        /// one starts as a fresh version object and is replaced through CurrentFirmwareVersion.
        /// </summary>
        private ElectronicProductVersionSO _CurrentFwVersion = new ElectronicProductVersionSO();
        /// <summary>
        /// Counter that starts at 0 and is never incremented here; callers read it, add to it and
        /// write it back through the setter.
        /// </summary>
        private int _DownloadFirmwareAttemps = 0;
        private bool _KeyTimeResetAtEveryPOR = false;
        /// <summary>
        /// No initializer and no constructor argument, so it keeps the default for its type until
        /// assigned.
        /// </summary>
        private CLIQAPIHardwareConfigurationData _HardwareConfigurationData;




        /// <summary>
        /// Assigns each argument straight to its field; the fields it omits, such as the PIN, PUK,
        /// wafer data and downloaded status, keep their initializers.
        /// </summary>
        public OperationContextDataProgramAAKey(int idAAKey, AACompanyCodeSO aaKeyCompanyCode, int aaKeyGroup, int aaKeyUID, string aaKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, UInt16 indicationDelayGoodConditions, UInt16 indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes,double secondsUTCOffset, bool keyTimeResetAtEveryPOR)
        {
            this._IDAAKey = idAAKey;
            this._AAKeyAACompanyCode = aaKeyCompanyCode;
            this._AAKeyGroup = aaKeyGroup;
            this._AAKeyUID = aaKeyUID;
            this._AAKeyMarking = aaKeyMarking;
            this._IDElectronicProduct = idElectronicProduct;
            this._IDDownloader = idDownloader;
            this._IDFirmware = idFirmware;
            this._DownloaderFilename = downloaderFilename;
            this._FirmwareFilename = firmwareFilename;
            this._FirmwareVersion = firmwareVersion;
            this._KeyHardTry = keyHardTry;
            this._IndicationDelayGoodConditions = indicationDelayGoodConditions;
            this._IndicationDelayBadConditions = indicationDelayBadConditions;
            this._AAOptions = aaOptions;
            this._COptions = cOptions;
            this._ListSizes = listSizes;
            this._SecondsUTCOffset = secondsUTCOffset;
            this._KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }

        public MulticommandStatusProgramAAKey Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public int IDAAKey
        {
            get { return _IDAAKey; }
        }


        //AA
        public AACompanyCodeSO AAKeyAACompanyCode
        {
            get { return _AAKeyAACompanyCode; }
        }

        public int AAKeyGroup
        {
            get { return _AAKeyGroup; }
        }

        public int AAKeyUID
        {
            get { return _AAKeyUID; }
        }

        /// <summary>
        /// Unlike the group and UID, the marking and electronic product id can be replaced after
        /// construction.
        /// </summary>
        public string AAKeyMarking
        {
            get { return _AAKeyMarking; }
            set { _AAKeyMarking = value; }
        }

        public int IDElectronicProduct
        {
            get { return _IDElectronicProduct; }
            set { _IDElectronicProduct = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so adding to it records commands without calling the
        /// setter.
        /// </summary>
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

        public UInt16 IndicationDelayGoodConditions
        {
            get { return _IndicationDelayGoodConditions; }
        }

        public UInt16 IndicationDelayBadConditions
        {
            get { return _IndicationDelayBadConditions; }
        }

        public DateTime IndirectAuthenticationRequestForPresenceDateTime
        {
            get { return _IndirectAuthenticationRequestForPresenceDateTime; }
            set { _IndirectAuthenticationRequestForPresenceDateTime = value; }
        }

        /// <summary>
        /// Returns the held array, not a copy; writing into it changes the context state directly.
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


        public double SecondsUTCOffset
        {
            get { return _SecondsUTCOffset; }
            set { _SecondsUTCOffset = value; }
        }

        public CLIQAPIProtectedBytes PIN
        {
            get { return _PIN; }
            set { _PIN = value; }
        }

        public CLIQAPIProtectedBytes PUK
        {
            get { return _PUK; }
            set { _PUK = value; }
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

        public bool RecoverElectronicKeyFromDownloaderOnly
        {
            get { return _RecoverElectronicKeyFromDownloaderOnly; }
            set { _RecoverElectronicKeyFromDownloaderOnly = value; }
        }

        public ElectronicProductVersionSO CurrentFirmwareVersion
        {
            get { return _CurrentFwVersion; }
            set { _CurrentFwVersion = value; }
        }

        public int DownloadFirmwareAttemps
        {
            get { return _DownloadFirmwareAttemps; }
            set { _DownloadFirmwareAttemps = value; }
        }

        public bool KeyTimeResetAtEveryPOR
        {
            // Settable after construction even though the constructor also supplies it.
            get { return _KeyTimeResetAtEveryPOR; }
            set { _KeyTimeResetAtEveryPOR = value; }
        }

        public CLIQAPIHardwareConfigurationData HardwareConfigurationData
        {
            get { return _HardwareConfigurationData; }
            set { _HardwareConfigurationData = value; }
        }

    }

    /// <summary>
    /// Holds a request for audit events between RangeFrom and RangeTo under a filter, and collects
    /// the returned events and their overall count.
    /// </summary>
    public class OperationContextDataGetAuditEventsRange
    {
        /// <summary>
        /// The filter is read-only and kept exactly as passed.
        /// </summary>
        private readonly AuditEventsFilterInformationSO _FilterInformation;
        private int _RangeFrom;
        private int _RangeTo;
        private List<AuditEventSO> _AuditEvents;
        private int _TotalAuditEvents;

        /// <summary>
        /// Bounds are stored as given; nothing checks that rangeFrom is not above rangeTo or that
        /// either is non-negative.
        /// </summary>
        public OperationContextDataGetAuditEventsRange(AuditEventsFilterInformationSO filterInformation,int rangeFrom, int rangeTo)
        {
            _FilterInformation = filterInformation;
            _RangeFrom = rangeFrom;
            _RangeTo = rangeTo;
            // The list is created empty here and AuditEvents has no setter, so results are
            // appended to this one list in place.
            _AuditEvents = new List<AuditEventSO>();
        }

        public AuditEventsFilterInformationSO FilterInformation
        {
            get { return _FilterInformation; }
        }

        public int RangeFrom
        {
            get { return _RangeFrom; }
        }

        public int RangeTo
        {
            get { return _RangeTo; }
        }

        public List<AuditEventSO> AuditEvents
        {
            get { return _AuditEvents; }
        }

        /// <summary>
        /// Set independently of AuditEvents.Count, so it can report a total larger than the events
        /// held, for example 500 when one page of 50 has been added.
        /// </summary>
        public int TotalAuditEvents
        {
            get { return _TotalAuditEvents; }
            set { _TotalAuditEvents = value; }
        }
    }

    /// <summary>
    /// Identifies the installation to delete by its id and its CYMENEX string; both are fixed at
    /// construction.
    /// </summary>
    public class OperationContextDataDeleteSystem
    {
        private readonly int _IDInstallation;
        private readonly string _CYMENEX;

        public OperationContextDataDeleteSystem(int idInstallation, string cymenex)
        {
            _IDInstallation = idInstallation;
            _CYMENEX = cymenex;
        }

        public string CYMENEX
        {
            get { return _CYMENEX; }
        }

        public int IDInstallation
        {
            get { return _IDInstallation; }
        }
    }

    /// <summary>
    /// Identifies the firmware record to delete and gives a place to keep its binary data, which
    /// starts as an empty array rather than null.
    /// </summary>
    public class OperationContextDataDeleteFirmware
    {
        private readonly AACompanyCodeSO _AACompany;
        private readonly int _IdFirmware;
        private byte[] _BinaryData = new byte[0];

        public OperationContextDataDeleteFirmware(AACompanyCodeSO aaCompany, int idDownloader)
        {
            _AACompany = aaCompany;
            _IdFirmware = idDownloader;
        }

        public int IDFirmware
        {
            get { return _IdFirmware; }
        }

        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
        }

        public byte[] BinaryData
        {
            get { return _BinaryData; }
            set { _BinaryData = value; }
        }
    }

    /// <summary>
    /// Same shape as the firmware deletion context, keyed by downloader id instead.
    /// </summary>
    public class OperationContextDataDeleteDownloader
    {
        private readonly AACompanyCodeSO _AACompany;
        private readonly int _IDDownloader;
        private byte[] _BinaryData = new byte[0];

        public OperationContextDataDeleteDownloader(AACompanyCodeSO aaCompany, int idDownloader)
        {
            _AACompany = aaCompany;
            _IDDownloader = idDownloader;
        }

        public int IDDownloader
        {
            get { return _IDDownloader; }
        }

        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
        }

        public byte[] BinaryData
        {
            get { return _BinaryData; }
            set { _BinaryData = value; }
        }
    }

    /// <summary>
    /// Carries every attribute of a firmware record to be created; nothing except BinaryLength can
    /// change after construction.
    /// </summary>
    public class OperationContextDataCreateFirmware
    {
        private readonly AACompanyCodeSO _AACompany;
        private readonly FirmwareTypeSO _FirmwareType;
        private readonly int _IDFirmware;
        /// <summary>
        /// The initializers on these read-only fields never survive, because the constructor
        /// assigns every one of them; a null name, filename, notes or binaryData argument therefore
        /// stays null.
        /// </summary>
        private readonly string _Name = "";
        private readonly int _MajorVersion;
        private readonly int _MinorVersion;
        private readonly int _VersionStamp;
        private readonly string _FileName = "";
        private readonly byte[] _BinaryData = new byte[0];
        /// <summary>
        /// BinaryLength starts at 0 and is not derived from BinaryData; a 1024-byte image still
        /// reports 0 until the setter stores a length.
        /// </summary>
        private int _BinaryLength = 0;
        private readonly bool _Active = true;
        private readonly string _Notes = "";
        private readonly bool _Unreleased;
        private readonly bool _SupportCLIQGo;
        private readonly bool _SupportRemotePDAlternativeFCodes;
        /// <summary>
        /// Unlike its neighbours this field is not readonly, but with no setter nothing outside the
        /// constructor changes it.
        /// </summary>
        private RemotePDOptionsTypeSO _RemotePDOptionsType = RemotePDOptionsTypeSO.None;
        private readonly ASICTypeSO _ASICType;
        private readonly bool _ForCLIQConnectKeys;

        public OperationContextDataCreateFirmware(AACompanyCodeSO aaCompany, FirmwareTypeSO firmwareType, int idFirmware, string name, int majorVersion, int minorVersion, int versionStamp, string filename, byte[] binaryData, bool active, string notes, bool unreleased, bool supportCLIQGo, bool supportRemotePDAlternativeFCodes, RemotePDOptionsTypeSO remotePDOptionsTypeSO,ASICTypeSO aSICType, bool forCLIQConnectKeys)
        {
            _AACompany = aaCompany;
            _FirmwareType = firmwareType;
            _IDFirmware = idFirmware;
            _Name = name;
            _MajorVersion = majorVersion;
            _MinorVersion = minorVersion;
            _VersionStamp = versionStamp;
            _FileName = filename;
            _BinaryData = binaryData;
            _Active = active;
            _Notes = notes;
            _BinaryLength = 0;
            _Unreleased = unreleased;
            _SupportCLIQGo = supportCLIQGo;
            _SupportRemotePDAlternativeFCodes = supportRemotePDAlternativeFCodes;
            _RemotePDOptionsType = remotePDOptionsTypeSO;
            _ASICType = aSICType;
            _ForCLIQConnectKeys = forCLIQConnectKeys;
        }

        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
        }

        public FirmwareTypeSO FirmwareType
        {
            get { return _FirmwareType; }
        }

        public int IDFirmware
        {
            get { return _IDFirmware; }
        }

        public string Name
        {
            get { return _Name; }
        }

        public int MajorVersion
        {
            get { return _MajorVersion; }
        }

        public int MinorVersion
        {
            get { return _MinorVersion; }
        }

        public int VersionStamp
        {
            get { return _VersionStamp; }
        }

        public string Filename
        {
            get { return _FileName; }
        }

        public byte[] BinaryData
        {
            get { return _BinaryData; }
        }

        public int BinaryLength
        {
            get { return _BinaryLength; }
            set { _BinaryLength = value; }
        }

        public string Notes
        {
            get { return _Notes; }
        }

        public bool Active
        {
            get { return _Active; }
        }

        public bool Unreleased
        {
            get { return _Unreleased; }
        }

        public bool SupportCLIQGo
        {
            get { return _SupportCLIQGo; }
        }

        public bool SupportRemotePDAlternativeFCodes
        {
            get { return _SupportRemotePDAlternativeFCodes; }
        }

        public RemotePDOptionsTypeSO RemotePDOptionsType
        {
            get { return _RemotePDOptionsType; }
        }

        public ASICTypeSO ASICType
        {
            get { return _ASICType; }
        }

        public bool ForCLIQConnectKeys
        {
            get { return _ForCLIQConnectKeys; }
        }
    }

    /// <summary>
    /// Downloader counterpart of the firmware creation context, without firmware type, ASIC or
    /// feature flags; the same rules apply to its initializers and BinaryLength.
    /// </summary>
    public class OperationContextDataCreateDownloader
    {
        private readonly AACompanyCodeSO _AACompany;
        private readonly int _IDDownloader;
        private readonly string _Name = "";
        private readonly int _MajorVersion;
        private readonly int _MinorVersion;
        private readonly int _VersionStamp;
        private readonly string _FileName = "";
        private readonly byte[] _BinaryData = new byte[0];
        private int _BinaryLength = 0;
        private readonly bool _Active = true;
        private readonly string _Notes = "";

        /// <summary>
        /// Stores arguments as given and resets BinaryLength to 0, as the firmware context does.
        /// </summary>
        public OperationContextDataCreateDownloader(AACompanyCodeSO aaCompany, int idDownloader, string name, int majorVersion, int minorVersion, int versionStamp, string filename, byte[] binaryData, bool active, string notes)
        {
            _AACompany = aaCompany;
            _IDDownloader = idDownloader;
            _Name = name;
            _MajorVersion = majorVersion;
            _MinorVersion = minorVersion;
            _VersionStamp = versionStamp;
            _FileName = filename;
            _BinaryData = binaryData;
            _Active = active;
            _Notes = notes;
            _BinaryLength = 0;
        }

        public AACompanyCodeSO AACompany
        {
            get { return _AACompany; }
        }

        public int IDDownloader
        {
            get { return _IDDownloader; }
        }

        public string Name
        {
            get { return _Name; }
        }

        public int MajorVersion
        {
            get { return _MajorVersion; }
        }

        public int MinorVersion
        {
            get { return _MinorVersion; }
        }

        public int VersionStamp
        {
            get { return _VersionStamp; }
        }

        public string Filename
        {
            get { return _FileName; }
        }

        public byte[] BinaryData
        {
            get { return _BinaryData; }
        }

        public int BinaryLength
        {
            get { return _BinaryLength; }
            set { _BinaryLength = value; }
        }

        public string Notes
        {
            get { return _Notes; }
        }

        public bool Active
        {
            get { return _Active; }
        }
    }

    /// <summary>
    /// Starts with only the ID card identifier; the card's information and whether its PIN code
    /// data is available are filled in later through setters.
    /// </summary>
    public class OperationContextDataGenerateNewPINCodeBatch
    {
        private string _IDCard;
        private CLIQAPIIDCardInformation _IDCardInformation;
        private bool _IDCardPINCodesInformationAvailable;

        public OperationContextDataGenerateNewPINCodeBatch(string idCard)
        {
            _IDCard = idCard;
        }

        public string IDCard
        {
            get { return _IDCard; }
        }

        public bool IDCardPINCodesInformationAvailable
        {
            get { return _IDCardPINCodesInformationAvailable; }
            set { _IDCardPINCodesInformationAvailable = value; }
        }

        public CLIQAPIIDCardInformation IDCardInformation
        {
            get { return _IDCardInformation; }
            set { _IDCardInformation = value; }
        }
    }

    /// <summary>
    /// Identifies an R key to delete by database id, company code, F code, group and UID, and keeps
    /// a slot for the key's earlier state.
    /// </summary>
    public class OperationContextDataDeleteRKey
    {
        private readonly int _IDRKey;
        /// <summary>
        /// Company and F codes are kept as raw bytes here, not as the enum types the AA key
        /// programming context uses.
        /// </summary>
        private readonly byte _RKeyAACompanyCode;
        private readonly byte _RKeyCLIQFCode;
        private readonly int _RKeyGroup;
        private readonly int _RKeyUID;
        /// <summary>
        /// Starts at 0 and the constructor never sets it, so 0 is what callers read until
        /// PreviousRKeyState is assigned.
        /// </summary>
        private int _PreviousRKeyState;

        public OperationContextDataDeleteRKey(int idRKey, byte rKeyCompanyCode, byte rKeyFCode,int rKeyGroup, int rKeyUID)
        {
            _IDRKey = idRKey;
            _RKeyAACompanyCode = rKeyCompanyCode;
            _RKeyCLIQFCode = rKeyFCode;
            _RKeyGroup = rKeyGroup;
            _RKeyUID = rKeyUID;
        }

        public int IDRKey
        {
            get { return _IDRKey; }
        }

        public byte RKeyAACompanyCode
        {
            get { return _RKeyAACompanyCode; }
        }

        public byte RKeyCLIQFCode
        {
            get { return _RKeyCLIQFCode; }
        }

        public int RKeyGroup
        {
            get { return _RKeyGroup; }
        }

        public int RKeyUID
        {
            get { return _RKeyUID; }
        }

        public int PreviousRKeyState
        {
            get { return _PreviousRKeyState; }
            set { _PreviousRKeyState = value; }
        }
    }

    /// <summary>
    /// Mirrors the R key deletion context for AA keys, with the same fixed identity fields and a
    /// settable previous state that starts at 0.
    /// </summary>
    public class OperationContextDataDeleteAAKey
    {
        private readonly int _IDAAKey;
        private readonly byte _AAKeyAACompanyCode;
        private readonly byte _AAKeyCLIQFCode;
        private readonly int _AAKeyGroup;
        private readonly int _AAKeyUID;
        private int _PreviousAAKeyState;

        public OperationContextDataDeleteAAKey(int idAAKey, byte aaKeyCompanyCode, byte aaKeyFCode, int aaKeyGroup, int aaKeyUID)
        {
            _IDAAKey = idAAKey;
            _AAKeyAACompanyCode = aaKeyCompanyCode;
            _AAKeyCLIQFCode = aaKeyFCode;
            _AAKeyGroup = aaKeyGroup;
            _AAKeyUID = aaKeyUID;
        }

        public int IDAAKey
        {
            get { return _IDAAKey; }
        }

        public byte AAKeyAACompanyCode
        {
            get { return _AAKeyAACompanyCode; }
        }

        public byte AAKeyCLIQFCode
        {
            get { return _AAKeyCLIQFCode; }
        }

        public int AAKeyGroup
        {
            get { return _AAKeyGroup; }
        }

        public int AAKeyUID
        {
            get { return _AAKeyUID; }
        }

        public int PreviousAAKeyState
        {
            get { return _PreviousAAKeyState; }
            set { _PreviousAAKeyState = value; }
        }
    }

    /// <summary>
    /// Marked Serializable, unlike the other context classes in this file, so serializers that
    /// honor the attribute write all of its fields, private ones included.
    /// </summary>
    [Serializable]
    public class OperationContextDataCreateSystem
    {
        private readonly int _IDInstallation;
        private readonly string _CYMENEX;
        private readonly NewSystemInformationSO _NewSystemInformation;
        private readonly NewSystemCustomerInformationSO _CustomerInformation;
        /// <summary>
        /// The PIN code choice is fixed by the caller; the next two fields start false and unset
        /// and are filled later through setters.
        /// </summary>
        private readonly bool _UseIDCardPINCodes;
        private bool _IDCardPINCodesInformationAvailable;
        private CLIQAPIIDCardInformation _IDCardInformation;

        public OperationContextDataCreateSystem(int idInstallation, string cymenex, NewSystemInformationSO newSystemInformation, NewSystemCustomerInformationSO customerInformation, bool useIDCardPINCodes)
        {
            _IDInstallation = idInstallation;
            _CYMENEX = cymenex;
            _NewSystemInformation = newSystemInformation;
            _CustomerInformation = customerInformation;
            _UseIDCardPINCodes = useIDCardPINCodes;
        }

        public string CYMENEX
        {
            get { return _CYMENEX; }
        }

        public int IDInstallation
        {
            get { return _IDInstallation; }
        }

        public NewSystemInformationSO NewSystemInformation
        {
            get { return _NewSystemInformation; }
        }

        public NewSystemCustomerInformationSO CustomerInformation
        {
            get { return _CustomerInformation; }
        }

        public bool UseIDCardPINCodes
        {
            get { return _UseIDCardPINCodes; }
        }

        public bool IDCardPINCodesInformationAvailable
        {
            get { return _IDCardPINCodesInformationAvailable; }
            set { _IDCardPINCodesInformationAvailable = value; }
        }

        public CLIQAPIIDCardInformation IDCardInformation
        {
            get { return _IDCardInformation; }
            set { _IDCardInformation = value; }
        }
    }


    /// <summary>
    /// Holds the state of a login exchange: the PIN or PUK, commands sent, a presence request time,
    /// two random byte arrays and the server session key, along with the program type and a master
    /// AA key replacement flag.
    /// </summary>
    public class OperationContextDataLogin
    {
        private MulticommandStatusGetAccessToken _Status;
        /// <summary>
        /// Kept only as a ProtectedString; PINOrPUK has no setter, so the secret cannot be swapped
        /// after construction.
        /// </summary>
        private ProtectedString _PINPUK;
        private List<byte[]> _CommandSent;
        /// <summary>
        /// Overwritten by the constructor, so the MinValue initializer never survives.
        /// </summary>
        private DateTime _RequestForPresenceDateTime = DateTime.MinValue;
        /// <summary>
        /// Both random numbers start as empty arrays, not null, until the setters store real
        /// values.
        /// </summary>
        private byte[] _RandomNumber1 = new byte[0];
        private byte[] _RandomNumber2 = new byte[0];
        //Server session key
        private CLIQAPIProtectedBytes _SessionKeyA2;
        /// <summary>
        /// Fixed at construction; ProgramType, by contrast, can be changed later.
        /// </summary>
        private readonly bool _IsMAsterAAKeyReplacement;
        private InstallationSOType _ProgramType;

        /// <summary>
        /// The PIN or PUK text is copied into a ProtectedString at once and the plain string
        /// parameter is not kept in any field; the status, command list and time are stored as
        /// given.
        /// </summary>
        public OperationContextDataLogin(MulticommandStatusGetAccessToken status, string pinOrPUK, List<byte[]> commandsSentt, DateTime requestForPresenseDateTime, InstallationSOType programType, bool isMasterAAKeyReplacement)
        {
            _Status = status;
            _PINPUK = new ProtectedString();
            _PINPUK.SetData(pinOrPUK);
            _CommandSent = commandsSentt;
            _RequestForPresenceDateTime = requestForPresenseDateTime;
            _ProgramType = programType;
            _IsMAsterAAKeyReplacement = isMasterAAKeyReplacement;

        }

        public MulticommandStatusGetAccessToken Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public ProtectedString PINOrPUK
        {
            get { return _PINPUK; }
        }

        /// <summary>
        /// Returns the same list passed to the constructor, so the caller and this context share
        /// one instance until the setter replaces it.
        /// </summary>
        public List<byte[]> CommandsSent
        {
            get { return _CommandSent; }
            set { _CommandSent = value; }
        }

        public DateTime RequestForPresenceDateTime
        {
            get { return _RequestForPresenceDateTime; }
            set { _RequestForPresenceDateTime = value; }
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

        /// <summary>
        /// Starts unset; only the setter supplies the server session key.
        /// </summary>
        public CLIQAPIProtectedBytes SessionKeyA2
        {
            get { return _SessionKeyA2; }
            set { _SessionKeyA2 = value; }
        }

        /// <summary>
        /// True only when GetLength reports exactly 6, so a value of length 6 gives true and one of
        /// length 8 gives false.
        /// </summary>
        public bool PINUsed
        {
            get { return _PINPUK.GetLength() == 6; }
        }

        public InstallationSOType ProgramType
        {
            get { return _ProgramType; }
            set { _ProgramType = value; }
        }

        public bool IsMasterAAKeyReplacement
        {
            get { return _IsMAsterAAKeyReplacement; }
        }
    }
}
