/*
 * Holds the working state of one operation that programs an RKey. It follows the same pattern as
 * the electronic key context: the constructor fixes identity, firmware, downloader and timing
 * settings, and progress data is filled in later through plain setters. It has no base class and
 * carries no installation or system IDs, CYMENEX, RMode or key type. It adds PIN and PUK holders,
 * and its SecondsUTCOffset can be set after construction. Reference values are stored and handed
 * out as the same instances.
 */
using CLIQAPI.Types.Diagnostics;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ.Programming;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.General;
using SecureSessionManagement.MulticommandStatus;
using System;
using System.Collections.Generic;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// The class declares no base class, so nothing here comes from
    /// BasedOnSystemExistenceOperationContext.
    /// </summary>
    public class OperationContextDataProgramRKey
    {
        #region Variables
        /// <summary>
        /// The constructor does not set this field, so it keeps its type's default until the Status
        /// setter runs.
        /// </summary>
        private MulticommandStatusProgramRKey _Status;
        private int _IDRKey;
        private AACompanyCodeSO _RKeyAACompanyCode;
        private int _RKeyGroup;
        private int _RKeyUID;
        private string _RKeyMarking = "";
        /// <summary>
        /// This list has no initializer and is not a constructor parameter, so CommandsSent is null
        /// until something assigns it.
        /// </summary>
        private List<byte[]> _CommandSent;
        private CLIQAPIWaferData _WaferData = new CLIQAPIWaferData();
        private bool _FirmwareNeedsToBeUpdated;
        private bool _FirmwareDownloaded;
        private byte _KeyHardTry;
        private ushort _IndicationDelayGoodConditions;
        private ushort _IndicationDelayBadConditions;
        /// <summary>
        /// Stays at DateTime.MinValue until the property setter runs.
        /// </summary>
        private DateTime _IndirectAuthenticationRequestForPresenceDateTime = DateTime.MinValue;
        /// <summary>
        /// Set by the constructor, and unlike the electronic key context it can also be changed
        /// later through the SecondsUTCOffset setter.
        /// </summary>
        private double _SecondsUTCOffset;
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
        /// PIN and PUK each start as a new wrapper around a zero-length array, so neither property
        /// returns null before it is assigned.
        /// </summary>
        private CLIQAPIProtectedBytes _PIN = new CLIQAPIProtectedBytes(new byte[0]);
        private CLIQAPIProtectedBytes _PUK = new CLIQAPIProtectedBytes(new byte[0]);
        private DateTime _HardwareBoardDateStamp = DateTime.MinValue;
        private ElectronicProductVersionSO _FirmwareVersion = new ElectronicProductVersionSO();
        /// <summary>
        /// The 8- and 6-element defaults on these three arrays are replaced by the constructor's
        /// arguments, so their lengths are whatever the caller passed, and null stays null.
        /// </summary>
        private byte[] _AAOptions = new byte[8];
        private byte[] _COptions = new byte[8];
        private int[] _ListSizes = new int[6];
        /// <summary>
        /// Not set by the constructor, so it reads NoNeedToBeDownloaded until
        /// FirmwareDownloadedStatus is assigned.
        /// </summary>
        private CLIQProgrammingFirmwareDownloadedStatusSO _FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.NoNeedToBeDownloaded;

        private CLIQAPIActiveApplicationType _ActiveApplicationType = CLIQAPIActiveApplicationType.Any;

        private bool _IsNewDownloader = false;
        private string _DownloaderFilename = "";
        private string _FirmwareFilename = "";
        private bool _RecoverElectronicKeyFromDownloaderOnly = false;
        /// <summary>
        /// Starts at 0; nothing in this class changes it except an assignment through
        /// DownloadFirmwareAttemps.
        /// </summary>
        private int _DownloadFirmwareAttemps = 0;
        private bool _KeyTimeResetAtEveryPOR;
        /// <summary>
        /// Kept apart from _FirmwareVersion: that one is fixed by the constructor, while this one
        /// starts empty and is set later.
        /// </summary>
        private ElectronicProductVersionSO _CurrentFwVersion = new ElectronicProductVersionSO();

        /// <summary>
        /// This field has no initializer and is not a constructor parameter, so
        /// HardwareConfigurationData returns null until it is assigned.
        /// </summary>
        private CLIQAPIHardwareConfigurationData _HardwareConfigurationData;
        #endregion

        #region Properties
        public MulticommandStatusProgramRKey Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public int IDRKey
        {
            get { return _IDRKey; }
        }

        public AACompanyCodeSO RKeyAACompanyCode
        {
            get { return _RKeyAACompanyCode; }
        }

        public int RKeyGroup
        {
            get { return _RKeyGroup; }
        }

        public int RKeyUID
        {
            get { return _RKeyUID; }
        }

        public string RKeyMarking
        {
            get { return _RKeyMarking; }
            set { _RKeyMarking = value; }
        }

        public int IDElectronicProduct
        {
            get { return _IDElectronicProduct; }
            set { _IDElectronicProduct = value; }
        }

        /// <summary>
        /// Returns the stored list itself, so items added by a caller show for every other holder
        /// of this context.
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

        /// <summary>
        /// Has no setter, so this is always the instance passed to the constructor.
        /// </summary>
        public ElectronicProductVersionSO FirmwareVersion
        {
            get { return _FirmwareVersion; }
        }

        /// <summary>
        /// FirmwareDownloaded, FirmwareNeedsToBeUpdated and FirmwareDownloadedStatus are
        /// independent; changing one does not touch the others.
        /// </summary>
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
        /// Returns the stored array, so element writes by a caller change this context without
        /// going through the setter.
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

        /// <summary>
        /// The getter returns the stored wrapper instance itself, not a copy; the same holds for
        /// PUK.
        /// </summary>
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

        public bool KeyTimeResetAtEveryPOR
        {
            get { return _KeyTimeResetAtEveryPOR; }
            set { _KeyTimeResetAtEveryPOR = value; }
        }

        public CLIQAPIHardwareConfigurationData HardwareConfigurationData
        {
            get { return _HardwareConfigurationData; }
            set { _HardwareConfigurationData = value; }
        }
        #endregion

        /// <summary>
        /// Assigns each argument straight to its field with no checks or copies; fields that are
        /// not parameters keep their initializers.
        /// </summary>
        public OperationContextDataProgramRKey(int idRKey, AACompanyCodeSO rKeyCompanyCode, int rKeyGroup, int rKeyUID, string rKeyMarking, int idElectronicProduct, int idDownloader, string downloaderFilename,
                                               int idFirmware, string firmwareFilename, ElectronicProductVersionSO firmwareVersion, byte keyHardTry, ushort indicationDelayGoodConditions,
                                               ushort indicationDelayBadConditions, byte[] aaOptions, byte[] cOptions, int[] listSizes, double secondsUTCOffset, bool keyTimeResetAtEveryPOR)

        {
            _IDRKey = idRKey;
            _RKeyAACompanyCode = rKeyCompanyCode;
            _RKeyGroup = rKeyGroup;
            _RKeyUID = rKeyUID;
            _RKeyMarking = rKeyMarking;

            _IDElectronicProduct = idElectronicProduct;
            _IDDownloader = idDownloader;
            _IDFirmware = idFirmware;
            _DownloaderFilename = downloaderFilename;
            _FirmwareFilename = firmwareFilename;
            // Replaces the empty version created by the field initializer; since FirmwareVersion
            // has no setter, this argument stays for the object's life.
            _FirmwareVersion = firmwareVersion;

            _KeyHardTry = keyHardTry;
            _IndicationDelayGoodConditions = indicationDelayGoodConditions;
            _IndicationDelayBadConditions = indicationDelayBadConditions;
            _AAOptions = aaOptions;
            _COptions = cOptions;
            _ListSizes = listSizes;
            _SecondsUTCOffset = secondsUTCOffset;
            // This is the last value set at construction; CurrentFirmwareVersion, WaferData and
            // the firmware board fields are left to later setters.
            _KeyTimeResetAtEveryPOR = keyTimeResetAtEveryPOR;
        }
    }
}
