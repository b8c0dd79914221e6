/*
 * Describes the programming of a replacement key for paper keys: the AAKey's identity and its PIN
 * and PUK, wafer and hardware data, and the firmware found on the board, without any master,
 * replacement or token key members.
 */
using System;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureProgramReplacementKeyForPaperKeys
    {
        /// <summary>
        /// Every member is set here: the strings start empty, WaferData is created new and the
        /// numbers start at zero.
        /// </summary>
        public MulticommandResultSecureProgramReplacementKeyForPaperKeys()
        {
            IDAAKey = 0;
            AAKeyAACompanyCode = AACompanyCodeSO.Generic;
            AAKeyGroup = 0;
            AAKeyUID = 0;
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;
            AAKeyMarking = "";
            PIN = "";
            PUK = "";

            IDElectronicProduct = 0;
            SerialNo = 0;

            // Both option arrays start as eight zero bytes rather than empty, so their length is 8
            // from the start.
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            // A DateTime cannot be null, so DateTime.MinValue is used as the starting value.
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
}
