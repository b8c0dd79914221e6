/*
 * Holds the results of securely programming a CKey, one cylinder side, an electronic key, an RKey
 * or an AAKey, plus the ids of a system set as deleted. The five programming classes repeat one
 * layout: target ids and a marking, a company code with a group and a UID, wafer data, a firmware
 * downloaded flag, a block of hardware fields and a block of firmware board fields. Each
 * constructor writes explicit starting values, so a fresh instance has zeros, empty strings,
 * Generic or None codes and its own objects instead of nulls. None of these classes carries
 * serialization attributes.
 */
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.General;
using OnlineSOs.Enumerations.Programming;
using System;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureProgramCKey
    {
        /// <summary>
        /// Sets every property explicitly. The ints, false and DateTime.MinValue match the language
        /// defaults. The strings, WaferData and the option arrays do not, so no reference property
        /// starts null.
        /// </summary>
        public MulticommandResultSecureProgramCKey()
        {
            IDInstallation = 0;
            IDSystem = 0;

            IDCKey = 0;
            CKeyAACompanyCode = AACompanyCodeSO.Generic;
            CKeyGroup = 0;
            CKeyUID = 0;
            // Each instance gets a fresh wafer information object, so two results never share one.
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;

            CKeyMarking = "";

            IDElectronicProduct = 0;
            SerialNo = 0;
            // Both option arrays start as eight zero bytes. The setters accept an array of any
            // length, so the size of 8 holds only until an array is replaced.
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            // DateTime.MinValue is also default(DateTime), so a stamp that was never set and this
            // starting value look the same.
            HwBoardDateStamp = DateTime.MinValue;

            // The firmware board fields start at None status, Generic company code and None FCode,
            // with zero flavor, versions and stamp.
            FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None;
            FirmwareBoardAACode = AACompanyCodeSO.Generic;
            FirmwareBoardFCode = CLIQFCodeSO.None;
            FirmwareBoardFlavorCode = 0;
            FirmwareBoardMajorVersion = 0;
            FirmwareBoardMinorVersion = 0;
            FirmwareBoardStamp = 0;
        }

        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }

        /// <summary>
        /// Stored apart from IDElectronicProduct. Both start at 0, and nothing here links them.
        /// </summary>
        public int IDCKey { get; set; }


        public string CKeyMarking { get; set; }

        /// <summary>
        /// CKeyAACompanyCode, CKeyGroup and CKeyUID are set separately from FirmwareBoardAACode, so
        /// the key's company code and the firmware board's company code can differ.
        /// </summary>
        public AACompanyCodeSO CKeyAACompanyCode { get; set; }
        public int CKeyGroup { get; set; }
        public int CKeyUID { get; set; }
        public CLIQWaferInformationSO WaferData { get; set; }
        public bool FirmwareDownloaded { get; set; }

        public int IDElectronicProduct { get; set; }
        public int SerialNo { get; set; }
        public byte[] AAOptions { get; set; }
        public byte[] COptions { get; set; }
        public int HwCompVersion { get; set; }
        public DateTime HwBoardDateStamp { get; set; }

        /// <summary>
        /// Stored independently of the FirmwareDownloaded flag above, and nothing keeps the two
        /// consistent.
        /// </summary>
        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; }
        public AACompanyCodeSO FirmwareBoardAACode { get; set; }
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }
        public int FirmwareBoardFlavorCode { get; set; }
        public int FirmwareBoardMajorVersion { get; set; }
        public int FirmwareBoardMinorVersion { get; set; }
        public int FirmwareBoardStamp { get; set; }
    }

    /// <summary>
    /// Has the same layout as MulticommandResultSecureProgramCKey under cylinder names, plus Side
    /// and ReprogramCyl.
    /// </summary>
    public class MulticommandResultSecureProgramCylinderSide
    {
        public MulticommandResultSecureProgramCylinderSide()
        {
            IDInstallation = 0;
            IDSystem = 0;

            IDCylinder = 0;
            // Defaults to side A, so a result for side B must set Side itself.
            Side = ProgrammingCylinderSideSO.A;
            CylinderAACompanyCode = AACompanyCodeSO.Generic;
            CylinderGroup = 0;
            CylinderUID = 0;
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;


            CylinderMarking = "";

            IDElectronicProduct = 0;
            SerialNo = 0;
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            HwBoardDateStamp = DateTime.MinValue;

            FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None;
            FirmwareBoardAACode = AACompanyCodeSO.Generic;
            FirmwareBoardFCode = CLIQFCodeSO.None;
            FirmwareBoardFlavorCode = 0;
            FirmwareBoardMajorVersion = 0;
            FirmwareBoardMinorVersion = 0;
            FirmwareBoardStamp = 0;

            // Starts false like FirmwareDownloaded. Only this class among the five carries it.
            ReprogramCyl = false;
        }

        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }

        public int IDCylinder { get; set; }
        public ProgrammingCylinderSideSO Side { get; set; }


        public string CylinderMarking { get; set; }

        public AACompanyCodeSO CylinderAACompanyCode { get; set; }
        public int CylinderGroup { get; set; }
        public int CylinderUID { get; set; }

        public CLIQWaferInformationSO WaferData { get; set; }
        public bool FirmwareDownloaded { get; set; }

        public int IDElectronicProduct { get; set; }
        public int SerialNo { get; set; }
        public byte[] AAOptions { get; set; }
        public byte[] COptions { get; set; }
        public int HwCompVersion { get; set; }
        /// <summary>
        /// HwBoardDateStamp is a DateTime while FirmwareBoardStamp below is an int, and neither is
        /// converted into the other here.
        /// </summary>
        public DateTime HwBoardDateStamp { get; set; }

        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; }
        public AACompanyCodeSO FirmwareBoardAACode { get; set; }
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }
        public int FirmwareBoardFlavorCode { get; set; }
        public int FirmwareBoardMajorVersion { get; set; }
        public int FirmwareBoardMinorVersion { get; set; }
        public int FirmwareBoardStamp { get; set; }

        public bool ReprogramCyl { get; set; }
    }

    /// <summary>
    /// Mirrors the CKey layout under electronic key names and adds DSTStart and DSTEnd.
    /// </summary>
    public class MulticommandResultSecureProgramElectronicKey
    {
        /// <summary>
        /// Sets every property except DSTStart and DSTEnd, which keep default(DateTime), the same
        /// as DateTime.MinValue, until assigned.
        /// </summary>
        public MulticommandResultSecureProgramElectronicKey()
        {
            IDInstallation = 0;
            IDSystem = 0;

            IDElectronicKey = 0;

            ElectronicKeyMarking = "";

            ElectronicKeyAACompanyCode = AACompanyCodeSO.Generic;
            ElectronicKeyGroup = 0;
            ElectronicKeyUID = 0;
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;

            IDElectronicProduct = 0;
            SerialNo = 0;
            // Each instance gets its own zeroed eight-byte arrays, so writing into one result's
            // options leaves other results untouched.
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            HwBoardDateStamp = DateTime.MinValue;

            // The firmware board block starts at the same None and Generic values as in the other
            // programming results.
            FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None;
            FirmwareBoardAACode = AACompanyCodeSO.Generic;
            FirmwareBoardFCode = CLIQFCodeSO.None;
            FirmwareBoardFlavorCode = 0;
            FirmwareBoardMajorVersion = 0;
            FirmwareBoardMinorVersion = 0;
            FirmwareBoardStamp = 0;
        }

        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }

        public int IDElectronicKey { get; set; }


        public string ElectronicKeyMarking { get; set; }

        public AACompanyCodeSO ElectronicKeyAACompanyCode { get; set; }
        public int ElectronicKeyGroup { get; set; }
        public int ElectronicKeyUID { get; set; }
        public CLIQWaferInformationSO WaferData { get; set; }
        public bool FirmwareDownloaded { get; set; }

        public int IDElectronicProduct { get; set; }
        public int SerialNo { get; set; }
        public byte[] AAOptions { get; set; }
        public byte[] COptions { get; set; }
        public int HwCompVersion { get; set; }
        public DateTime HwBoardDateStamp { get; set; }

        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; }
        public AACompanyCodeSO FirmwareBoardAACode { get; set; }
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }
        public int FirmwareBoardFlavorCode { get; set; }
        public int FirmwareBoardMajorVersion { get; set; }
        public int FirmwareBoardMinorVersion { get; set; }
        public int FirmwareBoardStamp { get; set; }

        /// <summary>
        /// DSTStart and DSTEnd are set independently, and nothing checks that DSTEnd falls after
        /// DSTStart.
        /// </summary>
        public DateTime DSTStart { get; set; }
        public DateTime DSTEnd { get; set; }
    }

    /// <summary>
    /// Unlike the CKey, cylinder side and electronic key results, this class has no IDInstallation
    /// or IDSystem, and it adds PIN and PUK as strings.
    /// </summary>
    public class MulticommandResultSecureProgramRKey
    {
        public MulticommandResultSecureProgramRKey()
        {
            IDRKey = 0;

            RKeyMarking = "";

            RKeyAACompanyCode = AACompanyCodeSO.Generic;
            RKeyGroup = 0;
            RKeyUID = 0;
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;

            // PIN and PUK start as empty strings rather than null, unlike the byte arrays that
            // MulticommandClientDataGetPINPUK stores.
            PIN = "";
            PUK = "";

            IDElectronicProduct = 0;
            SerialNo = 0;
            // Uses the same zeroed eight-byte option arrays as the other results.
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            HwBoardDateStamp = DateTime.MinValue;

            FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None;
            FirmwareBoardAACode = AACompanyCodeSO.Generic;
            FirmwareBoardFCode = CLIQFCodeSO.None;
            FirmwareBoardFlavorCode = 0;
            FirmwareBoardMajorVersion = 0;
            FirmwareBoardMinorVersion = 0;
            FirmwareBoardStamp = 0;
        }

        public int IDRKey { get; set; }


        public string RKeyMarking { get; set; }

        public AACompanyCodeSO RKeyAACompanyCode { get; set; }
        public int RKeyGroup { get; set; }
        /// <summary>
        /// RKeyAACompanyCode, RKeyGroup and RKeyUID default to Generic, 0 and 0, the same starting
        /// identity as every other result here.
        /// </summary>
        public int RKeyUID { get; set; }
        public CLIQWaferInformationSO WaferData { get; set; }
        public bool FirmwareDownloaded { get; set; }

        public string PIN { get; set; }
        public string PUK { get; set; }

        public int IDElectronicProduct { get; set; }
        public int SerialNo { get; set; }
        public byte[] AAOptions { get; set; }
        public byte[] COptions { get; set; }
        public int HwCompVersion { get; set; }
        public DateTime HwBoardDateStamp { get; set; }

        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; }
        public AACompanyCodeSO FirmwareBoardAACode { get; set; }
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }
        public int FirmwareBoardFlavorCode { get; set; }
        public int FirmwareBoardMajorVersion { get; set; }
        public int FirmwareBoardMinorVersion { get; set; }
        public int FirmwareBoardStamp { get; set; }
    }

    /// <summary>
    /// Has the same shape as the RKey result under AAKey names: no installation or system ids, plus
    /// PIN and PUK strings.
    /// </summary>
    public class MulticommandResultSecureProgramAAKey
    {
        public MulticommandResultSecureProgramAAKey()
        {
            IDAAKey = 0;


            AAKeyMarking = "";

            AAKeyAACompanyCode = AACompanyCodeSO.Generic;
            AAKeyGroup = 0;
            AAKeyUID = 0;
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;

            // Both start as empty strings, so callers can use string members on PIN and PUK
            // without a null check unless a setter stores null.
            PIN = "";
            PUK = "";

            IDElectronicProduct = 0;
            SerialNo = 0;
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            HwBoardDateStamp = DateTime.MinValue;

            FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None;
            FirmwareBoardAACode = AACompanyCodeSO.Generic;
            FirmwareBoardFCode = CLIQFCodeSO.None;
            FirmwareBoardFlavorCode = 0;
            FirmwareBoardMajorVersion = 0;
            FirmwareBoardMinorVersion = 0;
            FirmwareBoardStamp = 0;
        }

        public int IDAAKey { get; set; }


        public string AAKeyMarking { get; set; }

        public AACompanyCodeSO AAKeyAACompanyCode { get; set; }
        public int AAKeyGroup { get; set; }
        public int AAKeyUID { get; set; }
        public CLIQWaferInformationSO WaferData { get; set; }
        public bool FirmwareDownloaded { get; set; }

        public string PIN { get; set; }
        public string PUK { get; set; }

        public int IDElectronicProduct { get; set; }
        public int SerialNo { get; set; }
        public byte[] AAOptions { get; set; }
        public byte[] COptions { get; set; }
        public int HwCompVersion { get; set; }
        public DateTime HwBoardDateStamp { get; set; }

        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; }
        public AACompanyCodeSO FirmwareBoardAACode { get; set; }
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }
        public int FirmwareBoardFlavorCode { get; set; }
        public int FirmwareBoardMajorVersion { get; set; }
        public int FirmwareBoardMinorVersion { get; set; }
        public int FirmwareBoardStamp { get; set; }
    }

    /// <summary>
    /// Carries only the installation and system ids, and the empty constructor leaves both at 0.
    /// </summary>
    public class MulticommandResultSecureSetSystemAsDeleted
    {
        public MulticommandResultSecureSetSystemAsDeleted()
        {
        }

        public int IDInstallation { get; set; }
        public int IDSystem { get; set; }
    }
}
