/*
 * Holds the working state of one operation that programs an electronic key. The constructor fixes
 * the key's identity, the chosen firmware and downloader, timing and option settings, and the
 * clock and DST values, and most of these have getters only. Other data, such as status, commands
 * sent, wafer and hardware data, serial number, firmware board details and random numbers, starts
 * at field defaults and changes only through plain setters with no checks. Arrays, lists and
 * objects are stored and returned as the same instance, so anything holding a reference sees later
 * changes. CYMENEX comes from the base context and is also set by the constructor.
 */
using CLIQAPI.Types.Diagnostics;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Enumerations.CLIQ;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.ElectronicKeys;
using OnlineSOs.Enumerations.General;
using SecureSessionManagement.MulticommandStatus;
using System;
using System.Collections.Generic;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// The getter-only properties have no other writer in this class, so their values stay as the
    /// constructor left them for the whole life of the object.
    /// </summary>
    public class OperationContextDataProgramElectronicKey : BasedOnSystemExistenceOperationContext
    {
        #region Variables
        /// <summary>
        /// The constructor does not set this field, so it keeps its type's default until the Status
        /// setter runs.
        /// </summary>
        private MulticommandStatusProgramElectronicKey _Status;
        private int _IDInstallation;
        private int _IDSystem;
        private int _IDElectronicKey;
        private AACompanyCodeSO _ElectronicKeyAACompanyCode;
        private int _ElectornicKeyGroup;
        private int _ElectronicKeyUID;
        private string _ElectronicKeyMarking = "";
        private bool _RMode;
        /// <summary>
        /// This list has no initializer and the constructor does not touch it, so CommandsSent
        /// returns null until something assigns it.
        /// </summary>
        private List<byte[]> _CommandSent;
        /// <summary>
        /// Starts as a new instance rather than null, so WaferData can be read before anything
        /// assigns it.
        /// </summary>
        private CLIQAPIWaferData _WaferData = new CLIQAPIWaferData();
        private bool _FirmwareNeedsToBeUpdated;
        private bool _FirmwareDownloaded;
        /// <summary>
        /// The constructor always replaces Key_Primary with its keyType argument, so this default
        /// never survives construction.
        /// </summary>
        private KeyGroupSOType _KeyType = KeyGroupSOType.Key_Primary;
        private byte _KeyHardTry;
        private ushort _IndicationDelayGoodConditions;
        private ushort _IndicationDelayBadConditions;
        private bool _QuartzRequired;
        private byte _ExternalMemory;
        /// <summary>
        /// Stays at DateTime.MinValue until the property setter runs, because the constructor does
        /// not set it; MinValue is therefore what an unset time looks like.
        /// </summary>
        private DateTime _IndirectAuthenticationRequestForPresenceDateTime = DateTime.MinValue;
        private int _IDElectronicProduct;
        private int _IDFirmware;
        private int _IDDownloader;
        private int _SerialNo;
        private byte _HardwareCompVersion;
        private AACompanyCodeSO _FirmwareBoardAACode;
        private CLIQFCodeSO _FirmwareBoardFCode;
        private int _FirmwareBoardFlavorCode;
        private byte _FirmwareBoardMajorVersion;
        private byte _FirmwareBoardMinorVersion;
        private int _FirmwareBoardStamp;
        /// <summary>
        /// Like the presence time above, this stays at DateTime.MinValue until
        /// HardwareBoardDateStamp is assigned.
        /// </summary>
        private DateTime _HardwareBoardDateStamp = DateTime.MinValue;
        /// <summary>
        /// Replaced in the constructor by the firmwareVersion argument, so the new empty instance
        /// here never reaches a caller.
        /// </summary>
        private ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();
        /// <summary>
        /// The 8-byte default is overwritten by the constructor's aaOptions argument, so the stored
        /// length is whatever the caller passed, and a null argument leaves this null.
        /// </summary>
        private byte[] _AAOptions = new byte[8];
        /// <summary>
        /// Being readonly, this can be assigned only here or in the constructor, which replaces the
        /// empty instance with loalList; LOALList has no setter, so that instance is kept for the
        /// object's life.
        /// </summary>
        private readonly CliqProgrammingLoalSummarySo _loalList = new CliqProgrammingLoalSummarySo();
        private byte[] _COptions = new byte[8];
        /// <summary>
        /// As with the option arrays, the six-element default is replaced by the constructor's
        /// listSizes argument, so the length is not guaranteed to be 6.
        /// </summary>
        private int[] _ListSizes = new int[6];
        /// <summary>
        /// Not set by the constructor, so it reads NoNeedToBeDownloaded until
        /// FirmwareDownloadedStatus is assigned.
        /// </summary>
        private CLIQProgrammingFirmwareDownloadedStatusSO _FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.NoNeedToBeDownloaded;
        CLIQAPIProtectedBytes _SerialNoEncryptionKey = new CLIQAPIProtectedBytes(new byte[0]);
        private bool _RecoverElectronicKeyFromDownloaderOnly = false;
        /// <summary>
        /// Nothing in this class increments this; it starts at 0 and changes only when a value is
        /// assigned through DownloadFirmwareAttemps.
        /// </summary>
        private int _DownloadFirmwareAttemps = 0;
        /// <summary>
        /// Both random-number arrays start as zero-length arrays rather than null, so their Length
        /// can be read before they are assigned.
        /// </summary>
        byte[] _RandomNumber1 = new byte[0];
        byte[] _RandomNumber2 = new byte[0];

        private CLIQAPIElementIdentityExtended _SlaveID = new CLIQAPIElementIdentityExtended();
        private CLIQAPIHardwareConfigurationData _HardwareConfigurationData = new CLIQAPIHardwareConfigurationData();
        /// <summary>
        /// Starts as Any; the constructor does not set it.
        /// </summary>
        private CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.Any;

        private bool _IsNewDownloader = false;
        private string _DownloaderFilename = "";
        private string _FirmwareFilename = "";
        /// <summary>
        /// Separate from _FirmwareVersion: that one comes from the constructor and has no setter,
        /// while this one starts as an empty instance and is set later.
        /// </summary>
        private ElectronicProductVersionSO _CurrentFwVersion = new ElectronicProductVersionSO();
        private double _SecondsUTCOffset;
        private DateTime? _DSTStart;
        private DateTime? _DSTEnd;
        private bool _AutomaticDSTAdjustment;
        private int _QtyTimeWindows;
        /// <summary>
        /// A 9-byte array by default; the constructor does not set it, so it keeps that length
        /// until WaferID is assigned.
        /// </summary>
        private byte[] _WaferID = new byte[9];
        private bool _BLERequired;
        private bool _KeyTimeResetAtEveryPOR;
        #endregion

        #region Properties
        public MulticommandStatusProgramElectronicKey Status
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

        public int IDElectronicKey
        {
            get { return _IDElectronicKey; }
        }

        public KeyGroupSOType KeyType
        {
            get { return _KeyType; }
        }

        public bool RMode
        {
            get { return _RMode; }
            set { _RMode = value; }
        }

        public AACompanyCodeSO ElectronicKeyAACompanyCode
        {
            get { return _ElectronicKeyAACompanyCode; }
        }

        public int ElectronicKeyGroup
        {
            get { return _ElectornicKeyGroup; }
        }

        public int ElectronicKeyUID
        {
            get { return _ElectronicKeyUID; }
        }

        public string ElectronicKeyMarking
        {
            get { return _ElectronicKeyMarking; }
            set { _ElectronicKeyMarking = value; }
        }

        public int IDElectronicProduct
        {
            get { return _IDElectronicProduct; }
            set { _IDElectronicProduct = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so items added by a caller are visible to every other
        /// holder of this context.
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

        /// <summary>
        /// FirmwareDownloaded, FirmwareNeedsToBeUpdated and FirmwareDownloadedStatus are separate
        /// fields; setting one does not update the others.
        /// </summary>
        public bool FirmwareDownloaded
        {
            get { return _FirmwareDownloaded; }
            set { _FirmwareDownloaded = value; }
        }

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
        /// The getter returns the stored array, so writing one of its elements changes this context
        /// without going through the setter.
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

        public int QtyTimeWindows
        {
            get { return _QtyTimeWindows; }
            set { _QtyTimeWindows = value; }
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

        /// <summary>
        /// Has a getter only, so the UTC offset cannot change after construction; the DST
        /// properties that follow work the same way.
        /// </summary>
        public double SecondsUTCOffset
        {
            get { return _SecondsUTCOffset; }
        }

        public DateTime? DSTStart
        {
            get
            {
                return _DSTStart;
            }
        }

        public DateTime? DSTEnd
        {
            get
            {
                return _DSTEnd;
            }
        }

        public bool AutomaticDSTAdjustment
        {
            get
            {
                return _AutomaticDSTAdjustment;
            }
        }

        /// <summary>
        /// No setter: callers can change the contents of this summary but cannot replace the
        /// instance.
        /// </summary>
        public CliqProgrammingLoalSummarySo LOALList
        {
            get { return _loalList; }
        }

        /// <summary>
        /// The getter returns the stored wrapper instance, not a copy.
        /// </summary>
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

        public bool RecoverElectronicKeyFromDownloaderOnly
        {
            get { return _RecoverElectronicKeyFromDownloaderOnly; }
            set { _RecoverElectronicKeyFromDownloaderOnly = value; }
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
            get
            {
                return _BLERequired;
            }
            set
            {
                _BLERequired = value;
            }
        }

        public bool KeyTimeResetAtEveryPOR
        {
            get { return _KeyTimeResetAtEveryPOR; }
            set { _KeyTimeResetAtEveryPOR = value; }
        }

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
        #endregion

        /// <summary>
        /// Copies each argument straight into its field with no checks; arrays, the LOAL summary
        /// and the version object are kept by reference, so later changes the caller makes to them
        /// show up here.
        /// </summary>
        public OperationContextDataProgramElectronicKey(
            int idInstallation, int idSystem, int idElectronicKey, string cymenex, KeyGroupSOType keyType, bool rMode, AACompanyCodeSO electronicKeyCompanyCode, int electronicKeyGroup, int electronicKeyUID, string electronicKeyMarking,
            int idElectronicProduct, int idDownloader, string downloaderFilename, int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion,
            byte keyHardTry, ushort indicationDelayGoodConditions, ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, bool quartzRequired, int qtyTimeWindows, byte externalMemory, double secondsUTCOffset, DateTime? dstStart, DateTime? dstEnd, bool automaticDSTAdjustment, CliqProgrammingLoalSummarySo loalList, bool bleRequired, bool keyTimeResetAtEveryPOR)

        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDElectronicKey = idElectronicKey;
            // CYMENEX is inherited from BasedOnSystemExistenceOperationContext.
            CYMENEX = cymenex;
            _KeyType = keyType;
            _RMode = rMode;
            _ElectronicKeyAACompanyCode = electronicKeyCompanyCode;
            _ElectornicKeyGroup = electronicKeyGroup;
            _ElectronicKeyUID = electronicKeyUID;
            _ElectronicKeyMarking = electronicKeyMarking;

            // These firmware and downloader values have setters too, so the constructor sets only
            // their starting values.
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
            _QtyTimeWindows = qtyTimeWindows;
            _ExternalMemory = externalMemory;
            // The clock and DST fields can be written only here, because their properties have
            // getters only.
            _SecondsUTCOffset = secondsUTCOffset;
            _DSTStart = dstStart;
            _DSTEnd = dstEnd;
            _AutomaticDSTAdjustment = automaticDSTAdjustment;
            // Allowed despite readonly because assignment happens inside the constructor; it
            // replaces the instance created by the field initializer.
            _loalList = loalList;
            _BLERequired = bleRequired;
            _KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }
    }
}
