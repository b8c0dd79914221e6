using System;
using System.Collections.Generic;
using CLIQAPI.Types.Diagnostics;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.General;

namespace SecureSessionManagement.SecureOperationContexts.OperationContextDataClasses
{
    /// <summary>
    /// Specific data for operation context for programming the replacement key.
    /// </summary>
    public class OperationContextDataProgramReplacementKeyBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OperationContextDataProgramReplacementKeyBase(
            int idAaKey, 
            int aaKeyGroup, 
            int aaKeyUid, 
            byte keyHardTry, 
            ushort indicationDelayGoodConditions, 
            ushort indicationDelayBadConditions, 
            AACompanyCodeSO aaCode, 
            ElectronicProductVersionSO firmwareVersion, 
            string aaKeyMarking, 
            int idElectronicProduct, 
            int idDownloader, 
            int idFirmware, 
            string downloaderFilename, 
            string firmwareFilename, 
            byte[] aaOptions, 
            byte[] cOptions,
            int[] listSizes,
            double secondsUTCOffset)
        {
            // Every constructor argument is stored as given, with no range or null checks. The
            // arrays and the version object are kept by reference, so later changes made by the
            // caller show up here.
            IDAAKey = idAaKey;
            AAKeyGroup = aaKeyGroup;
            AAKeyUID = aaKeyUid;
            KeyHardTry = keyHardTry;
            IndicationDelayGoodConditions = indicationDelayGoodConditions;
            IndicationDelayBadConditions = indicationDelayBadConditions;
            AAKeyAACompanyCode = aaCode;
            FirmwareVersion = firmwareVersion;
            AAKeyMarking = aaKeyMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            IDFirmware = idFirmware;
            DownloaderFilename = downloaderFilename;
            FirmwareFilename = firmwareFilename;
            // AAOptions, COptions and ListSizes hold the caller's arrays. Copy them first if the
            // caller may reuse its buffers.
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            // The offset is in seconds and may be negative or fractional, since it is a double.
            // For example, -3600 means the local time is one hour behind UTC.
            SecondsUTCOffset = secondsUTCOffset;
        }

        #region general data
        /// <summary>
        /// Container for AA access key database id.
        /// </summary>
        public int IDAAKey { get; }

        /// <summary>
        /// Container for AA access key company code.
        /// </summary>
        public AACompanyCodeSO AAKeyAACompanyCode { get; }

        /// <summary>
        /// Container for AA access key group.
        /// </summary>
        public int AAKeyGroup { get; }

        /// <summary>
        /// Container for AA access key UID.
        /// </summary>
        public int AAKeyUID { get; }

        /// <summary>
        /// Container for AA access key marking.
        /// </summary>
        public string AAKeyMarking { get; set; }

        /// <summary>
        /// Container for electronic product key (cylinder) database id.
        /// </summary>
        public int IDElectronicProduct { get; set; }

        /// <summary>
        /// Container for programming commands - only used when storing data in the database.
        /// </summary>
        public List<byte[]> CommandsSent { get; set; }
        #endregion

        #region firmware data
        /// <summary>
        /// Container for firmware in electronic product (cylinder) - only used for checking whether 
        /// the key needs to be reprogrammed.
        /// </summary>
        public ElectronicProductVersionSO FirmwareVersion { get; }

        /// <summary>
        /// Container for flag indicating whether firmware has been downloaded.
        /// </summary>
        public bool FirmwareDownloaded { get; set; }

        /// <summary>
        /// Container for flag indicating whether firmware needs reprogramming - only used when 
        /// programming the key.
        /// </summary>
        public bool FirmwareNeedsToBeUpdated { get; set; }
        #endregion

        #region AA Key data
        /// <summary>
        /// Container for key try.
        /// </summary>
        public byte KeyHardTry { get; }

        /// <summary>
        /// Container for indication delay when AA is OK.
        /// </summary>
        public ushort IndicationDelayGoodConditions { get; }

        /// <summary>
        /// Container for indication delay when AA is in error.
        /// </summary>
        public ushort IndicationDelayBadConditions { get; }

        /// <summary>
        /// Container for cylinder options as converted - only used when storing data in the database.
        /// </summary>
        public byte[] AAOptions { get; set; }

        /// <summary>
        /// Container for key options as converted - only used when storing data in the database.
        /// </summary>
        public byte[] COptions { get; set; }

        /// <summary>
        /// Container for list sizes as converted - only used when storing data in the database.
        /// </summary>
        public int[] ListSizes { get; set; }

        /// <summary>
        /// Container for AA local time offset from UTC seconds at the time keydisc upload started.
        /// </summary>
        public double SecondsUTCOffset { get; set; }
        #endregion

        #region hardware board data
        /// <summary>
        /// Container for hardware board serial number - only used when storing data in the database.
        /// </summary>
        public int SerialNo { get; set; }

        /// <summary>
        /// Container for hardware board component version - only used when storing data in the database.
        /// </summary>
        public byte HardwareCompVersion { get; set; }

        /// <summary>
        /// Container for hardware board date stamp - only used for checking whether the key can be programmed.
        /// </summary>
        public DateTime HardwareBoardDateStamp { get; set; } = DateTime.MinValue;
        #endregion

        #region firmware board data
        /// <summary>
        /// Container for firmware board AA code - only used for checking whether the firmware can be 
        /// downloaded to a key.
        /// </summary>
        public AACompanyCodeSO FirmwareBoardAACode { get; set; }

        /// <summary>
        /// Container for firmware board F code - only used for checking whether the firmware can be 
        /// downloaded to a key.
        /// </summary>
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }

        /// <summary>
        /// Container for firmware board flavor code - only used for checking whether the firmware 
        /// can be downloaded to a key.
        /// </summary>
        public int FirmwareBoardFlavorCode { get; set; }

        /// <summary>
        /// Container for firmware board major version - only used for checking whether the firmware 
        /// can be downloaded to a key.
        /// </summary>
        public byte FirmwareBoardMajorVersion { get; set; }

        /// <summary>
        /// Container for firmware board minor version - only used for checking whether the firmware 
        /// can be downloaded to a key.
        /// </summary>
        public byte FirmwareBoardMinorVersion { get; set; }

        /// <summary>
        /// Container for firmware board version stamp - only used for checking whether the firmware 
        /// can be downloaded to a key.
        /// </summary>
        public int FirmwareBoardStamp { get; set; }
        #endregion

        #region firmware/bootloader binaries data
        /// <summary>
        /// Container for the bootloader binary id in the database.
        /// </summary>
        public int IDDownloader { get; set; }

        /// <summary>
        /// Container for the firmware binary id in the database.
        /// </summary>
        public int IDFirmware { get; set; }

        /// <summary>
        /// Container for the bootloader binary filename.
        /// </summary>
        public string DownloaderFilename { get; set; }

        /// <summary>
        /// Container for the firmware binary filename.
        /// </summary>
        public string FirmwareFilename { get; set; }

        /// <summary>
        /// Container for AA PIN.
        /// </summary>
        public CLIQAPIProtectedBytes PIN { get; set; } = new CLIQAPIProtectedBytes(new byte[0]);

        /// <summary>
        /// Container for AA PUK.
        /// </summary>
        public CLIQAPIProtectedBytes PUK { get; set; } = new CLIQAPIProtectedBytes(new byte[0]);
        #endregion

        #region banned key indication data
        /// <summary>
        /// Container for time for firing indirect authentication request so we have the 
        /// time but ignore warnings.
        /// </summary>
        public DateTime IndirectAuthenticationRequestForPresenceDateTime { get; set; } = DateTime.MinValue;
        #endregion

        #region Contexts
        /// <summary>
        /// Container for the wafer data context.
        /// </summary>
        public CLIQAPIWaferData WaferData { get; set; } = new CLIQAPIWaferData();

        /// <summary>
        /// Container for the active application in the key.
        /// </summary>
        public CLIQAPIActiveApplicationType ActiveApplicationType { get; set; } = CLIQAPIActiveApplicationType.FIRMWAREINVALID;

        /// <summary>
        /// Container for firmware download status.
        /// </summary>
        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; } = CLIQProgrammingFirmwareDownloadedStatusSO.EmptyOrInvalidFirmware;
        #endregion
    }
}
